using System;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public class BlockingProfile
	{
		public float liberationProgress;

		public VoixAppel GetBloqueur()
		{
			throw new NotImplementedException("BlockingProfile.GetBloqueur");
		}

		public void Debloquer(bool _direct)
		{
			throw new NotImplementedException("BlockingProfile.Debloquer");
		}
	}
}
