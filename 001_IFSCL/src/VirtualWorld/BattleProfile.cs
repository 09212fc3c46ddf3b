namespace IFSCL.VirtualWorld
{
	public class BattleProfile
	{
	}
}
