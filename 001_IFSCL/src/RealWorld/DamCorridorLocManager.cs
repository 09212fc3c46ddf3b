/*
 * Declares no members of its own, so it behaves as its base LocManager.
 */
namespace IFSCL.RealWorld
{
	public class DamCorridorLocManager : LocManager
	{
	}
}
