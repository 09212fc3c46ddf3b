using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ScStatus3D : MonoBehaviour
	{
		public static ScStatus3D Instance;

		private void Awake()
		{
			Instance = this;
		}

		public void Show(bool direct)
		{
			throw new NotImplementedException("ScStatus3D.Show");
		}

		public void Hide()
		{
			throw new NotImplementedException("ScStatus3D.Hide");
		}

		public void EnableLum(bool onOff, bool direct = true)
		{
			throw new NotImplementedException("ScStatus3D.EnableLum");
		}

		public void ShowScCircuits()
		{
			throw new NotImplementedException("ScStatus3D.ShowScCircuits");
		}

		public void HideScCircuits()
		{
			throw new NotImplementedException("ScStatus3D.HideScCircuits");
		}
	}
}
