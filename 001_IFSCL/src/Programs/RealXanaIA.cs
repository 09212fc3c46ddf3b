/*
 * Holds one global flag, forceInfiniteWait, false until code sets it.
 */
namespace IFSCL.Programs
{
	public static class RealXanaIA
	{
		public static bool forceInfiniteWait;
	}
}
