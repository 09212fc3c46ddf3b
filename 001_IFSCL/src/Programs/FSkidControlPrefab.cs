/*
 * Runs the window of the skid control program. It reacts to game events such as tower changes,
 * sector changes, driver updates, docking, battles and torpedo counts by refreshing the sonar, the
 * shield gauge, the pilot state cards and the vehicle buttons, and it handles clicks on ship
 * panels and on the 3D model. Zooming into a panel is gated by two fields: OnClickSkidPanel sets
 * zoomedPanel and isZooming, and the zoom completion callbacks clear isZooming, so clicks are
 * ignored while a tween runs. Most event handlers return early unless logicAction reports the
 * window open. Game state is read from VarG.skidbladnir and from the SkidPanelManager,
 * SkidControl3D and Skidbladnir singletons.
 */
using System;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.UI;
using Sirenix.Serialization;
using UnityEngine.SceneManagement;
using System.Linq;
using TMPro;

using IFSCL.VirtualWorld;
using DG.Tweening;
using IFSCL.Skid;
using IFSCL.RealWorld;
using IFSCL.AbstractWorld;
using IFSCL.Programs.SkidContent;

namespace IFSCL.Programs
{
	public class FSkidControlPrefab : FContentPrefab<PrgSkidControl>
		{
			/// <summary>
			/// Hashed once so both checkup line animators can set the "success" bool without
			/// rehashing the string.
			/// </summary>
			private static readonly int Success = Animator.StringToHash("success");

			/// <summary>
			/// Taken from the same GameObject in PostInit rather than assigned in the inspector.
			/// </summary>
			[HideInInspector] public Animator animator;

			/// <summary>
			/// Buttons are matched to vehicles by a substring of their GameObject name, so renaming
			/// a button breaks the match.
			/// </summary>
			public BtnSkidLw[] btnSkidLw;

			public GameObject checkupLineR;
			public GameObject checkupLineL;

			//////////////////////////////////////////////////////////////////////////////////////////

			public Text moduleNameTXT;
			/// <summary>
			/// Slides between anchored X 45.2 (name shown) and 250.88 (name hidden).
			/// </summary>
			public RectTransform moduleNameHider;

			public SonarDisplay sonarDisplay;
			public ShieldHullDisplay shieldHullDisplay;

			public GameObject btnActions;

			//////////////////////////////////////////////////////////////////////////////////////////

			public RawImage rawImage;
			/// <summary>
			/// Set on hover and on click; OnExitSkidPanel hides the name only while the exited
			/// panel is still this one.
			/// </summary>
			public SkidPanel hoveredSkidPanel;
			public Transform skidRotateIcon;
			public GameObject backZoomBtn, zoomTextsPanel;
			public TextMeshProUGUI zoomTitleTXT, zoomFunctionalDescrTXT, zoomDamagedDescrTXT;
			
			public CanvasGroup upModules;
			public CanvasGroup upInfos;
			public GameObject[] upModulesButtons;

			//////////////////////////////////////////////////////////////////////////////////////////

			public SkidControlMenu menu;

			public SkidPilotStateCard stateCardTranslated, stateCardUnconscious;
			

			/// <summary>
			/// Non-null while a panel is zoomed; blocks ordinary panel clicks until OnZoomBackClick
			/// clears it.
			/// </summary>
			public SkidPanel zoomedPanel = null;
			/// <summary>
			/// True from the start of a zoom tween until its completion callback; blocks both
			/// zooming in and zooming back.
			/// </summary>
			public bool isZooming = false;

			/// <summary>
			/// Column tints chosen by UpdateBattleStatus: red during a battle or while one is
			/// starting, blue otherwise.
			/// </summary>
			public Color32 cCenterRed, cCenterBlue;
			public Image column;
			public GameObject columnPivot;

        	//--------------------------------------------------------------------------

			public override void PostInit(ProgramsF f)
			{
				base.PostInit(f);
				animator = GetComponent<Animator>();
				// Opens in the unzoomed layout: info bar shown, module bar hidden, zoom texts and
				// back button off.
				moduleNameTXT.text = "";
				backZoomBtn.SetActive(false);
				btnActions.SetActive(true);
				zoomTextsPanel.SetActive(false);
				upInfos.gameObject.SetActive(true);
				upModules.gameObject.SetActive(false);
			}

