/*
 * Handles the voice-modifier console command. It returns false when the phone's voice modifier is
 * not plugged in or when the first word matches none of the listed aliases. It returns true once
 * an alias has been handled. A matching command passes in turn through the story-constant check,
 * the phone program's open check and the argument count. It then toggles the modifier through
 * CallMvoix, opens the voice doc, or switches to the named voice.
 */
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.UI;

namespace IFSCL.Programs
{
    public class VoiceModifierCMD
    {
        public static bool CheckCMDmultiple(CmdContext c)
        {
            var s = c.cmdValues;
            var val1 = c.cutDebut;
            var val2 = c.cutValeur0;
            
            // The plug check comes before the alias match, so every alias returns false while the
            // modifier is unplugged.
            if (!PrgTelephone.voiceModifierPlugged)
                return false;

            switch (val1)
            {
                case "modifvoix":
                case "vmodif":
                case "modifv":
                case "mvoice":
                case "mvoix":
                case "voicem":
                case "voice":
                case "voix":
                case "voicemodifier":
                    if (StoryConstantList.GetREF(StoryConstantType.voiceModifier).IsOn())
                    {
                        BubbleThoughtManager.Call(BubbleT.noVoice1, "", "", "", "");
                        return true;
                    }
                    if (!ProgramsF.GetAByClosestOS<PrgTelephone>().IsOpen(true))
                    {
                        ProgramsF.GetAByClosestOS<PrgTelephone>().PrintNotOpened();
                        return true;
                    }
                    // The alias alone, with no argument, calls CallMvoix with onOFF set to false.
                    if (s.Length == 1)
                    {
                        ProgramsF.GetAByOS<PrgTelephone>(Pupitre.GetCurrentlyUsedOS()).CallMvoix(true, onOFF: false);
                        return true;
                    }
                    // Three or more words print the incorrect-command message, and the method
                    // still returns true.
                    if (s.Length != 2)
                        MSG.PrintIncorrect(); // TOO MANY ARGUMENTS
                    else
                    {
                        // The voice modifier process must be running before a voice can be changed
                        // or the legend opened; otherwise a red "noinit" line is printed.
                        if (!ProgramsF.GetAByClosestOS<PrgTelephone>().mvoiceProc.IsRunning())
                            ProgramsF.GetAByClosestOS<PrgTelephone>().PrintText(VarG.twoPointsIndispo + MSG.GetWord("mvoice") + " " + MSG.GetWord("noinit"), MSGcolor.red);
                        else
                        {
                            if (val2 == "legend" || val2 == "legende")
                                ProgramsF.GetAByClosestOS<PrgVoiceDoc>().ExecuteOrClose();
                            else
                            {
                                // Any other argument is looked up as a voice name, and an unknown
                                // name prints voiceNotFound.
                                var r = VoixAppel.GetByName(val2);
                                if (r != null)
                                    ProgramsF.GetAByOS<PrgTelephone>(Pupitre.GetCurrentlyUsedOS()).ChangeVoix(r);
                                else
                                    MSG.PrintWord("voiceNotFound", Pupitre.GetCurrentlyUsedOS());
                            }
                        }
                    }
                    return true;
            }
            return false;
        }
    }
}
