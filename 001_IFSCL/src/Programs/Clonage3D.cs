/*
 * Publishes the cloning view as the static Instance and tracks which warrior is cloned and whether
 * its clone is virtualized. SetCloneLw starts a new clone unvirtualized, OnCloneVirt marks it
 * virtualized, and ClearModel forgets both.
 */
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
		internal LyokoGuerrier cloneOf;
		internal bool cloneVirtualized;


		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetCloneLw(LyokoGuerrier _lg)
		{
			cloneOf = _lg;
			cloneVirtualized = false;
		}

		public void OnCloneVirt()
		{
			cloneVirtualized = true;
			// The flag is set even when no animator is assigned; only the animation is skipped.
			if (model3dAnimator != null) model3dAnimator.Play("cloneVirt");
		}

		public void ClearModel()
		{
			cloneOf = null;
			cloneVirtualized = false;
		}
	}
}
