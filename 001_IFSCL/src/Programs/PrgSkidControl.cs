/*
 * Drives the Skidbladnir control window, whose open, close and event handlers mostly forward to
 * its graph, the 3D control view and the panel manager. When assemblies load, it fills static
 * ProgramsBridge delegates so other code can reach the Skidbladnir instances of this and related
 * programs through them. Opening needs stabilized raw power and, in puzzle mode, the
 * monoscan-repaired story constant to be off. The openEnergyOnNextOpening flag carries a
 * combined-power delivery across an opening: it is set when power arrives while the window is
 * closed, and consumed in OnOpenFinished. Closing this window also closes the docking field
 * window.
 */
using UnityEngine;

using IFSCL.VirtualWorld;

using IFSCL.Programs.SkidContent;
using Sirenix.OdinInspector;
using DG.Tweening;
using IFSCL.Skid;
using IFSCL.AbstractWorld;
using IFSCL.Save;
using IFSCL.Database;

namespace IFSCL.Programs
{
	public class PrgSkidControl : ProgramsF<FSkidControlPrefab>, ISkidControlView
	{
		/// <summary>
		/// Set when combined raw power arrives while the window is closed, or by the debug opener.
		/// OnOpenFinished then replays OnReceiveCombinedRawPower, which clears it; restart and
		/// Fenleren resets clear it too.
		/// </summary>
		public bool openEnergyOnNextOpening = false;

		/// <summary>
		/// Runs once after assemblies load and before the first scene loads, so the bridge
		/// delegates exist before any caller uses them. Each delegate looks up its program instance
		/// when it is called, not when it is registered.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
		static void RegisterProgramsBridge()
		{				
			ProgramsBridge.skidControlSetRawImageTextureSC = delegate(RenderTexture _rt) {	ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.Skidbladnir).SetRawImageTexture(_rt);};
			
			// A dematerialization is fanned out to these four Skidbladnir programs in this fixed
			// order; this window's own OnSkidDemater is not among them.
			ProgramsBridge.skidDematerNotifyProgramsSC = delegate (DematerOriginType _o)
			{
				ProgramsF.GetAByOS<PrgEnergyTransm>(OSTarget.Skidbladnir).OnSkidDemater(_o);
				ProgramsF.GetAByOS<PrgVirtualCloning>(OSTarget.Skidbladnir).OnSkidDemater(_o);
				ProgramsF.GetAByOS<PrgSupersonar>(OSTarget.Skidbladnir).OnSkidDemater(_o);
				ProgramsF.GetAByOS<PrgMonoscan>(OSTarget.Skidbladnir).OnSkidDemater(_o);
			};
			
			ProgramsBridge.skidControlScContentOverCheckView = () => {return ProgramsF.GetA_SC<PrgSkidControl>().graph.GetContentOverCheck(); };
			ProgramsBridge.skidControlScView = () => {return ProgramsF.GetA_SC<PrgSkidControl>(); };
			ProgramsBridge.anomalyExecuteDetailledSkidControlSC = (_msg) => { PrgAnomaly.ExecuteDetailled(OSTarget.Skidbladnir, _msg, ProgramsF.GetA_SC<PrgSkidControl>()); };
		}
		
		/// <summary>
		/// These explicit interface members let callers that hold only ISkidControlView reach the
		/// graph; CompAnomalyQuery is the only one that goes to this program instead of the graph.
		/// </summary>
		void ISkidControlView.CompAnomalyQuery(AnomalyString _queryName) { CompAnomalyQuery(_queryName); }
		SkidControlMenu ISkidControlView.menu { get { return graph.menu; } }
		SkidPanel ISkidControlView.zoomedPanel { get { return graph.zoomedPanel; } }
		void ISkidControlView.PlayTransParticles() { graph.PlayTransParticles(); }
		void ISkidControlView.UpdateNavskidButtonsStatus() { graph.UpdateNavskidButtonsStatus(); }
		void ISkidControlView.UpdateSonarStatus(bool _direct) { graph.UpdateSonarStatus(_direct); }
		void ISkidControlView.OnDriversUpdate() { graph.OnDriversUpdate(); }
		void ISkidControlView.OnZoomInComplete() { graph.OnZoomInComplete(); }
		void ISkidControlView.OnZoomBackComplete() { graph.OnZoomBackComplete(); }
		void ISkidControlView.OnSkidSectorChanged(Territoire _t) { graph.OnSkidSectorChanged(_t); }
		void ISkidControlView.OnExitSkidPanel(SkidPanel _skp) { graph.OnExitSkidPanel(_skp); }
		void ISkidControlView.OnEnterSkidPanel(SkidPanel _skp, string _name) { graph.OnEnterSkidPanel(_skp, _name); }
		void ISkidControlView.OnClickSkidPanel(SkidPanel _skp, bool _fromQuickMenu) { graph.OnClickSkidPanel(_skp, _fromQuickMenu); }
		void ISkidControlView.OnTorpedoUpdate(int _totalTorpedos) { graph.OnTorpedoUpdate(_totalTorpedos); }
		void ISkidControlView.UpdatePilotStateCards(LyokoGuerrier _driver) { graph.UpdatePilotStateCards(_driver); }
		

