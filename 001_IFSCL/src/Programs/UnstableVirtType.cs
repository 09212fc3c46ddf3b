/*
 * Four values in declared order, from Secure (0) to VirtForbidden (3).
 */
namespace IFSCL.Programs
{
	public enum UnstableVirtType
	{
		Secure,
		VirtAllowed,
		VirtContainsBlockedPortalCase,
		VirtForbidden
	}
}
