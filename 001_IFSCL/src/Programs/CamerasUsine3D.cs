using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class CamerasUsine3D : MonoBehaviour
	{
		public static CamerasUsine3D Instance;

		public int currentID;

		void Awake()
		{
			Instance = this;
		}

		public void Show()
		{
			throw new NotImplementedException("CamerasUsine3D.Show");
		}

		public void Hide()
		{
			throw new NotImplementedException("CamerasUsine3D.Hide");
		}

		public void SetCamID(int id)
		{
			throw new NotImplementedException("CamerasUsine3D.SetCamID");
		}
	}
}
