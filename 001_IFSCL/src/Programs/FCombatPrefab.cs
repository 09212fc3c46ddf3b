/*
 * Drives the screen for one combat instance and turns player input into calls on its CombatScene.
 * Initialisation creates that instance's combat scene, its three battle zones and its camera
 * pivot. It links them together, switches them off, and binds the card camera's render texture to
 * the panel. Hovering a battle action shows its description and cost previews; clicking one either
 * lets the scene pick targets or switches on manual card selection, and the back button returns to
 * the main actions. The open and close callbacks switch the scene cameras and the zone signs on
 * and off, and most methods read the combatScene and zones that Initialisation assigns.
 */
using IFSCL.VirtualWorld;
using EvdevoTools;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class FCombatPrefab : FContentPrefab<PrgCombat>
	{
		public GameObject turnTimeLeft;

		public Image turnTimeLeft_Fill;

		[SerializeField]
		private int lastGuid = -1;

		public BattleActionsDisplay battleActionsDisplay;

		public RawImage rawImageCartes;

		public CombatScene combatScene;

		public BattleZone battleZone;

		public BattleZone battleZoneSea;

		public BattleZone battleZoneTranslated;

		/// <summary>
		/// Index of this combat instance: it is appended to the names of the created objects and
		/// used to pick the card render texture.
		/// </summary>
		public int numero;

		/// <summary>
		/// Overwritten from the database entry on every non-greyed action click.
		/// </summary>
		public Database.TargetType targetType = Database.TargetType.A_Enemy;

		public TextMeshProUGUI currentActionTXT;

		public TextMeshProUGUI nextActionTXT;

		public GameObject descriptionContainer;

		public TextMeshProUGUI descriptionTXT;

		public TextMeshProUGUI targetNameTXT;

		public TextMeshProUGUI maxSelectableCardsTXT;

		public GameObject targetNameContainer;

		public GameObject clickBackFromSelectBtn;

		public GameObject maxSelectableCounter;

		public GameObject actionInfo;

		public TextMeshProUGUI actionInfoTXT;

		#region "customBridges"
		/// <summary>
		/// Runs at subsystem registration, so the delegates are set before any scene loads. Each
		/// delegate casts its MonoBehaviour argument to FCombatPrefab, so any other type throws an
		/// InvalidCastException.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.SubsystemRegistration)]
		private static void RegisterProgramsBridge()
		{
			ProgramsBridge.fcombatPlayOneShot = delegate (MonoBehaviour _f, AudioClip _clip)
			{
				((FCombatPrefab)_f).PlayOneShot(_clip);
			};
			ProgramsBridge.fcombatCombatScene = delegate (MonoBehaviour _f)
			{
				return ((FCombatPrefab)_f).combatScene;
			};
			ProgramsBridge.fcombatClearDescription = delegate (MonoBehaviour _f)
			{
				((FCombatPrefab)_f).descriptionTXT.text = "";
				((FCombatPrefab)_f).descriptionContainer.SetActive(false);
			};
			ProgramsBridge.fcombatOnBattleActionClick = delegate (MonoBehaviour _f, BattleAction _ba, bool _greyed)
			{
				((FCombatPrefab)_f).OnBattleActionClick(_ba, _greyed);
			};
			ProgramsBridge.fcombatOnEnterBattleActionBtn = delegate (MonoBehaviour _f, BattleAction _ba, string _note)
			{
				((FCombatPrefab)_f).OnEnterBattleActionBtn(_ba, _note);
			};
			ProgramsBridge.fcombatOnExitBattleActionBtn = delegate (MonoBehaviour _f)
			{
				((FCombatPrefab)_f).OnExitBattleActionBtn();
			};
		}
		
		#endregion "customBridges"

		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);
			// Hides every piece of selection and hover UI so the panel opens with no leftover
			// state.
			clickBackFromSelectBtn.SetActive(false);
			descriptionContainer.SetActive(false);
			targetNameContainer.SetActive(false);
			maxSelectableCounter.SetActive(false);
			actionInfo.SetActive(false);
		}

		public void ShowActionInfo(string _txt)
		{
			actionInfo.SetActive(true);
			actionInfoTXT.text = _txt;
		}

		public void CallDelayedMenuDisplay(float vitesseTransition)
		{
			// The coroutine waits the given number of seconds before showing the actions menu.
			StartCoroutine(OnAllyCard_MovedToCenter(vitesseTransition));
		}
		public System.Collections.IEnumerator OnAllyCard_MovedToCenter(float vitesseTransition)
		{
			yield return new WaitForSeconds(vitesseTransition);
			battleActionsDisplay.Show();
		}

		public void OnAllyCard_RemovedToCenter()
		{
			battleActionsDisplay.Hide();
		}

		public void UpdateMaxSelectableTXT()
		{
			// The counter is only shown when more than one card can be picked, but the text is
			// refreshed either way. For example, 2 chosen targets with a maximum of 3 reads "2/3".
			if (combatScene.maxSelectableCards > 1)
			{
				maxSelectableCounter.gameObject.SetActive(true);
			}
			else
			{
				maxSelectableCounter.gameObject.SetActive(false);
			}
			maxSelectableCardsTXT.text = combatScene.targetting.battleG_Targets.Count.ToString() + "/" + combatScene.maxSelectableCards.ToString();
		}

		public void OnCardSelectionEnabled()
		{
			clickBackFromSelectBtn.SetActive(true);
			UpdateMaxSelectableTXT();
		}

		public void OnCardSelectionDisabled()
		{
			clickBackFromSelectBtn.SetActive(false);
			maxSelectableCounter.gameObject.SetActive(false);
			UpdateMaxSelectableTXT();
		}

		#region "inputs"
		public void OnClickBackFromSelect()
		{
			// Ends target selection, clears the prompts, rebuilds the player's main actions and
			// shows the menu again.
			combatScene.Disable_TargetCardSelection(true);
			ClearTxt();
			combatScene.SetupPlayerMainActions();
			battleActionsDisplay.Show();
		}

		public void OnBattleActionClick(BattleAction selectedAction, bool _greyed)
		{
			// A greyed action is ignored completely, so the AP cost preview stays visible.
			if (_greyed)
			{
				return;
			}
			combatScene.SetBattleActionSelected(selectedAction);
			battleActionsDisplay.Hide();
			
			DebugLogList.LogBattleSystem("battleG_potentialEnemyTargets: " + combatScene.targetting.battleG_potentialEnemyTargets.Count.ToString());

			targetType = Database.BattleActionREF.GetByEnum(selectedAction).targetType;
			// Targets are picked automatically when there is no real choice to make. That covers
			// an enemy attack with at most one possible enemy, Multi with at most three enemies,
			// ally types with fewer than two allies, and every AoE, self or listed special type.
			// For example, Multi against 3 enemies picks automatically, while against 4 it falls
			// through to manual selection with the "choose3Targets" prompt.
			if (targetType == Database.TargetType.A_Enemy && combatScene.targetting.battleG_potentialEnemyTargets.Count <= 1)
			{
				combatScene.TargetFromIA(selectedAction);
			}
			else if (targetType == Database.TargetType.AoE)
			{
				combatScene.TargetFromIA(selectedAction);
			}
			else if (targetType == Database.TargetType.Multi && combatScene.targetting.battleG_potentialEnemyTargets.Count <= 3)
			{
				combatScene.TargetFromIA(selectedAction);
			}
			else if ((targetType == Database.TargetType.A_Ally || targetType == Database.TargetType.AoE_Ally) && combatScene.targetting.battleG_potentialAllyTarget.Count < 2)
			{
				combatScene.TargetFromIA(selectedAction);
			}
			else if (targetType == Database.TargetType.Self || targetType == Database.TargetType.SelfAOE || targetType == Database.TargetType.AoE_Self)
			{
				combatScene.TargetFromIA(selectedAction);
			}
			else if (targetType == Database.TargetType.SelfEnnemyAOE || targetType == Database.TargetType.Cleanse || targetType == Database.TargetType.AllAllyHPAug)
			{
				combatScene.TargetFromIA(selectedAction);
			}
			else
			{
				// Manual path: shows the action name, translated using the current guide's nom,
				// plus a prompt, clears the hover texts and switches on card selection.
				currentActionTXT.text = Database.BattleActionREF.GetByEnum(selectedAction).GetNameTranslation(this.combatScene.currentBattleGuide.nom);

				nextActionTXT.text = MSG.GetBattleWord("chooseTarget");
				if (targetType == Database.TargetType.Multi)
				{
					nextActionTXT.text = MSG.GetBattleWord("choose3Targets");
				}
				descriptionTXT.text = "";
				descriptionContainer.SetActive(false);
				targetNameTXT.text = "";
				targetNameContainer.SetActive(false);
				combatScene.Enable_TargetCardSelection(selectedAction);
			}

			// Every non-greyed click hides the AP cost preview, whichever path was taken.
			if(combatScene !=null && combatScene.currentBattleGuide != null)
			{
				combatScene.currentBattleGuide.cg.HideApCostPreview();
			}
		}

		public void ClearTxt()
		{
			currentActionTXT.text = "";
			nextActionTXT.text = "";
			descriptionTXT.text = "";
			descriptionContainer.SetActive(false);
			targetNameTXT.text = "";
			targetNameContainer.SetActive(false);
		}

		public void OnEnterBattleActionBtn(BattleAction _action, string _prefixNote)
		{
			descriptionTXT.text = "";

			// The note is coloured and placed on its own line above the description.
			if (_prefixNote != "")
			{
				descriptionTXT.text += "<color=#F37F69>" + _prefixNote + "</color>\n";
			}
			
			var _okay = true;
			// An empty action or a missing scene is reported, and the description is then left
			// out. The container is still shown, holding at most the prefix note.
			if (_action == BattleAction._empty_)
            {
				MSG.AffCriticalInfo("hovered battleAction is None");
				_okay = false;
			}
			if(combatScene == null)
            {
				MSG.AffCriticalInfo("combatscene is null");
				_okay = false;
			}
			if (_okay && combatScene != null && combatScene.currentBattleGuide != null)
			{
				descriptionTXT.text += Database.BattleActionREF.GetByEnum(_action).GetDescription(combatScene.currentBattleGuide.nom).UppercaseFirst();
			}
			descriptionContainer.SetActive(true);
			targetNameTXT.text = "";
			targetNameContainer.SetActive(false);

			// The AP preview uses the action's cost. Pacify also shows the focus preview, and
			// every other action hides it, so moving from Pacify to another button clears it.
			if (combatScene != null && combatScene.currentBattleGuide != null)
			{
				combatScene.currentBattleGuide.cg.ShowApCostPreview(Database.BattleActionREF.GetByEnum(_action).cost);
				if(_action == BattleAction.Pacify)
                {
					combatScene.currentBattleGuide.cg.ShowFocusCostPreview();
				}
                else
                {
					combatScene.currentBattleGuide.cg.HideFocusCostPreview();
                }
			}
		}

		public void OnEnterCard(string _unitName, int guid, UnitBehavior _unitBehavior)
		{
			targetNameTXT.text = _unitName;
			// Normal units show only their name. Other behaviours append a coloured label looked
			// up by "behavior" plus the enum name, for example Tank gives " -
			// <color=#00DEFF>…</color>". A behaviour missing from the switch gets an empty colour
			// string.
			if(_unitBehavior != UnitBehavior.Normal)
			{
				string behaviorColor = "";
				switch (_unitBehavior)
				{
					case UnitBehavior.Manager:
						behaviorColor = "#00FF55";
						break;
					case UnitBehavior.Tank:
						behaviorColor = "#00DEFF";
						break;
                    case UnitBehavior.Crowd:
						behaviorColor = "#FF00DF";
						break;
				}
				targetNameTXT.text += " - <color=" + behaviorColor + ">" + MSG.GetBattleWord("behavior" + _unitBehavior.ToString()) + "</color>";
			}
			targetNameContainer.SetActive(true);
			// Remembered so that OnExitCard can tell whether the exit belongs to the card
			// currently shown.
			lastGuid = guid;
			descriptionTXT.text = "";
			descriptionContainer.SetActive(false);
		}

		public void OnExitCard(int guid)
		{
			// Exits from cards other than the last one entered are ignored.
			if (guid == lastGuid)
			{
				targetNameTXT.text = "";
				targetNameContainer.SetActive(false);
				lastGuid = -1;
			}
		}

		public void OnExitBattleActionBtn()
		{
			descriptionTXT.text = "";
			descriptionContainer.SetActive(false);

			if (combatScene != null && combatScene.currentBattleGuide != null)
			{
				combatScene.currentBattleGuide.cg.HideApCostPreview();
				combatScene.currentBattleGuide.cg.HideFocusCostPreview();
			}
		}

		#endregion "inputs"

		public void UpdateTurnTime()
		{
			if (combatScene != null && combatScene.currentBattleGuide != null)
			{
				Camp camp = combatScene.currentBattleGuide.camp;
				// The timer bar is shown only on Player or Ally turns. The fill divides
				// battleTimer by 100, so a timer of 50 shows half full.
				if (camp == Camp.Player || camp == Camp.Ally)
				{
					turnTimeLeft.SetActive(true);
					turnTimeLeft_Fill.fillAmount = combatScene.currentBattleGuide.battleTimer / 100f;
				}
				else
				{
					turnTimeLeft.SetActive(false);
				}
			}
			else
			{
				turnTimeLeft.SetActive(false);
			}
		}
		/// <summary>
		/// Instantiates with worldPositionStays set to true. The combat scene goes under the combat
		/// scenes container, and the zones and pivot go under the world stage. Names get the number
		/// as a suffix, so numero 2 gives "battleZone2". Everything is deactivated before
		/// InitSystem runs, and numero must be a valid index into targetTextureBattleCARDSCam.
		/// </summary>
		public void Initialisation(PrgCombat AC, int _numero)
		{
			GameObject scenario = Instantiate(GameSceneData.instance.combatScenePrefab, GameScene.combatScenesContainer.transform, true);
			GameObject scenarioZone = Instantiate(GameSceneData.instance.battleZonePrefab, AbstractWorldStage.instance.transform, true);
			GameObject scenarioZoneSea = Instantiate(GameSceneData.instance.battleZonePrefabSea, AbstractWorldStage.instance.transform, true);
			GameObject scenarioZoneTranslated = Instantiate(GameSceneData.instance.battleZonePrefabTranslated, AbstractWorldStage.instance.transform, true);
			GameObject pivotCam = Instantiate(GameSceneData.instance.PIVOT_CamCombatPrefab, AbstractWorldStage.instance.transform, true);
			numero = _numero;
			scenario.name = "combatScene" + _numero;
			scenarioZone.name = "battleZone" + _numero;
			scenarioZoneSea.name = "battleZoneSea" + _numero;
			scenarioZoneTranslated.name = "battleZoneTranslated" + _numero;
			pivotCam.name = "battlePivotCam" + _numero;

			combatScene = scenario.GetComponent<CombatScene>();

			battleZone = scenarioZone.GetComponent<BattleZone>();
			battleZoneSea = scenarioZoneSea.GetComponent<BattleZone>();
			battleZoneTranslated = scenarioZoneTranslated.GetComponent<BattleZone>();
			battleZone.AC = AC;
			battleZoneSea.AC = AC;
			battleZoneTranslated.AC = AC;

			scenario.SetActive(false);
			scenarioZone.SetActive(false);
			scenarioZoneSea.SetActive(false);
			scenarioZoneTranslated.SetActive(false);
			pivotCam.SetActive(false);
			combatScene.InitSystem(AC, pivotCam.GetComponent<PivotCam>(), numero);
			rawImageCartes.texture = GameScene.targetTextureBattleCARDSCam[numero];
			UpdateDisplay();
		}

		/// <summary>
		/// The new ally count is forwarded to all three zone variants, so whichever is active stays
		/// in sync.
		/// </summary>
		public void OnAlliesCountUpdated(int alliesCount)
		{
			battleZone.OnAlliesCountUpdated(alliesCount);
			battleZoneSea.OnAlliesCountUpdated(alliesCount);
			battleZoneTranslated.OnAlliesCountUpdated(alliesCount);
		}

		public override void OnOpenCall()
		{
			UpdateTurnTime();
			// The menu is shown again on opening only when a running battle is in the player's
			// menu phase and neither back button is active, meaning no sub-menu or target
			// selection is in progress.
			if (combatScene.battleState == BattleState.Running
				&& combatScene.currentBattleGuide.camp == Camp.Player
				&& battleActionsDisplay.clickBackBtn.activeSelf == false
				&& combatScene.menuPhase
				&& clickBackFromSelectBtn.activeSelf == false
				)
			{
				battleActionsDisplay.Show();
			}
		}

		public void UpdateDisplay()
		{
			UpdateTurnTime();
		}

		public override void OnOpenFinished(bool direct)
		{
			// Signs are hidden in OnOpenStarted and only come back once the opening has finished.
			battleZone.showSign = true;
			battleZoneSea.showSign = true;
			battleZoneTranslated.showSign = true;
		}

		/// <summary>
		/// Returns the first active zone, checking land, then sea, then translated. If none is
		/// active it logs a debug message and falls back to the land zone.
		/// </summary>
		public BattleZone GetBattleZone()
		{
			if (battleZone.gameObject.activeSelf)
			{
				return battleZone;
			}
			else if (battleZoneSea.gameObject.activeSelf)
			{
				return battleZoneSea;
			}
			else if (battleZoneTranslated.gameObject.activeSelf)
			{
				return battleZoneTranslated;
			}
			IFSCL.MSG.AffDebugInfo("using default battle zone");
			return battleZone;
		}

		public override void OnCloseFinished()
		{
			// The cameras stay off while the panel is closed and are switched back on in
			// OnOpenStarted.
			combatScene.camCards.gameObject.SetActive(false);
			combatScene.camPivotObj.gameObject.SetActive(false);
		}
		public override void OnOpenStarted(bool direct)
		{
			combatScene.camCards.gameObject.SetActive(true);
			// The post-processing Volume is enabled only when the quality level is above 1.
			// OnQualityLevelChanged applies the same rule when the setting changes.
			combatScene.camPivotObj.camN.GetComponentInChildren<Volume>().enabled = OptimizationManager.GetCurrentQualityLevel() > 1;
			combatScene.camPivotObj.gameObject.SetActive(true);

			battleZone.showSign = false;
			battleZoneSea.showSign = false;
			battleZoneTranslated.showSign = false;

			UpdateDisplay();
		}

		public void OnQualityLevelChanged()
		{
			combatScene.camPivotObj.camN.GetComponentInChildren<Volume>().enabled = OptimizationManager.GetCurrentQualityLevel() > 1;
		}
	}
}
