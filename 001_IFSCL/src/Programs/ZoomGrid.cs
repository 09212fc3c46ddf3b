using DG.Tweening;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The zoom grid over a window's 3D view: shown only while its window is fully open.
	/// </summary>
	public class ZoomGrid : MonoBehaviour
	{
		public CanvasGroup canvasGroup;

		public void MajIfNeeded(bool direct)
		{
			float alpha = GetComponentInParent<FContentPrefab>(true).link.IsOpen(true) ? 1f : 0f;
			if (Mathf.Approximately(canvasGroup.alpha, alpha)) return;
			canvasGroup.DOKill();
			if (direct) canvasGroup.alpha = alpha;
			else canvasGroup.DOFade(alpha, 0.3f);
		}
	}
}
