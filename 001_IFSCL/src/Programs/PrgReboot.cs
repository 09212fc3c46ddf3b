/*
 * Runs a game reboot. Launch checks the blocking conditions, takes energy, records whether the
 * Lyoko connection was up, and starts the black-out through PupitreSc, passing
 * OnBlackScreenComplete as the callback. That callback starts the reuse cooldown, resets guides
 * and combat, mutes the windows and disconnects. After a 2-second delay it fades the black filters
 * out, then restores the volume, the connection and the programs, and lifts the pause. The running
 * flag is set in Launch and cleared on close or reset; it blocks time skips and manual closing.
 * The cooldown is restored from the save.
 */
using System;
using DG.Tweening;
using IFSCL.Cutscenes;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using EvdevoTools;
using UnityEngine;
using UnityEngine.Assertions;

namespace IFSCL.Programs
{
	public class PrgReboot : ProgramsF<FRebootPrefab>
	{
		/// <summary>
		/// Runs after assemblies load, before any scene exists, so the bridge delegates are in
		/// place early. Each delegate looks up the SC instance when it is invoked, not when it is
		/// registered.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.AfterAssembliesLoaded)]
		private static void RegisterProgramsBridge()
		{
			ProgramsBridge.rebootCanTimeSkipSC = delegate()
			{
				return GetA_SC<PrgReboot>(false).CanTimeSkip();
			};
			ProgramsBridge.rebootIsRunningSC = delegate()
			{
				return GetA_SC<PrgReboot>(false).IsRunning();
			};
		}
		/// <summary>
		/// Assigned in OnGraphCreated, so it holds the last instance whose graph was created.
		/// </summary>
		public static PrgReboot singleAction;
		public bool running;
		/// <summary>
		/// Captured in Launch, before OnBlackScreenComplete disconnects Lyoko, and read when the
		/// fade ends to decide whether to reconnect.
		/// </summary>
		private bool wasConnectedBeforeReboot;
		/// <summary>
		/// Reuse cooldown: while it runs, Launch refuses with the megascan anomaly instead of
		/// rebooting.
		/// </summary>
		public TimeUnitDateManager time_TillReuse = new TimeUnitDateManager(RttpResponse.rebootMegascan);
		public override void OnGraphCreated()
		{
			singleAction = this;
			this.energyProfile = new EnergieNeeder(DepensesEnergetiques.reboot, 0, MSG.GetWindowTitleName(ProgramConfigName.reboot));
			this.Raz_FromFenleren();
		}
		public override void Raz_FromFenleren()
		{
			this.running = false;
			this.time_TillReuse.DESACTIVER();
		}
		public override void Raz_FromRestart()
		{
			// Clears the pause set by Launch. DOKill(false) kills the main filter's fade without
			// completing it, so its OnComplete, which reopens programs and this window, cannot
			// fire after the restart.
			VarG.modePauseRebootFENLEREN = false;
			if (PupitreSc.instance)
			{
				Debug.Log("CANCEL potential rebootEnd after restart");
				PupitreSc.instance.filtreRebootMainScreen.DOKill(false);
			}
		}
		public bool CanTimeSkip()
		{
			return !this.running;
		}
		public override void OnClockTimeSkip()
		{
			this.CloseWin(true);
		}
		public override void ManualCloseWinOnCondition()
		{
			// While a reboot is in progress, manual close requests are ignored so the sequence
			// cannot be cut short.
			if (this.running)
			{
				return;
			}
			base.ManualCloseWinOnCondition();
		}
		public override void OnCloseFinished()
		{
			// Closing ends the reboot: the flag is cleared and the cursor, hidden in Launch, is
			// rechecked.
			RTCamScManager.Instance.AnimCamGlitchReboot();
			this.running = false;
			CursorManager.Check();
			VarG.scLyoko.CallRebootWave(false);
		}
		public override void OnCloseStarted(bool direct = false)
		{
			// Returns the energy taken by AskForEnergyAndSEND in Launch.
			this.energyProfile.GiveBackEnergy(true, true);
		}
		public bool IsRunning()
		{
			return this.running;
		}
		public override void OnOpenStarted(bool direct)
		{
			// Puts the reboot animation at normalized time 0 and freezes it with speed 0 until
			// OnOpenFinished sets speed back to 1.
			this.graph.MainAnm.speed = 1f;
			this.graph.MainAnm.Play("RebootAnm", -1, 0f);
			this.graph.MainAnm.speed = 0f;
		}
		public override void OnOpenFinished(bool direct)
		{
			this.graph.MainAnm.speed = 1f;
			this.PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonRebootCharge, 1f);
		}
		/// <summary>
		/// Checks run in order and each failure returns before any state changes: cooldown, DNA
		/// repair, mutating sector, running FENLEREN, then energy. Energy is requested last so it is
		/// not taken when an earlier check fails.
		/// </summary>
		public void Launch()
		{
			if (this.time_TillReuse.IsRUNNING())
			{
				this.CompAnomalyString(AnomalyString.megascanRebootRunning, default(TimeSpan), ReadmeCat.unset);
				return;
			}
			if (LyokoGuerrierUtils.IsThereRepairingDNA())
			{
				this.CompAnomalyText(VarG.twoPointsIndispo + MSG.GetWord("blocRepairsDNA"), default(TimeSpan), ReadmeCat.unset);
				return;
			}
			if (VarG.scLyoko.IsThereSectorChangingStatus(false))
			{
				this.CompAnomalyText(VarG.twoPointsIndispo + MSG.GetSentence("sectorIsMutating"), default(TimeSpan), ReadmeCat.unset);
				return;
			}
			if (PrgFenleren.IsRunning() || (FenlerenCore.instance && FenlerenCore.instance.whiteOn))
			{
				this.CompAnomalyText(VarG.twoPointsIndispo + MSG.GetSentence("fenlerenRunningWarning"), default(TimeSpan), ReadmeCat.unset);
				return;
			}
			if (!this.AskForEnergyAndSEND(true))
			{
				return;
			}
			// The kernel updater is closed unless it is in the middle of an update.
			if (KernelUpdater.instance.state != KernelState.updating)
			{
				KernelUpdater.instance.Close();
			}
			PrgLyokoConnect lyokoConnect = ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.LYOKO, false);
			// Only CONNECTED counts; any other status means no reconnect when the fade ends.
			this.wasConnectedBeforeReboot = (lyokoConnect.GetStatus() == ConnexionStatus.CONNECTED);
			this.running = true;
			BanqueSonore.PlayOneShot_Menu(Singleton<BanqueSonore>.Instance.data.sonRebootShutdown);
			// The pause stays on for the whole sequence and is lifted at the end of the fade, or
			// by Raz_FromRestart.
			VarG.modePauseRebootFENLEREN = true;
			PupitreSc.instance.cdPlayer.UpdateButtonLight();
			Cursor.visible = false;
			VarG.scLyoko.OnRebootStarted();
			Debug.Log("REBOOT/ OnStarted");
			PupitreSc.instance.OnRebootStarted(new Action(this.OnBlackScreenComplete));
			// The upper screen shader's _RebootBlack rises to 1 over 1 second; at the end it falls
			// back to 0 over 2 seconds.
			LabLocManager.instance.upperScreen.sharedMaterial.DOFloat(1f, "_RebootBlack", 1f);
			ProgramsF.KillAllKeyboardFocus(KillKeyboardFocusOrigin.basic);
			EndGameStats.localStats.nbReboots++;
		}
		private void OnBlackScreenComplete()
		{
			Debug.Log("REBOOT/ OnBlackScreenComplete");
			// The cooldown starts once the screen is black, not when Launch runs.
			this.time_TillReuse.Set(24, AgendaTimeMarkerType.EventOnce, "");
			if (DynamicTalkSequence.IsPlaying())
			{
				CutsceneManager.SkipOrEndCurrent(false, false, false);
			}
			LyokoGuideUtilities.OnReboot(VarG.scLyoko);
			CombatScene.RazALL(false, false, VarG.scLyoko);
			// The window volume is kept in savedVolume so RestoreFenetres can put it back after
			// the fade.
			this.savedVolume = BanqueSonore.GetFenetresVolume();
			BanqueSonore.MuteFenetres();
			// Disconnects with false; the matching call with true runs later only if
			// wasConnectedBeforeReboot is set.
			ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.LYOKO, false).ConnexionFromReboot(false);
			Debug.Log("REBOOT/ StartWait");
			// After 2 seconds of scene time, the main filter, the side filters and the upper
			// screen all fade over 2 seconds. Only the main filter's fade carries the completion
			// callback that finishes the reboot.
			GameSceneTime.instance.StartDelayedAction(2f, delegate
			{
				Debug.Log("REBOOT/ OnWaitEnd");
				BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.sonRebootRelance, this.osTarget);
				DOTweenModuleUI.DOFade(PupitreSc.instance.filtreRebootMainScreen, 0f, 2f).OnComplete(delegate
				{
					Debug.Log("REBOOT/ OnBlackDisappearEnd");
					BanqueSonore.RestoreFenetres(this.savedVolume);
					PupitreSc.instance.filtreRebootMainScreen.gameObject.SetActive(false);
					PupitreSc.instance.filtreRebootSideScreens.gameObject.SetActive(false);
					if (this.wasConnectedBeforeReboot)
					{
						ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.LYOKO, false).ConnexionFromReboot(true);
					}
					// Programs are reopened and the pause is lifted before Execution runs on this
					// program.
					ProgramsF.OpenAllByReboot();
					VarG.modePauseRebootFENLEREN = false;
					PupitreSc.instance.cdPlayer.UpdateButtonLight();
					this.Execution(true, false);
					PupitreSc.instance.cdPlayer.CallOpen(false);
				});
				DOTweenModuleUI.DOFade(PupitreSc.instance.filtreRebootSideScreens, 0f, 2f);
				LabLocManager.instance.upperScreen.sharedMaterial.DOFloat(0f, "_RebootBlack", 2f);
			});
		}
		public override void Load_Param_FromSavegame(ProgramsFData data)
		{
			// A null save entry leaves the cooldown as Raz_FromFenleren set it, deactivated.
			if (data == null)
			{
				return;
			}
			this.time_TillReuse.LoadFrom_Savegame(data.timeMegascan);
		}
		private float savedVolume = 1f;
	}
}
