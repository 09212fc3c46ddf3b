using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A being's fighting state: action points, effects, the battle it is in.
	/// </summary>
	public class BattleProfile
	{
		public int AP;
		public Dictionary<BattleEffect, int> battleEffects;
		public int reflectiveShieldHp;
		public bool inBattle;
		public bool attendsBattleTurn;
		public bool isAttacking;
		public bool underFutureFlash;
		public CombatScene currentCombatScene;

		internal LyokoGuide guide;
		internal const int maxAP = 10;

		public CombatScene GetCurrentBattle()
		{
			return inBattle ? currentCombatScene : null;
		}

		public bool CanAddToBattle()
		{
			return guide != null && !inBattle && !guide.IsInTransition() && !guide.inTour && guide.PV > 0;
		}

		/// <summary>
		/// Torpedoes a sea vehicle carries, one a ten hull points.
		/// </summary>
		public int GetTorpedosCount()
		{
			return guide != null && guide.lgType == LgTypes.NAVSKID ? guide.HULL / 10 : 0;
		}

		public void AjouterAP(int _ap)
		{
			AP = Math.Min(maxAP, AP + _ap);
		}
	}
}
