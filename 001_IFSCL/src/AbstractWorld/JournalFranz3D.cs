/*
 * Stores the most recently awakened instance in Instance, then runs the base Awake.
 */
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	public class JournalFranz3D : Camera3D_Manager
	{
		public static JournalFranz3D Instance;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}
	}
}
