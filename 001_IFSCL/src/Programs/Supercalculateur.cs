namespace IFSCL.Programs
{
	public class Supercalculateur
	{
	}
}
