/*
 * Declares a program type whose behaviour all comes from Generic_PrgCodeKey, bound to
 * FCodeHopperPrefab.
 */
using IFSCL.Database;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    public class CodeHopper : Generic_PrgCodeKey<FCodeHopperPrefab>
    {
    }
}
