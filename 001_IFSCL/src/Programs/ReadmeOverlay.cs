using System;
using IFSCL.Save;

namespace IFSCL.Programs
{
	public static class ReadmeOverlay
	{
		public static bool CheckCMD(string cutDebut)
		{
			throw new NotImplementedException("ReadmeOverlay.CheckCMD");
		}

		public static void TryShowTuto(ReadmeCat readmeCat, SavedOption displayedOnce = null)
		{
			throw new NotImplementedException("ReadmeOverlay.TryShowTuto");
		}
	}
}
