namespace IFSCL.VirtualWorld
{
	public class VehicleProfile
	{
	}
}
