/*
 * Four actions, each with one entry in BattleActionREF.liste; _empty_ is value 0.
 */
namespace IFSCL
{
	public enum BattleAction
	{
		_empty_,
		COCOON,
		cocoonPlacement,
		Pacify
	}
}
