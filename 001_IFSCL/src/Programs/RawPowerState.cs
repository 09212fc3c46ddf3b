/*
 * Power states where On aliases on, so Stabilized is 2.
 */
namespace IFSCL.Programs
{
	public enum RawPowerState
	{
		Shuted,
		on,
		On = on,
		Stabilized,
		SECURED,
		DISSIPATED,
		BearSphere_LyokoGuerrierPossessed,
	}
}
