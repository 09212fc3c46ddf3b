using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The superscan's field of towers, zoomed onto the tower shown or not.
	/// </summary>
	public class SuperscanTowerField3D : Camera3D_Manager
	{
		public static SuperscanTowerField3D instance;

		internal bool zoomed;
		internal int switches;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public static void SetTowerZoomedMode(bool _zoomed, bool _direct)
		{
			if (instance != null) instance.zoomed = _zoomed;
		}

		public void OnCallingTowerSwitch()
		{
			switches++;
		}
	}
}
