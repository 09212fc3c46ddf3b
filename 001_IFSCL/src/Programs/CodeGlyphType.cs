namespace IFSCL.Programs
{
	/// <summary>
	/// Glyphs of the master code; Null is an empty slot and Unknown a glyph not yet identified.
	/// The others are named by their number (CodeGlyphList).
	/// </summary>
	public enum CodeGlyphType
	{
		Null,
		Unknown = -1
	}
}
