namespace IFSCL.Programs
{
	/// <summary>
	/// Screen fades: the fade running now, None when the screen is not fading.
	/// </summary>
	public static class FadeManager
	{
		public static FadeType currentFade = FadeType.None;

		public static bool IsFadingScreen()
		{
			return currentFade != FadeType.None;
		}

		/// <summary>
		/// The screen is fading in to a colour (to black, white or blind), not back from it.
		/// </summary>
		public static bool IsFadingScreen_In()
		{
			return currentFade != FadeType.None && currentFade != FadeType.FromBlack;
		}
	}
}
