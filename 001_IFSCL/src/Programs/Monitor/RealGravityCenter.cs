/*
 * A RealMapItem subclass that adds nothing to its base class.
 */
namespace IFSCL.Programs.Monitor
{
	public class RealGravityCenter : RealMapItem
	{
	}
}
