/*
 * Plays a staged effect. Launch resets the scales and grows a column with tweens. When the
 * column's Z-scale tween ends, the spheres are enabled and grow to their own maximum sizes.
 * Completion hides everything. Awake stores the single static instance and starts with everything
 * hidden.
 */
using DG.Tweening;
using UnityEngine;

namespace IFSCL.RealWorld
{
	public class FenlerenVFX : MonoBehaviour
	{
		//data :
		public static FenlerenVFX instance;

		public float scaleDuration = 20;
		public float column_scaleDurationH = 0.2f;
		public float column_scaleDurationW = 0.6f;

		public GameObject sphereHermitageWoods;
		public float sphereHermitageWoods_maxSize;

		public GameObject sphereKadic;
		public float sphereKadic_maxSize;

		public GameObject sphereFactory;
		public float sphereFactory_maxSize;

		public GameObject columnFactory;

		public GameObject[] spheres;


		public void Awake()
		{
			instance = this;

			foreach (var sphere in spheres)
				sphere.SetActive(false);

			columnFactory.SetActive(false);
		}

		public void OnFenlerenLaunched()
		{
			// The locator manager is called only in play mode; the tween steps below run either
			// way.
			if (Application.isPlaying)
				SupercalculateurLocManager.instance.OnFenlerenLaunched();

			// Killing running tweens first lets a relaunch restart from zero scale without
			// clashing with the tweens of a previous launch.
			sphereHermitageWoods.transform.DOKill();
			sphereKadic.transform.DOKill();
			sphereFactory.transform.DOKill();
			columnFactory.transform.DOKill();

			sphereHermitageWoods.transform.localScale = Vector3.zero;
			sphereKadic.transform.localScale = Vector3.zero;
			sphereFactory.transform.localScale = Vector3.zero;
			columnFactory.transform.localScale = Vector3.zero;

			columnFactory.SetActive(true);

			columnFactory.transform.DOScaleY(13, column_scaleDurationH);
			columnFactory.transform.DOScaleX(2.3f, column_scaleDurationW).SetEase(Ease.OutBounce);
			// Only the Z tween carries the callback. With the default durations it ends at 0.6
			// seconds, together with X, after the height has reached 13 at 0.2.
			columnFactory.transform.DOScaleZ(2.3f, column_scaleDurationW).OnComplete(OnColumnReady);
		}

		void OnColumnReady()
		{
			foreach (var sphere in spheres)
				sphere.SetActive(true);

			// Each sphere grows uniformly from zero to its maximum size over scaleDuration, which
			// is 20 by default.
			sphereHermitageWoods.transform.DOScale(Vector3.one * sphereHermitageWoods_maxSize, scaleDuration);
			sphereKadic.transform.DOScale(Vector3.one * sphereKadic_maxSize, scaleDuration);
			sphereFactory.transform.DOScale(Vector3.one * sphereFactory_maxSize, scaleDuration);
		}

		public void OnFenlerenCompleted()
		{
			foreach (var sphere in spheres)
				sphere.SetActive(false);

			columnFactory.SetActive(false);
		}

	}

}
