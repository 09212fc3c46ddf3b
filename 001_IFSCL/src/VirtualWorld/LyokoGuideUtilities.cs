using System;
using System.Collections.Generic;
using IFSCL.Programs;
using IFSCL.AbstractWorld;

namespace IFSCL.VirtualWorld
{
	public static class LyokoGuideUtilities
	{
		public static List<ReplikaGuide> replikaEnemiesCreatedByTower = new List<ReplikaGuide>();

		public static bool CanEmbark(LyokoGuerrier _lg, bool _b = false)
		{
			throw new NotImplementedException("LyokoGuideUtilities.CanEmbark");
		}

		public static List<LyokoGuide> GetAllGuidesIn_NoTsl(Territoire _territoire, LgTypes _type, LyokoGuide _except, bool _b = false, Camp _camp = Camp.ANY, int _i0 = -1, int _i1 = -1)
		{
			throw new NotImplementedException("LyokoGuideUtilities.GetAllGuidesIn_NoTsl");
		}

		public static List<LyokoGuide> GetAllLgProx_NoTsl(LyokoGuide _guide, LgTypes _type, Camp _camp)
		{
			throw new NotImplementedException("LyokoGuideUtilities.GetAllLgProx_NoTsl");
		}

		public static bool IsPodAvailable(LyokoGuide _guide, LyokoElement _pod, bool _grey)
		{
			throw new NotImplementedException("LyokoGuideUtilities.IsPodAvailable");
		}

		public static bool IsThereEnemies_InCarthagePos(CarthagePos _pos)
		{
			throw new NotImplementedException("LyokoGuideUtilities.IsThereEnemies_InCarthagePos");
		}

		public static bool IsThereEnemies_InGarageWithSkid()
		{
			throw new NotImplementedException("LyokoGuideUtilities.IsThereEnemies_InGarageWithSkid");
		}

		public static bool IsThereGettingToBridgeInterface()
		{
			throw new NotImplementedException("LyokoGuideUtilities.IsThereGettingToBridgeInterface");
		}

		public static bool IsThereXanaWarriorInTower(LyokoOrder _order)
		{
			throw new NotImplementedException("LyokoGuideUtilities.IsThereXanaWarriorInTower");
		}

		public static void KillAllLW_OnSectorDestruction()
		{
			throw new NotImplementedException("LyokoGuideUtilities.KillAllLW_OnSectorDestruction");
		}

		public static void OnReboot(Supercalculateur _sc)
		{
			throw new NotImplementedException("LyokoGuideUtilities.OnReboot");
		}
	}
}
