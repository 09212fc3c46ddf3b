using System;
using System.Linq;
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

		/// <summary>
		/// Brings in the view of that name: its root object with the manager of the same name.
		/// </summary>
		public static void LoadInScene(string sceneName)
		{
			Type manager = typeof(Camera3D_Manager).Assembly.GetTypes()
				.First(t => t.Name == sceneName && typeof(Camera3D_Manager).IsAssignableFrom(t));
			new GameObject(sceneName).AddComponent(manager);
		}

		/// <summary>
		/// The view's cameras render again.
		/// </summary>
		public void Show(bool instant = false)
		{
			foreach (Camera cam in GetComponentsInChildren<Camera>(true))
				cam.enabled = true;
		}

		public void Hide(bool instant = false)
		{
			foreach (Camera cam in GetComponentsInChildren<Camera>(true))
				cam.enabled = false;
		}

		/// <summary>
		/// The camera stops following what it followed.
		/// </summary>
		public void Raz()
		{
			if (rtsCam != null && rtsCam.IsFollowing)
				rtsCam.EndFollow();
		}

		public void SetMouseEnable(bool onOff)
		{
			if (rtsCamMouse != null)
				rtsCamMouse.enabled = onOff;
		}
	}
}
