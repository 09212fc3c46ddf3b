/*
 * Runs the weapon-reload window for one selected warrior. Bridge hooks registered after assembly
 * load let the 3D reload scene ask whether AP may be added, add one AP, play a sound and close the
 * window, all on the MainPC_1 instance. Execution and OnCloseFinished dereference selectedLW, so
 * SetLW must be called first. Each warrior gets one reload, tracked by hasReloadedOneTime, and
 * only while virtualized. On close, any AP the scene had not yet handed out is granted.
 */
using UnityEngine;
using IFSCL;
using IFSCL.RealWorld;
using IFSCL.AbstractWorld;

namespace IFSCL.Programs {
	public class PrgWeaponReload : ProgramsF<FWeaponReloadPrefab> {

		public int									avancement;
		public LyokoGuerrier						selectedLW;

		// ════════════════════════════════════════════════════════════════════════
		//  ProgramsBridge registration
		// ════════════════════════════════════════════════════════════════════════

		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
		private static void RegisterProgramsBridge()
		{
			// Returns false when no warrior is selected or the selected one is not virtualized.
			ProgramsBridge.weaponReloadCanAddAP = () => {
				var prg = ProgramsF.GetAByOS<PrgWeaponReload>(OSTarget.MainPC_1);
				var lg = prg.selectedLW;
				return lg != null && lg.IsVirt();
			};

			ProgramsBridge.weaponReloadDoAddAP = () => {
				var prg = ProgramsF.GetAByOS<PrgWeaponReload>(OSTarget.MainPC_1);
				// Adds exactly one AP to the selected warrior's guide without repeating the
				// weaponReloadCanAddAP checks.
				prg.selectedLW.GetGuide().battleProfile.AjouterAP(1);
			};

			ProgramsBridge.weaponReloadPlayOneShot = (_ac) => {
				var prg = ProgramsF.GetAByOS<PrgWeaponReload>(OSTarget.MainPC_1);
				prg.PlayOneShot(_ac, 1f);
			};

			ProgramsBridge.weaponReloadCloseWin = () => {
				var prg = ProgramsF.GetAByOS<PrgWeaponReload>(OSTarget.MainPC_1);
				prg.CloseWin(false);
			};
		}

		public override void OnGraphCreated () {
			WeaponReload3D.Instance.Hide(false);
		}

		public override void OnOpenStarted (bool direct) {
			WeaponReload3D.Instance.Show(false);
		}

		public void SetLW (string _a) {
			selectedLW = LyokoGuerrier.GetByName(_a);
			// The 3D model swaps only while the window is closed. If the name does not parse,
			// TryParse leaves a as default(CharacterBase).
			if(IsOpen(false) == false) {
				CharacterBase a;
				System.Enum.TryParse(_a, out a);
				WeaponReload3D.Instance.SwapLw(a);
			}
		}

		public override void OnCloseFinished () {
			if(selectedLW.IsVirt()) {
				if(selectedLW.GetGuide().status != VirtualBuildStatus.supposedlyTerminated) {
					// Grants the AP left in the 3D scene one call at a time; apLeftToGive 3 gives
					// three AjouterAP(1) calls. Nothing is granted if the guide is
					// supposedlyTerminated.
					for(int i = WeaponReload3D.Instance.apLeftToGive; i > 0; i--){
						selectedLW.GetGuide().battleProfile.AjouterAP(1);
					}
				}
			}
			WeaponReload3D.Instance.Hide(false);
		}

		public override void Execution (bool _withErrorMessage = true, bool _direct = false) {
			if(IsOpen(false) == false) {
				if(selectedLW.IsVirt()) {
					// The flag is set before opening, so a second Execution for the same warrior
					// prints uneSeuleRechargeFleches.
					if(selectedLW.virtualProtocols.hasReloadedOneTime == false) {
						selectedLW.virtualProtocols.hasReloadedOneTime = true;
						// The window opened is the MainPC_1 instance, not necessarily the one this
						// method runs on.
						ProgramsF.GetAByOS<PrgWeaponReload>(OSTarget.MainPC_1).OpenWin(_withErrorMessage, _direct);
						return;
					} else PrintWord("uneSeuleRechargeFleches", MSGcolor.red);
				} else PrintText(VarG.twoPointsIndispo + selectedLW.nomTraduit+" "+MSG.GetWord("pasVirt"), MSGcolor.red);
			} else PrintAlreadyOpened();
		}
	}
}
