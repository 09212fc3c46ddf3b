using System;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public class CombatScene : MonoBehaviour
	{
		public BattleState battleState;
		public BattleGuide currentBattleGuide;
		public BattleTargetting targetting;
		public Camera camCards;
		public PivotCam camPivotObj;
		public int maxSelectableCards;
		public bool menuPhase;
		public BattleAction battleActionSelected;

		public static bool IsThereAnyBattleOngoing(Supercalculateur _sc)
		{
			throw new NotImplementedException("CombatScene.IsThereAnyBattleOngoing");
		}

		public static void RazALL(bool _b0, bool _b1, Supercalculateur _sc)
		{
			throw new NotImplementedException("CombatScene.RazALL");
		}

		public void InitSystem(IPrgCombat _ac, PivotCam _pivotCam, int _numero)
		{
			throw new NotImplementedException("CombatScene.InitSystem");
		}

		public void InitNewBattle(LyokoGuide _executant, LyokoGuide _opposant, MazeSpecialTile _mazeTile)
		{
			throw new NotImplementedException("CombatScene.InitNewBattle");
		}

		public void AddBattleGuide(LyokoGuide _guide, bool _b = false)
		{
			throw new NotImplementedException("CombatScene.AddBattleGuide");
		}

		public void SetupPlayerMainActions()
		{
			throw new NotImplementedException("CombatScene.SetupPlayerMainActions");
		}

		public void SetBattleActionSelected(BattleAction _action)
		{
			throw new NotImplementedException("CombatScene.SetBattleActionSelected");
		}

		public void Enable_TargetCardSelection(BattleAction _action)
		{
			throw new NotImplementedException("CombatScene.Enable_TargetCardSelection");
		}

		public void Disable_TargetCardSelection(bool _b)
		{
			throw new NotImplementedException("CombatScene.Disable_TargetCardSelection");
		}

		public void TargetFromIA(BattleAction _action)
		{
			throw new NotImplementedException("CombatScene.TargetFromIA");
		}
	}
}
