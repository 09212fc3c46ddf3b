using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	/// <summary>
	/// The vehicle compiler's 3D view, set for the Skidbladnir or for a navskid.
	/// </summary>
	public class SkidAssemble3D : Camera3D_Manager
	{
		public static SkidAssemble3D Instance;

		internal bool forNavskid;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetupForSkid()
		{
			forNavskid = false;
		}

		public void SetupForNavskid()
		{
			forNavskid = true;
		}
	}
}
