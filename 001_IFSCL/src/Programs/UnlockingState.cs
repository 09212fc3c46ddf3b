/*
 * Three states in declared order: locked 0, unlocking 1, unlocked 2.
 */
namespace IFSCL.Programs
{
	public enum UnlockingState
	{
		locked,
		unlocking,
		unlocked,
	}
}
