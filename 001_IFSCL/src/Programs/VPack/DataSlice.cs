namespace IFSCL.Programs.VPack
{
	/// <summary>
	/// A slice of a virtual pack's data, with its colour in the wheel palette.
	/// </summary>
	public class DataSlice
	{
		public int colorInPalette;
		public CodeBlockType codeblockType;
	}
}
