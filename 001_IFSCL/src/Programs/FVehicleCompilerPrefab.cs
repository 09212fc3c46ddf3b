/*
 * Compiler window variant whose only addition plays the vehicle assembler finish sound once.
 */
using IFSCL;
using IFSCL.Programs;

namespace IFSCL.Programs
{
	public class FVehicleCompilerPrefab : FGenericGompiler
	{
		public void PlayZoomFinalizeSfx()
		{
			PlayOneShot(Singleton<BanqueSonore>.Instance.data.vehicleAssemblerFinish);
		}
	}
}
