using System;

namespace IFSCL.VirtualWorld
{
	public class FrontiereProfil
	{
		public Territoire sectorOrigin;
		public float progressionEffacement;

		public float GetChargeTotale()
		{
			throw new NotImplementedException("FrontiereProfil.GetChargeTotale");
		}

		public bool IsErasing()
		{
			throw new NotImplementedException("FrontiereProfil.IsErasing");
		}

		public bool IsReadyToSave()
		{
			throw new NotImplementedException("FrontiereProfil.IsReadyToSave");
		}

		public void Raz()
		{
			throw new NotImplementedException("FrontiereProfil.Raz");
		}
	}
}
