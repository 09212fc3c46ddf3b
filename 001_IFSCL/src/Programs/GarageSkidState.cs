/*
 * Garage skid state: a VirtualBuild with no members of its own.
 */
namespace IFSCL.Programs
{
	public class GarageSkidState : VirtualBuild
	{
	}
}
