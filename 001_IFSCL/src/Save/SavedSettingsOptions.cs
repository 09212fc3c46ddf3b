namespace IFSCL.Save
{
	/// <summary>
	/// The player's settings.
	/// </summary>
	public static class SavedSettingsOptions
	{
		public static SavedOption autoCloseLink = new SavedOption();
		public static SavedOption autoCloseTransf = new SavedOption();
		public static SavedOption countdownDesign = new SavedOption();
		public static SavedOption customGameTooltips = new SavedOption();
		public static SavedOption keepCmdInTerminal = new SavedOption();
		public static SavedOption parenthesisMode = new SavedOption();
		public static SavedOption subtitles = new SavedOption();
	}
}
