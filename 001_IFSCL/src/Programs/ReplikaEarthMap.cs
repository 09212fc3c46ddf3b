/*
 * Publishes the last awakened map as Instance, then runs Camera3D_Manager's Awake.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public class ReplikaEarthMap : Camera3D_Manager
	{
		public static ReplikaEarthMap Instance;
		public EarthAnimator3D earthAnimator3D;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}
	}
}
