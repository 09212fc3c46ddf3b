/*
 * Handles "supersonar" while the PrgCdPlayer on the current OS has cd4 content selected, acting on
 * PrgSupersonar from ProgramsF.GetA_SC. A bare command toggles the window, and a single argument
 * stops, runs, or targets a Navskid by build code. Other cases return false.
 */
using IFSCL;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.Skid;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using System;
using System.Linq;
using UnityEngine;

namespace IFSCL {
    public static class PrgSupersonarCMD {
        public static bool CheckCMDmultiple(CmdContext c) {
            var cmdValues = c.cmdValues;
            var cutDebut = c.cutDebut;
            var cutValeur0 = c.cutValeur0;

            if (cutDebut != "supersonar") {
                return false;
            }

            if (ProgramsF.GetAByOS<PrgCdPlayer>(Pupitre.GetCurrentlyUsedOS()).graph.selectedType != CdContentType.cd4) {
                return false;
            }

            var action = ProgramsF.GetA_SC<PrgSupersonar>();

            switch (cmdValues.Length) {
                case 1:
                    // Opening is refused with an anomaly naming the skid when
                    // VarG.skidbladnir.IsMater() is false. An open window goes straight to
                    // ExecuteOrClose whatever the skid state.
                    if (!action.IsOpen() && !VarG.skidbladnir.IsMater()) {
                        PrgAnomaly.ExecuteComposite(MSG.GetAnomaly("query_VehicleX_Wo").Replace("[X]", VarG.skidbladnir.GetTranslatedName()));
                        return true;
                    }

                    action.ExecuteOrClose();
                    return true;
                case 2:
                    if (action.OnCmd_MinMax(cutValeur0, cmdValues.Length)) {
                        return true;
                    }
                    switch (cutValeur0) {
                        case "stop":
                            action.OnCmd_Stop();
                            return true;
                        case "exe":
                            action.OnCmd_Exe();
                            return true;
                        default:
                            // The return inside the loop means only the first Navskid whose
                            // buildCode equals the argument becomes the target. With no match the
                            // switch breaks and the method returns false.
                            foreach (var n in Navskid.listeNavskid.Where(p => cutValeur0 == p.buildCode)) {
                                action.SetTarget(n);
                                return true;
                            }
                            break;
                    }
                    break;
                default:
                    break;
            }

            return false;
        }
    }
}
