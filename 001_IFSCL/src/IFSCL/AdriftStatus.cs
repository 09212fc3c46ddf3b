namespace IFSCL
{
	public enum AdriftStatus
	{
		started,
		onTheGo,
		docked,
		lost,
		lostInAdrift,
		safeInAdrift,
		MaterWithShellOnBack,
		lostInSea = lost
	}
}
