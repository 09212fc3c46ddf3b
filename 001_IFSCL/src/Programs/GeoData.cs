/*
 * Maps each continent to a private enum whose members name its countries. The enum comes back as a
 * Type, so its members can be read by reflection.
 */
using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// Geography of the hyperscan: the countries of each continent.
	/// </summary>
	public static class GeoData
	{
		enum Europe { France, Germany, Italy, Spain, Poland, Portugal, United_Kingdom }
		enum Africa { Egypt, Morocco, Nigeria, Kenya, South_Africa }
		enum NorthAmerica { United_States, Canada, Mexico }
		enum SouthAmerica { Brazil, Argentina, Chile, Peru }
		enum Asia { Japan, China, India, Indonesia, South_Korea }
		enum Antarctica { Adelie_Land, Ross_Dependency, Queen_Maud_Land }
		enum Space { Low_Orbit, Geostationary_Orbit }

		public static Type GetCountries(Continent _continent)
		{
			switch (_continent)
			{
				case Continent.Europe: return typeof(Europe);
				case Continent.Africa: return typeof(Africa);
				// The continent enum spells these two in French, while the country enums are in
				// English.
				case Continent.Amérique_du_Nord: return typeof(NorthAmerica);
				case Continent.Amérique_du_Sud: return typeof(SouthAmerica);
				case Continent.Antarctica: return typeof(Antarctica);
				case Continent.Space: return typeof(Space);
				// Asia has no case of its own: it, and any continent not listed above, gets the
				// Asia enum.
				default: return typeof(Asia);
			}
		}
	}
}
