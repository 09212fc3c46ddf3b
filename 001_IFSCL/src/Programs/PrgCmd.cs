using System;
using EvdevoTools.ExtCp;
using UnityEngine;

namespace IFSCL.Programs
{
    /// <summary>
    /// Shared opening checks for program commands: name match, install on the context OS, then
    /// lookup of the action.
    /// </summary>
    public static class PrgCmd
    {
        /// <summary> Begins with checking install and OS, output action. </summary>
        public static bool Begin<T>(CmdContext c, string[] names, out T action) where T : ProgramsF
        {
            // The action is left at default whenever false is returned, so callers must not use it
            // then.
            action = default;

            if (Array.IndexOf(names, c.cutDebut) < 0)
                return false;

            if (!ProgramsF.CheckInstall<T>(c.os))
                return false;

            //Not using "closest OS" as cmds lock on Ishiyama_TV instead of Ishiyama_Wav/Real for example
            action = ProgramsF.GetAByOS<T>(c.os);

            return true;
        }

    }
}
