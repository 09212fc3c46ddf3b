/*
 * A scene singleton, set on Awake, that shows or hides its object and stores the selected camera
 * id.
 */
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
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public void SetCamID(int id)
		{
			currentID = id;
		}
	}
}
