/*
 * Four unit behaviours; Normal is 0, the value of an unset field.
 */
namespace IFSCL.Programs
{
	public enum UnitBehavior
	{
		Normal,
		Manager,
		Tank,
		Crowd,
	}
}
