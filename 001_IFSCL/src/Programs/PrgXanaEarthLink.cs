/*
 * Runs the alert window for one tower attack held in linkedAtk on MainPC_1. A bridge tick links
 * the attack, then opens the window unless the map is scintillating or the window is already open.
 * A story constant can block opening through CanExecute. UpdateTimersFast picks one display per
 * call, in priority order: last-chance countdown, electric sphere or rat swarm timer,
 * cancellation, direct-attack damage, then legacy text. Annuler plays the end animation once per
 * opening, guarded by isCancelling. OnCloseFinished clears the flag and the attack so the next one
 * can link.
 */
using UnityEngine;
using IFSCL;
using IFSCL.RealWorld;
using IFSCL.Database;
using DG.Tweening;

namespace IFSCL.Programs {
	public class PrgXanaEarthLink : ProgramsF<FXanaEarthLinkPrefab> {

		public TowerAttack			linkedAtk;

		private bool				isCancelling;		

		// ════════════════════════════════════════════════════════════════════════
		//  ProgramsBridge registration
		// ════════════════════════════════════════════════════════════════════════

		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
		private static void RegisterProgramsBridge()
		{
			ProgramsBridge.xanaEarthLinkIsOpenSC = () =>
				ProgramsF.GetAByOS<PrgXanaEarthLink>(OSTarget.MainPC_1).IsOpen();

			// SetAttack, then open the program unless the map is scintillating or it is already open.
			ProgramsBridge.xanaEarthLinkTick = (TowerAttack _atk) => {
				var prg = ProgramsF.GetAByOS<PrgXanaEarthLink>(OSTarget.MainPC_1);
				// The attack is linked even when the steps below return without opening the
				// window.
				prg.SetAttack(_atk);

				if(StoryConstantList.GetREF(StoryConstantType.gMapIsScintillating).IsOn()) return;
				if(prg.IsOpen()) return;
				prg.Execution(false, false);
			};

			ProgramsBridge.xanaEarthLinkOpen = () =>
				ProgramsF.GetAByOS<PrgXanaEarthLink>(OSTarget.MainPC_1).Execution(false, false);
		}

		public override void OnGraphCreated () {
			// The next-assault countdown is created without callbacks and is only shown through
			// CU_Display.
			graph.CU_NextAssault = CountdownUnit.CreateNew("nextAssault", null, null);
			graph.CU_NextAssault.AddDynamicDisplay(graph.CU_Display);
		}

		public override bool CanExecute(bool _withErrorMsg = false) {
			if(StoryConstantList.GetREF(StoryConstantType.xanaEarthlinkCantBeOpen).IsOn()) {
				return false;
			}
			return base.CanExecute(_withErrorMsg);
		}

		public void SetAttack (TowerAttack _newAtk) {
			// Ignores null, the same instance, and a different attack of the type already linked.
			// For example, a second attack of the current type leaves the first one linked. Only
			// an accepted attack raises the reploid or tower alert.
			if(_newAtk != null && linkedAtk != _newAtk) {
				if(linkedAtk != null) {
					if(linkedAtk.typeAttaque == _newAtk.typeAttaque) {
						return;
					}
				}
				Debug.Log("SetAttack " +_newAtk.GetNom());
				linkedAtk = _newAtk;
				if(_newAtk.tourLink.IsReplikaSc()) {
					MissionManager.Call(AtkAlertType.reploidAttackOnTower);
				} else MissionManager.Call(AtkAlertType.towerAttackOnTower);
			}
		}

