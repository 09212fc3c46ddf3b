using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;
using IFSCL.Programs.SkidContent;
using IFSCL.VirtualWorld;

namespace IFSCL.Skid
{
	/// <summary>
	/// The Skidbladnir: built by the virtual builder (with its module commands in order),
	/// materialized in Carthage's garage, it goes through the sectors and the digital sea, docks
	/// at towers and enters replikas.
	/// </summary>
	public class Skidbladnir : SeaVehicle
	{
		public static Skidbladnir instance;
		public static float maxDockingFieldLife = 450f;

		internal const float hubOrWorldRange = 300f;

		public RawPowerState rawPowerState;
		public SkidAlignState alignState;
		public SkidModuleManager moduleManager;
		public SkidAutopilot autopilot;
		public ReconZone inReconZone;
		public MainTimer T_SkidCu;
		public bool startingBattle;
		public bool gotDamagedSinceLastReceiveTransm;

		internal readonly List<SkModule> commandsOrdered = new List<SkModule>();
		internal float dockingField;
		internal int dockedTowerID = -1;
		internal int capTarget;

		public void Awake()
		{
			instance = this;
		}

		/// <summary>
		/// Driven on the sea, the ship goes along its heading (0 toward +z, 90 toward +x) at the
		/// turbohelix's speed.
		/// </summary>
		void Update()
		{
			if (!IsMater() || IsDocked() || !IsThereDriver() || linkedLGuide.GetTerritoire().tType != TerritoireType.NETWORK) return;
			float _cap = capTarget * Mathf.Deg2Rad;
			linkedLGuide.transform.localPosition += new Vector3(Mathf.Sin(_cap), 0f, Mathf.Cos(_cap)) * moduleManager.turboHelix.speedTarget * Time.deltaTime;
		}

		/// <summary>
		/// A module command for the build: 0 if it names no module (or one already ordered), 1 if
		/// it is not the next module in order, 2 when it is added.
		/// </summary>
		public int TestAddNewCommand(string _command)
		{
			SkidModule _m = moduleManager.GetByNameOrShortcut(_command);
			if (_m == null || commandsOrdered.Contains(_m.module)) return 0;
			if (moduleManager.GetOrder(_m.module) != commandsOrdered.Count) return 1;
			commandsOrdered.Add(_m.module);
			return 2;
		}

		public int GetTotalCommandsOrdered()
		{
			return commandsOrdered.Count;
		}

		public bool AreAllCommandsReady()
		{
			return commandsOrdered.Count == moduleManager.list.Length;
		}

		/// <summary>
		/// Materializes the ship in Carthage's garage, docked, with full hull, shield and field.
		/// </summary>
		public void StartMaterialisation(bool _direct)
		{
			if (IsMater()) return;
			SetStatus(VirtualBuildStatus.Building);
			LyokoGuide _g = LyokoGuide.Create(Lex.SKIDBLADNIR, VirtOrigin.BtnLand, CRDManager.C(VarG.carthage, "garageSkid"));
			if (_g == null) return;
			_g.camp = Camp.SKID_BLADNIR;
			SetStatus(VirtualBuildStatus.Active);
			rawPowerState = RawPowerState.on;
			dockedType = SeaVehicleDockType.hangarD;
			dockedTowerID = -1;
			dockingField = maxDockingFieldLife;
			foreach (SkidModule _m in moduleManager.list) _m.damaged = false;
			// The navskids built with it (the build asks for all four) are materialized docked on it.
			foreach (Navskid _n in Navskid.listeNavskid.Where(VirtualBuild.buildsCalled.Contains)) Navskid.CreateNavskid(_n.nom);
		}

		public void DoOverallCheckup()
		{
			foreach (SkidModule _m in moduleManager.list)
				MSG.PrintText(_m.GetDescription(), OSTarget.SC, _m.damaged ? MSGcolor.red : MSGcolor.green);
		}

		public bool IsDockedToTower()
		{
			return IsMater() && dockedType == SeaVehicleDockType.onDock && dockedTowerID != -1;
		}

		public bool IsKindaDockedToGarage()
		{
			return IsMater() && dockedType == SeaVehicleDockType.hangarD;
		}

		public int GetDockedTower()
		{
			return IsDockedToTower() ? dockedTowerID : -1;
		}

