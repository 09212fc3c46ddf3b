namespace IFSCL.RealWorld
{
	public class SneakingManager
	{
	}
}
