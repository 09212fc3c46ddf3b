/*
 * A window program bound to FMacroCodeDebuggerPrefab that adds nothing to its base.
 */
using UnityEngine.UI;
using UnityEngine;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    public class PrgMacroCodeDebugger : ProgramsF<FMacroCodeDebuggerPrefab>
    {


    }
}
