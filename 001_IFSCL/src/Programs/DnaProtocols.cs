using System;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public class DnaProtocols
	{
		public static bool oneWith_DnaProblem;
		public DnaModes state;
		public DnaProtocols counterpart;
		public Tour repairingTower;
		public float exchangeQuantity;
		public float fusionQuantity;
		public float repairQuantity;
		public int stabilizedHealthQuantity;
		public bool analyzed;
		public bool displayed;
		public bool destabilizedHealth;
		public bool exchangeReady;
		public bool repairReady;
		public bool isRepairing;

		public DnaModes GetState()
		{
			throw new NotImplementedException("DnaProtocols.GetState");
		}

		public CharacterBase GetCounterpartName()
		{
			throw new NotImplementedException("DnaProtocols.GetCounterpartName");
		}

		public bool StillDnaProblem()
		{
			throw new NotImplementedException("DnaProtocols.StillDnaProblem");
		}

		public void DoAnalyze()
		{
			throw new NotImplementedException("DnaProtocols.DoAnalyze");
		}

		public void CancelOperations()
		{
			throw new NotImplementedException("DnaProtocols.CancelOperations");
		}

		public bool TrySetReadyExchange()
		{
			throw new NotImplementedException("DnaProtocols.TrySetReadyExchange");
		}

		public bool DnaEC_TrySetReadyRepairing()
		{
			throw new NotImplementedException("DnaProtocols.DnaEC_TrySetReadyRepairing");
		}

		public void DnaEC_FinishRepair(RepairOrigin _origin)
		{
			throw new NotImplementedException("DnaProtocols.DnaEC_FinishRepair");
		}
	}
}
