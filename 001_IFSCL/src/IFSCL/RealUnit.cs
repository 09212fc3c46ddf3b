namespace IFSCL
{
	public class RealUnit
	{
	}
}
