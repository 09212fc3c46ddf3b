/*
 * Drives the way-tower info window, which holds eight cards. Opening fills two cards per sector:
 * ice, mountain, forest and desert, one card with each flag value. Bridge hooks registered after
 * assembly load refresh the graph of the MainPC_1 instance when a tower's status changes or a
 * sector is created. Both hooks skip the refresh if no such instance exists. Loading a save also
 * refreshes the graph.
 */
using UnityEngine;
using IFSCL;
using IFSCL.Save;

namespace IFSCL.Programs {
	public class PrgWayTowerInfo : ProgramsF<FWayTowerInfoPrefab> {

		// ════════════════════════════════════════════════════════════════════════
		//  ProgramsBridge registration
		// ════════════════════════════════════════════════════════════════════════

		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
		private static void RegisterProgramsBridge()
		{
			// Refresh tower info display on status change
			ProgramsBridge.wayTowerInfoOnTowerStatusChangedSC = () => {
				// Like the sector-created hook below, this lambda checks the
				// MainPC_1 instance for null before touching its graph.
				var prg = ProgramsF.GetAByOS<PrgWayTowerInfo>(OSTarget.MainPC_1);
				if (prg != null)
					prg.graph.OnTowerStatusChanged();
			};

			ProgramsBridge.wayTowerInfoOnSectorCreatedSC = () => {
				var prg = ProgramsF.GetAByOS<PrgWayTowerInfo>(OSTarget.MainPC_1);
				if (prg != null)
					prg.OnSectorCreated();
			};
		}

		/// <summary>
		/// Card order is fixed by index: ice/false comes first and ice/true comes last, so the
		/// indices must match the prefab's card layout.
		/// </summary>
		public override void OnOpenCall () {
			graph.infoCards[0].SetupWayTower(VarG.ice, false);
			graph.infoCards[1].SetupWayTower(VarG.mountain, true);
			graph.infoCards[2].SetupWayTower(VarG.mountain, false);
			graph.infoCards[3].SetupWayTower(VarG.forest, true);
			graph.infoCards[4].SetupWayTower(VarG.forest, false);
			graph.infoCards[5].SetupWayTower(VarG.desert, true);
			graph.infoCards[6].SetupWayTower(VarG.desert, false);
			graph.infoCards[7].SetupWayTower(VarG.ice, true);
		}

		public void OnSectorCreated () {
			graph.OnTowerStatusChanged();
		}

		public override void Execution (bool _withErrorMessage = true, bool _direct = false) {
			// Opens only from the closed state; any other state prints the already-opened message.
			if (etat == OpenCloseStatus.closed) 		{ OpenWin(_withErrorMessage, _direct); return; }
			PrintAlreadyOpened();
		}

		public override void Load_Param_FromSavegame (ProgramsFData data) {
			// The base load runs first, so the refresh shows the loaded state.
			base.Load_Param_FromSavegame(data);
			graph.OnTowerStatusChanged();
		}
	}
}
