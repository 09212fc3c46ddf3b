using System;

namespace IFSCL.RealWorld
{
	public static class RealUnitUtilities
	{
		public static void SetAverageCostume_ForEveryone(bool randomOnes, bool unmentionnedOnes, bool specialsOnes)
		{
			throw new NotImplementedException("RealUnitUtilities.SetAverageCostume_ForEveryone");
		}

		public static string GetAverageCostumeSuffix()
		{
			throw new NotImplementedException("RealUnitUtilities.GetAverageCostumeSuffix");
		}

		public static bool IsThere_InLocation(LocationProperty location)
		{
			throw new NotImplementedException("RealUnitUtilities.IsThere_InLocation");
		}
	}
}