			/// <summary>
			/// Kept so OnCloseFinished can hide the energy mini window if the program closes before
			/// it finishes.
			/// </summary>
			MiniWindow mwRc = null;


			public void UpdatePilotStateCards(LyokoGuerrier driver)
			{
				// A null driver shows both cards in their off state, and null is still passed
				// through to Display.
				stateCardTranslated.Display(driver != null && driver.IsTranslatedOnReplika(), driver);
				stateCardUnconscious.Display(driver != null && driver.IsUnconscious(), driver);
			}

			public void OnTowerStatusChanged(Tour t)
			{
				// Refreshes action buttons only while the action list is visible and the changed
				// tower belongs to the territory of the skidbladnir's linked guide.
				if (logicAction.IsOpen(true) && menu.actionListMenuRect.gameObject.activeSelf)
				{
					if (VarG.skidbladnir.linkedLGuide.GetTerritoire().towerList.Contains(t))
						menu.UpdateActionButtons();
				}
			}

		public void PlayTransParticles()
			{
				SkidPanelManager.instance.controlSkidTransParticles.GetComponent<ParticleSystem>().Play();
			}
			
			public void SetHubOrWorld(bool _hasHubOrWorldInRange)
			{
			}

		public void UpdateSonarStatus(bool direct = false)
		{
			if(!logicAction.IsOpen(false)) return;
			// The sonar is unavailable while docked.
			sonarDisplay.SetAvailable(!VarG.skidbladnir.IsDocked());
			sonarDisplay.SetBattleInProgress(VarG.skidbladnir.GetGuide().battleProfile.inBattle, direct);
			sonarDisplay.SetRecon(VarG.skidbladnir.inReconZone != null);
		}


			////////////////////////////

			// Functions call from UI and objects


			public void OnZoomBackClick()
			{
				// Ignored when nothing is zoomed or a zoom tween is still running.
				if(zoomedPanel == null){return;}
				if(isZooming){return;}
				Debug.Log("OnZoomBackClick");
				SkidPanelManager.instance.OnPanelUnZoomCall(zoomedPanel);
				menu.vmapBtn.SetActive(true);
				// Moves the column back to X 0; zooming in moves it to 158.
				columnPivot.transform.DOLocalMoveX(0, 0.8f);
				isZooming = true;
				zoomedPanel = null;

				zoomTextsPanel.GetComponent<Image>().DOFillAmount(0, 0.3f);
				// The texts panel is deactivated only after its fade ends, so the fade stays
				// visible.
				zoomTextsPanel.GetComponent<CanvasGroup>().DOFade(0, 0.5f).OnComplete(() => 
				{
					zoomTextsPanel.SetActive(false);
				});

				upInfos.gameObject.SetActive(true);

				btnActions.SetActive(true);

				menu.UpdateAutoPilotDisplay();
			}

			public void OnZoomInComplete()
			{
				isZooming = false;
			}
			public void OnZoomBackComplete()
			{
				zoomedPanel = null;
				isZooming = false;
				backZoomBtn.SetActive(false);
			}

			public void OnClickSkidPanel(SkidPanel skp, bool fromQuickMenu = false)
			{
				if (!fromQuickMenu)
				{
					// Clicks coming from the panel itself are refused while any panel is zoomed or
					// the back button shows. The quick menu path skips this check, so a module
					// button can zoom a panel even when another one is already zoomed.
					if (skp == zoomedPanel || zoomedPanel != null || backZoomBtn.activeSelf)
						return;
				}

				if (isZooming) return;

				Debug.Log("OnClickSkidPanel");
				hoveredSkidPanel = skp;

				zoomedPanel = skp;
				// Kills tweens left over from an earlier zoom back. Otherwise the fade-out's
				// OnComplete could deactivate the texts panel just after it has been reopened.
				DOTween.Kill(columnPivot.transform);
				DOTween.Kill(zoomTextsPanel.GetComponent<CanvasGroup>());
				DOTween.Kill(zoomTextsPanel.GetComponent<Image>());
				isZooming = true;
				
				SkidPanelManager.instance.OnPanelZoomCall(skp);
				backZoomBtn.SetActive(true);
				btnActions.SetActive(false);
				if(menu.actionListMenuRect.gameObject.activeSelf)
				{
					menu.DisplayActionList(false, false);
				}
				menu.vmapBtn.SetActive(false);
				columnPivot.transform.DOLocalMoveX(158, 0.7f);
				zoomTextsPanel.SetActive(true);
				zoomDamagedDescrTXT.text = skp.linkedModule.GetDmgDescription();
				zoomFunctionalDescrTXT.text = skp.linkedModule.GetDescription();
				// Alpha and fill are reset to 0 before tweening to 1, so the reveal starts from
				// empty even if an earlier tween was cut short.
				zoomTextsPanel.GetComponent<CanvasGroup>().alpha = 0;
				zoomTextsPanel.GetComponent<CanvasGroup>().DOFade(1, 0.6f);
				zoomTextsPanel.GetComponent<Image>().fillAmount = 0;
				zoomTextsPanel.GetComponent<Image>().DOFillAmount(1, 0.6f);

				// The order is padded to three digits: an order of 7 gives "007 - " followed by
				// the translated module name.
				zoomTitleTXT.text = String.Format("{0:000} - {1}", Skidbladnir.instance.moduleManager.GetOrder(skp.linkedModule.module), skp.linkedModule.GetTranslatedName());
				// Turns off the model's axis animation while a panel is zoomed.
				SkidControl3D.instance.modelManager.hasAxisAnimation = false;
				menu.UpdateAutoPilotDisplay();
			}

