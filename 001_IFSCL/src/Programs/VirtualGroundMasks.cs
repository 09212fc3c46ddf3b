/*
 * Holds one shared static int, zero until something assigns it.
 */
namespace IFSCL.Programs
{
	public static class VirtualGroundMasks
	{
		public static int VmapEtSurvol;
	}
}
