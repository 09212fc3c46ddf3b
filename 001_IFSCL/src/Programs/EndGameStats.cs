using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// Statistics of the game in progress, shown at its end.
	/// </summary>
	public static class EndGameStats
	{
		public static EndGameStatsData localStats = new EndGameStatsData();

		public static void PrepareStampEnergyConsumption()
		{
			throw new NotImplementedException("EndGameStats.PrepareStampEnergyConsumption");
		}
	}
}
