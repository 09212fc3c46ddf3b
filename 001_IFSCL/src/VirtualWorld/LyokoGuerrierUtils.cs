using System;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public static class LyokoGuerrierUtils
	{
		public static LyokoGuerrier GetLwReadyForEmbarquement(SeaVehicle _seaVehicle)
		{
			throw new NotImplementedException("LyokoGuerrierUtils.GetLwReadyForEmbarquement");
		}

		public static LyokoGuerrier GetLwReadyForDebarquement(SeaVehicle _seaVehicle)
		{
			throw new NotImplementedException("LyokoGuerrierUtils.GetLwReadyForDebarquement");
		}

		public static LyokoGuerrier GetLwReadyForTranslation(SeaVehicle _seaVehicle)
		{
			throw new NotImplementedException("LyokoGuerrierUtils.GetLwReadyForTranslation");
		}

		public static LyokoGuerrier GetLwReadyForDetranslation(SeaVehicle _seaVehicle)
		{
			throw new NotImplementedException("LyokoGuerrierUtils.GetLwReadyForDetranslation");
		}

		public static LyokoGuerrier GetLwSetOnPod(SeaVehicle _seaVehicle)
		{
			throw new NotImplementedException("LyokoGuerrierUtils.GetLwSetOnPod");
		}

		public static LyokoGuerrier GetRandomLW_ToJeremify()
		{
			throw new NotImplementedException("LyokoGuerrierUtils.GetRandomLW_ToJeremify");
		}

		public static int GetScanCountNoHealth()
		{
			throw new NotImplementedException("LyokoGuerrierUtils.GetScanCountNoHealth");
		}

		public static bool IsThereBeingScanned()
		{
			throw new NotImplementedException("LyokoGuerrierUtils.IsThereBeingScanned");
		}

		public static bool IsThereFalling()
		{
			throw new NotImplementedException("LyokoGuerrierUtils.IsThereFalling");
		}

		public static bool IsThereInDevirt()
		{
			throw new NotImplementedException("LyokoGuerrierUtils.IsThereInDevirt");
		}

		public static bool IsThereInFrontAndErasing(Supercalculateur _sc = null)
		{
			throw new NotImplementedException("LyokoGuerrierUtils.IsThereInFrontAndErasing");
		}

		public static bool IsThereInTransporter()
		{
			throw new NotImplementedException("LyokoGuerrierUtils.IsThereInTransporter");
		}

		public static bool IsThereRepairingDNA()
		{
			throw new NotImplementedException("LyokoGuerrierUtils.IsThereRepairingDNA");
		}

		public static bool IsThereUsingTowerInterface(Tour _tour, LyokoGuerrier _except)
		{
			throw new NotImplementedException("LyokoGuerrierUtils.IsThereUsingTowerInterface");
		}

		public static bool IsThereWithStolenDna()
		{
			throw new NotImplementedException("LyokoGuerrierUtils.IsThereWithStolenDna");
		}
	}
}
