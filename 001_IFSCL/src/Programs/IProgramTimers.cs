namespace IFSCL.Programs
{
	/// <summary>
	/// Timer updates the game scene loop calls on a program.
	/// </summary>
	public interface IProgramTimers
	{
		void UpdateTimers();
		void UpdateTimersFast();
	}
}
