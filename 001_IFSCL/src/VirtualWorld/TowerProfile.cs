using System;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A being and the towers: the one within reach, going in, climbing up to the platform.
	/// </summary>
	public class TowerProfile
	{
		internal const float proximity = 30f;

		public int univID_accessible = -1;

		internal LyokoGuide guide;

		public bool HasProximity()
		{
			Tour _t = guide.GetClosestTower(false, proximity);
			univID_accessible = _t != null ? _t.inUniverseID : -1;
			guide.UnivIDAccessibleTower = univID_accessible;
			return _t != null;
		}

		public void GetInside(bool _direct)
		{
			if (univID_accessible == -1 && !HasProximity()) return;
			guide.inTour = true;
			guide.upTour = false;
			guide.UnivIDAccessibleTower = univID_accessible;
			foreach (PrgComCard _c in OpenCards()) _c.OnEnteringTower();
		}

		public void GetOutside(bool _direct = false, bool _keepAccess = false)
		{
			guide.inTour = false;
			guide.upTour = false;
			if (!_keepAccess) HasProximity();
			foreach (PrgComCard _c in OpenCards()) _c.OnLeavingTower();
		}

		/// <summary>
		/// The open com cards whose menus act on this being.
		/// </summary>
		PrgComCard[] OpenCards()
		{
			return PrgComCard.liste.Where(_c => _c != null && _c.guideOrV == guide && _c.IsOpen()).ToArray();
		}

		public void Climb(bool _direct)
		{
			if (guide.inTour) guide.upTour = true;
		}

		public void ClimbDown(bool _direct, bool _toGround)
		{
			guide.upTour = false;
		}
	}
}
