/*
 * Accepts no command: CheckCMD returns false for every input.
 */
using IFSCL.AbstractWorld;
using IFSCL.Programs;

namespace IFSCL
{
	public static class PrgCodeHopperCMD
	{
		public static bool CheckCMD(CmdContext c)
		{
			return false;
		}
	}
}
