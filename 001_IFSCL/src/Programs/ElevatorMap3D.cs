using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ElevatorMap3D : MonoBehaviour
	{
		public static ElevatorMap3D instance;

		public Animator miniBoxAnimator;
		public Animator[] doors2D;

		void Awake()
		{
			instance = this;
		}

		public static void OnLockDoor_From3DElement(bool direct)
		{
			throw new NotImplementedException("ElevatorMap3D.OnLockDoor_From3DElement");
		}

		public static void OnUnlockDoor_From3DElement(bool direct)
		{
			throw new NotImplementedException("ElevatorMap3D.OnUnlockDoor_From3DElement");
		}

		public void InitFromWindow()
		{
			throw new NotImplementedException("ElevatorMap3D.InitFromWindow");
		}

		public void Show(bool direct)
		{
			throw new NotImplementedException("ElevatorMap3D.Show");
		}

		public void Hide(bool direct)
		{
			throw new NotImplementedException("ElevatorMap3D.Hide");
		}

		public void FocusCam(bool direct)
		{
			throw new NotImplementedException("ElevatorMap3D.FocusCam");
		}

		public void UnfocusCam(bool direct)
		{
			throw new NotImplementedException("ElevatorMap3D.UnfocusCam");
		}

		public void Switch_2D_3D()
		{
			throw new NotImplementedException("ElevatorMap3D.Switch_2D_3D");
		}

		public void UpdateXanaPressureStatus(bool onOff)
		{
			throw new NotImplementedException("ElevatorMap3D.UpdateXanaPressureStatus");
		}
	}
}
