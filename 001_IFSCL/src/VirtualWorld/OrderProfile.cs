namespace IFSCL.VirtualWorld
{
	public class OrderProfile
	{
	}
}
