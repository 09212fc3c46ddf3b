/*
 * Handles "ultrascan" and its misspelling. It returns false unless Ultrascan is installed: it
 * checks the console's own FRP copy on other OSes, and the supercomputer's copy on FRP. Min/max
 * arguments are tried first, and the rest go to the shared HandleScanArgs.
 */
using IFSCL.Programs;
using IFSCL.RealWorld;
using System.Linq;

namespace IFSCL
{
	public class PrgUltrascanCMD : GenericPrgTowerScanCMD
	{
		static readonly string[] cmdNames = {"ultrascan", "ultrascann"};

		public static bool CheckCMD(CmdContext c)
		{
			if(!cmdNames.Contains(c.cutDebut)) return false;
			
			if(Pupitre.GetCurrentlyUsedOS() != OSTarget.FRP && !Pupitre.GetCurrentlyUsed().GetProgramFRP<PrgUltrascan>().installed)
			{
				return false;
			}

			if(Pupitre.GetCurrentlyUsedOS() == OSTarget.FRP && !ProgramsF.GetA_SC<PrgUltrascan>().installed)
			{
				return false;
			}

			var prg = ProgramsF.GetA_SC<PrgUltrascan>();
			if(prg.OnCmd_MinMax(c.cutValeur0, c.Len)) return true;

			return HandleScanArgs(prg, c.Len, c.cutValeur0, c.cutValeur1_isINT, c.cutValeurX1, c.cutValeur2);
		}
	}
}
