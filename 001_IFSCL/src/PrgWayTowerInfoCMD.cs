/*
 * Handles the toweraccess command family, on the FRP OS only. After min/max handling, one argument
 * naming a territory other than Carthage makes the open panel's graph show that sector. Everything
 * else returns false so other handlers can try.
 */
using IFSCL.Database;
using IFSCL.VirtualWorld;
using IFSCL.UI;
using IFSCL.RealWorld;
using IFSCL.Programs;
using IFSCL.AbstractWorld;

namespace IFSCL
{
	public static class PrgWayTowerInfoCMD
	{
		public static bool CheckMultiple(CmdContext c)
		{
			var cmdValues = c.cmdValues;
			string cutDebut = c.cutDebut;
			string cutValeur0 = c.cutValeur0;
			string cutValeur1 = c.cutValeur1;
			string cutValeur2 = c.cutValeur2;

			if(Pupitre.GetCurrentlyUsedOS() != OSTarget.FRP)
			{
				return false;
			}

			if(cutDebut != "toweraccess" && cutDebut != "towersaccess" && cutDebut != "accestours" && cutDebut != "accestour")
			{
				return false;
			}

			var prg = ProgramsF.GetAByOS<PrgWayTowerInfo>(OSTarget.FRP);
			if(prg.OnCmd_MinMax(cutValeur0, cmdValues.Length)) return true;
			
			if(cmdValues.Length == 2)
			{
				// A closed panel consumes the command with the not-opened message before the name
				// is checked.
				if(!prg.IsOpen())
				{
					prg.PrintNotOpened();
					return true;
				}

				if(Territoire.IsATerritoire(cutValeur0))
				{
					// Carthage is a territory, but it is refused here and printed as incorrect.
					if(Territoire.GetByName(cutValeur0) == VarG.carthage)
					{
						MSG.PrintIncorrect();
						return true;
					}
					prg.graph.OnSectorCallByCmd(Territoire.GetByName(cutValeur0).nom);
					return true;
				}
			}

			// Any argument count other than two, or a name that is not a territory, is left to
			// other handlers.
			return false;
		}
	}
}
