/*
 * Overlay that shows the progress of a chip reconnection. Each frame it copies the static
 * ChipCode.newChipLoadFill into its gauge and loops a sound while the load is partial. Once the
 * load reaches 1 while opening or opened, it plays a confirm sound and starts the animated hide.
 * ocs records the open/close state that Update and OnOpenWin branch on.
 */
using IFSCL;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class ChipReconnexionOverlay : MonoBehaviour
	{
		public FContentPrefab linkedContent;

		public TextMeshProUGUI titleTXT;

		public Image baseGauge;

		public Animator animator;

		public OpenCloseStatus ocs;

		public AudioClip showAC;
		public AudioClip hideAC;
		public AudioClip confirmAC;

		public AudioSource chipReco;

		/// <summary>
		/// With direct, the show clip jumps to normalized time 1 with no sound; the animation is
		/// skipped entirely while the parent object is inactive.
		/// </summary>
		public void Show(string _title, bool direct)
		{
			this.titleTXT.text = _title + " system - v.1.17";
			this.baseGauge.fillAmount = 0f;
			this.ocs = OpenCloseStatus.Opening;
			base.gameObject.SetActive(value: true);
			if (base.transform.parent.gameObject.activeSelf)
			{
				if (direct)
				{
					this.animator.Play("show", -1, 1f);
				}
				else
				{
					this.animator.Play("show", -1, 0f);
					this.linkedContent.PlayOneShot(this.showAC);
				}
			}
		}

		public void OnOpenWin()
		{
			if (this.ocs == OpenCloseStatus.Opening)
			{
				this.animator.Play("show", -1, 1f);
			}
			else
			{
				this.Hide(true);
			}
		}

		public void Hide(bool direct = false)
		{
			if (direct)
			{
				base.gameObject.SetActive(value: false);
				return;
			}
			this.linkedContent.PlayOneShot(this.hideAC);
			this.animator.Play("hide");
			this.ocs = OpenCloseStatus.Closing;
		}

		[UsedImplicitly]
		public void AnmOnHideComplete()
		{
			base.gameObject.SetActive(value: false);
		}

		public void Update()
		{
			// The loop sound is decided from the previous frame's fill, before it is refreshed, so
			// it lags by one frame. Play is called when the fill is strictly between 0 and 1 and
			// the loop is not already playing.
			if (this.baseGauge.fillAmount > 0f && this.baseGauge.fillAmount < 1f)
			{
				if (!this.chipReco.isPlaying)
				{
					this.chipReco.Play();
				}
			}
			else
			{
				this.chipReco.Stop();
			}
			
			this.baseGauge.fillAmount = ChipCode.newChipLoadFill;
			// Closing is excluded so that, after Hide sets it, the confirm sound and Hide are not
			// repeated on every later frame with a full gauge.
			switch (this.ocs)
			{
			case OpenCloseStatus.Opening:
			case OpenCloseStatus.Opened:
				if (this.baseGauge.fillAmount == 1f)
				{
					this.linkedContent.PlayOneShot(this.confirmAC);
					this.Hide();
				}
				break;
			}
		}
	}
}
