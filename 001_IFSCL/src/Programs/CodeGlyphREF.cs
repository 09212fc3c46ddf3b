using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A glyph of the master code: its type, number and picture. The glyphs are listed in
	/// CodeGlyphList.
	/// </summary>
	public class CodeGlyphREF
	{
		public CodeGlyphType obj;
		public int id;
		public Sprite sprite;

		public static CodeGlyphREF GetByEnum(CodeGlyphType _type, bool canBeNull = false)
		{
			CodeGlyphREF found = CodeGlyphList.liste.Find(g => g.obj == _type);
			if (found == null && !canBeNull)
				Debug.LogError("CodeGlyphREF not found: " + _type);
			return found;
		}

		public static CodeGlyphREF GetByID(int _id, bool canBeNull = false)
		{
			CodeGlyphREF found = CodeGlyphList.liste.Find(g => g.id == _id);
			if (found == null && !canBeNull)
				Debug.LogError("CodeGlyphREF not found: " + _id);
			return found;
		}
	}
}