		public override void UpdateTimersFast () {
			if(IsOpen(false) == false) return;
			// A running last-chance timer takes priority and returns before any container is
			// hidden.
			if(linkedAtk != null && linkedAtk.T_lastChance.IsRunning()) {
				graph.UpdateLastChance(linkedAtk.cR_secondes, linkedAtk.cR_milisecondes);
				return;
			}
			graph.lastChance_Container.SetActive(false);
			if(linkedAtk != null) {
				switch (linkedAtk.typeAttaque) {
					case TowerAttackType.Eletro_VirusEletromagnetico_LaserArrow_Call:
					case TowerAttackType.multiC_swarmOfRats_call:
						// The time until next reuse is rounded to whole seconds; 12.6 becomes 13.
						graph.UpdateElectricSphere_SwarmRats(RealXanaIA.forceInfiniteWait, Mathf.RoundToInt((float)linkedAtk.GetSpanTime_TillNextReuse().TotalSeconds));
						return;
				}
			}
			graph.nextAssault_Container.SetActive(false);
			// No attack, type none or a recyclable attack starts cancellation. Because this runs
			// on every fast update, Annuler's flag keeps it from replaying.
			if(linkedAtk == null || linkedAtk.typeAttaque == TowerAttackType.none || linkedAtk.recyclable) {
				Annuler();
			}
			else if(linkedAtk.IsDirectAttack()) {
				graph.UpdateDirectAttack(linkedAtk.tourLink.GetScDamage(), linkedAtk.GetNom());
			} else {
				if(graph.legacyAtk_Container.activeSelf == false) {
					graph.legacyAtk_Container.SetActive(true);
				}
				switch (linkedAtk.typeAttaque) {
					case TowerAttackType.XCM_detectPresenceNearLyokoGuerrier:
						graph.legacyAtk_Objective_TXT.text = MSG.GetSentence("damagesIndispoLwState");
						graph.legacyAtk_Description_TXT.text = "";
						return;
					case TowerAttackType.RM1_ReplikaFactoryCall:		
						graph.legacyAtk_Objective_TXT.text = MSG.GetSentence("damagesReplikaFactory");
						graph.legacyAtk_Description_TXT.text = "";
						return;
				}
				// The analyzed text needs an indirect attack and an open MainPC_1 GMap whose
				// selected monitor has an attack item selected; otherwise damagesIndispoTV shows.
				if(linkedAtk.IsIndirectAttack() && ProgramsF.GetAByOS<PrgGMap>(OSTarget.MainPC_1).IsOpen(false) && ProgramsF.GetAByOS<PrgGMap>(OSTarget.MainPC_1).graph.GetSelectedMonitor() != null &&  ProgramsF.GetAByOS<PrgGMap>(OSTarget.MainPC_1).graph.GetSelectedMonitor().HasAttackItemSelected()) {
					graph.legacyAtk_Objective_TXT.text = MSG.GetSentence("damagesAnalyzedGmap");
				} else {
					graph.legacyAtk_Objective_TXT.text = MSG.GetSentence("damagesIndispoTV");
				}
				graph.legacyAtk_Description_TXT.text = "";
				graph.tooMuchTXT.text = "";
				// In the legacy display the charge bar is full and the XANA overlay is on.
				graph.sbcharge.fillAmount = 1;
				graph.sbchargeXana.enabled = true;
			}
		}			

		public override void OnOpenStarted (bool direct) {
			isCancelling = false;
			graph.tooMuchTXT.text = "";
			graph.sbchargeXana.enabled = false;
			graph.sbcharge.DOFade(1, 0);
			graph.legacyAtk_Description_TXT.gameObject.SetActive(true);
			// SetParent with true keeps the bar's world position when it moves under the bottom
			// bar.
			graph.sbbarre.transform.SetParent(GetBarreBasse().transform, true);
			Fenetre.InitSbBarre(graph.sbbarre.GetComponent<RectTransform>());
			// The damage threshold is a percentage turned into a fill fraction, so 40 gives 0.4.
			graph.sbcharge.fillAmount = VarG.scLyoko.seuilDegats/100f;
			graph.anim.Play("xana_spectreAnmLoop");
		}	

		public override void OnCloseFinished () {
			isCancelling = false;
			graph.coloringToRed.enabled = false;
			graph.anim.Play("xana_spectreAnmLoop");
			graph.legacyAtk_Objective_TXT.text = "";
			graph.tooMuchTXT.text = "";
			linkedAtk = null;
		}

		public void Annuler () {
			// Acts only while open and not already cancelling, so repeated calls play the end
			// animation and sound once.
			if(IsOpen(false) && isCancelling == false) {
				isCancelling = true;
				graph.anim.Play("xana_spectreAnmEnd");
				ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.spectreEnd);
			}
		}
	}
}
