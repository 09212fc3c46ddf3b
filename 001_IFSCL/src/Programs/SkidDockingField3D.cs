using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The 3D view of the Skidbladnir's docking field: damage, drain and repair effects.
	/// </summary>
	public class SkidDockingField3D : Camera3D_Manager
	{
		public static SkidDockingField3D instance;

		internal int damageFx;
		internal float drain;
		internal bool repairing;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public void DoDamageFX()
		{
			damageFx++;
		}

		public void UpdateDrainFx()
		{
			drain = VarG.skidbladnir != null ? 1f - VarG.skidbladnir.GetDockingFieldNormalized() : 0f;
		}

		public void UpdateRepairFx(bool _onOff)
		{
			repairing = _onOff;
		}
	}
}
