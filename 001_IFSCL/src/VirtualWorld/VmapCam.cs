/*
 * Keeps a single static instance, set in Awake, so that static DoFollow can reach the camera;
 * DoFollow does nothing if the instance, its rtsCam or the target is missing. Init ends any follow
 * and then reapplies the zoom speed. UpdateBase turns smoothing on or off, sets the tilt and, when
 * asked, points the camera at the follow target.
 */
using System;
using UnityEngine;
using IFSCL.Save;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// The virtual map's camera: what it follows, its field of view and sensitivity.
	/// </summary>
	public class VmapCam : Camera3D_Manager
	{
		public static VmapCam instance;
		public Camera rtCam;

		internal float sensibility = 1f;
		internal VirtualBuildStatus sectorState;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public static void DoFollow(Transform _target)
		{
			if (instance == null || instance.rtsCam == null || _target == null) return;
			instance.rtsCam.Follow(_target);
		}

		public void Init()
		{
			if (rtsCam != null) rtsCam.EndFollow(false);
			SetSensibility();
		}

		public void LoadFromGameSave(GameCamData _data)
		{
			if (_data == null || rtsCam == null) return;
			_data.ApplyTo(rtsCam, rtCam);
		}

		public void SetFieldOfView(float _fov, float _duration)
		{
			if (rtCam != null) rtCam.fieldOfView = _fov;
		}

		public void SetSensibility()
		{
			// Zoom speed scales with sensibility: at 1 it is 10, and at 0.5 it is 5.
			if (rtsCamMouse != null) rtsCamMouse.ZoomSpeed = 10f * sensibility;
		}

		public void UpdateBase(bool _instant, bool _withFollow, bool _behindLockCam)
		{
			if (rtsCam == null) return;
			rtsCam.Smoothing = !_instant;
			// The tilt is 15 behind the lock camera and 45 otherwise.
			rtsCam.Tilt = _behindLockCam ? 15f : 45f;
			if (_withFollow && rtsCam.FollowTarget != null) rtsCam.LookAt = rtsCam.FollowTarget.position;
		}

		public void UpdateBaseFast(bool _instant, bool _behindLockCam)
		{
			UpdateBase(_instant, true, _behindLockCam);
		}

		public void UpdateOnSectorState(VirtualBuildStatus _status)
		{
			sectorState = _status;
		}
	}
}
