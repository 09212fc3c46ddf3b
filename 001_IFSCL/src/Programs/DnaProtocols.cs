using System;
using System.Linq;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// A warrior's DNA code as the transition program sees it: analyzed or not, its state
	/// (normal, fused, exchanged with a counterpart, stolen...), the repair and exchange under
	/// way.
	/// </summary>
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

		internal LyokoGuerrier lg;

		public DnaModes GetState()
		{
			return state;
		}

		public CharacterBase GetCounterpartName()
		{
			return counterpart != null && counterpart.lg != null ? counterpart.lg.character : CharacterBase.NonDefini;
		}

		public bool StillDnaProblem()
		{
			return state != DnaModes.None && state != DnaModes.Enabled;
		}

		/// <summary>
		/// Analyzes the warrior's code: from then on its state can be shown.
		/// </summary>
		public void DoAnalyze()
		{
			analyzed = true;
			if (state == DnaModes.None) state = DnaModes.Enabled;
			UpdateProblemFlag();
			MSG.PrintText(lg.nomTraduit + VarG.twoPoints + MSG.GetWord("analyzeDNA") + " " + MSG.GetWord("complete"));
		}

		public void CancelOperations()
		{
			exchangeReady = false;
			repairReady = false;
			isRepairing = false;
			repairingTower = null;
			repairQuantity = 0f;
			if (lg != null && lg.GetGuide(true) != null && (lg.GetGuide(true).dataInterfaceProfile.currentAction == ActionInterface.ADN))
				lg.GetGuide(true).dataInterfaceProfile.CancelAction(true);
		}

		/// <summary>
		/// Gets the warrior ready to exchange its code with its counterpart; it needs an exchanged
		/// code and a counterpart.
		/// </summary>
		public bool TrySetReadyExchange()
		{
			if (state != DnaModes.Exchange || counterpart == null) return false;
			exchangeReady = true;
			if (counterpart.exchangeReady)
			{
				state = DnaModes.Enabled;
				counterpart.state = DnaModes.Enabled;
				exchangeReady = counterpart.exchangeReady = false;
				counterpart.counterpart = null;
				counterpart = null;
				UpdateProblemFlag();
			}
			return true;
		}

		/// <summary>
		/// Gets the warrior ready to have its code repaired at the tower it is in.
		/// </summary>
		public bool DnaEC_TrySetReadyRepairing()
		{
			if (!StillDnaProblem() || lg == null || !lg.IsVirt() || !lg.GetGuide().inTour) return false;
			repairReady = true;
			repairingTower = Tour.GetByUnivID(lg.GetGuide().UnivIDAccessibleTower, typeof(DnaProtocols), true);
			return true;
		}

		public void DnaEC_FinishRepair(RepairOrigin _origin)
		{
			state = DnaModes.Enabled;
			destabilizedHealth = false;
			repairQuantity = 100f;
			CancelOperations();
			UpdateProblemFlag();
		}

		static void UpdateProblemFlag()
		{
			bool _before = oneWith_DnaProblem;
			oneWith_DnaProblem = LyokoGuerrier.listeLG.Any(_l => _l.dnaProtocols != null && _l.dnaProtocols.StillDnaProblem());
			if (_before != oneWith_DnaProblem) ProgramsBridge.terminalOnDNAchanged?.Invoke();
		}
	}
}
