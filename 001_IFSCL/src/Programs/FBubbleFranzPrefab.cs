/*
 * Locate button for this bubble: it plays a bip, opens the virtual map if closed, and searches for
 * Lex.FRANZ.
 */
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public class FBubbleFranzPrefab : FGenericBubblePrefab
	{
		public void BtnLocate()
		{
			PlayOneShot(Singleton<BanqueSonore>.Instance.data.locateBip);
			if (!ProgramsF.GetAByOS<PrgVirtualMap>().IsOpen())
				ProgramsF.GetAByOS<PrgVirtualMap>().Execution();
			ProgramsF.GetAByOS<PrgVirtualMap>().StartResearch(CRDManager.C(Lex.FRANZ));
		}
	}
}
