/*
 * Handles "holo" and "holomap" when the current OS is actualUNITonly or hologram, driving the
 * PrgHolo instance for that OS. A bare command toggles its window and a single argument picks the
 * hologram target; the rest return false so other handlers may try.
 */
using IFSCL;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL {
    public class PrgHoloCMD {
        public static bool CheckCMDmultiple(CmdContext c) {
            var cmdValues = c.cmdValues;
            var cutDebut = c.cutDebut;
            var cutValeur0 = c.cutValeur0;
            var cutValeur1 = c.cutValeur1;
            var cutValeur0_isINT = c.cutValeur0_isINT;
            var cutValeurX0 = c.cutValeurX0;

            if ((Pupitre.GetCurrentlyUsedOS() == OSTarget.actualUNITonly || Pupitre.GetCurrentlyUsedOS() == OSTarget.hologram) && (cutDebut == "holo" || cutDebut == "holomap")) {
                PrgHolo p0 = ProgramsF.GetAByOS<PrgHolo>(Pupitre.GetCurrentlyUsedOS());
                if (!p0.installed) return false;

                if (p0.OnCmd_MinMax(cutValeur0, cmdValues.Length)) return true;

                if (cmdValues.Length == 1) { p0.ExecuteOrClose(); return true; }
                if (cmdValues.Length == 2) {
                    if (cutValeur0 == "web" || cutValeur0 == "net") { p0.SetTarget(HoloTargetType.web); return true; }
                    if (cutValeur0 == "lyoko" || cutValeur0 == "map") { p0.SetTarget(HoloTargetType.lyoko); return true; }
                    if (cutValeur0 == "carthage") { p0.SetTarget(HoloTargetType.carthage); return true; }
                    // "auto" is consumed without any call on the program.
                    if (cutValeur0 == "auto") {
                        return true;
                    }
                }
            }
            // Also reached for unknown single arguments and for three or more tokens.
            return false;
        }
    }
}
