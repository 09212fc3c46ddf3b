using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	/// <summary>
	/// The macrocode compiler's 3D view of the materialized figure the compiled code gives.
	/// </summary>
	public class MacrocodeCompiler_Mater3D : Camera3D_Manager
	{
		public static MacrocodeCompiler_Mater3D Instance;
		public Lg3dSwap lgSwapper;
		public Material[] mats;

		internal CdContentType contentType;
		internal OSTarget osTarget;
		internal bool animPlaying;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetupContentType(CdContentType _type, OSTarget _osTarget)
		{
			contentType = _type;
			osTarget = _osTarget;
			animPlaying = false;
		}

		public void DoAnim()
		{
			animPlaying = true;
		}
	}
}
