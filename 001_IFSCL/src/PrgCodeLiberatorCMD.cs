/*
 * Parses liberator commands for PrgCodeLiberator, and acts only while codelibe content is selected
 * in the current OS's CD player. It returns true when it consumed the command.
 */
using System;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.RealWorld;

namespace IFSCL
{
	public static class PrgCodeLiberatorCMD
	{
		public static bool CheckCMD(CmdContext c)
		{
			// Folds alternate spellings into one. For example, codeliberador becomes
			// codeliberator, and liberatore passes the first Replace unchanged, then becomes
			// liberator.
			string cutDebut = c.cutDebut.Replace("liberador","liberator").Replace("liberatore","liberator");
			if (cutDebut=="cliberator" ||cutDebut=="codeliberator" || cutDebut=="liberator")
			{
				PrgCodeLiberator prgInstance = ProgramsF.GetA_SC<PrgCodeLiberator>();
				if (ProgramsF.GetAByOS<PrgCdPlayer>(Pupitre.GetCurrentlyUsedOS()).graph.selectedType==CdContentType.codelibe)
				{
					// OnCmd_MinMax goes first, then a bare command toggles. With one argument, a
					// known character sets the target, while stop and exe act only while the
					// program is open.
					if (prgInstance.OnCmd_MinMax(c.cutValeur0,c.Len)){return true;}
					if (c.Len==1){ prgInstance.ExecuteOrClose();return true;}
					if (c.Len==2)
					{                        
						if (prgInstance.IsOpen())
						{
							if (LyokoGuerrier.IsLyokoGuerrier(c.cutValeur0))
							{
								if (LyokoGuerrier.GetByName(c.cutValeur0).isKnownFromSC)
								{
									prgInstance.SetTarget(LyokoGuerrier.GetByName(c.cutValeur0));
									return true;
								}
								return false;
							}
							switch (c.cutValeur0)
							{
								case "stop":
									prgInstance.OnCmd_Stop();
									return true;
								case "exe":
									prgInstance.OnCmd_Exe();
									return true;
							}
							
						}
						else
						{
							prgInstance.PrintNotOpened();
							return true;
						}                        
					}       
				}
			}
			return false;
		}
	}
}
