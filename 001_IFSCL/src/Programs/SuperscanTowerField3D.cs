using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SuperscanTowerField3D : Camera3D_Manager
	{
		public static SuperscanTowerField3D instance;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public static void SetTowerZoomedMode(bool _zoomed, bool _direct)
		{
			throw new NotImplementedException("SuperscanTowerField3D.SetTowerZoomedMode");
		}

		public void OnCallingTowerSwitch()
		{
			throw new NotImplementedException("SuperscanTowerField3D.OnCallingTowerSwitch");
		}
	}
}
