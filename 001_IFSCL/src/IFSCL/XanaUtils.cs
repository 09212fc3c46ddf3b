using System;
using IFSCL.Programs;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	/// <summary>
	/// XANA's habits: the towers it keeps feeding with energy, the clones it may make.
	/// </summary>
	public class XanaUtils
	{
		public Tour sendEnergyRegularlyTo;
		public Tour sendEnergyReplikaRegularlyTo;
		public bool used_clonePoly_ParDecryptage;
		public bool canSpawnMantasOnSurface;
		public bool canSpawnTarentulas;

		public Tour GetSendEnergyRegularlyTo(Supercalculateur _sc)
		{
			if (_sc == null) return null;
			return _sc.IsReplika() ? sendEnergyReplikaRegularlyTo : sendEnergyRegularlyTo;
		}

		public void ResetClonePolyUsage()
		{
			used_clonePoly_ParDecryptage = false;
		}
	}
}
