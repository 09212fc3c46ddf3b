/*
 * Service types; none has value zero, so an unset field reads as none.
 */
namespace IFSCL.Programs
{
	public enum ServiceType
	{
		none,
		lyokoConnectOnBoot,
		linkCloseOnVirtComplete,
		superscanCloseOnTowerDeactivated
	}
}
