using System;
using UnityEngine;
using IFSCL.Programs;
using IFSCL.Programs.SkidContent;
using IFSCL.VirtualWorld;

namespace IFSCL.Skid
{
	public class Skidbladnir : SeaVehicle
	{
		public static Skidbladnir instance;
		public static float maxDockingFieldLife;

		public RawPowerState rawPowerState;
		public SkidAlignState alignState;
		public SkidModuleManager moduleManager;
		public SkidAutopilot autopilot;
		public ReconZone inReconZone;
		public MainTimer T_SkidCu;
		public bool startingBattle;
		public bool gotDamagedSinceLastReceiveTransm;

		public void Awake()
		{
			instance = this;
		}

		public int TestAddNewCommand(string _command)
		{
			throw new NotImplementedException("Skidbladnir.TestAddNewCommand");
		}

		public int GetTotalCommandsOrdered()
		{
			throw new NotImplementedException("Skidbladnir.GetTotalCommandsOrdered");
		}

		public bool AreAllCommandsReady()
		{
			throw new NotImplementedException("Skidbladnir.AreAllCommandsReady");
		}

		public void StartMaterialisation(bool _direct)
		{
			throw new NotImplementedException("Skidbladnir.StartMaterialisation");
		}

		public void DoOverallCheckup()
		{
			throw new NotImplementedException("Skidbladnir.DoOverallCheckup");
		}

		public bool IsDockedToTower()
		{
			throw new NotImplementedException("Skidbladnir.IsDockedToTower");
		}

		public bool IsKindaDockedToGarage()
		{
			throw new NotImplementedException("Skidbladnir.IsKindaDockedToGarage");
		}

		public int GetDockedTower()
		{
			throw new NotImplementedException("Skidbladnir.GetDockedTower");
		}

		public bool IsNearTower(int _towerID)
		{
			throw new NotImplementedException("Skidbladnir.IsNearTower");
		}

		public bool IsInReplika()
		{
			throw new NotImplementedException("Skidbladnir.IsInReplika");
		}

		public bool IsInConnectedReplika()
		{
			throw new NotImplementedException("Skidbladnir.IsInConnectedReplika");
		}

		public bool IsReadyToEnterHubOrWorld()
		{
			throw new NotImplementedException("Skidbladnir.IsReadyToEnterHubOrWorld");
		}

		public bool HasCoreOrShellConnexion()
		{
			throw new NotImplementedException("Skidbladnir.HasCoreOrShellConnexion");
		}

		public bool IsSkidbladnirDrained()
		{
			throw new NotImplementedException("Skidbladnir.IsSkidbladnirDrained");
		}

		public bool CanAutoPilot()
		{
			throw new NotImplementedException("Skidbladnir.CanAutoPilot");
		}

		public float GetDockingFieldNormalized()
		{
			throw new NotImplementedException("Skidbladnir.GetDockingFieldNormalized");
		}

		public float GetDockingFieldNormalized_CompareGARAGE()
		{
			throw new NotImplementedException("Skidbladnir.GetDockingFieldNormalized_CompareGARAGE");
		}

		public bool IsDockingFieldFull()
		{
			throw new NotImplementedException("Skidbladnir.IsDockingFieldFull");
		}

		public void SetDockingField(float _value, bool _direct)
		{
			throw new NotImplementedException("Skidbladnir.SetDockingField");
		}

		public void SetHull_Hp(int _value, bool _direct)
		{
			throw new NotImplementedException("Skidbladnir.SetHull_Hp");
		}

		public void SetShield_Hp(int _value, bool _direct)
		{
			throw new NotImplementedException("Skidbladnir.SetShield_Hp");
		}

		public void SetCapTarget(int _cap, bool _direct)
		{
			throw new NotImplementedException("Skidbladnir.SetCapTarget");
		}

		public bool ReceiveCombinedRawPower()
		{
			throw new NotImplementedException("Skidbladnir.ReceiveCombinedRawPower");
		}

		public void OnCryptoSmashStarted()
		{
			throw new NotImplementedException("Skidbladnir.OnCryptoSmashStarted");
		}

		public void OnCryptoSmashEnded(Supercalculateur _sc)
		{
			throw new NotImplementedException("Skidbladnir.OnCryptoSmashEnded");
		}

		public bool TrySpecialMove()
		{
			throw new NotImplementedException("Skidbladnir.TrySpecialMove");
		}

		public bool TryDock()
		{
			throw new NotImplementedException("Skidbladnir.TryDock");
		}

		public bool UnDock(bool _b0, bool _b1)
		{
			throw new NotImplementedException("Skidbladnir.UnDock");
		}

		public bool TryEnterCurrent()
		{
			throw new NotImplementedException("Skidbladnir.TryEnterCurrent");
		}

		public bool TryLeaveCurrent()
		{
			throw new NotImplementedException("Skidbladnir.TryLeaveCurrent");
		}

		public bool TryAlignCurrent()
		{
			throw new NotImplementedException("Skidbladnir.TryAlignCurrent");
		}

		public bool TryDive()
		{
			throw new NotImplementedException("Skidbladnir.TryDive");
		}

		public void TryGoToTower(int _towerID)
		{
			throw new NotImplementedException("Skidbladnir.TryGoToTower");
		}

		public void TryGoToTunnel(Territoire _territoire)
		{
			throw new NotImplementedException("Skidbladnir.TryGoToTunnel");
		}

		public void TryGoToPassage()
		{
			throw new NotImplementedException("Skidbladnir.TryGoToPassage");
		}

		public void TryGoToSea()
		{
			throw new NotImplementedException("Skidbladnir.TryGoToSea");
		}

		public void TryGoToGarage()
		{
			throw new NotImplementedException("Skidbladnir.TryGoToGarage");
		}

		public void OnCryptoSmashEnded(SupercalculateurHub _hub)
		{
			throw new NotImplementedException("Skidbladnir.OnCryptoSmashEnded");
		}
	}
}
