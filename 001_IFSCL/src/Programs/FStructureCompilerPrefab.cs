/*
 * Compiler window prefab; everything it does comes from FGenericGompiler.
 */
using UnityEngine;

namespace IFSCL.Programs
{
    public class FStructureCompilerPrefab : FGenericGompiler
    {
        public FStructureCompilerPrefab()
        {
        }
    }
}
