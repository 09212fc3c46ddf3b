/*
 * Handles the console command "macroc", which drives the macro code editor installed on the OS
 * currently in use, and returns true when it has consumed the input. It checks in a fixed order:
 * the command word, the install, a bare call, whether the editor is open, min/max, then two-word
 * and three-word subcommands.
 */
using IFSCL.RealWorld;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace IFSCL.Programs
{
    public static class MacroCMD
    {
        public static bool CheckCMDmultiple(CmdContext c)
        {
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;

            // Returning false leaves the input to other command handlers.
            if (cutDebut != "macroc")
                return false;
            if (!ProgramsF.CheckInstall<PrgMacroCodeEditor>(Pupitre.GetCurrentlyUsedOS()))
                return false;
            PrgMacroCodeEditor editor = ProgramsF.GetAByOS<PrgMacroCodeEditor>(Pupitre.GetCurrentlyUsedOS());
            // A bare "macroc" runs or closes the editor even when it is closed. Every form below
            // needs the editor open.
            if (cmdValues.Length == 1)
            {
                editor.ExecuteOrClose();
                return true;
            }

            if (!editor.IsOpen())
            {
                editor.PrintNotOpened();
                return true;
            }

            // Min/max handling runs first, so a token it accepts takes precedence over the
            // subcommands below.
            if (editor.OnCmd_MinMax(cutValeur0, cmdValues.Length))
                return true;
            if (cmdValues.Length == 2)
            {
                switch (cutValeur0)
                {
                    case "sim":
                        editor.OnCmd_Exe();
                        return true;
                    case "compile":
                    case "compiler":
                    case "compilation":
                    case "compil":
                        editor.graph.CompileSourceCode();
                        return true;
                    case "exe":
                        // "exe" runs the separate compiler program, while "sim" runs the editor's
                        // own execution.
                        ProgramsF.GetAByOS<PrgMacroCodeCompiler>(Pupitre.GetCurrentlyUsedOS()).OnCmd_Exe();
                        return true;
                }
            }


            if (cmdValues.Length == 3)
            {
                if (cutValeur0 == "syncfrom" || cutValeur0 == "sf")
                {
                    if (cutValeur1 == "fd" || cutValeur1 == "floppydisk")
                    {
                        // The floppy's current item is loaded only when the drive is open.
                        // Otherwise the command is still consumed and has no effect.
                        if (Pupitre.GetCurrentlyUsed().fdPlayer.interactiveElement.openCloseStatus == OpenCloseStatus.open)
                        {
                            editor.Configurer(Pupitre.GetCurrentlyUsed().fdPlayer.currentItem);
                        }
                        return true;
                    }
                }
            }


            return false;
        }
    }
}
