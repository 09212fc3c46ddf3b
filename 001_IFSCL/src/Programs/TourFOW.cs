using System;

namespace IFSCL.Programs
{
	public class TourFOW
	{
		public static void UpdateFows()
		{
			throw new NotImplementedException("TourFOW.UpdateFows");
		}

		public bool IsFowEnabled()
		{
			throw new NotImplementedException("TourFOW.IsFowEnabled");
		}

		public void DoAnalyze(bool _direct = false)
		{
			throw new NotImplementedException("TourFOW.DoAnalyze");
		}
	}
}
