namespace IFSCL
{
	public static class LocConfig
	{
	}
}
