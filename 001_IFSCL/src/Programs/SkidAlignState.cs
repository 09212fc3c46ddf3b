/*
 * Whether the Skidbladnir is aligned; none is the default.
 */
namespace IFSCL.Programs
{
	public enum SkidAlignState
	{
		none,
		aligned
	}
}