		/// <summary>
		/// Whether the ship is at the tower of that number (1 to 10) of its sector.
		/// </summary>
		public bool IsNearTower(int _towerID)
		{
			if (!IsMater()) return false;
			Territoire _t = linkedLGuide.GetTerritoire();
			if (_towerID < 1 || _towerID > _t.towerList.Count) return false;
			return linkedLGuide.UnivIDAccessibleTower == _t.towerList[_towerID - 1].inUniverseID
				&& Vector3.Distance(linkedLGuide.transform.position, _t.towerList[_towerID - 1].transform.position) <= TowerProfile.proximity;
		}

		public bool IsInReplika()
		{
			return IsMater() && linkedLGuide.GetSuperc() != null && linkedLGuide.GetSuperc().IsReplika();
		}

		public bool IsInConnectedReplika()
		{
			return IsInReplika() && linkedLGuide.GetSuperc().IsShellConnected();
		}

		public bool IsReadyToEnterHubOrWorld()
		{
			return IsMater() && linkedLGuide.GetTerritoire().tType == TerritoireType.NETWORK && linkedLGuide.HasHubOrWorldInRange() && !linkedLGuide.IsInTransition();
		}

		/// <summary>
		/// The ship is linked to the computer through Carthage's core (Lyoko) or through the
		/// replika's shell.
		/// </summary>
		public bool HasCoreOrShellConnexion()
		{
			if (lastRegisteredSector == null || lastRegisteredSector.GetSuperc() == null) return false;
			return lastRegisteredSector.GetSuperc().IsLyoko() || lastRegisteredSector.GetSuperc().IsShellConnected();
		}

		public bool IsSkidbladnirDrained()
		{
			return dockingField <= 0f;
		}

		public bool CanAutoPilot()
		{
			return IsMater() && IsThereDriver() && !linkedLGuide.battleProfile.inBattle
				&& (linkedLGuide.GetTerritoire().tType == TerritoireType.WorldG || linkedLGuide.GetTerritoire().tType == TerritoireType.NETWORK);
		}

		public float GetDockingFieldNormalized()
		{
			return dockingField / maxDockingFieldLife;
		}

		public float GetDockingFieldNormalized_CompareGARAGE()
		{
			return IsKindaDockedToGarage() ? 1f : GetDockingFieldNormalized();
		}

		public bool IsDockingFieldFull()
		{
			return dockingField >= maxDockingFieldLife;
		}

		public void SetDockingField(float _value, bool _direct)
		{
			dockingField = Mathf.Clamp(_value, 0f, maxDockingFieldLife);
		}

		public void SetHull_Hp(int _value, bool _direct)
		{
			if (linkedLGuide != null) linkedLGuide.HULL = Mathf.Clamp(_value, 0, 100);
		}

		public void SetShield_Hp(int _value, bool _direct)
		{
			if (linkedLGuide != null) linkedLGuide.SEA_SHIELD = Mathf.Clamp(_value, 0, 100);
		}

		public void SetCapTarget(int _cap, bool _direct)
		{
			capTarget = ((_cap % 360) + 360) % 360;
		}

		/// <summary>
		/// Takes the combined power of the towers; true when taken (the megascan then waits before its
		/// reuse), false when the ship is not docked at a tower to take it (the megascan shows an error).
		/// </summary>
		public bool ReceiveCombinedRawPower()
		{
			if (!IsDockedToTower()) return false;
			rawPowerState = RawPowerState.on;
			gotDamagedSinceLastReceiveTransm = false;
			return true;
		}

		public void OnCryptoSmashStarted()
		{
			rawPowerState = RawPowerState.Stabilized;
		}

		public void OnCryptoSmashEnded(Supercalculateur _sc)
		{
			rawPowerState = RawPowerState.on;
			if (_sc != null) _sc.ConfirmScDiscovery();
		}

		public bool TrySpecialMove()
		{
			return IsMater() && IsThereDriver() && !linkedLGuide.IsInTransition() && !linkedLGuide.battleProfile.inBattle;
		}

