namespace IFSCL.Programs
{
	/// <summary>
	/// Saved state of the kernel updater: open state and update state as ints, and its timer.
	/// </summary>
	public class KernelSaveData
	{
		public int ocs;
		public int state;
		public TimeUnitDateSubSaveData time_Ends;
	}
}
