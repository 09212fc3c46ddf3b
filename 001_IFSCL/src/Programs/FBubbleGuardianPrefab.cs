/*
 * Guardian bubble window that shows the captured character from VarG.gardienFonction.capturedLw as
 * a body miniature and drives its open, close and liberation animations. lgBody fills in once
 * after opening, while lgBody_add is an overlay whose fill follows liberation progress.
 * OnOpenStarted resets the fills and calls UpdateLwSetup. OnLiberateStep drives progress and
 * unlocks at exactly 1, and OnCancelLiberate refills the overlay and relocks the case.
 */
using DG.Tweening;
using IFSCL.VirtualWorld;
using JetBrains.Annotations;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class FBubbleGuardianPrefab : FGenericBubblePrefab<PrgBubbleGuardian>
	{
		public CountdownDisplay CU_Display;
		public Image lgBody;
		public Image lgBody_add;
		public Image hoverlineCircle;
		public Animator moverAnimator;
		public Animator caseLock;
		public Animator mainAnimator;
		public Animator jauge2;
		public AudioClip loadCircleSfx;
		public AudioClip liberateFailed;
		public AudioClip guardianDisappear;

		public void BTN_locate()
		{
			PlayOneShot(Singleton<BanqueSonore>.Instance.data.locateBip);
			// With nothing captured, the button only plays the bip.
			if (VarG.gardienFonction.capturedLw != null)
			{
				if (!ProgramsF.GetAByOS<PrgVirtualMap>().IsOpen())
					ProgramsF.GetAByOS<PrgVirtualMap>().Execution();
				ProgramsF.GetAByOS<PrgVirtualMap>().StartResearch(CRDManager.C(VarG.gardienFonction.capturedLw.character.ToString()));
			}
		}

		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);
			hpBar.fillAmount = 1f;
			apBar.fillAmount = 1f;
		}

		public override void OnOpenCall()
		{
			CU_Display.Setup(logicAction);
			hoverlineCircle.fillAmount = 0;
		}

		public void UpdateLwSetup()
		{
			// Does nothing while closed; OnOpenStarted calls it again, so the miniature is rebuilt
			// on each open.
			if (!logicAction.IsOpen())
				return;
			
			// Tweens are killed before zeroing, so a pending delayed fill cannot overwrite the
			// reset.
			lgBody.DOKill();
			lgBody_add.DOKill();
			lgBody.fillAmount = 0;
			lgBody_add.fillAmount = 0;
			if (VarG.gardienFonction.capturedLw == null)
			{
				lgBody.enabled = false;
				lgBody_add.enabled = false;
				lgBody.sprite = null;
				lgBody_add.sprite = null;
			}
			else
			{
				lgBody.enabled = true;
				lgBody_add.enabled = true;
				lgBody.sprite = GameSceneData.GetLwBodyMiniature(VarG.gardienFonction.capturedLw);
				// The body fills over one second after a 1.5 second delay. The overlay shares the
				// sprite but stays at 0 until liberation steps fill it.
				lgBody.DOFillAmount(1f, 1f).SetDelay(1.5f);
				lgBody_add.sprite = lgBody.sprite;
			}
		}

		public override void OnOpenStarted(bool direct)
		{
			mainAnimator.Play("appear", -1, 0);
			// Normalized time 1 holds the card at the end of its disappear clip until
			// OnOpenFinished plays cardAppear.
			moverAnimator.Play("cardDisappear", -1, 1);
			lgBody_add.fillAmount = 0;
			lgBody.fillAmount = 0;
			UpdateLwSetup();
		}

		[UsedImplicitly]
		public override void AnmEvent_LoadCircle()
		{
			hoverlineCircle.DOFillAmount(1f, 1.7f);
			PlayOneShot(loadCircleSfx);
		}

		public override void OnOpenFinished(bool direct)
		{
			moverAnimator.Play("cardAppear", -1, 0);
			caseLock.Play("decryptCase_Appear", -1, 0);
			jauge2.Play("scanJaugeAnim1");
			PlayOneShot(Singleton<BanqueSonore>.Instance.data.annexe);
		}

		public override void OnCloseStarted(bool direct)
		{
			PlayOneShot(Singleton<BanqueSonore>.Instance.data.annexe);
			moverAnimator.CrossFade("cardDisappear", 0.2f);
		}

		public override void OnCloseFinished()
		{
			mainAnimator.Play("appear");
			mainAnimator.SetBool("guardianDataTransm", false);
		}

		public void OnCancelLiberate()
		{
			lgBody_add.DOKill();
			// SetSpeedBased turns 0.3 into a rate per second: from a fill of 0.4, reaching 1 takes
			// 2 seconds.
			lgBody_add.DOFillAmount(1f, 0.3f).SetSpeedBased();
			caseLock.Play("decryptCase_Appear", -1, 0);
			mainAnimator.SetBool("guardianDataTransm", false);
			PlayOneShot(liberateFailed);
		}

		public void OnLiberateStep(float progress)
		{
			caseLock.Play("decryptCase_Unlocking");
			mainAnimator.SetBool("guardianDataTransm", true);
			lgBody_add.DOKill();
			// Progress is written straight to the fill, from 0 to 1. Only exactly 1f unlocks, so
			// 0.999 does not.
			lgBody_add.fillAmount = progress;
			if (progress == 1f)
				LiberateComplete();
		}

		public void LiberateComplete()
		{
			caseLock.Play("decryptCase_Unlocked");
		}

		public void KillGuardian()
		{
			mainAnimator.Play("disappear", -1, 0);
			PlayOneShot(guardianDisappear);
		}
	}
}
