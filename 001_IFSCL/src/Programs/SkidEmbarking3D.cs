/*
 * A 3D camera view registered as the static Instance when it wakes.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class SkidEmbarking3D : Camera3D_Manager
	{
		public static SkidEmbarking3D Instance;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}
	}
}
