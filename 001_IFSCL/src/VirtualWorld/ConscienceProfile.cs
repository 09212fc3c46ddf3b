namespace IFSCL.VirtualWorld
{
	public class ConscienceProfile
	{
	}
}
