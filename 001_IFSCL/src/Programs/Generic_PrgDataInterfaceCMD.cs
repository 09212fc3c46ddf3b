/*
 * Receives data-interface command parts and always returns false, handling nothing.
 */
namespace IFSCL.Programs {
	public static class Generic_PrgDataInterfaceCMD {
		public static bool CheckCMD ( string[] cmdValues, string cutDebut, string cutValeur0, string cutValeur1) {
			return false;
		}
	}
}
