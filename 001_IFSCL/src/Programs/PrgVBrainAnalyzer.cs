/*
 * Runs a memory analysis window for one selected warrior on the virtual unit, backed by the shared
 * Memory3D view. The static hooks route mode, wake-up, execute and refresh calls to the
 * VirtualUnitSC instance. A warrior must be set through ExecuteFor, SetLG or a loaded save before
 * the window opens. Maj derives a vBrainState from the warrior's memory, control status and
 * capture, and SetModeM turns that state into window animations, gauge and timer clips, and loop
 * audio. The Dead and XanaTookIt states schedule the auto-close gauge at most once per opening.
 */
using System;
using System.Collections;
using DG.Tweening;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.VirtualWorld;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs { 
	public class PrgVBrainAnalyzer : ProgramsF<FVBrainAnalyzerPrefab>
	{
		
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
		private static void RegisterProgramsBridge() {
			ProgramsBridge.vbrainSetModeStateSC = (_st) => {
				ProgramsF.GetAByOS<PrgVBrainAnalyzer>(OSTarget.VirtualUnitSC).SetModeM(_st);
			};

			ProgramsBridge.vbrainOnLwWakeUpSC = (_lw) => {
				ProgramsF.GetAByOS<PrgVBrainAnalyzer>(OSTarget.VirtualUnitSC).OnLwWakeUp(_lw);
			};

			ProgramsBridge.vbrainExecuteForSC = (_lw) => {
				ProgramsF.GetAByOS<PrgVBrainAnalyzer>(OSTarget.VirtualUnitSC).ExecuteFor(_lw);
			};

			ProgramsBridge.vbrainSetModeSkillSC = (skill) => {
				ProgramsF.GetAByOS<PrgVBrainAnalyzer>(OSTarget.VirtualUnitSC).SetModeM(skill);
			};

			ProgramsBridge.vbrainMajSC = (fromOpening) => {
				ProgramsF.GetAByOS<PrgVBrainAnalyzer>(OSTarget.VirtualUnitSC).Maj(fromOpening);
			};
		
		

		}
		
		public LyokoGuerrier selectedLW;
		public vBrainState brainMode;

		public override void OnGraphCreated()
		{
			IFSCL.AbstractWorld.Memory3D.Instance.Hide(false);
			this.selectedLW = null;
			// The timer animation is only reset when the graph is active in the hierarchy; the
			// loop audio is always stopped.
			if (graph.gameObject.activeInHierarchy)
				this.graph.timerAnimator.Play("crbTXT_idle", -1, 0f);
			
			graph.loopAudioSource.Stop();
		}
		

		public override void OnOpenStarted(bool direct)
		{
			IFSCL.AbstractWorld.Memory3D.Instance.Show(false);
			
			// Opening with no warrior selected logs a critical message and throws, so one of the
			// setters must run before Execution.
			if(this.selectedLW == null)
			{
				MSG.AffCriticalInfo("no LW has been set in memory analysis window", null, true);
				throw new System.Exception("LW hasn't been set in memory analysis window and should have");
			}
			
			// The mode follows meduseFonction's skill mode only when this warrior is virtualized,
			// has a guide, and is the one meduseFonction has captured while using its power.
			if(selectedLW.IsVirt() && selectedLW.GetGuide(true) != null && VarG.meduseFonction.IsUsingItsPower() && VarG.meduseFonction.capturedLw == selectedLW)
			{
				this.SetModeM(VarG.meduseFonction.skillMode);
			}
			this.Maj(true, direct);
			ProgramsF.GetA_SC<PrgTransition>(false).OnLwMemorySelected(true);



		}


		public override void OnCloseStarted(bool direct = false)
		{
			ProgramsF.GetA_SC<PrgTransition>(false).OnLwMemorySelected(false);

			
		}


		public override void OnCloseFinished()
		{
			IFSCL.AbstractWorld.Memory3D.Instance.Hide(false);
			this.graph.timerAnimator.Play("crbTXT_idle", -1, 0f);
			// Resetting to Locked means the next Maj for a captured warrior starts from Memory
			// again.
			this.brainMode = vBrainState.Locked;
			graph.loopAudioSource.Stop();
			
			// Clearing the flag allows one more delayed auto-close in the next session.
			this.autoCloseTried = false;
		}
		

		
		public bool autoCloseTried;
		/// <summary>
		/// Only Memory and AncientMemory are mapped; any other skill value leaves the mode
		/// unchanged.
		/// </summary>
		public void SetModeM(ScyphozoaSkill mp)
		{
			if (mp == ScyphozoaSkill.Memory)
			{
				this.SetModeM(vBrainState.Memory);
				return;
			}
			if (mp == ScyphozoaSkill.AncientMemory)
			{
				this.SetModeM(vBrainState.AncientMemory);
			}
		}


		
		public void SetModeM(vBrainState a, bool direct = false)
		{
			// Setting the same mode again returns at once, so its animations and sounds are not
			// replayed, even when direct is requested.
			if (this.brainMode == a)
			{
				return;
			}
			Debug.Log("setModeM " + a.ToString());
			this.brainMode = a;
			IFSCL.AbstractWorld.Memory3D.Instance.UpdateCamAnim(a);
			// Animator.Play takes a normalized time, so 1 jumps a direct change to the end of the
			// clip and 0 plays it from the start.
			float time = 0f;
			if (direct)
			{
				time = 1f;
			}
			switch (a)
			{
			case vBrainState.Memory:
				
				graph.animator.Play("memoryWindowAppear", -1, time);
				// The start sound plays only while the window is still closed and the change is
				// not direct. The end sounds of XanaTookIt and Dead play on any change that is not
				// direct.
				if (this.etat == OpenCloseStatus.closed && !direct)
				{
					this.ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.memoireInit);
				}
				graph.EnableBrainAnimators(true);
				graph.xanaLogo.SetActive(true);
				// Memory and AncientMemory differ only in the gauge clip: the gauge absorbs in
				// Memory and fills in AncientMemory.
				graph.brainGaugeAnimator.Play("memoryBrainGaugeAbsorb");
				graph.timerAnimator.Play("crbTXT_run", -1, 0f);
				graph.loopAudioSource.Play();

			

				return;
			case vBrainState.AncientMemory:
				
				graph.animator.Play("memoryWindowAppear", -1, time);
				if (this.etat == OpenCloseStatus.closed && !direct)
				{
					this.ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.memoireInit);
				}
				graph.EnableBrainAnimators(true);
				graph.xanaLogo.SetActive(true);
				graph.brainGaugeAnimator.Play("memoryBrainGaugeFill");
				graph.timerAnimator.Play("crbTXT_run", -1, 0f);
				graph.loopAudioSource.Play();

				return;
			case vBrainState.Suspended:
				
				graph.animator.Play("memoryWindowAppear", -1, time);
				if (this.etat == OpenCloseStatus.closed && !direct)
				{
					this.ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.memoireInit);
				}
				graph.EnableBrainAnimators(true);
				graph.xanaLogo.SetActive(false);
				graph.brainGaugeAnimator.Play("memoryBrainGaugeIdle");
				graph.timerAnimator.Play("crbTXT_idle", -1, 0f);
				graph.loopAudioSource.Stop();
				return;
			case vBrainState.XanaTookIt:

				
				graph.animator.Play("memoryWindowXanafied", -1, time);
				if (!direct)
				{
					this.ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.memoireEnd);
				}
				graph.EnableBrainAnimators(false);
				graph.xanaLogo.SetActive(true);
				graph.brainGaugeAnimator.Play("memoryBrainGaugeIdle");
				graph.timerAnimator.Play("crbTXT_end", -1, 0f);
				graph.loopAudioSource.Stop();
				return;
			case vBrainState.Dead:
				
				graph.animator.Play("memoryWindowDead", -1, time);
				if (!direct)
				{
					this.ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.memoireEnd);
				}
				graph.EnableBrainAnimators(false);
				graph.xanaLogo.SetActive(false);
				graph.brainGaugeAnimator.Play("memoryBrainGaugeIdle");
				graph.timerAnimator.Play("crbTXT_end", -1, 0f);
				graph.loopAudioSource.Stop();
				return;
			}
			
		}
		
		
		/// <summary>
		/// A warrior outside the team is ignored silently. A warrior in front always gets a
		/// warning, while a warrior who is not virtualized gets one only when withErrorMessage is
		/// set. Otherwise the warrior is selected and the window is executed.
		/// </summary>
		public void ExecuteFor(LyokoGuerrier LG, bool withErrorMessage = false)
		{
			if (!LG.IsInTeam())
			{
				return;
			}
			if (LG.IsFront())
			{
				this.PrintText(LG.nomTraduit + " " + MSG.GetWord("infront"), MSGcolor.Warning);
				return;
			}
			if (!LG.IsVirt())
			{
				if (withErrorMessage)
				{
					this.PrintText(LG.nomTraduit + " " + MSG.GetWord("noVirt"), MSGcolor.Warning);
				}
				return;
			}
			this.SetLG(LG, true, false);
			this.Execution(withErrorMessage);
		}


		public void SetLG(LyokoGuerrier LG, bool fromPreMemoryOpening, bool direct)
		{
			this.selectedLW = LG;
			// A null warrior skips the transition notice but is still passed to Memory3D and Maj,
			// and Maj does nothing without a warrior.
			if(LG != null)
				ProgramsF.GetA_SC<PrgTransition>(false).OnLwMemorySelected(fromPreMemoryOpening);
			
			IFSCL.AbstractWorld.Memory3D.Instance.SetLg(LG);
			this.Maj(fromPreMemoryOpening, direct);
		}


		public void OnLwWakeUp(LyokoGuerrier _lw)
		{
			// The auto-close gauge appears only if the warrior waking up is the selected one and
			// the window is fully open.
			if (this.selectedLW == _lw && this.etat == OpenCloseStatus.open)
			{
				this.graph.autoCloseGauge.Display();
			}
		}
		public void Maj(bool fromOpening, bool direct = false)
        {
			// The display is only recomputed while the window is neither open nor opening.
			if (this.selectedLW != null && this.etat != OpenCloseStatus.open && this.etat != OpenCloseStatus.opening)
			{
				// Memory is shown as four digits; for example, 42 becomes "0042".
				this.graph.memoryTextField.text = string.Format("{0:0000}", this.selectedLW.memoryQuantity);
				// Checks run in order, and the first match wins: Dead when memory is at most 0 and
				// the warrior is unconscious; XanaTookIt when control is lost, or memory is at
				// least 9999 in AncientMemory; AncientMemory when captured and not Locked; Memory
				// when Locked and captured; otherwise Suspended. For a captured warrior, the first
				// update moves Locked to Memory, and the next update moves Memory to
				// AncientMemory.
				if (this.selectedLW.memoryQuantity <= 0 && this.selectedLW.IsUnconscious())
				{
					this.SetModeM(vBrainState.Dead, direct);
					if(!fromOpening)
						this.TryCallDelayClose();
				}
				else if (this.selectedLW.controle != XanaControlStatus.LWcontrol || (this.selectedLW.memoryQuantity >= 9999 && this.brainMode == vBrainState.AncientMemory))
				{
					this.SetModeM(vBrainState.XanaTookIt, direct);
					if(!fromOpening)
						this.TryCallDelayClose();
				}
				else if (VarG.meduseFonction.capturedLw == this.selectedLW && this.brainMode != vBrainState.Locked)
				{
					this.SetModeM(vBrainState.AncientMemory, direct);
				}
				else if (this.brainMode == vBrainState.Locked && VarG.meduseFonction.capturedLw == this.selectedLW)
				{
					this.SetModeM(vBrainState.Memory, direct);
				}
				else
				{
					this.SetModeM(vBrainState.Suspended, direct);
				}
				// Random.Range with int bounds excludes 99999, so this shows a six-digit number
				// from 000000 to 099998, such as "000512".
				this.graph.blueTextField.text = string.Format("{0:000000}", UnityEngine.Random.Range(0, 99999));
				
				
				
			}
        }

		public void TryCallDelayClose()
		{
			// The flag limits the delayed auto-close to one attempt until OnCloseFinished clears
			// it.
			if(this.autoCloseTried)
				return;

			this.autoCloseTried = true;
			this.graph.StartCoroutine(this.DelayedAutoClose());
		}

		private IEnumerator DelayedAutoClose() {
			// After 2 seconds the gauge is shown, but only if the window is still open by then.
			yield return new WaitForSeconds(2f);
			if (this.IsOpen())
				this.graph.autoCloseGauge.Display();
		}
		
		
		
		public override void Raz_FromRestart()
		{
			IFSCL.AbstractWorld.Memory3D.Instance.Hide(true);
			this.selectedLW = null;
		}
		
		
	
		
		public override void Load_Param_FromSavegame_PRE_OPEN(ProgramsFData data)
		{
			base.Load_Param_FromSavegame_PRE_OPEN(data);
			// A saved value of 0 means no warrior; any other value is cast to CharacterBase and
			// restored directly, without sounds or transitions.
			if (data.brainAnalyzerLw != 0)
			{ 
				this.SetLG(LyokoGuerrier.GetByCharacter((CharacterBase)data.brainAnalyzerLw), true, true);
			}
		}
		
		public CharacterBase GetSelectedCharacter()
		{
			if (this.selectedLW != null)
			{
				return this.selectedLW.character;
			}
			// CharacterBase.Null is returned when no warrior is selected.
			return CharacterBase.Null;
		}
	}
}
