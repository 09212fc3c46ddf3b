namespace IFSCL.RealWorld
{
	public class RealUnitUtilities
	{
	}
}
