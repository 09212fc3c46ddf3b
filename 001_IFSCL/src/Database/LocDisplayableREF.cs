using System;
using System.Collections.Generic;
using IFSCL.Programs;

namespace IFSCL.Database
{
	/// <summary>
	/// An object of a location that the story shows, found by its name.
	/// </summary>
	public class LocDisplayableREF
	{
		public static List<LocDisplayableREF> liste = new List<LocDisplayableREF>();

		public LocDisplayable nom;

		public static LocDisplayableREF GetREFByName(LocDisplayable _name)
		{
			return liste.Find(r => r.nom == _name);
		}

		public void Show() => throw new NotImplementedException("LocDisplayableREF.Show");
	}
}
