using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	/// <summary>
	/// A camp that can hold towers (XANA, the player's side, Franz Hopper), with its energy and
	/// XANA's attack state.
	/// </summary>
	public class Camps
	{
		public static Camps xana;
		public static Camps jeremie;
		public static Camps franz;
		public static Camps neutre;

		public Camp nom;
		public string nomTraduit;
		public Color towerColorMonoscan;
		public EnergyProvider energyProvider;
		public int tauxEnergieInitial;
		public XanaUtils utils;

		internal bool enabled;
		internal float nextAttackTime;

		static readonly TowerAttackType[] attackTypes =
		{
			TowerAttackType.DESTABILIZE_1, TowerAttackType.DIGITAL_SEA, TowerAttackType.HYDRO_ANNIHILATION,
			TowerAttackType.MANAGMENT, TowerAttackType.SCANNER
		};

		public static implicit operator Camp(Camps _camps)
		{
			return _camps.nom;
		}

		public static Camps GetByName(Camp _camp)
		{
			return new[] { xana, jeremie, franz, neutre }.FirstOrDefault(_c => _c != null && _c.nom == _camp);
		}

		/// <summary>
		/// Activates the tower of that universe id for this camp, if it can be: the tower must be
		/// there and not already held by this camp.
		/// </summary>
		public void ActiverTour(int _univID, bool _direct = false, TowerAttackType _attackType = default, ProgramsF _caller = null)
		{
			Tour _tour = Tour.GetByUnivID(_univID, typeof(Camps), true);
			if (_tour == null || !_tour.IsAvailable())
			{
				if (_caller != null) _caller.PrintText(MSG.GetWord("tour") + " " + MSG.GetWord("indispo"), MSGcolor.red);
				return;
			}
			if (_tour.IsActivatedBy(nom))
			{
				if (_caller != null) _caller.PrintText(MSG.GetWord("doubleActivationImpo"), MSGcolor.red);
				return;
			}
			ActiverTourFinal(_tour, _direct, _attackType, _caller);
		}

		/// <summary>
		/// The tower goes to this camp, taking it over from another camp if need be; a tower XANA
		/// takes carries an attack of the given kind.
		/// </summary>
		public void ActiverTourFinal(Tour _tour, bool _direct, TowerAttackType _attackType, ProgramsF _caller = null)
		{
			if (_tour == null) return;
			Camp _previous = _tour.activation;
			if (_previous != Camp.neutre && _previous != nom)
			{
				_tour.energyProfile.GiveBackEnergy(true, true);
				TowerAttack.liste.RemoveAll(_a => _a.tourLink == _tour);
			}
			_tour.activation = nom;
			_tour.takingControlBlipVFX = _previous != Camp.neutre && _previous != nom;
			_tour.hp = 100f;
			_tour.isRegenerating = false;
			if (energyProvider != null) energyProvider.tauxACTUEL -= 1;
			_tour.energyProfile.Receive(nom, 1, energyProvider);
			if (nom == Camp.xana)
			{
				enabled = true;
				var _atk = new TowerAttack { typeAttaque = _attackType, tourLink = _tour, T_lastChance = new MainTimer("lastChance_" + _tour.inUniverseID) };
				TowerAttack.liste.Add(_atk);
				if (_attackType != TowerAttackType.none) ProgramsBridge.xanaEarthLinkTick?.Invoke(_atk);
			}
			ProgramsBridge.superscanDisplayTowerIfActiveSC?.Invoke(_tour.inUniverseID, _tour);
			ProgramsBridge.monoscanOnTowerEventSC?.Invoke(_tour);
			ProgramsBridge.wayTowerInfoOnTowerStatusChangedSC?.Invoke();
			TourFOW.UpdateFows();
		}

		public Tour[] GetActivatedTowers()
		{
			return Tour.ReturnActiveTowers(nom).ToArray();
		}

		public bool HasActivatedTower_In(Supercalculateur _sc)
		{
			return Tour.liste.Any(_t => _t.IsActivatedBy(nom) && _t.GetSuperc() == _sc);
		}

		public bool HasActivatedTower_Anywhere()
		{
			return Tour.IsThereActiveAnywhere(nom);
		}

		public void DisableAllTowers(bool _direct)
		{
			foreach (Tour _t in GetActivatedTowers()) _t.Desactiver(nom);
		}

		public void EnableXana()
		{
			enabled = true;
			ResetAttackTime(false, false);
		}

		public void ResetAttackTime(bool _now, bool _fromFenleren)
		{
			nextAttackTime = _now ? Time.time : Time.time + TowerAttack.assaultDelay;
			if (_fromFenleren) TowerAttack.liste.Clear();
		}

		/// <summary>
		/// XANA activates a free tower of one of that world's surface sectors and launches an
		/// attack from it.
		/// </summary>
		public void DoAttack(Supercalculateur _sc)
		{
			List<Tour> _free = Tour.liste.Where(_t => _t.GetSuperc() == _sc && _t.GetTerritoire().tType == TerritoireType.Surface
				&& _t.IsAvailable() && _t.activation == Camp.neutre).ToList();
			if (_free.Count == 0) return;
			ActiverTourFinal(_free[UnityEngine.Random.Range(0, _free.Count)], false, attackTypes[UnityEngine.Random.Range(0, attackTypes.Length)]);
			ResetAttackTime(false, false);
		}

		/// <summary>
		/// A diary decryption stopped: a tower Franz took during it goes back to XANA.
		/// </summary>
		public void OnDecryptageCancelled(Tour _tour)
		{
			if (_tour != null && _tour.IsActivatedBy(Camp.franz)) ActiverTourFinal(_tour, true, TowerAttackType.none);
		}
	}
}
