namespace IFSCL.VirtualWorld
{
	public class BattleGuide
	{
	}
}
