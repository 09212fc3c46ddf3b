namespace IFSCL.Save
{
	/// <summary>
	/// What the player's profile remembers across games.
	/// </summary>
	public static class SavedProfileOptions
	{
		public static SavedOption tutoCamControl_DisplayedOnce = new SavedOption();
		public static SavedOption tutoDataInterface_DisplayedOnce = new SavedOption();
		public static SavedOption tutoManageEnergy_DisplayedOnce = new SavedOption();
	}
}
