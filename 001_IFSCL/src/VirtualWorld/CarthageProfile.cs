namespace IFSCL.VirtualWorld
{
	public class CarthageProfile
	{
	}
}
