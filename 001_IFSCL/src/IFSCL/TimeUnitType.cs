/*
 * Step sizes for the game calendar; AddUnits treats Day as its default case.
 */
namespace IFSCL
{
	public enum TimeUnitType
	{
		Minute,
		Hour,
		Day
	}
}
