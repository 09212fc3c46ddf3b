namespace IFSCL.Programs
{
	public class Holo3D
	{
	}
}
