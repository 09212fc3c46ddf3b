using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// Geography of the hyperscan: the countries of each continent.
	/// </summary>
	public static class GeoData
	{
		public static Type GetCountries(Continent _continent)
		{
			throw new NotImplementedException("GeoData.GetCountries");
		}
	}
}
