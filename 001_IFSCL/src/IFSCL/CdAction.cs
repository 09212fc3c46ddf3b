namespace IFSCL
{
	/// <summary>
	/// What a disc reader is doing. Names used for the same state (install, burn, idle, a launch
	/// being prepared) share one value.
	/// </summary>
	public enum CdAction
	{
		nothing,
		noAction = nothing,
		install,
		Installing = install,
		installing = install,
		installingSoftware = install,
		burn,
		burning = burn,
		delayed_loading,
		PreparingLaunch = delayed_loading,
		launching = delayed_loading,
		loopRun,
		EJECT,
		NOT_CONNECTED,
		Audio,
		Video,
		DataTransfer
	}
}
