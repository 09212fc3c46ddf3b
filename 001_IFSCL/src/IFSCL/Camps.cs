using System;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;
using IFSCL.VirtualWorld;

namespace IFSCL
{
	public class Camps
	{
		public static Camps xana;
		public static Camps jeremie;
		public static Camps franz;

		public Camp nom;
		public string nomTraduit;
		public Color towerColorMonoscan;
		public EnergyProvider energyProvider;
		public int tauxEnergieInitial;
		public XanaUtils utils;

		public static implicit operator Camp(Camps _camps)
		{
			return _camps.nom;
		}

		public static Camps GetByName(Camp _camp)
		{
			return new[] { xana, jeremie, franz }.FirstOrDefault(_c => _c != null && _c.nom == _camp);
		}

		public void ActiverTour(int _univID, bool _b = false, TowerAttackType _attackType = default, ProgramsF _caller = null)
		{
			throw new NotImplementedException("Camps.ActiverTour");
		}

		public void ActiverTourFinal(Tour _tour, bool _b, TowerAttackType _attackType, ProgramsF _caller = null)
		{
			throw new NotImplementedException("Camps.ActiverTourFinal");
		}

		public Tour[] GetActivatedTowers()
		{
			return Tour.ReturnActiveTowers(nom).ToArray();
		}

		public bool HasActivatedTower_In(Supercalculateur _sc)
		{
			throw new NotImplementedException("Camps.HasActivatedTower_In");
		}

		public bool HasActivatedTower_Anywhere()
		{
			return Tour.IsThereActiveAnywhere(nom);
		}

		public void DisableAllTowers(bool _direct)
		{
			throw new NotImplementedException("Camps.DisableAllTowers");
		}

		public void EnableXana()
		{
			throw new NotImplementedException("Camps.EnableXana");
		}

		public void ResetAttackTime(bool _b0, bool _b1)
		{
			throw new NotImplementedException("Camps.ResetAttackTime");
		}

		public void DoAttack(Supercalculateur _sc)
		{
			throw new NotImplementedException("Camps.DoAttack");
		}

		public void OnDecryptageCancelled(Tour _tour)
		{
			throw new NotImplementedException("Camps.OnDecryptageCancelled");
		}
	}
}
