/*
 * Handles the "superscan" command and its aliases "superscann", "supers" and "sps" on
 * PrgSuperscan, after install and remote-origin checks against codeLyoko. Beyond OnCmd_MinMax it
 * adds "auto on|off"; everything else goes to the inherited HandleScanArgs.
 */
using IFSCL;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using System;
using System.Linq;
using UnityEngine;

namespace IFSCL {
    public class PrgSuperscanCMD : GenericPrgTowerScanCMD {
        static readonly string[] cmdNames = new string[] {
                "superscan",
                "superscann",
                "supers",
                "sps"
        };

        public static bool CheckCMD(CmdContext c) {
            if (!cmdNames.Contains(c.cutDebut)) {
                return false;
            }

            if (!ProgramsF.CheckInstall<PrgSuperscan>(OSTarget.codeLyoko)) {
                return false;
            }

            // A false result from UseRemoteCheckOrigin consumes the command without running it.
            if (!ProgramsF.UseRemoteCheckOrigin<PrgSuperscan>(OSTarget.codeLyoko)) {
                return true;
            }

            var action = ProgramsF.GetA_SC<PrgSuperscan>();

            if (action.OnCmd_MinMax(c.cutValeur0, c.Len)) {
                return true;
            }

            // The static SetupAutoScan gets the on/off flag, true, and the program's osTarget. An
            // "auto" value other than on or off falls through to HandleScanArgs.
            if (c.Len == 3 && c.cutValeur0 == "auto") {
                switch (c.cutValeur1) {
                    case "on":
                        PrgSuperscan.SetupAutoScan(true, true, action.osTarget);
                        return true;
                    case "off":
                        PrgSuperscan.SetupAutoScan(false, true, action.osTarget);
                        return true;
                }
            }

            return HandleScanArgs(action, c.Len, c.cutValeur0, c.cutValeur1_isINT, c.cutValeurX1, c.cutValeur2);
        }
    }
}
