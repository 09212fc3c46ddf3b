/*
 * The two styles of a replika door-unlocking path.
 */
namespace IFSCL.Programs
{
	public enum ReplikaPathStyle
	{
		unlockDoorsPath,
		unlockDoorsPathDEAD
	}
}
