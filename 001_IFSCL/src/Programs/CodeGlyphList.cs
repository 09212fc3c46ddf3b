using System.Collections.Generic;
using System.Linq;

namespace IFSCL.Programs
{
	/// <summary>
	/// The glyphs of the master code: the empty slot (number 0), then one glyph a number from 1 to
	/// 9998, the numbers the solver searches; a glyph's type is its number.
	/// </summary>
	public static class CodeGlyphList
	{
		public static readonly List<CodeGlyphREF> liste = Enumerable.Range(0, 9999).Select(i => new CodeGlyphREF { obj = (CodeGlyphType)i, id = i }).ToList();

		/// <summary> A glyph, never the empty slot. </summary>
		public static CodeGlyphREF GetRandom()
		{
			return liste[UnityEngine.Random.Range(1, liste.Count)];
		}
	}
}
