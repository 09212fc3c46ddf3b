/*
 * A RealMapItem that always reports its type as Plane.
 */
namespace IFSCL.Programs.Monitor
{
	public class RealFighterAircraft : RealMapItem
	{
		public override RealMapItemType GetItemType()
		{
			return RealMapItemType.Plane;
		}
	}
}
