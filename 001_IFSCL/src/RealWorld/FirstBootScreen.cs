using DG.Tweening;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The screen a desk shows on its first boot, where the login is checked: it stays up while
	/// the desk has no login.
	/// </summary>
	public class FirstBootScreen : MonoBehaviour
	{
		public CanvasGroup canvasGroup;

		public void CheckLogin(bool _direct)
		{
			bool noLogin = GetComponentInParent<Pupitre>(true).GetLoginText() == "";
			canvasGroup.DOKill();
			if (noLogin)
			{
				gameObject.SetActive(true);
				canvasGroup.alpha = 1f;
			}
			else if (_direct || !gameObject.activeSelf)
			{
				gameObject.SetActive(false);
			}
			else
			{
				canvasGroup.DOFade(0f, 0.5f).OnComplete(() => gameObject.SetActive(false));
			}
		}
	}
}
