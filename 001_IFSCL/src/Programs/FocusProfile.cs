namespace IFSCL.Programs
{
	/// <summary>
	/// Switches of the focus features.
	/// </summary>
	public static class FocusProfile
	{
		public static bool focusFeature49X;
	}
}
