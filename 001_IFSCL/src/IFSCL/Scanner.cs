namespace IFSCL
{
	public class Scanner
	{
	}
}
