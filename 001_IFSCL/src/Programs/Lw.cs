namespace IFSCL.Programs
{
	public enum Lw
	{
		checkingXStarted,
		checkingXStopped,
		dataSource,
		firstLoadingRequired,
		lyokog,
		operationAlreadyStarted,
		readyToBurn,
		waitDataSyncShort
	}
}
