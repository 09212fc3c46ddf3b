namespace IFSCL.VirtualWorld
{
	public class RvoController
	{
	}
}
