using System;
using System.Linq;
using UnityEngine;
using IFSCL.RealWorld;

namespace IFSCL.AbstractWorld
{
	/// <summary>
	/// The 3D view of a desk's CD player, held by that desk, showing the program of the disc.
	/// </summary>
	public class CdPlayer3D : Camera3D_Manager
	{
		public RenderTexture renderTexture;

		internal CdContentType programVisual;

		public static CdPlayer3D GetByOS(OSTarget _osTarget)
		{
			return FindObjectsOfType<CdPlayer3D>(true).FirstOrDefault(_cd => _cd.GetComponentInParent<Pupitre>() is Pupitre _p && _p.infos.osTarget == _osTarget);
		}

		public void SetProgramVisual(CdContentType _contentType)
		{
			programVisual = _contentType;
		}
	}
}
