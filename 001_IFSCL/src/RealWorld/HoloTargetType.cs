/*
 * NONE is 0; LAB_TARGET_CARTHAGE aliases carthage (3), so LAB_TARGET_SUPERC continues at 4.
 */
namespace IFSCL.RealWorld
{
	public enum HoloTargetType
	{
		NONE,
		web,
		lyoko,
		carthage,
		LAB_TARGET_CARTHAGE = carthage,
		LAB_TARGET_SUPERC,
		LAB_TARGET_SKID,
		LAB_TARGET_VIRTUALMAP,
		Transition,
		transporteur,
		lgs,
		monitorHololyoko,
		skidbladnirHololyoko,
		transcarthageHololyoko,
	}
}
