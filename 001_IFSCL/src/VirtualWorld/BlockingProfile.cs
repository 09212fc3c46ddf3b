namespace IFSCL.VirtualWorld
{
	public class BlockingProfile
	{
	}
}
