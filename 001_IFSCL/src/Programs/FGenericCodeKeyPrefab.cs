/*
 * Generic code-key window exposing its link as typed TLogic logic.
 */
namespace IFSCL.Programs
{
	public class FGenericCodeKeyPrefab<TLogic> : FGenericCodeKeyPrefab where TLogic : Generic_PrgCodeKey
	{
		public new TLogic logicAction => link as TLogic; 
	}
}
