using System;
using System.Collections.Generic;

namespace IFSCL
{
	/// <summary>
	/// A kind of energy expense: what it costs to keep running and how it shows in the lists.
	/// </summary>
	public class Depense
	{
		public static List<Depense> liste = new List<Depense>();

		/// <summary>The expense's own key in the words (the category may be shared by several expenses, or none).</summary>
		public string nom;
		public DepenseType depenseType;
		public int maintien;
		public bool sucker;

		public string GetTranslatedName() => MSG.GetWord(nom);
	}
}