			public void OnButtonModuleClick(int _id)
			{
				Debug.Log("OnButtonModuleClick "+_id);
				// Module buttons use the quick menu path, which bypasses the already-zoomed check.
				OnClickSkidPanel(SkidPanelManager.instance.GetPanelById(_id), true);
			}

			public void OnEnterSkidPanel(SkidPanel skp, string _name)
			{
				hoveredSkidPanel = skp;
				moduleNameTXT.text = _name;
				DOTween.Kill(moduleNameHider);
				moduleNameHider.DOAnchorPosX(45.2f, 0.30f).SetEase(Ease.InOutSine);
			}

			public void OnExitSkidPanel(SkidPanel skp)
			{
				// An exit arriving after another panel's enter must not hide the name that panel
				// just showed.
				if (hoveredSkidPanel != skp)
					return;
				
				DOTween.Kill(moduleNameHider);
				moduleNameHider.DOAnchorPosX(250.88f, 0.6f).SetEase(Ease.InOutSine);
			}


		public void OnSkidSectorChanged(Territoire t)
		{
			if(!logicAction.IsOpen(false)) return;

			// Without a core or shell connection the window closes itself instead of updating.
			if(!VarG.skidbladnir.HasCoreOrShellConnexion())
			{
				logicAction.CloseWin(false);
				return;
			}

			shieldHullDisplay.UpdateEnergyGaugeColor(VarG.skidbladnir.dockedType, VarG.skidbladnir.lastRegisteredSector.tType);
		}

		public void OnDriversUpdate()
		{
			if(!logicAction.IsOpen(false)) return;
			Debug.Log("OnDriversUpdate");
			LyokoGuerrier lw;
			foreach(var btn in btnSkidLw)
			{
				// Reset on each pass, so a button whose name matches none of the vehicles gets
				// null.
				lw = null;
				var go = btn.name;

				// "skidbladnir" is tested first; the first substring that matches decides the
				// vehicle.
				if(go.Contains("skidbladnir")) lw = VarG.skidbladnir.seaDriver;
				else if(go.Contains("navskidP")) lw = VarG.navskidP.seaDriver;
				else if(go.Contains("navskidR")) lw = VarG.navskidR.seaDriver;
				else if(go.Contains("navskidY")) lw = VarG.navskidY.seaDriver;
				else if(go.Contains("navskidS")) lw = VarG.navskidS.seaDriver;

				btn.SetLw(lw);
			}

			if(logicAction.IsOpen(true) && menu.actionListMenuRect.gameObject.activeSelf)
			{
				menu.UpdateActionButtons();
			}

			// The state cards follow only the skidbladnir's driver.
			UpdatePilotStateCards(VarG.skidbladnir.seaDriver);
		}

