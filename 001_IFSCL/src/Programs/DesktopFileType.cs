namespace IFSCL.Programs
{
	/// <summary>
	/// Kinds of file shown in desktop folders.
	/// </summary>
	public enum DesktopFileType
	{
		Binary,
		Image,
		codeBlocksFile,
		diaryTextFile,
		digitalImage,
		vpackArchive
	}
}
