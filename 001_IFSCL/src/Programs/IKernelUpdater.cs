namespace IFSCL.Programs
{
	/// <summary>
	/// What code outside the programs reads of the kernel updater.
	/// </summary>
	public interface IKernelUpdater
	{
		TimeUnitDateManager time_Ends { get; }
	}
}
