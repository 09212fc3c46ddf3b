/*
 * Copies the command's pieces out of the context but acts on none of them: every call returns
 * false, so the dispatcher always moves on to other handlers.
 */
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.UI;
using UnityEngine;
using UnityEngine.LowLevel;

namespace IFSCL.Programs
{
    using static ProgramsF;

    using EvdevoTools;
    using static EvdevoTools.Maths;
    using static MSG;
    using static PrgVideoPlayer;
    using static VarG;
    
    public class PrgJeremificationCMD
    {
        public static bool CheckCMDmultiple(CmdContext c)
        {
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
        return false;
        }
    }
}
