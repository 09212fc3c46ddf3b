/*
 * Handles the "masterc" terminal command on the local post for the master code solver program. It
 * returns false when the command is not for this handler or is not matched, and true once it has
 * acted. Checks run in a fixed order: the min/max subcommand, closing an open window, refusing
 * when the loaded CD is not secured by the master code, opening, requiring the window to be open,
 * then a numeric glyph search or the reset, erase and exe subcommands. While the MasterCodeCrypted
 * story constant is on, glyph search, reset and erase only show a thought bubble, but exe still
 * runs.
 */
using IFSCL.RealWorld;
using UnityEngine;
using IFSCL.Database;

namespace IFSCL.Programs
{
    public static class PrgMasterCodeSolverCMD
    {
        public static bool CheckCMDmultiple(CmdContext c)
        {
            var cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            bool cutValeur0_isINT = c.cutValeur0_isINT;
            int cutValeurX0 = c.cutValeurX0;

            if (cutDebut != "masterc") return false;
            Debug.Log("masterC test");

            if (Pupitre.GetCurrentlyUsedOS() != OSTarget.LocalPost) return false;

            PrgMasterCodeSolver ptc = ProgramsF.GetA_SC<PrgMasterCodeSolver>();
            
            var cdContentScannedType = ProgramsF.GetAByOS<PrgCdPlayer>(Pupitre.GetCurrentlyUsedOS()).graph.selectedType;
            
            // The min/max subcommand is tried first, so it works whether the window is open or
            // closed and whatever CD is loaded.
            if (ptc.OnCmd_MinMax(cutValeur0, cmdValues.Length)) return true;
            // A bare "masterc" while the window is open closes it before the CD check below, so
            // the window can still be closed when an unsecured CD is loaded.
            if (cmdValues.Length == 1 && ptc.IsOpen()) { ptc.ExecuteOrClose(); return true; }
            // If the CD player's selected content maps to a software code that is not secured by
            // the master code, only an anomaly is reported and the program is neither opened nor
            // used.
            if (SoftwareCode.GetByEnum(cdContentScannedType, true) != null && !SoftwareCode.GetByEnum(cdContentScannedType, false).securedByMasterCode)
            {
                ptc.CompAnomalyQuery(AnomalyString.CD_IS_UNSECURE); return true;
            }
            
            // A bare command reaches this point only when the window is closed and the CD check
            // passed, so this call opens the window.
            if (cmdValues.Length == 1 && !ptc.IsOpen()) { ptc.ExecuteOrClose(); return true; }
            if (!ptc.IsOpen()){ ptc.PrintNotOpened(); return true; }
            
            if (cmdValues.Length == 2)
            {
                if (cutValeur0_isINT)
                {
                    // Only 1 to 9998 count as glyph numbers; "masterc 42" calls SearchGlyph(42),
                    // while "masterc 0" or "masterc 9999" falls through to return false.
                    if (cutValeurX0 > 0 && cutValeurX0 < 9999)
                    {
                        //glyphe
                        if (StoryConstantREF.GetByEnum(StoryConstantType.MasterCodeCrypted, null).IsOn())
                        {
                            UI.BubbleThoughtManager.Call(BubbleT.MasterCodeCrypted);
                            return true;
                        }
                        ptc.SearchGlyph(cutValeurX0);
                        return true;
                    }
                }
                else
                {
                    switch (cutValeur0)
                    {
                        case "reset":
                            if (StoryConstantREF.GetByEnum(StoryConstantType.MasterCodeCrypted, null).IsOn()) { UI.BubbleThoughtManager.Call(BubbleT.MasterCodeCrypted); return true; }
                            else ptc.OnCmd_Reset(); return true;
                        case "erase":
                            if (StoryConstantREF.GetByEnum(StoryConstantType.MasterCodeCrypted, null).IsOn()) { UI.BubbleThoughtManager.Call(BubbleT.MasterCodeCrypted); return true; }
                            else ptc.OnCmd_Erase(); return true;
                        case "exe":
                            ptc.OnCmd_Exe(); return true;
                    }
                }
            }

            // Reached for an unknown second word, an out-of-range number, or three or more words.
            return false;
        }
    }
}
