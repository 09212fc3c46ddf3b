/*
 * Keeps the last awakened instance in Instance and records the content type and OS target it is
 * set up with.
 */
using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	public class MacrocodeCompiler_Mater3D : Camera3D_Manager
	{
		public static MacrocodeCompiler_Mater3D Instance;
		public Lg3dSwap lgSwapper;
		public Material[] mats;
		public CdContentType contentType;
		public OSTarget osTarget;
		public bool animating;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetupContentType(CdContentType _type, OSTarget _osTarget)
		{
			contentType = _type;
			osTarget = _osTarget;
		}

		public void DoAnim()
		{
			// Only raises the flag; this class never lowers it.
			animating = true;
		}
	}
}
