/*
 * Shows the whiteboard with the build codes of five sectors in upper case. Opening selects
 * mountain by default. SelectSector passes the sector ID to the animator's territoireID integer
 * and then displays that sector's angle.
 */
using UnityEngine;
using IFSCL;
using IFSCL.VirtualWorld;
using Q = UnityEngine.Quaternion;
using TMPro;
using Language = IFSCL.MSG;

namespace IFSCL.Programs {
	public class PrgWhiteboard : ProgramsF<FWhiteboardPrefab> {
		public override void OnOpenStarted (bool direct) {
			SelectSector(VarG.mountain);
			graph.codeCarthage.text = VarG.carthage.buildCode.ToUpper();
			graph.codeMountain.text = VarG.mountain.buildCode.ToUpper();
			graph.codeForest.text = VarG.forest.buildCode.ToUpper();
			graph.codeDesert.text = VarG.desert.buildCode.ToUpper();
			graph.codeIce.text = VarG.ice.buildCode.ToUpper();
		}

		public void SelectSector (Territoire t) {
			graph.animator.SetInteger("territoireID", t.sectorID);
			graph.DisplaySectorAngle(t);
		}

		public override void OnCloseStarted (bool direct = false) {
		}

		public override void Execution (bool _withErrorMessage = true, bool _direct = false) {
			// Opens only from the closed state; otherwise prints the already-opened message.
			if(etat == OpenCloseStatus.closed) 		{ OpenWin(_withErrorMessage, _direct); return; }
			PrintAlreadyOpened();
		}
	}
}
