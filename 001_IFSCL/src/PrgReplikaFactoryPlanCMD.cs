/*
 * Handles "rplans" and "rplan" on the codeLyoko OS for the installed PrgReplikaFactoryPlan, moving
 * its floor plan view. It checks in the same order as the map command: super calculator
 * connection, OnCmd_MinMax, bare-command toggle, then an open-window check for any argument.
 * Single arguments step a floor up or down or jump to a numbered floor.
 */
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL {
    public class PrgReplikaFactoryPlanCMD {

        public static bool CheckCMDmultiple(CmdContext c) {
            var cmdValues = c.cmdValues;
            var cutDebut = c.cutDebut;
            var cutValeur0 = c.cutValeur0;
            var cutValeur1 = c.cutValeur1;
            var cutValeur0_isINT = c.cutValeur0_isINT;
            var cutValeurX0 = c.cutValeurX0;

            if (Pupitre.GetCurrentlyUsedOS() != OSTarget.codeLyoko || (cutDebut != "rplans" && cutDebut!="rplan")) {
                return false;
            }

            var action = ProgramsF.GetA_SC<PrgReplikaFactoryPlan>();

            if (!action.installed) {
                return false;
            }

            // A null superc or a disconnected shell consumes the command with an anomaly before
            // any other check, including the bare toggle.
            if (VarG.replikaParam.superc == null || !VarG.replikaParam.superc.IsShellConnected()) {
                action.CompAnomalyQuery(AnomalyString.superCalculatorDown);
                return true;
            }

            if (action.OnCmd_MinMax(cutValeur0, cmdValues.Length)) {
                return true;
            }

            if (cmdValues.Length == 1) {
                action.ExecuteOrClose();
                return true;
            }


            if (cmdValues.Length >= 2) {
                if (action.IsOpen()) {
                    if (cmdValues.Length == 2) {
                        switch (cutValeur0) {
                            case "up":
                            case "haut":
                                action.graph.OnClickBtn_UpperFloor();
                                return true;
                            case "down":
                            case "bas":
                                action.graph.OnClickBtn_LowerFloor();
                                return true;
                            default:
                                if (cutValeur0_isINT) {
                                    // Floor numbers are accepted between
                                    // ReplikaFactoryAsset.instance.minFloor and maxFloor, both
                                    // ends included. Asking for the floor already shown is
                                    // consumed without scrolling. An out-of-range number breaks
                                    // out of the switch and returns false.
                                    if (cutValeurX0 >= ReplikaFactoryAsset.instance.minFloor && cutValeurX0 <= ReplikaFactoryAsset.instance.maxFloor) {
                                        if (cutValeurX0 != action.graph.currentFactoryLevel) {
                                            action.graph.TryScrollPlan(cutValeurX0);
                                        }

                                        return true;
                                    }
                                }

                                break;
                        }
                    }

                }
                else {
                    action.PrintNotOpened();
                    return true;
                }
            }

            // Reached for unknown words, out-of-range floors, and commands of three or more tokens
            // while the window is open.
            return false;
        }
    }
}
