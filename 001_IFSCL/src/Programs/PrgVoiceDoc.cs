/*
 * Declares a program bound to its prefab type, adding nothing to the ProgramsF base behaviour.
 */
using UnityEngine;

namespace IFSCL.Programs
{
    public class PrgVoiceDoc : ProgramsF<FVoiceDocPrefab>
    {
    }
}
