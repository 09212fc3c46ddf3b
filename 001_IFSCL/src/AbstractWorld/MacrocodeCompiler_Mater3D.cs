using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	public class MacrocodeCompiler_Mater3D : Camera3D_Manager
	{
		public static MacrocodeCompiler_Mater3D Instance;
		public Lg3dSwap lgSwapper;
		public Material[] mats;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetupContentType(CdContentType _type, OSTarget _osTarget)
		{
			throw new NotImplementedException("MacrocodeCompiler_Mater3D.SetupContentType");
		}

		public void DoAnim()
		{
			throw new NotImplementedException("MacrocodeCompiler_Mater3D.DoAnim");
		}
	}
}
