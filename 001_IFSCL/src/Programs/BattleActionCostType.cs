/*
 * What a battle action costs; points is the only kind.
 */
namespace IFSCL.Programs
{
	public enum BattleActionCostType
	{
		points
	}
}
