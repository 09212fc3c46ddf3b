/*
 * Declares no members, so only the default value zero exists.
 */
namespace IFSCL.Programs
{
	public enum MazeMoveAction
	{
	}
}