		/// <summary>
		/// Docks at the tower within reach, or in the garage when in Carthage.
		/// </summary>
		public bool TryDock()
		{
			if (!IsMater() || IsDocked()) return false;
			if (linkedLGuide.GetTerritoire() == VarG.carthage)
			{
				dockedType = SeaVehicleDockType.hangarD;
				return true;
			}
			Tour _t = linkedLGuide.GetClosestTower(true, TowerProfile.proximity);
			if (_t == null) return false;
			dockedType = SeaVehicleDockType.onDock;
			dockedTowerID = _t.inUniverseID;
			linkedLGuide.UnivIDAccessibleTower = _t.inUniverseID;
			ProgramsBridge.superscanCheckSkidDockingStatusSC?.Invoke();
			return true;
		}

		public bool UnDock(bool _withMessage, bool _direct)
		{
			if (!IsDocked()) return false;
			dockedType = SeaVehicleDockType.undocked;
			dockedTowerID = -1;
			ProgramsBridge.superscanCheckSkidDockingStatusSC?.Invoke();
			return true;
		}

		/// <summary>
		/// Enters the replika world in range, into its first sector.
		/// </summary>
		public bool TryEnterCurrent()
		{
			if (!IsReadyToEnterHubOrWorld()) return false;
			Supercalculateur _sc = linkedLGuide.GetClosestWorldSea(false);
			if (_sc == null || _sc.listeTerritoires.Count == 0) return false;
			MoveTo(CRDManager.C(_sc.listeTerritoires[0], Vector3.zero));
			return true;
		}

		public bool TryLeaveCurrent()
		{
			if (!IsMater() || !IsInReplika() || IsDocked()) return false;
			MoveTo(CRDManager.C(VarG.reseau, linkedLGuide.GetSuperc().coordinatesVmap));
			alignState = SkidAlignState.none;
			return true;
		}

		public bool TryAlignCurrent()
		{
			if (!IsReadyToEnterHubOrWorld()) return false;
			alignState = SkidAlignState.aligned;
			return true;
		}

		public bool TryDive()
		{
			if (!IsMater() || IsDocked() || linkedLGuide.GetTerritoire().tType == TerritoireType.NETWORK) return false;
			Tour _t = linkedLGuide.GetClosestTower(true, TowerProfile.proximity);
			if (_t == null || !_t.passage) return false;
			TryGoToSea();
			return true;
		}

		public void TryGoToTower(int _towerID)
		{
			if (!IsMater() || IsDocked()) return;
			Territoire _t = linkedLGuide.GetTerritoire();
			if (_towerID < 1 || _towerID > _t.towerList.Count)
			{
				MSG.PrintWord("failedOperation", OSTarget.SC, MSGcolor.red);
				return;
			}
			MoveTo(CRDManager.C(_t.towerList[_towerID - 1]));
			MSG.PrintWord("skidGoingToTower", OSTarget.SC);
		}

		public void TryGoToTunnel(Territoire _territoire)
		{
			if (!IsMater() || IsDocked() || _territoire == null || !_territoire.IsCreated()) return;
			MoveTo(_territoire.towerList.Count > 0 ? CRDManager.C(_territoire.towerList[0]) : CRDManager.C(_territoire, Vector3.zero));
			MSG.PrintWord("skidGoingToTunnel", OSTarget.SC);
		}

		public void TryGoToPassage()
		{
			if (!IsMater() || IsDocked()) return;
			MoveTo(CRDManager.C(VarG.carthage, "garageSkid"));
			MSG.PrintWord("skidGoingToPassage", OSTarget.SC);
		}

		public void TryGoToSea()
		{
			if (!IsMater() || IsDocked() || VarG.reseau == null) return;
			MoveTo(CRDManager.C(VarG.reseau, Vector3.zero));
			MSG.PrintWord("skidGoingToSea", OSTarget.SC);
		}

		public void TryGoToGarage()
		{
			if (!IsMater() || IsDocked()) return;
			MoveTo(CRDManager.C(VarG.carthage, "garageSkid"));
			MSG.PrintWord("skidGoingToGarage", OSTarget.SC);
		}

		void MoveTo(CRDManager _crd)
		{
			linkedLGuide.PlaceAt(_crd, false);
			lastRegisteredSector = _crd.GetTerritoire();
		}

		public void OnCryptoSmashEnded(SupercalculateurHub _hub)
		{
			rawPowerState = RawPowerState.on;
			if (_hub != null) _hub.discovered = true;
		}
	}
}
