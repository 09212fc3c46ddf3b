using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SkidDockingField3D : Camera3D_Manager
	{
		public static SkidDockingField3D instance;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public void DoDamageFX()
		{
			throw new NotImplementedException("SkidDockingField3D.DoDamageFX");
		}

		public void UpdateDrainFx()
		{
			throw new NotImplementedException("SkidDockingField3D.UpdateDrainFx");
		}

		public void UpdateRepairFx(bool _onOff)
		{
			throw new NotImplementedException("SkidDockingField3D.UpdateRepairFx");
		}
	}
}
