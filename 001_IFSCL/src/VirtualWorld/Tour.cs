using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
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

		public static Tour GetByUnivID(int _univID, Type _caller = null, bool _nullable = false, string _context = null, bool showWarning = true)
		{
			return liste.Find(_t => _t.inUniverseID == _univID);
		}

		public static Tour GetVmapTower()
		{
			throw new NotImplementedException("Tour.GetVmapTower");
		}

		public static List<Tour> ReturnActiveTowers(Camp _camp)
		{
			return liste.Where(_t => _t.IsActivatedBy(_camp)).ToList();
		}

		public static bool IsThereActiveAnywhere(Camp _camp)
		{
			return liste.Any(_t => _t.IsActivatedBy(_camp));
		}

		public static bool IsActiveTowerTakenByXana(Camp _camp)
		{
			throw new NotImplementedException("Tour.IsActiveTowerTakenByXana");
		}

		public static void FowALL_StoryReset()
		{
			throw new NotImplementedException("Tour.FowALL_StoryReset");
		}

		public static void OnTimeSkipFromClock_ALL()
		{
			throw new NotImplementedException("Tour.OnTimeSkipFromClock_ALL");
		}

		public Supercalculateur GetSuperc()
		{
			throw new NotImplementedException("Tour.GetSuperc");
		}

		public Tour GetPassage()
		{
			throw new NotImplementedException("Tour.GetPassage");
		}

		public string GetDisplayableID_perSector()
		{
			throw new NotImplementedException("Tour.GetDisplayableID_perSector");
		}

		public int GetDisplayableID_perSector_INT()
		{
			throw new NotImplementedException("Tour.GetDisplayableID_perSector_INT");
		}

		public bool IsActivatedBy(Camp _camp)
		{
			return activation == _camp;
		}

		public bool IsActivatedByPlayerOrAlly()
		{
			throw new NotImplementedException("Tour.IsActivatedByPlayerOrAlly");
		}

		public bool IsKo()
		{
			throw new NotImplementedException("Tour.IsKo");
		}

		public bool IsAvailable()
		{
			throw new NotImplementedException("Tour.IsAvailable");
		}

		public bool IsScanDetectable()
		{
			throw new NotImplementedException("Tour.IsScanDetectable");
		}

		public bool HasComputingBoost()
		{
			throw new NotImplementedException("Tour.HasComputingBoost");
		}

		public bool AcceptsCodeEarth()
		{
			throw new NotImplementedException("Tour.AcceptsCodeEarth");
		}

		public void Damage(float _damage)
		{
			throw new NotImplementedException("Tour.Damage");
		}

		public void Desactiver(Camp _camp = Camp.neutre)
		{
			throw new NotImplementedException("Tour.Desactiver");
		}

		public void DesactiverInhibiteurs()
		{
			throw new NotImplementedException("Tour.DesactiverInhibiteurs");
		}

		public float GetScDamage()
		{
			throw new NotImplementedException("Tour.GetScDamage");
		}

		public bool IsReplikaSc()
		{
			throw new NotImplementedException("Tour.IsReplikaSc");
		}

		public void SendEarthCode()
		{
			throw new NotImplementedException("Tour.SendEarthCode");
		}
	}
}
