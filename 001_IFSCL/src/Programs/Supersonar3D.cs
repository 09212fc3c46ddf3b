/*
 * Shows, hides and animates the supersonar's 3D object with DOTween; the last awakened instance is
 * kept statically.
 */
using System;
using DG.Tweening;
using UnityEngine;

namespace IFSCL.Programs
{
	public class Supersonar3D : MonoBehaviour
	{
		public static Supersonar3D instance;

		private void Awake()
		{
			instance = this;
		}

		public void Show(bool direct)
		{
			gameObject.SetActive(true);
		}

		public void Hide(bool direct)
		{
			gameObject.SetActive(false);
		}

		public void StartMoveZoom(float duration)
		{
			transform.localScale = Vector3.one;
			transform.DOScale(Vector3.one * 2f, duration);
		}

		public void MovePositionRandom()
		{
			transform.localPosition = new Vector3(UnityEngine.Random.Range(-1f, 1f), 0f, UnityEngine.Random.Range(-1f, 1f));
		}

		public void CallIdleLoop()
		{
			// DOKill stops this transform's running tweens first, so a zoom in progress cannot
			// overwrite the reset scale.
			transform.DOKill();
			transform.localScale = Vector3.one;
		}

		public void ZoomResult()
		{
			// The result zoom cancels any running tween, then restarts from the centre towards
			// scale three.
			transform.DOKill();
			transform.localPosition = Vector3.zero;
			transform.DOScale(Vector3.one * 3f, 0.4f);
		}
	}
}
