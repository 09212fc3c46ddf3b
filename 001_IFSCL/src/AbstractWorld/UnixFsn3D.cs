/*
 * Records its latest awakened instance in Instance before the base Awake.
 */
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	public class UnixFsn3D : Camera3D_Manager
	{
		public static UnixFsn3D Instance;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}
	}
}
