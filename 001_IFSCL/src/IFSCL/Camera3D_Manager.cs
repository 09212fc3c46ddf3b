using System;
using IFSCL.Programs;
using RTSCam;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// Base of the 3D views that a program window shows through its own camera.
	/// </summary>
	public class Camera3D_Manager : MonoBehaviour
	{
		public RtsCamera rtsCam;
		public RtsCameraMouse rtsCamMouse;

		public virtual void Awake()
		{
		}

		public static void LoadInScene(string sceneName)
		{
			throw new NotImplementedException("Camera3D_Manager.LoadInScene");
		}

		public void Show(bool instant = false)
		{
			throw new NotImplementedException("Camera3D_Manager.Show");
		}

		public void Hide(bool instant = false)
		{
			throw new NotImplementedException("Camera3D_Manager.Hide");
		}

		public void Raz()
		{
			throw new NotImplementedException("Camera3D_Manager.Raz");
		}

		public void SetMouseEnable(bool onOff)
		{
			throw new NotImplementedException("Camera3D_Manager.SetMouseEnable");
		}
	}
}
