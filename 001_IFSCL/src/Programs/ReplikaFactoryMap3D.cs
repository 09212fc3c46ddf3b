using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ReplikaFactoryMap3D : Camera3D_Manager
	{
		public static ReplikaFactoryMap3D instance;
		public PathDrawer pathDrawer;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public void EnableRtsCamera(bool _onOff)
		{
			throw new NotImplementedException("ReplikaFactoryMap3D.EnableRtsCamera");
		}

		public void CapturePrevFloorSnapshot()
		{
			throw new NotImplementedException("ReplikaFactoryMap3D.CapturePrevFloorSnapshot");
		}

		public void OnLevelChanged()
		{
			throw new NotImplementedException("ReplikaFactoryMap3D.OnLevelChanged");
		}
	}
}
