namespace IFSCL
{
	public static class ObjectiveLink
	{
	}
}
