namespace IFSCL.Programs
{
	public class FCostumeUpdaterPrefab
	{
	}
}
