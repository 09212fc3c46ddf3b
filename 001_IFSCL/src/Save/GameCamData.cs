/*
 * A snapshot of a map camera's framing. The constructor copies the RtsCamera's values and the
 * Unity camera's field of view, and ApplyTo writes them back. ProgramsFData keeps one for each
 * map: camGmap, camNetHack and camVmap.
 */
using System;
using IFSCL.Programs;
using RTSCam;
using UnityEngine;

namespace IFSCL.Save
{
	/// <summary>
	/// The saved framing of a map camera.
	/// </summary>
	[Serializable]
	public class GameCamData
	{
		public float distance;
		public float fov;
		public Vector3 lookAt;
		public float lookHeight;
		public float lookHeightOffset;
		public float rotation;
		public bool smoothing;
		public float tilt;

		public GameCamData(RtsCamera _rtsCam, Camera _rtCam)
		{
			distance = _rtsCam.Distance;
			fov = _rtCam.fieldOfView;
			lookAt = _rtsCam.LookAt;
			lookHeight = _rtsCam.lookHeight;
			lookHeightOffset = _rtsCam.LookAtHeightOffset;
			rotation = _rtsCam.Rotation;
			smoothing = _rtsCam.Smoothing;
			tilt = _rtsCam.Tilt;
		}

		/// <summary>Frames the map camera as it was saved.</summary>
		public void ApplyTo(RtsCamera _rtsCam, Camera _rtCam)
		{
			_rtsCam.LookAt = lookAt;
			_rtsCam.lookHeight = lookHeight;
			_rtsCam.LookAtHeightOffset = lookHeightOffset;
			_rtsCam.Rotation = rotation;
			_rtsCam.Distance = distance;
			_rtsCam.Tilt = tilt;
			_rtsCam.Smoothing = smoothing;
			// The field of view is put back only when a camera is given, whereas the constructor
			// needs one to read it.
			if (_rtCam != null) _rtCam.fieldOfView = fov;
		}
	}
}
