/*
 * Handles Frontier Express commands. It first folds accented spellings of "frontière" into
 * "frontier", then matches the aliases. It acts only on the Ishiyama_Wav OS, and only while the CD
 * player on the OS in use holds a Frontier Express disc. Min/max commands run first, a bare
 * command toggles the window, and with the window open "exe" and "stop" control the program.
 */
using IFSCL.RealWorld;
using UnityEngine;

using static IFSCL.Programs.ProgramsF;

namespace IFSCL.Programs
{
    using Database;

    public abstract class PrgFrontierExpressCMD
    {

        /// <summary> Check CMD for Frontier Express. </summary>
        public static bool CheckCMD(CmdContext c)
        {

            OSTarget os = c.os;
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;

            // For example "frontièrexpress" and "frontierexpress" both become "frontierxpress"
            // before the alias check.
            cutDebut = cutDebut.Replace("frontière", "frontier").Replace("frontiere", "frontier");
            if (cutDebut != "frontierxpress" && cutDebut != "frontex" && cutDebut != "fexpress" && cutDebut != "frontexpress" && cutDebut != "fexpress")
                return false;

            if (os != OSTarget.Ishiyama_Wav) return false;
            // The disc check reads the CD player of the OS in use, while the program itself is
            // fetched for c.os.
            if (GetAByOS<PrgCdPlayer>(Pupitre.GetCurrentlyUsedOS()).graph.selectedType != CdContentType.frontierExpress) return false;

            PrgFrontierExpress _action = GetAByOS<PrgFrontierExpress>(os);

            if (_action.OnCmd_MinMax(cutValeur0, cmdValues.Length))
                return true;

            if (cmdValues.Length == 1)
            {
                _action.ExecuteOrClose();
                return true;
            }

            // A zero-length command also ends here without being claimed.
            if (cmdValues.Length < 2)
                return false;

            if (!_action.IsOpen())
            {
                _action.PrintNotOpened();
                return true;
            }

            // Other two-word forms and all longer commands fall through to false.
            if (cmdValues.Length == 2)
                switch (cutValeur0)
                {
                    case "exe": _action.OnCmd_Exe(); return true;
                    case "stop": _action.OnCmd_Stop(); return true;
                }
            return false;
        }
    }
}
