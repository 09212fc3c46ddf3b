namespace IFSCL.VirtualWorld
{
	public class TeleportProfile
	{
	}
}