			public void UpdateNavskidButtonsStatus()
			{
				if(!logicAction.IsOpen(false)) return;

				foreach(var btn in btnSkidLw)
				{
					var go = btn.name;

					// The skidbladnir button is always reported as materialized, with its shell on
					// its back.
					if(go.Contains("skidbladnir")) btn.UpdateNavskidStatus(true, AdriftStatus.MaterWithShellOnBack);
					else if(go.Contains("navskidP")) btn.UpdateNavskidStatus(VarG.navskidP.IsMater(), VarG.navskidP.adriftStatus);
					else if(go.Contains("navskidR")) btn.UpdateNavskidStatus(VarG.navskidR.IsMater(), VarG.navskidR.adriftStatus);
					else if(go.Contains("navskidY")) btn.UpdateNavskidStatus(VarG.navskidY.IsMater(), VarG.navskidY.adriftStatus);
					else if(go.Contains("navskidS")) btn.UpdateNavskidStatus(VarG.navskidS.IsMater(), VarG.navskidS.adriftStatus);
				}
			}

			//--------------------------------------------------------------------------

			public void OnNavskidDemater()
			{

			}

		// ==============================================================================

			public void OnBtnR_Click()
			{
				// Simulates a click on the panel in slot 2 of the right container list.
				SkidPanelManager.instance.containersR[2].GetComponentInChildren<SkidPanel>().OnMouseDownRaycast(false, true, true);
			}
			public void OnBtnL_Click()
			{
				// The same simulated click for slot 2 of the left list.
				SkidPanelManager.instance.containersL[2].GetComponentInChildren<SkidPanel>().OnMouseDownRaycast(false, true, true);
			}

		//--------------------------------------------------------------------------

			public void OnScrollPanel_DownR_Click()
			{
				// Scrolling down and scrolling up play different click sounds.
				PlayOneShot(BanqueSonore.Instance.data.skidPanelClickDown);
				SkidPanelManager.instance.DoScroll_DownR();
			}

			public void OnScrollPanel_DownL_Click()
			{
				PlayOneShot(BanqueSonore.Instance.data.skidPanelClickDown);
				SkidPanelManager.instance.DoScroll_DownL();
			}

			public void OnScrollPanel_UpR_Click()
			{
				PlayOneShot(BanqueSonore.Instance.data.skidPanelClickUp);
				SkidPanelManager.instance.DoScroll_UpR();
			}

			public void OnScrollPanel_UpL_Click()
			{
				PlayOneShot(BanqueSonore.Instance.data.skidPanelClickUp);
				SkidPanelManager.instance.DoScroll_UpL();
			}

		//--------------------------------------------------------------------------

		public void OnSkidActionBtn_Clicked()
		{
			// The background is deactivated only after its fade completes.
			menu.bgAction.GetComponent<Image>().DOFade(0, 0.5f).OnComplete(() =>
			{
				menu.bgAction.SetActive(false);
			});
			menu.actionListMenuCanvasGroup.DOFade(0, 0.5f);
			// The action list fades and slides to Y 155, then is deactivated once the slide ends.
			menu.actionListMenuRect.DOAnchorPosY(155, 0.5f).SetEase(Ease.InOutSine).OnComplete(()=>
			{
				menu.actionListMenuRect.gameObject.SetActive(false);
			});
		}

