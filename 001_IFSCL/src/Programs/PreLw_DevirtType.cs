/*
 * Declares one value, force, which is the default zero.
 */
namespace IFSCL.Programs
{
	public enum PreLw_DevirtType
	{
		force
	}
}
