/*
 * 3D view of the hyperscan and its earth animator, reachable through Instance after Awake.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class Hyperscan3D : Camera3D_Manager
	{
		public static Hyperscan3D Instance;
		public EarthAnimator3D earthAnimator3D;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}
	}
}
