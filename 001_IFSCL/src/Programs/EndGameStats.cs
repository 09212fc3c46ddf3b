using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// Statistics of the game in progress, shown at its end.
	/// </summary>
	public static class EndGameStats
	{
		public static EndGameStatsData localStats = new EndGameStatsData();
		public static DateTime energyConsumptionStamp;

		public static void PrepareStampEnergyConsumption()
		{
			energyConsumptionStamp = TimeManager.ABSTRACT_TIME.dateTime;
		}
	}
}
