/*
 * Keeps a static list of scenes, joined in InitSystem and left in OnDestroy, which the static
 * queries scan for ongoing battles, filtered by supercomputer when one is given. A battle starts
 * with InitNewBattle adding two fighters; each fighter added is marked in battle and linked to
 * this scene, and EndBattle undoes both and resets the scene. The first fighter added while no
 * current guide exists becomes currentBattleGuide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A battle between beings of the virtual world, shown in a combat window: who takes part,
	/// its state and the action chosen.
	/// </summary>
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

		static readonly List<CombatScene> scenes = new List<CombatScene>();
		readonly List<LyokoGuide> fighters = new List<LyokoGuide>();
		IPrgCombat view;
		int numero;

		public static bool IsThereAnyBattleOngoing(Supercalculateur _sc)
		{
			// A null supercomputer matches every ongoing scene; otherwise one fighter on that
			// supercomputer is enough.
			return scenes.Any(_s => _s != null && _s.battleState == BattleState.ONGOING && (_sc == null || _s.fighters.Any(_f => _f != null && _f.GetSuperc() == _sc)));
		}

		public static void RazALL(bool _direct, bool _withMessage, Supercalculateur _sc)
		{
			foreach (CombatScene _s in scenes.Where(_s => _s != null && _s.battleState == BattleState.ONGOING
				&& (_sc == null || _s.fighters.Any(_f => _f != null && _f.GetSuperc() == _sc))))
				_s.EndBattle();
		}

		void EndBattle()
		{
			foreach (LyokoGuide _f in fighters.Where(_f => _f != null))
			{
				_f.battleProfile.inBattle = false;
				_f.battleProfile.currentCombatScene = null;
			}
			// Fighters are released before the list is cleared, so CanAddToBattle accepts them
			// again.
			fighters.Clear();
			currentBattleGuide = null;
			battleState = BattleState.NONE;
			menuPhase = false;
		}

		public void InitSystem(IPrgCombat _ac, PivotCam _pivotCam, int _numero)
		{
			view = _ac;
			camPivotObj = _pivotCam;
			numero = _numero;
			// Calling InitSystem twice does not list the scene twice.
			if (!scenes.Contains(this)) scenes.Add(this);
		}

		void OnDestroy()
		{
			scenes.Remove(this);
		}

		public void InitNewBattle(LyokoGuide _executant, LyokoGuide _opposant, MazeSpecialTile _mazeTile)
		{
			fighters.Clear();
			battleState = BattleState.ONGOING;
			AddBattleGuide(_executant);
			AddBattleGuide(_opposant);
		}

		public void AddBattleGuide(LyokoGuide _guide, bool _joining = false)
		{
			// Null and already present guides are ignored, so adding the same guide twice has no
			// effect.
			if (_guide == null || fighters.Contains(_guide)) return;
			fighters.Add(_guide);
			_guide.battleProfile.inBattle = true;
			_guide.battleProfile.currentCombatScene = this;
			_guide.StopMove();
			if (currentBattleGuide == null)
				currentBattleGuide = new BattleGuide { nom = _guide.nom, camp = _guide.camp, battleEffects = new Dictionary<BattleEffect, int>() };
		}

		public void SetupPlayerMainActions()
		{
			menuPhase = true;
		}

		public void SetBattleActionSelected(BattleAction _action)
		{
			battleActionSelected = _action;
		}

		public void Enable_TargetCardSelection(BattleAction _action)
		{
			battleActionSelected = _action;
			menuPhase = false;
		}

		public void Disable_TargetCardSelection(bool _backToMenu)
		{
			menuPhase = _backToMenu;
		}

		/// <summary>
		/// The action chosen is aimed by the computer at a fighter of the other side.
		/// </summary>
		public void TargetFromIA(BattleAction _action)
		{
			battleActionSelected = _action;
			// The current fighter is found by name and the target is the first fighter of another
			// camp: with a warrior current and a monster of camp xana listed, the monster becomes
			// current; with no other camp, currentBattleGuide stays.
			LyokoGuide _current = fighters.FirstOrDefault(_f => _f != null && currentBattleGuide != null && _f.nom == currentBattleGuide.nom);
			LyokoGuide _target = fighters.FirstOrDefault(_f => _f != null && _current != null && _f.camp != _current.camp);
			if (_target != null) currentBattleGuide = new BattleGuide { nom = _target.nom, camp = _target.camp, battleEffects = new Dictionary<BattleEffect, int>() };
			menuPhase = false;
		}
	}
}
