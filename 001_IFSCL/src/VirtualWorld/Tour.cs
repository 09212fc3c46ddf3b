using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A tower of a sector. inUniverseID is unique among all towers, inTerritoireID is its index in
	/// its sector's list; activation is the camp that holds it.
	/// </summary>
	public class Tour : LyokoElement
	{
		public static List<Tour> liste = new List<Tour>();
		public static List<Tour> listeDispo = new List<Tour>();

		public int inUniverseID;
		public int inTerritoireID;
		public Camp activation;
		public VirtualBuildStatus status;
		public float hp;
		public bool isRegenerating;
		public bool inhibitorsActivated;
		public bool takingControlBlipVFX;
		public bool passage;
		public bool isDuplicated;
		public EnergieNeeder energyProfile;
		public DataInterface dataInterface;
		public TourFOW fow;
		public GameObject longDistanceTrigger;
		public CrdUtils crdUtils;

		internal Tour passageTo;

		public static Tour GetByUnivID(int _univID, Type _caller = null, bool _nullable = false, string _context = null, bool showWarning = true)
		{
			Tour _t = liste.Find(_tw => _tw.inUniverseID == _univID);
			// A negative id is the programs' "no tower": nothing to warn about.
			if (_t == null && !_nullable && showWarning && _univID >= 0)
				Debug.LogWarning("no tower of universe id " + _univID + (_caller != null ? " asked by " + _caller.Name : "") + (_context != null ? " (" + _context + ")" : ""));
			return _t;
		}

		/// <summary>
		/// The tower the virtual map's camera follows, if any.
		/// </summary>
		public static Tour GetVmapTower()
		{
			if (VmapCam.instance == null || VmapCam.instance.rtsCam == null || VmapCam.instance.rtsCam.FollowTarget == null) return null;
			return VmapCam.instance.rtsCam.FollowTarget.GetComponent<Tour>();
		}

		public static List<Tour> ReturnActiveTowers(Camp _camp)
		{
			return liste.Where(_t => _t.IsActivatedBy(_camp)).ToList();
		}

		public static bool IsThereActiveAnywhere(Camp _camp)
		{
			return liste.Any(_t => _t.IsActivatedBy(_camp));
		}

		/// <summary>
		/// Whether a tower held by that camp has been taken over from another camp.
		/// </summary>
		public static bool IsActiveTowerTakenByXana(Camp _camp)
		{
			return liste.Any(_t => _t.IsActivatedBy(_camp) && _t.takingControlBlipVFX);
		}

		public static void FowALL_StoryReset()
		{
			foreach (Tour _t in liste) _t.fow.analyzed = false;
			TourFOW.UpdateFows();
		}

		public static void OnTimeSkipFromClock_ALL()
		{
			foreach (Tour _t in liste.Where(_t => _t.isRegenerating))
			{
				_t.hp = 100f;
				_t.isRegenerating = false;
			}
		}

		public Supercalculateur GetSuperc()
		{
			return territoire != null ? territoire.GetSuperc() : null;
		}

		public Tour GetPassage()
		{
			return passage ? passageTo : null;
		}

		public string GetDisplayableID_perSector()
		{
			return GetDisplayableID_perSector_INT().ToString();
		}

		public int GetDisplayableID_perSector_INT()
		{
			return inTerritoireID + 1;
		}

		public bool IsActivatedBy(Camp _camp)
		{
			return activation == _camp;
		}

		public bool IsActivatedByPlayerOrAlly()
		{
			return activation == Camp.jeremie || activation == Camp.franz || activation == Camp.Ally;
		}

		public bool IsKo()
		{
			return hp <= 0f || status == VirtualBuildStatus.Broken;
		}

		public bool IsAvailable()
		{
			return status != VirtualBuildStatus.Destroyed && status != VirtualBuildStatus.desactive && status != VirtualBuildStatus.displayError
				&& territoire != null && territoire.IsCreated();
		}

		public bool IsScanDetectable()
		{
			return IsAvailable() && (!territoire.isCoreSector || GetSuperc().IsShellConnected());
		}

		public bool HasComputingBoost()
		{
			return LyokoGuide.liste.Any(_g => _g != null && _g.lgType == LgTypes.LW && _g.inTour && _g.UnivIDAccessibleTower == inUniverseID);
		}

		public bool AcceptsCodeEarth()
		{
			return IsAvailable() && !IsActivatedBy(Camp.xana) && !territoire.IsReplikaOrReplikaCarthage();
		}

		public void Damage(float _damage)
		{
			hp = Mathf.Max(0f, hp - _damage);
			if (hp <= 0f && activation != Camp.neutre) Desactiver();
		}

		/// <summary>
		/// Turns the tower back to neutral, the camp given being the one that causes it; the
		/// energy it took goes back to its owner and the attack it carried ends.
		/// </summary>
		public void Desactiver(Camp _camp = Camp.neutre)
		{
			Camp _previous = activation;
			activation = Camp.neutre;
			takingControlBlipVFX = false;
			inhibitorsActivated = false;
			energyProfile.GiveBackEnergy(true, true);
			TowerAttack.liste.RemoveAll(_a => _a.tourLink == this);
			if (_previous == Camp.neutre) return;
			ProgramsBridge.superscanAlerteDesactivationSC?.Invoke(inUniverseID, _previous);
			ProgramsBridge.monoscanOnTowerEventSC?.Invoke(this);
			ProgramsBridge.energyTransmOnAnyTowerDeactivatedSC?.Invoke();
			ProgramsBridge.wayTowerInfoOnTowerStatusChangedSC?.Invoke();
		}

		public void DesactiverInhibiteurs()
		{
			inhibitorsActivated = false;
		}

		public float GetScDamage()
		{
			TowerAttack _atk = TowerAttack.liste.FirstOrDefault(_a => _a.tourLink == this);
			return _atk != null && _atk.IsDirectAttack() ? GetSuperc().seuilDegats * (100f - hp) / 100f : 0f;
		}

		public bool IsReplikaSc()
		{
			return GetSuperc() != null && GetSuperc().IsReplika();
		}

		/// <summary>
		/// The code Earth sent from this tower materializes the warriors inside it on Earth.
		/// </summary>
		public void SendEarthCode()
		{
			foreach (LyokoGuerrier _lg in LyokoGuerrier.listeLG.Where(_lg => _lg.IsVirt() && _lg.GetGuide().inTour && _lg.GetGuide().UnivIDAccessibleTower == inUniverseID).ToList())
			{
				_lg.boundToEarth = true;
				_lg.SetInDevirt(false);
			}
		}
	}
}
