namespace IFSCL
{
	/// <summary>
	/// Desktop folders a folder window can show; NULL and unselected are the window with no folder.
	/// </summary>
	public enum FolderType
	{
		NULL,
		unselected = NULL,
		defaultFolder,
		Origin,
		Desktop,
		files,
		Data,
		Icons,
		Chat,
		Codeblock,
		DiaryMeeting,
		DiaryOdd,
		diaryContent,
		dcp_files,
		KADOK_FM,
		KADOK_WEBSITE
	}
}
