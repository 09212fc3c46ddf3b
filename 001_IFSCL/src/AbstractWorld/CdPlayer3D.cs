using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	public class CdPlayer3D : Camera3D_Manager
	{
		public RenderTexture renderTexture;

		public static CdPlayer3D GetByOS(OSTarget _osTarget)
		{
			throw new NotImplementedException("CdPlayer3D.GetByOS");
		}

		public void SetProgramVisual(CdContentType _contentType)
		{
			throw new NotImplementedException("CdPlayer3D.SetProgramVisual");
		}
	}
}
