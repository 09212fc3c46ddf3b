namespace IFSCL.VirtualWorld
{
	public class TowerProfile
	{
	}
}
