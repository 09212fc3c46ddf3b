/*
 * A class with no fields or methods of its own.
 */
namespace IFSCL.RealWorld
{
	public class PmCmdMaster
	{
	}
}