        public override void Execution(bool withErrorMessage = true, bool _direct = false) {
			// Without stabilized raw power the call returns silently, with no error message even
			// when withErrorMessage is true.
			if (VarG.skidbladnir.rawPowerState != RawPowerState.Stabilized)	return;
			base.Execution(withErrorMessage, _direct);
		}

        public override bool CanExecute(bool _withErrorMsg = false)
        {
			if (!base.CanExecute(_withErrorMsg)) return false;

			// Other game modes skip this check; in puzzle mode a repaired monoscan refuses
			// execution and raises an anomaly.
			if (VarG.gameMode == GameMode.Puzzle)
			{
				StoryConstant _monoscanRepairedSC = Database.StoryConstantList.GetREF(StoryConstantType.MonoscanHasBeenRepaired);
				if (_monoscanRepairedSC.IsOn())
				{
					CompAnomaly(AnomalyString.MissionModeNoSecondWorldSectors); //Le mode Missions ne prend pas en charge les secteurs du II Monde. 
					return false;
				}
			}
			return true;
        }

        /// <summary>
        /// The window closes only when it is open and the Skidbladnir has neither a core nor a
        /// shell connection left.
        /// </summary>
        public void OnShellDisconnected() { if (!IsOpen()) return; if (!VarG.skidbladnir.HasCoreOrShellConnexion()) CloseWin(); }
		
		/// <summary>
		/// Registers this window's sound callbacks with the panel manager on each open call.
		/// </summary>
		public override void OnOpenCall() { SkidPanelManager.SetupPanels(OnPanelEnabled, OnPanelDisabled, OnPanelRepairStarted, OnPanelDamaged, OnPanelRepairCompleted);}

		public float GetAdditiveCapSlider() {return graph.menu.GetAdditiveCapSlider();}

		public override void OnOpenStarted(bool direct)
		{
			SkidControl3D.instance.Show();
			SkidModelManager.UpdateAllModels();
			OnDockingStatusChange(VarG.skidbladnir.dockedType);
			OnHullOrShield_Change(true);
			
			SkidPanelManager.instance.DisplayCanvas(true);
			graph.OnDriversUpdate();
			SkidPanelManager.instance.UpdateCapRotationDisplay(false);
			// A hub or world counts as in range only while the Skidbladnir is materialized;
			// otherwise false is passed.
			OnDistanceUpdate(VarG.skidbladnir.IsMater() && VarG.skidbladnir.linkedLGuide.HasHubOrWorldInRange());
			graph.UpdateSonarStatus(true);
			graph.UpdateNavskidButtonsStatus();
			graph.UpdateBattleStatus();
			graph.menu.UpdateAutoPilotDisplay();
		}

		public override void SetRawImageTexture(RenderTexture _rt) { graph.SetRawImageTexture(_rt); }

		public void OnDistanceUpdate(bool _hasHubOrWorldInRange) { graph.SetHubOrWorld(_hasHubOrWorldInRange); }
		public void OnTowerStatusChanged(Tour _t) { if (!IsOpen()) return; graph.OnTowerStatusChanged(_t); }
		public void OnEnterExitBattle() { if (!IsOpen()) return; graph.OnExitBattle(); }
		public void OnEnterBattle() { if (!IsOpen()) return; graph.OnEnterBattle(); }

		public override void OnOpenFinished(bool direct)
        {
			// Replays a power delivery that arrived while the window was closed.
			if (openEnergyOnNextOpening) OnReceiveCombinedRawPower();
			VarG.skidbladnir.DoOverallCheckup();
        }
		
		/// <summary>
		/// Restores saved state only if the window is already open. A nonzero saved module zooms
		/// into that module's panel through the quick-menu path, and nothing is restored if no
		/// panel matches it. Zero means no zoom, and then the action list may be reopened instead.
		/// </summary>
		public override void Load_Param_FromSavegame(ProgramsFData data)
		{
			if (!IsOpen()) return;
			if (data.skidControlZoomedModule != 0)
			{
				SkidPanel _skp = SkidPanelManager.GetPanelByModule((SkModule)data.skidControlZoomedModule);
				if (_skp != null){ graph.OnClickSkidPanel(_skp, true); }
			}
			else if (data.skidControlActionMenuOpen) { graph.menu.DisplayActionList(true, true); }
		}

