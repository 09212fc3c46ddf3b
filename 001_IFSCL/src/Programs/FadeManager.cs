using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// Screen fades.
	/// </summary>
	public static class FadeManager
	{
		public static bool IsFadingScreen()
		{
			throw new NotImplementedException("FadeManager.IsFadingScreen");
		}

		public static bool IsFadingScreen_In()
		{
			throw new NotImplementedException("FadeManager.IsFadingScreen_In");
		}
	}
}
