/*
 * Parses the code-earth command (four aliases) for PrgCodeEarth, and acts only while the CD player
 * on the current OS has codearth or lastCallEarth content selected. It returns true when it
 * consumed the command, and false so that other handlers can try it.
 */
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.RealWorld;

namespace IFSCL
{
	public static class PrgCodeEarthCMD
	{
		public static bool CheckCMD(CmdContext c)
		{
			string cutDebut = c.cutDebut;
			if (cutDebut=="cearth" || cutDebut=="cterre" || cutDebut=="codeearth" || cutDebut=="codeterre")
			{
				PrgCodeEarth prgInstance = ProgramsF.GetA_SC<PrgCodeEarth>();
				if (ProgramsF.GetAByOS<PrgCdPlayer>(Pupitre.GetCurrentlyUsedOS()).graph.selectedType==CdContentType.codearth || ProgramsF.GetAByOS<PrgCdPlayer>(Pupitre.GetCurrentlyUsedOS()).graph.selectedType==CdContentType.lastCallEarth)
				{
					// OnCmd_MinMax is tried first. A bare command toggles the program, and a
					// single argument needs the program open, otherwise a not-opened message is
					// printed.
					if (prgInstance.OnCmd_MinMax(c.cutValeur0,c.Len)){return true;}
					if (c.Len==1){ prgInstance.ExecuteOrClose();return true;}
					if (c.Len==2)
					{                        
						if (prgInstance.IsOpen())
						{
							// A character name sets the target only if that character is known
							// from the supercalculator; otherwise the method returns false without
							// trying stop or exe.
							if (LyokoGuerrier.IsLyokoGuerrier(c.cutValeur0))
							{
								if (LyokoGuerrier.GetByName(c.cutValeur0).isKnownFromSC)
								{
									prgInstance.SetTarget(LyokoGuerrier.GetByName(c.cutValeur0));
									return true;
								}
								return false;
							}
							switch(c.cutValeur0)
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
