using System;
using UnityEngine;
using IFSCL.Save;

namespace IFSCL.VirtualWorld
{
	public class VmapCam : Camera3D_Manager
	{
		public static VmapCam instance;
		public Camera rtCam;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public static void DoFollow(Transform _target)
		{
			throw new NotImplementedException("VmapCam.DoFollow");
		}

		public void Init()
		{
			throw new NotImplementedException("VmapCam.Init");
		}

		public void LoadFromGameSave(GameCamData _data)
		{
			throw new NotImplementedException("VmapCam.LoadFromGameSave");
		}

		public void SetFieldOfView(float _fov, float _duration)
		{
			throw new NotImplementedException("VmapCam.SetFieldOfView");
		}

		public void SetSensibility()
		{
			throw new NotImplementedException("VmapCam.SetSensibility");
		}

		public void UpdateBase(bool _b0, bool _b1, bool _behindLockCam)
		{
			throw new NotImplementedException("VmapCam.UpdateBase");
		}

		public void UpdateBaseFast(bool _b0, bool _behindLockCam)
		{
			throw new NotImplementedException("VmapCam.UpdateBaseFast");
		}

		public void UpdateOnSectorState(VirtualBuildStatus _status)
		{
			throw new NotImplementedException("VmapCam.UpdateOnSectorState");
		}
	}
}
