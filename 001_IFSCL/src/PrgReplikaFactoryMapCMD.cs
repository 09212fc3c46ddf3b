/*
 * Handles "rmap" on the codeLyoko OS for the installed PrgReplikaFactoryMap. A disconnected super
 * calculator blocks every form with an anomaly; otherwise a bare command toggles the window. With
 * the window open, a single argument either toggles the legend window or names a Lyoko warrior to
 * set as leader or follower. Unrecognised arguments return false.
 */
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.Programs;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL {
    public static class PrgReplikaFactoryMapCMD {
        public static bool CheckCMDmultiple(CmdContext c) {
            var cmdValues = c.cmdValues;
            var cutDebut = c.cutDebut;
            var cutValeur0 = c.cutValeur0;

            if (Pupitre.GetCurrentlyUsedOS() != OSTarget.codeLyoko || cutDebut != "rmap") {
                return false;
            }

            var action = ProgramsF.GetA_SC<PrgReplikaFactoryMap>();

            if (!action.installed) {
                return false;
            }

            // Checked before OnCmd_MinMax and the toggle, so with superc null or its shell
            // disconnected even a bare "rmap" only raises the anomaly.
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
                        if (cutValeur0 == "legende" || cutValeur0 == "legend") {
                            // When PrgLegendRMap is not installed, "legend" is then tested as a
                            // warrior name and, failing that, the method returns false.
                            if (ProgramsF.GetA_SC<PrgLegendRMap>().installed) {
                                ProgramsF.GetAByOS<PrgLegendRMap>(OSTarget.codeLyoko).ExecuteOrClose();
                                return true;
                            }
                        }

                        if (LyokoGuerrier.IsLyokoGuerrier(cutValeur0)) {
                            // The warrior must be virtualized and translated on the Replika, and
                            // its ReplikaGuide is found through the LyokoGuide of the same name.
                            // Any other state prints the incorrect message.
                            if (LyokoGuerrier.GetByName(cutValeur0).IsVirt() && LyokoGuerrier.GetByName(cutValeur0).IsTranslatedOnReplika()) {
                                ReplikaGuide.GetByLGuide(LyokoGuide.GetByName(cutValeur0)).SetAsLeaderOrFollower();
                            }
                            else {
                                MSG.PrintIncorrect();
                            }
                            return true;
                        }
                    }

                }
                else {
                    action.PrintNotOpened();
                    return true;
                }
            }
            
            return false;
        }
    }
}
