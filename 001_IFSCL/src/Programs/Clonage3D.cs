using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// 3D view of the virtual cloning program.
	/// </summary>
	public class Clonage3D : Camera3D_Manager
	{
		public static Clonage3D Instance;
		public Animator model3dAnimator;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetCloneLw(LyokoGuerrier _lg)
		{
			throw new NotImplementedException("Clonage3D.SetCloneLw");
		}

		public void OnCloneVirt()
		{
			throw new NotImplementedException("Clonage3D.OnCloneVirt");
		}

		public void ClearModel()
		{
			throw new NotImplementedException("Clonage3D.ClearModel");
		}
	}
}
