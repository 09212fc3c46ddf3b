namespace IFSCL.Save
{
	/// <summary>
	/// The player's settings, at their defaults until changed: commands with dots, tooltips shown,
	/// subtitles on, windows that close and bars that move down by themselves, a wrong command kept
	/// in the terminal.
	/// </summary>
	public static class SavedSettingsOptions
	{
		public static SavedOption autoCloseLink = new SavedOption { currentValue = 1 };
		public static SavedOption autoCloseTransf = new SavedOption { currentValue = 1 };
		public static SavedOption countdownDesign = new SavedOption();
		public static SavedOption customGameTooltips = new SavedOption { currentValue = 1 };
		public static SavedOption keepCmdInTerminal = new SavedOption { currentValue = 1 };
		public static SavedOption parenthesisMode = new SavedOption();
		public static SavedOption subtitles = new SavedOption { currentValue = 1 };
	}
}
