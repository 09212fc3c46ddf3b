/*
 * Handles the telephone command and its "phone"/"téléfono" spellings on the OS in use. It returns
 * false when the command word differs or there is more than one argument, which leaves the command
 * to other handlers, and true once the command is consumed. With no argument it opens or closes
 * the phone. With one argument, a number is dialled, a voice keyword toggles the voice modifier,
 * and a character name dials that warrior's number.
 */
using IFSCL.Database;
using IFSCL.UI;
using IFSCL.RealWorld;
using IFSCL.Programs;
using System.Linq;

namespace IFSCL
{
	public class PrgTelephoneCMD : UnityEngine.MonoBehaviour
	{
		public static bool CheckCMDmultiple(CmdContext c)
		{
			var cmdValues = c.cmdValues;
			string cutDebut = c.cutDebut;
			string cutValeur0 = c.cutValeur0;
			bool cutValeur0_isINT = c.cutValeur0_isINT;
			if(cutDebut == "telephone" || cutDebut == "phone" || cutDebut == "téléfono")//GLOBAL TELEPHONE
			{
				PrgTelephone prg = ProgramsF.GetAByOS<PrgTelephone>(Pupitre.GetCurrentlyUsedOS());

				// In HARD mode with ACTIVE_8 on, the command is consumed by a thought bubble and
				// the phone is never touched.
				if(VarG.gameMode == GameMode.HARD && StoryConstantList.GetREF(StoryConstantType.ACTIVE_8).IsOn())
				{
					BubbleThoughtManager.Call(BubbleT.jotse_telephoneLimiteXana);
					return true;
				}

				if(cmdValues.Length == 1)
				{
					prg.ExecuteOrClose();
				}else if(cmdValues.Length == 2)
				{
					if(prg.IsOpen())
					{
						if(cutValeur0_isINT)
						{
							prg.AutoComposer(cutValeur0);
						}else
						{
							switch(cutValeur0)
							{
								case "vmodif":
								case "voicem":
								case "voice":
								case "voicemodifier":
								case "mvoice":
								case "modifv":
								case "mvoix":
								case "modifvoix":
								case "voix":
								{
									if(PrgTelephone.voiceModifierPlugged)
									{
										prg.CallMvoix(auto:true, onOFF:false);
									}else
									{
										MSG.PrintIncorrect();
									}
								}
								break;
								default:
								{
									// The argument must equal the character enum's name exactly.
									// The warrior must also be bound to Earth, available for
									// calls, and neither ODD_DELETED nor UNKNOWN.
									var results = LyokoGuerrier.listeLG.Where(lg =>
										   lg.boundToEarth
										&& lg.character.ToString() == cutValeur0
										&& lg.character != CharacterBase.ODD_DELETED
										&& lg.character != CharacterBase.UNKNOWN
										&& lg.IsAvailableForCall()
									);
									
									if(results.Any())
									{
										// Dials the first match with "0" prepended, e.g.
										// telephoneNumInt 612 becomes "0612".
										prg.AutoComposer("0" + results.First().telephoneNumInt.ToString());
									}else
									{
										MSG.PrintIncorrect();
									}
								}
								break;
							}
						}
					}else
					{
						prg.PrintNotOpened();
					}
				}else return false;
			}else return false;
			
			return true;
		}
	}
}
