using System;
using RTSCam;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Arrows at the edges of a 3D map showing which way the camera can scroll.
	/// </summary>
	public class ArrowsMapDisplay : MonoBehaviour
	{
		public void Display(bool onOff)
		{
			gameObject.SetActive(onOff);
		}

		public void DoUpdate(RtsCamera rtsCam, bool isActive)
		{
			Display(isActive && rtsCam != null && rtsCam.enabled);
		}
	}
}
