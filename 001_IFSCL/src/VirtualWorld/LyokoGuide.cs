using System;
using System.Collections.Generic;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public class LyokoGuide : LyokoElement
	{
		public static List<LyokoGuide> liste = new List<LyokoGuide>();
		public static List<LyokoGuide> diffVirtInfo_lastVirt = new List<LyokoGuide>();

		public Camp camp;
		public LgTypes lgType;
		public LgTransitions lgTransition;
		public VirtualBuildStatus status;
		public LyokoElement objectif;
		public Lex cloneFrom;
		public int PV;
		public int AP;
		public int SEA_SHIELD;
		public int HULL;
		public int UnivIDAccessibleTower;
		public bool hasUnstableVirt;
		public bool hiddenByFOW;
		public bool hiddenByCHIP;
		public bool inTour;
		public bool upTour;
		public bool inCocoon;
		public bool isMoving;
		public bool midAirParalysis;
		public LyokoGuide nestedIN;
		public List<LyokoGuide> nestedLG = new List<LyokoGuide>();
		public MainTimer T_Chute;
		public LyokoGuideAI AI;
		public RvoController rvoController;
		public VehicleProfile vehicleProfile;
		public CarthageProfile carthageProfile;
		public BattleProfile battleProfile;
		public DataInterfaceProfile dataInterfaceProfile;
		public SkidPodProfile skidPodProfile;
		public TowerProfile towerProfile;
		public OrderProfile orderProfile;
		public TeleportProfile teleportProfile;
		public SupersmokeProfile supersmokeProfile;
		public CocoonProfile cocoonProfile;
		public BlockadeProfile blockadeProfile;
		public FocusProfile focusProfile;

		public static LyokoGuide Create(Lex _lex, VirtOrigin _origin = default, CRDManager crd = null, int _level = 0, bool _b0 = false, bool _b1 = false, LyokoElement _e0 = null, LyokoElement _e1 = null, bool aTarget = false)
		{
			throw new NotImplementedException("LyokoGuide.Create");
		}

		public static LyokoGuide CreateOrTp(Lex _lex, CRDManager _crd)
		{
			throw new NotImplementedException("LyokoGuide.CreateOrTp");
		}

		public static LyokoGuide GetByName(Lex _lex)
		{
			return liste.Find(_lg => _lg != null && _lg.IsNamed(_lex));
		}

		public static LyokoGuide GetByName(string _nom)
		{
			return liste.Find(_lg => _lg != null && string.Equals(_lg.nom, _nom, StringComparison.OrdinalIgnoreCase));
		}

		public bool IsNamed(Lex _lex)
		{
			return Enum.TryParse(nom, true, out Lex _nomLex) && _nomLex == _lex;
		}

		public Supercalculateur GetSuperc()
		{
			throw new NotImplementedException("LyokoGuide.GetSuperc");
		}

		public BattleGuide GetBattleGuide()
		{
			throw new NotImplementedException("LyokoGuide.GetBattleGuide");
		}

		public Tour GetClosestTower(bool _onlyAvailable = false, float _maxDistance = 0f)
		{
			throw new NotImplementedException("LyokoGuide.GetClosestTower");
		}

		public Tour GetClosestTower(bool _onlyAvailable, Tour _tour, float _maxDistance, bool _b)
		{
			throw new NotImplementedException("LyokoGuide.GetClosestTower");
		}

		public float GetFOCUS()
		{
			throw new NotImplementedException("LyokoGuide.GetFOCUS");
		}

		public bool GetFOCUSUsage()
		{
			throw new NotImplementedException("LyokoGuide.GetFOCUSUsage");
		}

		public bool HasComCard()
		{
			throw new NotImplementedException("LyokoGuide.HasComCard");
		}

		public bool HasWalkablePathUnderneath()
		{
			throw new NotImplementedException("LyokoGuide.HasWalkablePathUnderneath");
		}

		public bool IsCapturedByGuardian()
		{
			throw new NotImplementedException("LyokoGuide.IsCapturedByGuardian");
		}

		public bool IsEnergyzed()
		{
			throw new NotImplementedException("LyokoGuide.IsEnergyzed");
		}

		public bool IsInTransition()
		{
			throw new NotImplementedException("LyokoGuide.IsInTransition");
		}

		public bool IsNested()
		{
			return nestedIN != null;
		}

		public void SetObjectif(LyokoElement _objectif)
		{
			throw new NotImplementedException("LyokoGuide.SetObjectif");
		}

		public void SetObjectif(LyokoElement _objectif, bool _b0)
		{
			throw new NotImplementedException("LyokoGuide.SetObjectif");
		}

		public void DeleteObjectif()
		{
			throw new NotImplementedException("LyokoGuide.DeleteObjectif");
		}

		public void SetOrderPersecute(Lex _target)
		{
			throw new NotImplementedException("LyokoGuide.SetOrderPersecute");
		}

		public void StartMove()
		{
			throw new NotImplementedException("LyokoGuide.StartMove");
		}

		public void StopMove()
		{
			throw new NotImplementedException("LyokoGuide.StopMove");
		}

		public void StopMove(bool _b0, bool _b1)
		{
			throw new NotImplementedException("LyokoGuide.StopMove");
		}

		public void EnableRvoController(bool _onOff)
		{
			throw new NotImplementedException("LyokoGuide.EnableRvoController");
		}

		public void ChangerTerritoire(bool _b0, bool _b1, CarthageTunnelElement _tunnel = null)
		{
			throw new NotImplementedException("LyokoGuide.ChangerTerritoire");
		}

		public void Remonter_surface()
		{
			throw new NotImplementedException("LyokoGuide.Remonter_surface");
		}

		public void LaunchCloneAnalysis()
		{
			throw new NotImplementedException("LyokoGuide.LaunchCloneAnalysis");
		}

		public void Devirtualiser(PreLw_DevirtType _type = default, DematerOriginType origin = default)
		{
			throw new NotImplementedException("LyokoGuide.Devirtualiser");
		}

		public Supercalculateur GetClosestWorldSea(bool _b0, bool _b1 = false)
		{
			throw new NotImplementedException("LyokoGuide.GetClosestWorldSea");
		}

		public bool HasSkidProximity()
		{
			throw new NotImplementedException("LyokoGuide.HasSkidProximity");
		}

		public void GetClosestTowerByPathAsync(Action<Tour> _onFound)
		{
			throw new NotImplementedException("LyokoGuide.GetClosestTowerByPathAsync");
		}

		public Vector3 GetPosToVirt()
		{
			throw new NotImplementedException("LyokoGuide.GetPosToVirt");
		}

		public bool HasHubOrWorldInRange()
		{
			throw new NotImplementedException("LyokoGuide.HasHubOrWorldInRange");
		}
	}
}
