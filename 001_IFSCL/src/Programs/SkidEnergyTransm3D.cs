/*
 * A 3D camera view registered as the static Instance when it wakes.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class SkidEnergyTransm3D : Camera3D_Manager
	{
		public static SkidEnergyTransm3D Instance;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}
	}
}
