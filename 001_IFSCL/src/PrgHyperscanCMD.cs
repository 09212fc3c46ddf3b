/*
 * Handles the "hyperscan" command, routing it to the PrgHyperscan instance from ProgramsF.GetA_SC.
 * A bare command toggles its window. A single argument stops, runs or picks a continent mode, and
 * needs the window open. Other forms return false.
 */
using IFSCL;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL {
    public class PrgHyperscanCMD {
        public static bool CheckCMD(CmdContext c) {
            var cmdValues = c.cmdValues;
            var cutDebut = c.cutDebut;
            var cutValeur0 = c.cutValeur0;

            if (cutDebut == "hyperscan") {
                // The install check depends on the OS. Off codeLyoko it reads the program on the
                // current console via GetProgramFRP; on codeLyoko it reads the GetA_SC instance.
                // Either way, the commands below act on the GetA_SC instance.
                if (Pupitre.GetCurrentlyUsedOS() != OSTarget.codeLyoko && !Pupitre.GetCurrentlyUsed().GetProgramFRP<PrgHyperscan>().installed) return false;
                if (Pupitre.GetCurrentlyUsedOS() == OSTarget.codeLyoko && !ProgramsF.GetA_SC<PrgHyperscan>().installed) return false;
                var p = ProgramsF.GetA_SC<PrgHyperscan>();

                
                if (p.OnCmd_MinMax(cutValeur0, cmdValues.Length)) return true;

                if (cmdValues.Length == 1) { p.ExecuteOrClose(); return true; }
                if (cmdValues.Length == 2) {
                    if (p.IsOpen(true)) {
                        if (cutValeur0 == "stop" || cutValeur0 == "reset") { p.OnCmd_Stop(); return true; }
                        if (cutValeur0 == "all") { p.SelectMode(Continent.all); return true; }
                        if (cutValeur0 == "exe") { p.OnCmd_Exe(); return true; }
                        Continent co = PrgHyperscan.GetContinentByString(cutValeur0);
                        if (co != Continent.none) { p.SelectMode(co); return true; }
                    }
                    else { p.PrintNotOpened(); return true; }
                }
            }
            return false;
        }
    }
}
