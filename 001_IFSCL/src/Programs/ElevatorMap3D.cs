/*
 * Keeps the elevator map's view state (shown, focused, 3D mode, XANA pressure) and plays its lock
 * and unlock clips. The static calls reach the object through instance, which Awake sets, so they
 * need Awake to have run first.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ElevatorMap3D : MonoBehaviour
	{
		public static ElevatorMap3D instance;

		public Animator miniBoxAnimator;
		public Animator[] doors2D;
		public bool focused;
		public bool mode3D;
		public bool underXanaPressure;

		void Awake()
		{
			instance = this;
		}

		public static void OnLockDoor_From3DElement(bool direct)
		{
			// Normalized time 1 starts the clip at its end, so a direct lock lands on the final
			// pose at once; 0 plays it from the start.
			instance.miniBoxAnimator.Play("elevator2D_locking", -1, direct ? 1 : 0);
		}

		public static void OnUnlockDoor_From3DElement(bool direct)
		{
			instance.miniBoxAnimator.Play("elevator2D_unlocking", -1, direct ? 1 : 0);
		}

		public void InitFromWindow()
		{
			gameObject.SetActive(false);
		}

		public void Show(bool direct)
		{
			gameObject.SetActive(true);
		}

		public void Hide(bool direct)
		{
			gameObject.SetActive(false);
		}

		public void FocusCam(bool direct)
		{
			focused = true;
		}

		public void UnfocusCam(bool direct)
		{
			focused = false;
		}

		public void Switch_2D_3D()
		{
			mode3D = !mode3D;
		}

		public void UpdateXanaPressureStatus(bool onOff)
		{
			underXanaPressure = onOff;
		}
	}
}
