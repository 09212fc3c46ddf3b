/*
 * Handles the file-browser commands. A bare command toggles the "files" folder window on the
 * current OS, or opens windows through the multiple-execution path when that folder has no
 * instance there. Other commands are only checked for min/max window actions.
 */
using System;
using System.Linq;
using IFSCL.RealWorld;
using UnityEngine;
using static IFSCL.Programs.ProgramsF;
using static IFSCL.StringExtensions;
namespace IFSCL.Programs
{
    using Database;
    using EvdevoTools;

    public static class PrgFolderCMD
    {

        static readonly string[] cmdNames = { "files", "data" ,"folders", "file", "file" };

        public static bool CheckCMDmultiple(CmdContext c)
        {
            OSTarget os = c.os;
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;

            if (!cmdNames.Contains(cutDebut) || !CheckInstall<PrgFolder>(os))
                return false;

            // GetSpecific can return null, which the null checks below handle.
            PrgFolder _action = PrgFolder.GetSpecific(os, FolderType.files);

            if (cmdValues.Length == 1)
            {
                if (_action != null)
                    _action.ExecuteOrClose();
                else
                    PrgFolder.ExecutionMultiple(os, FolderType.files);
                return true;
            }

            if (_action != null)
                if (_action.OnCmd_MinMax(cutValeur0, cmdValues.Length))
                    return true;

            // No other sub-commands exist, so everything beyond min/max is left for other
            // handlers.
            return false;
        }
    }
}
