/*
 * Locate button for the simulation bubble: it plays a bip, opens the virtual map if closed, and
 * searches for "simbubble".
 */
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public class FBubbleSimulationPrefab : FGenericBubblePrefab
	{
		public void BTN_locate()
		{
			PlayOneShot(Singleton<BanqueSonore>.Instance.data.locateBip);
			if (!ProgramsF.GetAByOS<PrgVirtualMap>().IsOpen())
				ProgramsF.GetAByOS<PrgVirtualMap>().Execution();
			ProgramsF.GetAByOS<PrgVirtualMap>().StartResearch(CRDManager.C("simbubble"));
		}
	}
}
