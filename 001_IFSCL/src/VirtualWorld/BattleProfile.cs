using System;
using System.Collections.Generic;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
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

		public CombatScene GetCurrentBattle()
		{
			throw new NotImplementedException("BattleProfile.GetCurrentBattle");
		}

		public bool CanAddToBattle()
		{
			throw new NotImplementedException("BattleProfile.CanAddToBattle");
		}

		public int GetTorpedosCount()
		{
			throw new NotImplementedException("BattleProfile.GetTorpedosCount");
		}

		public void AjouterAP(int _ap)
		{
			throw new NotImplementedException("BattleProfile.AjouterAP");
		}
	}
}
