namespace IFSCL.Programs
{
	public class FCostumeExtrapolatorPrefab
	{
	}
}
