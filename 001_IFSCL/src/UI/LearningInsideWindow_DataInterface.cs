/*
 * Shows a one-time tutorial hint on the data interface. Init subscribes Show to the keyboard-focus
 * event only while the saved tutorial flag is unset. Show unsubscribes itself, fades in and waits
 * for any key, and OnFirstKey then unsubscribes and starts Wait. After one second Wait fades out
 * and sets the flag, so later Init calls skip the hint.
 */
using System.Collections;
using IFSCL.Save;
using DG.Tweening;
using IFSCL.Programs;
using JetBrains.Annotations;
using UnityEngine;

namespace IFSCL.UI
{
	public class LearningInsideWindow_DataInterface : MonoBehaviour
	{
		public CanvasGroup canvasGroup;

		private FGenericDataInterfacePrefab dataGraph;

		public void Init(FGenericDataInterfacePrefab _g)
		{
			this.dataGraph = _g;
		if (!SavedProfileOptions.tutoDataInterface_DisplayedOnce.ToBool())
			{
				this.dataGraph.keyboardWindowInteract.OnGiveKeyboardFocusAction += Show;
			}
			base.gameObject.SetActive(false);
		}

		private void Show(Transform followTransform)
		{
			this.dataGraph.keyboardWindowInteract.OnGiveKeyboardFocusAction -= Show;
			base.gameObject.SetActive(true);
			this.canvasGroup.alpha = 0f;
			this.canvasGroup.DOFade(1f, 1f);
			this.dataGraph.OnAnyKey += OnFirstKey;
		}

		private void OnFirstKey()
		{
			this.dataGraph.OnAnyKey -= OnFirstKey;
			base.StartCoroutine(Wait());
		}

		public IEnumerator Wait()
		{
			yield return new WaitForSeconds(1f);
			// Kills the fade-in if it is still running so it cannot fight the fade-out.
			this.canvasGroup.DOKill();
			this.canvasGroup.DOFade(0f, 1f).OnComplete(delegate
			{
				base.gameObject.SetActive(false);
			});
			SavedProfileOptions.tutoDataInterface_DisplayedOnce.SetValue(1);
		}
	}
}
