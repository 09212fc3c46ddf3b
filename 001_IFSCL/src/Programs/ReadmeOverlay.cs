using System;

namespace IFSCL.Programs
{
	public static class ReadmeOverlay
	{
		public static bool CheckCMD(string cutDebut)
		{
			throw new NotImplementedException("ReadmeOverlay.CheckCMD");
		}

		public static void TryShowTuto(ReadmeCat readmeCat, object displayedOnce = null)
		{
			throw new NotImplementedException("ReadmeOverlay.TryShowTuto");
		}
	}
}
