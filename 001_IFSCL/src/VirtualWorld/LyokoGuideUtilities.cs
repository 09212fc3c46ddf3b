using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;
using IFSCL.AbstractWorld;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// Questions asked about the beings present in the virtual worlds.
	/// </summary>
	public static class LyokoGuideUtilities
	{
		public static List<ReplikaGuide> replikaEnemiesCreatedByTower = new List<ReplikaGuide>();

		static bool IsEnemy(LyokoGuide _g)
		{
			return _g != null && _g.camp == Camp.xana;
		}

		/// <summary>
		/// A warrior may board a sea vehicle when virtualized in Carthage, on foot, out of battle.
		/// </summary>
		public static bool CanEmbark(LyokoGuerrier _lg, bool _onPod = false)
		{
			if (_lg == null || !_lg.IsVirt()) return false;
			LyokoGuide _g = _lg.GetGuide();
			if (_g.GetTerritoire() != VarG.carthage || _g.battleProfile.inBattle || _g.IsInTransition() || _lg.IsInSkidbladnirOrNavskid()) return false;
			return !_onPod || _g.skidPodProfile.IsOnAnyPod();
		}

		/// <summary>
		/// Beings of a kind in a sector (not translated to a replika), leaving one out; camp ANY
		/// takes every camp; the level bounds are left out at -1.
		/// </summary>
		public static List<LyokoGuide> GetAllGuidesIn_NoTsl(Territoire _territoire, LgTypes _type, LyokoGuide _except, bool _onlyVisible = false, Camp _camp = Camp.ANY, int _minLevel = -1, int _maxLevel = -1)
		{
			return LyokoGuide.liste.Where(_g => _g != null && _g != _except && _g.GetTerritoire() == _territoire
				&& (_g.lgType == _type || (_type == LgTypes.MONSTER && _g.lgType == LgTypes.kankrelat))
				&& (_camp == Camp.ANY || _g.camp == _camp)
				&& (!_onlyVisible || (!_g.hiddenByFOW && !_g.hiddenByCHIP))
				&& (_minLevel < 0 || _g.level >= _minLevel) && (_maxLevel < 0 || _g.level <= _maxLevel)
				&& (_g.Warrior == null || !_g.Warrior.IsTranslatedOnReplika())).ToList();
		}

		public static List<LyokoGuide> GetAllLgProx_NoTsl(LyokoGuide _guide, LgTypes _type, Camp _camp)
		{
			return GetAllGuidesIn_NoTsl(_guide.GetTerritoire(), _type, _guide, false, _camp)
				.Where(_g => Vector3.Distance(_g.transform.position, _guide.transform.position) <= TowerProfile.proximity).ToList();
		}

		public static bool IsPodAvailable(LyokoGuide _guide, LyokoElement _pod, bool _grey)
		{
			if (_pod == null) return false;
			return !LyokoGuide.liste.Any(_g => _g != null && _g != _guide && _g.skidPodProfile.currentPod == _pod);
		}

		public static bool IsThereEnemies_InCarthagePos(CarthagePos _pos)
		{
			return LyokoGuide.liste.Any(_g => IsEnemy(_g) && _g.GetTerritoire() == VarG.carthage && _g.carthageProfile.cPos == _pos);
		}

		public static bool IsThereEnemies_InGarageWithSkid()
		{
			return VarG.skidbladnir != null && VarG.skidbladnir.IsMater() && VarG.skidbladnir.IsKindaDockedToGarage()
				&& LyokoGuide.liste.Any(_g => IsEnemy(_g) && _g.GetTerritoire() == VarG.carthage && _g.carthageProfile.cPos == CarthagePos.pods);
		}

		public static bool IsThereGettingToBridgeInterface()
		{
			return LyokoGuide.liste.Any(_g => _g != null && _g.GetTerritoire() == VarG.carthage && _g.objectif != null && _g.objectif == VarG.carthageParam.carthageInterface);
		}

		public static bool IsThereXanaWarriorInTower(LyokoOrder _order)
		{
			return LyokoGuide.liste.Any(_g => IsEnemy(_g) && _g.inTour && _g.orderProfile.savedOrder == _order);
		}

		/// <summary>
		/// Every warrior on a sector that no longer exists is devirtualized.
		/// </summary>
		public static void KillAllLW_OnSectorDestruction()
		{
			foreach (LyokoGuide _g in LyokoGuide.liste.Where(_g => _g != null && _g.lgType == LgTypes.LW && !_g.GetTerritoire().IsCreated()).ToList())
				_g.Devirtualiser(PreLw_DevirtType.force, DematerOriginType.SC);
		}

		/// <summary>
		/// The reboot deletes every being XANA sent into that world.
		/// </summary>
		public static void OnReboot(Supercalculateur _sc)
		{
			foreach (LyokoGuide _g in LyokoGuide.liste.Where(_g => IsEnemy(_g) && _g.GetSuperc() == _sc).ToList())
				_g.Devirtualiser(PreLw_DevirtType.force, DematerOriginType.SC);
			replikaEnemiesCreatedByTower.RemoveAll(_r => _r == null || _r.lg == null || _r.lg.GetSuperc() == _sc);
		}
	}
}
