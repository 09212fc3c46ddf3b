using System;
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
			throw new NotImplementedException("Supersonar3D.Show");
		}

		public void Hide(bool direct)
		{
			throw new NotImplementedException("Supersonar3D.Hide");
		}

		public void StartMoveZoom(float duration)
		{
			throw new NotImplementedException("Supersonar3D.StartMoveZoom");
		}

		public void MovePositionRandom()
		{
			throw new NotImplementedException("Supersonar3D.MovePositionRandom");
		}

		public void CallIdleLoop()
		{
			throw new NotImplementedException("Supersonar3D.CallIdleLoop");
		}

		public void ZoomResult()
		{
			throw new NotImplementedException("Supersonar3D.ZoomResult");
		}
	}
}
