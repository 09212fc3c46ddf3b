/*
 * Runs the sea sensors window and its crypto sequence. Opening shows the 3D sensors view and
 * resets text and animations, and closing hides it. The zoom grid gets true only after opening
 * finishes, and false otherwise. When crypto starts, the closest world-sea supercomputer is taken
 * from the skid's guide. When crypto completes, the selected supercomputer or hub is handed to the
 * graph for code entry.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using IFSCL.AbstractWorld;
using IFSCL.VirtualWorld;
using static IFSCL.MSG;

namespace IFSCL.Programs {
    public class PrgSeaSensors : ProgramsF<FSeaSensorsPrefab> {
        public Supercalculateur selectedSc;
        public SupercalculateurHub selectedHub;
		[RuntimeInitializeOnLoadMethod (RuntimeInitializeLoadType.BeforeSceneLoad)]
		private static void RegisterProgramsBridge(){
			// Both bridge entries look up the instance tied to vsk01.
			IFSCL.ProgramsBridge.seaSensorsScExecution = () => { GetAByOS<PrgSeaSensors>(OSTarget.vsk01).Execution(true, false); };
			IFSCL.ProgramsBridge.seaSensorsScCloseWin = () => { GetAByOS<PrgSeaSensors>(OSTarget.vsk01).CloseWin(false); };
		}


		public override void OnOpenCall () {
			graph.zoomGrid.MajIfNeeded (false);
		}
		public override void OnOpenStarted (bool direct) {
			SeaSensors3D.Instance.Show (false);
			graph.ClearTXT ();
			graph.ResetAnims ();
		}

		public override void OnOpenFinished (bool direct) {
			graph.zoomGrid.MajIfNeeded (true);
		}
		public override void OnCloseStarted (bool direct = false) {
			graph.zoomGrid.MajIfNeeded (false);
		}
		public override void OnCloseFinished () {
			SeaSensors3D.Instance.Hide (true);
		}

		/// <summary>
		/// Opens only from the close state; any other state prints the already-opened message.
		/// </summary>
		public override void Execution (bool _withErrorMessage = true, bool _direct = false) {
			if (etat == OpenCloseStatus.close) {
				OpenWin (_withErrorMessage, _direct);
			} else {
				PrintAlreadyOpened ();
			}
		}








		public override bool CanReceiveCrypto () {
			return true;
		}
		public override void OnCryptoStart () {
			graph.ClearTXT ();

			// Crypto requires the skid in semiFunctional status; otherwise an error is logged and
			// no sound or animation starts.
			if (VarG.skidbladnir.GetStatus () != VirtualBuildStatus.semiFunctional) {
				Debug.LogError ("skid should be created at this point for cryptoWORLD to work");
				return;
			}

			selectedSc = VarG.skidbladnir.linkedLGuide.GetClosestWorldSea (true);
			if (selectedSc == null && selectedHub == null) {
				Debug.LogError ("supercomputer (replika in sea) or Hub undefined while crypto start working");
				return;
			}

			PlayOneShot (Singleton<BanqueSonore>.Instance.data.seaSensorsAppear);
			graph.animator.SetBool ("cryptoStarted", true);
			Skid.Skidbladnir.instance.OnCryptoSmashStarted ();
			IFSCL.AbstractWorld.SeaSensors3D.Instance.OnCryptoStarted ();
		}

		public override void OnCryptoCompleted () {
			if (selectedSc == null && selectedHub == null) {
				Debug.LogError ("supercomputer (replika in sea) or Hub undefined while ending cryptoSmasher");
				return;
			}

			PlayOneShot (Singleton<BanqueSonore>.Instance.data.seaSensorsCryptoConfirm);
			graph.animator.SetBool ("cryptoCompleted", true);
			SeaSensors3D.Instance.OnCryptoCompleted ();

			// When both a supercomputer and a hub are selected, code entry starts for each in
			// turn.
			if (selectedSc != null)
				graph.StartEnterCryptoCode (selectedSc);
			if (selectedHub != null)
				graph.StartEnterCryptoCode (selectedHub);
		}

		/// <summary>
		/// Clears both animator flags that start and completion set.
		/// </summary>
		public override void OnCryptoCancelled () {
			graph.animator.SetBool ("cryptoStarted", false);
			graph.animator.SetBool ("cryptoCompleted", false);
		}
	}
}
