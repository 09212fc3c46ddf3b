/*
 * Dock positions; writingtable is an alias of onDock, value 1.
 */
namespace IFSCL
{
	public enum SeaVehicleDockType
	{
		undocked,
		onDock,
		High,
		Low,
		f_navskidZone,
		gendockT,
		hangarD,
		writingtable = onDock
	}
}
