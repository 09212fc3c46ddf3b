using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	/// <summary>
	/// 3D connection grid of the Lyoko connection window, one per OS.
	/// </summary>
	public class GrilleConnexion3D : Camera3D_Manager
	{
		static readonly List<GrilleConnexion3D> liste = new List<GrilleConnexion3D>();

		public OSTarget osTarget;
		public Animator animator;
		public RenderTexture rawImg;

		public override void Awake()
		{
			liste.Add(this);
			base.Awake();
		}

		void OnDestroy()
		{
			liste.Remove(this);
		}

		public static GrilleConnexion3D GetByOS(OSTarget _osTarget)
		{
			return liste.Find(g => g.osTarget == _osTarget);
		}
	}
}
