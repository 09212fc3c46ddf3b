namespace IFSCL.Programs
{
	public class CostumeFeedValues
	{
	}
}
