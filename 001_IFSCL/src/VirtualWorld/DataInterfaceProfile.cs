namespace IFSCL.VirtualWorld
{
	public class DataInterfaceProfile
	{
	}
}
