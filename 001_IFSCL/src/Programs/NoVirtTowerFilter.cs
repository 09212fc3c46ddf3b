/*
 * With the second value, IsInNoVirt ignores the Skidbladnir and checks towers only.
 */
namespace IFSCL.Programs
{
	public enum NoVirtTowerFilter
	{
		WITH_AND_WITHOUT_SKIDBLADNIR_DETECTED,
		WITH_SKIDBLADNIR_UNDETECTED
	}
}
