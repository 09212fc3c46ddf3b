/*
 * Plays a one-time loading bar, titled with a software's name, the first time that software is
 * opened, then marks it loaded and invokes a callback when the three-second fill ends.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class MacroCodeTitle : MonoBehaviour
	{
		public CanvasGroup canvasGroup;
		public Image bar;
		public TextMeshProUGUI TXT;
		public Tween tween;

		public void Hide()
		{
			gameObject.SetActive(false);
			tween?.Kill();
		}

		/// <summary>
		/// Returns true when the software is already loaded, so the caller can proceed at once;
		/// false means the caller must wait for OnLoaded.
		/// </summary>
		public bool CheckLoad(SoftwareCode _software, UnityEngine.Events.UnityAction OnLoaded)
		{
			if (!_software.loadedOnce)
			{
				TXT.text = "MC::" + _software.GetTranslatedName().ToUpper();
				canvasGroup.gameObject.SetActive(true);
				bar.fillAmount = 0;
				tween = bar.DOFillAmount(1, 3f).OnComplete(() =>
				{
					_software.loadedOnce = true;
					OnLoaded?.Invoke();
				});
				return false;
			}

			return true;
		}
	}
}
