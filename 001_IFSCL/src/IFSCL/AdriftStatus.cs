/*
 * Lists eight status values with no explicit numbers, so started is 0.
 */
namespace IFSCL
{
	public enum AdriftStatus
	{
		started,
		onTheGo,
		docked,
		lost,
		lostInSea,
		lostInAdrift,
		safeInAdrift,
		MaterWithShellOnBack
	}
}
