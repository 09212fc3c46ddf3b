/*
 * Handles "scstat", "scstatus" and "scstatut" for the PrgScStatus of the command's OS. After
 * install, OnCmd_MinMax and bare-toggle handling, the window must be open. Then "cooldown on|off"
 * switches the cooldown, and "circuits" either toggles the circuit display or, with "calibrate",
 * calibrates it. Forms it does not know return false.
 */
using IFSCL;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using System.Linq;
using UnityEngine;

namespace IFSCL {
    public static class PrgScStatusCMD {
        public static bool CheckCMD(CmdContext c) {
            OSTarget os = c.os;
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;
            if (cutDebut == "scstat" || cutDebut == "scstatus" || cutDebut == "scstatut") {
                // && binds tighter than ||, so the command is accepted on codeLyoko, or on
                // branchedFromLyoko only when PupitreLp.instance.branchedToSc is set.
                if (os == OSTarget.codeLyoko || os == OSTarget.branchedFromLyoko && PupitreLp.instance.branchedToSc) { //branched from lyoko et sur pupitre s√©curis√©
                    PrgScStatus action = ProgramsF.GetAByOS<PrgScStatus>(os);

                    if (!action.installed) {
                        return false;
                    }

                    if (action.OnCmd_MinMax(cutValeur0, cmdValues.Length)) {
                        return true;
                    }

                    if (cmdValues.Length == 1) { action.ExecuteOrClose(); return true; }
                    if (action.IsOpen()) {
                        if (cutValeur0 == "cooldown" && cmdValues.Length == 3) {
                            if (cutValeur1 == "on") {
                                action.Activer();
                                return true;
                            }
                            else if (cutValeur1 == "off") {
                                // In virtuel game mode, once holoFinishedWarningShown is on,
                                // turning the cooldown off is refused with a thought bubble and
                                // Desactiver is not called.
                                if (VarG.gameMode == GameMode.virtuel && StoryConstantList.GetREF(StoryConstantType.holoFinishedWarningShown).IsOn()) {
                                    BubbleThoughtManager.Call(BubbleT.scStatus_StandbyMustRemain);
                                    return true;
                                }
                                action.Desactiver();
                                return true;
                            }
                            // An argument other than on or off after cooldown returns false.
                            return false;
                        }
                        else if (cutValeur0 == "circuits" && cmdValues.Length == 2) {
                            // Two tokens flip the display based on circuitsDisplayed, so repeating
                            // "scstat circuits" alternates between show and hide.
                            if (action.circuitsDisplayed == false) {
                                action.CallShowCircuits();
                            }
                            else {
                                action.CallHideCircuits();
                            }
                            return true;
                        }
                        else if (cutValeur0 == "circuits" && cmdValues.Length == 3) {
                            if (cutValeur1 == "calibrate") {
                                action.CallCalibration(true);
                                return true;
                            }
                            return false;
                        }
                    }
                    else {
                        action.PrintNotOpened();
                        return true;
                    }
                }
            }

            // Also reached when the OS test fails, so the command word falls to other handlers.
            return false;
        }
    }
}
