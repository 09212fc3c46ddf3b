namespace IFSCL.Programs
{
	/// <summary>
	/// Counters of a game's statistics.
	/// </summary>
	public class EndGameStatsData
	{
		public int anomalyCaused;
		public int warningCaused;
		public int nbVirt;
		public int nbVirtDiff;
		public int nbReboots;
		public int timelineCreated;
	}
}