		public void OnCheckupCompleted(bool isFailure)
		{
			// Picks the failure or success sound, then lets the graph show the result.
			if (isFailure) { ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.skidPanelAppearFailed); }
			else { ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.skidPanelAppearSuccess); }
			graph.OnCheckupCompleted(isFailure);
		}
		public override void OnCloseStarted(bool direct = false) { SkidPanelManager.instance.DisplayCanvas(false);ProgramsF.GetAByOS<PrgSkidDockingField>(OSTarget.Skidbladnir).CloseWin(); }
		public override void OnCloseFinished() { SkidControl3D.instance.Hide(); }
		
		public void OnActionButtonClicked() { graph.OnSkidActionRecapBtn_Click(); }

		public void OnPanelEnabled() { ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.skidPanelDoEnable); }
		public void OnPanelDisabled() { ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.skidPanelDoDisable); }
		/// <summary>
		/// Damage and repair sounds require IsOpen(true), but enable and disable sounds play
		/// whether or not the window is open.
		/// </summary>
		public void OnPanelDamaged() { if (IsOpen(true)) ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.skidPanelDamage); }
		public void OnPanelRepairStarted() { if (IsOpen(true)) ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.skidPanelRepairStarted); }
		public void OnPanelRepairCompleted() { if (IsOpen(true)) ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.skidPanelRepairCompleted); }
		
		public override void Raz_FromRestart() { openEnergyOnNextOpening = false; }
		public override void Raz_FromFenleren() { openEnergyOnNextOpening = false; }

		/// <summary>
		/// Sets the flag before Execution runs with its defaults, so energy is delivered in
		/// OnOpenFinished. If Execution returns early, the flag stays set until the next opening or
		/// reset.
		/// </summary>
		public void DbgForceOpenWithEnergy()
		{
			Debug.Log("DbgForceOpenWithEnergy");
			openEnergyOnNextOpening = true;
			Execution();
		}

		public void OnDamageReceived()
		{
			if (IsOpen()) graph.animator.SetTrigger("GettingDamages");
		}
		
		public void OnHullOrShield_Change(bool direct)
		{
			if (!IsOpen()) return;
			// Hull and shield fill amounts are read fresh from the Skidbladnir on each change.
			graph.shieldHullDisplay.OnHullOrShield_Change(direct, VarG.skidbladnir.GetHull_Hp_FillAmount(), VarG.skidbladnir.GetShield_Hp_FillAmount());
		}

		public void OnDockingStatusChange(SeaVehicleDockType dockedType) { graph.OnDockingStatusChange(dockedType);}

		/// <summary>
		/// When a transition starts, the action buttons refresh and the actions menu may be hidden;
		/// when it completes, only the buttons refresh.
		/// </summary>
		public void OnSkidTransitionCalled()
        {
			graph.menu.UpdateActionButtons();
			graph.menu.TryHideActionsMenu_IfNeeded();
		}
		public void OnSkidTransitionCompleted()
        {
			graph.menu.UpdateActionButtons();
		}

		public void OnSkidTeleport() { graph.menu.UpdateActionButtons(); }
		public override void OnCryptoCompleted() { graph.menu.UpdateActionButtons(); }
		public void UpdateActionButtons() { graph.menu.UpdateActionButtons(); }
		
		public void OnFailFinalizeTimer() { CloseWin(); }
		
		/// <summary>
		/// The graph is notified before the window closes.
		/// </summary>
		public override void OnSkidDemater(DematerOriginType dematerOriginType) {
			graph.OnSkidDemater();
			CloseWin();
		}

		public void OnReceiveCombinedRawPower()
        {
			// When open, it plays the receive sound, delivers the power and clears the flag. When
			// closed, it sets the flag and executes without an error message, so delivery happens
			// in OnOpenFinished. If execution is refused, the flag stays set.
			if (IsOpen())
            {
				Debug.Log("OnReceiveCombinedRawPower");
				ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.miniWindowReceive);
				graph.OnReceiveCombinedRawPower();
				openEnergyOnNextOpening = false;
            }
            else
            {
				Debug.Log("OnReceiveCombinedRawPower Delayed");
				openEnergyOnNextOpening = true;
                Execution(false);
            }			
        }

		/// <summary>
		/// Reboot hits and reboot ends have no effect on this window.
		/// </summary>
		public void OnHitWithReboot() { }
		public void OnRebootEnd() { }

	}
}
