using System;

namespace IFSCL.Programs
{
	public static class CutsceneManager
	{
		public static bool IsPlayingCutscene()
		{
			throw new NotImplementedException("CutsceneManager.IsPlayingCutscene");
		}

		public static void SkipOrEndCurrent(bool direct, bool withFade, bool fromPlayer)
		{
			throw new NotImplementedException("CutsceneManager.SkipOrEndCurrent");
		}
	}
}