		public void OnSkidModel_Clicked()
		{
			// Works only when a guide is linked and the vehicle is terrestrial or marine; it then
			// starts a research and centers the LYOKORTOS virtual map on the guide.
			if (VarG.skidbladnir.linkedLGuide != null)
			{
				if (VarG.skidbladnir.GetStatus() == VirtualBuildStatus.Terrestre ||
				    VarG.skidbladnir.GetStatus() == VirtualBuildStatus.Marin)
				{
					ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.LYOKORTOS, false).StartResearch(CRDManager.C(VarG.skidbladnir, true));
					ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.LYOKORTOS, false).Centrer(VarG.skidbladnir.linkedLGuide);
					// Clears the hover highlight once the map has taken over.
					SkidControl3D.instance.selectionFeedback.SetActive(false);
				}
			}
		}

		public void OnSkidModel_Enter()
		{
			SkidControl3D.instance.selectionFeedback.SetActive(true);
		}

		public void OnSkidModel_Exit()
		{
			SkidControl3D.instance.selectionFeedback.SetActive(false);
		}

		//--------------------------------------------------------------------------

		/// <summary>
		/// Handles the 'skidControl' action button.
		/// </summary>
		/// <remarks>
		/// If the vehicle is materialized with autopilot enabled, the action list is hidden.
		/// Otherwise the action list is toggled, unless the guide is in transition or a battle is running or starting.
		/// </remarks>
		public void OnSkidActionRecapBtn_Click()
		{
			if (VarG.skidbladnir.IsMater() && VarG.skidbladnir.autopilot.isEnabled)
			{
				if (menu.actionListMenuRect.gameObject.activeSelf)
					menu.DisplayActionList(false, false);
			}
			else
			{
				// && binds tighter than ||, so when the vehicle is not materialized the list
				// toggles unconditionally.
				if (!VarG.skidbladnir.IsMater() || !VarG.skidbladnir.linkedLGuide.IsInTransition() && !VarG.skidbladnir.linkedLGuide.battleProfile.inBattle && !VarG.skidbladnir.startingBattle)
				{
					menu.DisplayActionList(!menu.actionListMenuRect.gameObject.activeSelf, false);
				}		
			}
		}

		public void OnExitBattle()
		{
			// Passing false means the battle state is not applied directly.
			UpdateSonarStatus(false);
			UpdateBattleStatus();
		}

		public void OnEnterBattle()
		{
			// Entering a battle hides the action menu if needed and brings the map button back.
			menu.TryHideActionsMenu_IfNeeded();
			menu.vmapBtn.SetActive(true);
			UpdateBattleStatus();
		}

		public void UpdateBattleStatus()
		{
			// A battle that is only starting already turns the column red.
			if(VarG.skidbladnir.linkedLGuide.battleProfile.inBattle || VarG.skidbladnir.startingBattle)
			{
				column.color = cCenterRed;
			}
			else
			{
				column.color = cCenterBlue;
			}
		}

		//--------------------------------------------------------------------------

		public void OnOverScrollButton()
		{
			SkidPanelManager.instance.KillMouseOver();
		}

		public void OnReceiveCombinedRawPower()
		{
			// Run by the mini window when it completes. Hull and shield go back to 100 only in the
			// BearSphere possessed state, while the docking field is refilled to its maximum in
			// every case.
			void ReceiveComplete()
			{
				if(Skidbladnir.instance.rawPowerState == RawPowerState.BearSphere_LyokoGuerrierPossessed)
				{
					Skidbladnir.instance.SetHull_Hp(100, false);
					Skidbladnir.instance.SetShield_Hp(100, false);
				}
				Skidbladnir.instance.SetDockingField(Skidbladnir.maxDockingFieldLife, false);
				// Clears the flag that records damage taken since the last received transmission.
				Skidbladnir.instance.gotDamagedSinceLastReceiveTransm = false;
			}

			// Shows a mini window with three fixed colors and the window's audio source; the
			// energy is applied only through its completion callback.
			mwRc = MiniWindow.CreateInWindow(transform, logicAction.audioSourceFenetre, new Color32(35, 30, 105, 255), new Color32(50, 115, 130, 255), new Color32(80, 210, 255, 255), ReceiveComplete, null);
			animator.SetTrigger("ReceiveEnergy");
		}

		public override void OnCloseFinished()
		{
			if(mwRc != null) mwRc.Hide(true, true);
		}

		public void OnCheckupCompleted(bool isFailure)
		{
			checkupLineR.SetActive(true);
			checkupLineL.SetActive(true);
			// Both checkup line animators get success set to the opposite of isFailure.
			checkupLineR.GetComponent<Animator>().SetBool(Success, !isFailure);
			checkupLineL.GetComponent<Animator>().SetBool(Success, !isFailure);
		}

		public void OnDockingStatusChange(SeaVehicleDockType _dockedType)
		{
			// Gauge color depends on both the dock type and the type of the last registered
			// sector.
			shieldHullDisplay.UpdateEnergyGaugeColor(_dockedType, VarG.skidbladnir.lastRegisteredSector.tType);
			// Action buttons are rebuilt on every docking change.
			menu.UpdateActionButtons();
		}

		public void OnSkidDemater()
		{
			menu.UpdateActionButtons();
		}

		public void OnTorpedoUpdate(int _totalTorpedos)
		{
			// Forwards the new total to the torpedo panel; false is passed as its second argument.
			SkidPanelManager.instance.p_torpedos.OnTorpedoUpdate(_totalTorpedos, false);
		}

		public override void SetRawImageTexture(RenderTexture _rt)
		{
			// Shows the given render texture in the window's raw image.
			rawImage.texture = _rt;
		}
}
}
