using System;
using IFSCL.Programs;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	public class Memory3D : Camera3D_Manager
	{
		public static Memory3D Instance;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetLg(LyokoGuerrier _lg)
		{
			throw new NotImplementedException("Memory3D.SetLg");
		}

		public void UpdateCamAnim(vBrainState _anim)
		{
			throw new NotImplementedException("Memory3D.UpdateCamAnim");
		}
	}
}
