namespace IFSCL.VirtualWorld
{
	public class SkidPodProfile
	{
	}
}
