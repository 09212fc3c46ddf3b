using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	/// <summary>
	/// The start-up bar of an OS screen: it fills over its duration, then the bar goes away (its
	/// object deactivates), which tells the desk the start-up is over.
	/// </summary>
	public class OsStartupBar : MonoBehaviour
	{
		public Image fill;
		public float duration = 2f;

		void OnEnable()
		{
			fill.fillAmount = 0;
			fill.DOKill();
			fill.DOFillAmount(1, duration).OnComplete(() => gameObject.SetActive(false));
		}
	}
}
