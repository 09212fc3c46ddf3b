using System.Collections.Generic;
using IFSCL.Programs;

namespace IFSCL.Database
{
	/// <summary>
	/// An object of a location that the story shows, found by its name; hidden until shown.
	/// </summary>
	public class LocDisplayableREF
	{
		public static List<LocDisplayableREF> liste = new List<LocDisplayableREF>
		{
			new LocDisplayableREF { nom = LocDisplayable.findMeA },
			new LocDisplayableREF { nom = LocDisplayable.findMeB },
			new LocDisplayableREF { nom = LocDisplayable.findMeC }
		};

		public LocDisplayable nom;
		public bool displayed;

		public static LocDisplayableREF GetREFByName(LocDisplayable _name)
		{
			return liste.Find(r => r.nom == _name);
		}

		public void Show() => displayed = true;
	}
}
