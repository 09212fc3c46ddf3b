namespace IFSCL
{
	public class RealObjectif
	{
	}
}
