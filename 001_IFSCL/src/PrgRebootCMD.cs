/*
 * Handles "reboot" only while the PrgCdPlayer for the command's OS has starsystem content
 * selected, acting on the PrgReboot instance from ProgramsF.GetA_SC.
 */
using IFSCL;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL {
    public static class PrgRebootCMD {
        public static bool CheckCMDmultiple(CmdContext c) {
            OSTarget os = c.os;
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;

            if (cutDebut == "reboot" && ProgramsF.GetAByOS<PrgCdPlayer>(os).graph.selectedType == CdContentType.starsystem) {
                var action = ProgramsF.GetA_SC<PrgReboot>();
                // Every token count is consumed once the gate passes. A bare command or "exe"
                // launches and "stop" stops. Any other argument or a longer command returns true
                // with no effect.
                switch (cmdValues.Length) {
                    case 1:
                        action.Launch();
                        return true;
                    case 2:
                        switch (cutValeur0) {
                            case "stop":
                                action.OnCmd_Stop();
                                return true;
                            case "exe":
                                action.Launch();
                                return true;
                            default:
                                return true;
                        }
                    default:
                        return true;
                }
            }

            return false;
        }
    }
}
