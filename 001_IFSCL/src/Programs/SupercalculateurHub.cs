namespace IFSCL.Programs
{
	public class SupercalculateurHub
	{
	}
}
