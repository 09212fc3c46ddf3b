namespace IFSCL
{
	public static class MissionManager
	{
	}
}
