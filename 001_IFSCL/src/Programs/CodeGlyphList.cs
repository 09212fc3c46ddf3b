using System.Collections.Generic;

namespace IFSCL.Programs
{
	/// <summary>
	/// The glyphs of the master code.
	/// </summary>
	public static class CodeGlyphList
	{
		public static readonly List<CodeGlyphREF> liste = new List<CodeGlyphREF>();

		public static CodeGlyphREF GetRandom()
		{
			return liste[UnityEngine.Random.Range(0, liste.Count)];
		}
	}
}
