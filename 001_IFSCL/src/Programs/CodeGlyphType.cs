namespace IFSCL.Programs
{
	/// <summary>
	/// Glyphs of the master code; Null is an empty slot and Unknown a glyph not yet identified.
	/// </summary>
	public enum CodeGlyphType
	{
		Null,
		Unknown
	}
}
