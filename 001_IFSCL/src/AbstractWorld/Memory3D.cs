using System;
using IFSCL.Programs;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	/// <summary>
	/// The 3D view of a warrior's virtual brain in the memory analyzer.
	/// </summary>
	public class Memory3D : Camera3D_Manager
	{
		public static Memory3D Instance;

		internal LyokoGuerrier lg;
		internal vBrainState camAnim;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetLg(LyokoGuerrier _lg)
		{
			lg = _lg;
		}

		public void UpdateCamAnim(vBrainState _anim)
		{
			camAnim = _anim;
		}
	}
}
