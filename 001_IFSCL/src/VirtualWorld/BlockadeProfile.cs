namespace IFSCL.VirtualWorld
{
	public class BlockadeProfile
	{
	}
}
