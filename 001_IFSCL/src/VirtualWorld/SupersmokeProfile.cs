namespace IFSCL.VirtualWorld
{
	public class SupersmokeProfile
	{
	}
}
