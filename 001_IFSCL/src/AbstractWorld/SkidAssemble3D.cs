using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	public class SkidAssemble3D : Camera3D_Manager
	{
		public static SkidAssemble3D Instance;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetupForSkid()
		{
			throw new NotImplementedException("SkidAssemble3D.SetupForSkid");
		}

		public void SetupForNavskid()
		{
			throw new NotImplementedException("SkidAssemble3D.SetupForNavskid");
		}
	}
}
