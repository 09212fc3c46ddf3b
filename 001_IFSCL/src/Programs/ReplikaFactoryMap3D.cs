/*
 * A singleton 3D camera view of the replika factory map that can switch its RTS camera on or off
 * and flags a previous-floor snapshot until the level changes.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ReplikaFactoryMap3D : Camera3D_Manager
	{
		public static ReplikaFactoryMap3D instance;
		public PathDrawer pathDrawer;
		public bool prevFloorSnapshot;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public void EnableRtsCamera(bool _onOff)
		{
			if (rtsCam != null)
			{
				rtsCam.enabled = _onOff;
			}
		}

		public void CapturePrevFloorSnapshot()
		{
			prevFloorSnapshot = true;
		}

		public void OnLevelChanged()
		{
			prevFloorSnapshot = false;
		}
	}
}
