namespace IFSCL.Programs
{
	public enum SkidAlignState
	{
		aligned
	}
}
