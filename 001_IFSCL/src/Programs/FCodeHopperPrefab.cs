/*
 * Code key window variant that adds nothing to its non-generic base class.
 */
namespace IFSCL.Programs
{
    public class FCodeHopperPrefab : FGenericCodeKeyPrefab
    {
    }
}
