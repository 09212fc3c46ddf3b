/*
 * Parses cryptosmasher commands. The handler runs only when IsUsingScOrBranchedLp holds, the whole
 * command has at least six characters and the program is installed. Before the program is open,
 * only min/max and a bare toggle work.
 */
using IFSCL.AbstractWorld;
using IFSCL.Programs;

namespace IFSCL
{
	public class PrgCryptosmasherCMD
	{
		public static bool CheckCMD(CmdContext c)
		{
			string cmd = c.cmd;
			string[] cmdValues = c.cmdValues;
			string cutDebut = c.cutDebut;
			string cutValeur0 = c.cutValeur0;
			bool cutValeur0_isINT = c.cutValeur0_isINT;
			int cutValeurX0 = c.cutValeurX0;
			if (!ProgramsF.IsUsingScOrBranchedLp()){return false;}
			// Commands shorter than six characters never match; crypto, at exactly six, passes.
			if (cmd.Length>=6)
			{
				if (cutDebut=="crypto" || cutDebut=="cryptosmasher" || cutDebut=="cryptos")
				{
					PrgCryptosmasher prgInstance = ProgramsF.GetA_SC<PrgCryptosmasher>();
					if (!prgInstance.installed){return false;}
					if (prgInstance.OnCmd_MinMax(cutValeur0,cmdValues.Length)){return true;}
					if (cmdValues.Length==1){prgInstance.ExecuteOrClose();return true;}
					if (!prgInstance.IsOpen())
					{
						prgInstance.PrintNotOpened();
						return true;
					}
					if (cmdValues.Length==2)
					{
						// Named arguments either boost, power down, or configure a target program,
						// and several aliases share one target. Any other argument must be a
						// non-negative integer to reach TryValidateDirect, so -3 prints incorrect.
						switch(cutValeur0)
						{
							case "boost":
								prgInstance.Boost();	
								return true;
							case "unboost":
								prgInstance.PoweringDown();
								return true;
							case "web":
								prgInstance.Configurer(ProgramsF.GetA_SC<PrgWebBrowser>());
								return true;
							case "inhib":
								prgInstance.Configurer(ProgramsF.GetA_SC<PrgInhibitors>());
								return true;
							case "rmap":
							case "porte":
							case "door":
								prgInstance.Configurer(ProgramsF.GetA_SC<PrgReplikaFactoryMap>());
								return true;
							case "world":
							case "monde":
							case "rk":
							case "replika":
								prgInstance.Configurer(ProgramsF.GetA_SC<PrgSeaSensors>());
								return true;
								
							default:
								if (cutValeur0_isINT && cutValeurX0>=0){prgInstance.TryValidateDirect(cutValeur0);}
								else {MSG.PrintIncorrect();}
								return true;
						}
					}
					// Three or more tokens print incorrect but still return true, so no other
					// handler sees the command.
					MSG.PrintIncorrect(); return true;
				}
			}
			return false;
		}
	}
}
