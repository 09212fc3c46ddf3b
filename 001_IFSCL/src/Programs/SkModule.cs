namespace IFSCL.Programs
{
	public enum SkModule
	{
	}
}
