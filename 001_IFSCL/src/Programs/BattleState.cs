/*
 * Battle progress; Running names the same value as ONGOING.
 */
namespace IFSCL.Programs
{
	public enum BattleState
	{
		NONE,
		ONGOING,
		Running = ONGOING
	}
}
