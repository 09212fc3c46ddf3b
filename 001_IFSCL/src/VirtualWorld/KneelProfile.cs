namespace IFSCL.VirtualWorld
{
	public class KneelProfile
	{
	}
}
