/*
 * Base for 3D views: subclasses override Awake, and Show, Hide and Raz toggle the whole object's
 * active state.
 */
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

		public static void LoadInScene(string sceneName)
		{
			// Finds a Component type whose simple name equals sceneName, for example "UnixFsn3D";
			// the object is created even when no type matches.
			Type type = typeof(Camera3D_Manager).Assembly.GetTypes().FirstOrDefault(t => t.Name == sceneName && typeof(Component).IsAssignableFrom(t));
			GameObject go = new GameObject(sceneName);
			if (type != null)
			{
				go.AddComponent(type);
			}
		}

		/// <summary>
		/// The instant argument is not read, so showing is always immediate.
		/// </summary>
		public void Show(bool instant = false)
		{
			gameObject.SetActive(true);
		}

		public void Hide(bool instant = false)
		{
			gameObject.SetActive(false);
		}

		public void Raz()
		{
			Hide(true);
		}

		public void SetMouseEnable(bool onOff)
		{
			if (rtsCamMouse != null)
			{
				rtsCamMouse.enabled = onOff;
			}
		}
	}
}
