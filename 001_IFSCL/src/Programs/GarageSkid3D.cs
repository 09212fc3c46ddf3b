/*
 * 3D view of the garage skid, reachable through Instance once awake.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class GarageSkid3D : Camera3D_Manager
	{
		public static GarageSkid3D Instance;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}
	}
}
