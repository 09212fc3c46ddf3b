using System;
using IFSCL.Programs;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	public class XanaUtils
	{
		public Tour sendEnergyRegularlyTo;
		public Tour sendEnergyReplikaRegularlyTo;
		public bool used_clonePoly_ParDecryptage;
		public bool canSpawnMantasOnSurface;
		public bool canSpawnTarentulas;

		public Tour GetSendEnergyRegularlyTo(Supercalculateur _sc)
		{
			throw new NotImplementedException("XanaUtils.GetSendEnergyRegularlyTo");
		}

		public void ResetClonePolyUsage()
		{
			throw new NotImplementedException("XanaUtils.ResetClonePolyUsage");
		}
	}
}
