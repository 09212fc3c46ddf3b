/*
 * Keeps 3D views keyed by OS target: each instance joins a static list on Awake, and GetByOS
 * returns a match or builds a new one.
 */
using System;
using UnityEngine;

namespace IFSCL.AbstractWorld
{
	public class CdPlayer3D : Camera3D_Manager
	{
		static readonly System.Collections.Generic.List<CdPlayer3D> liste = new System.Collections.Generic.List<CdPlayer3D>();
		public RenderTexture renderTexture;
		public OSTarget osTarget;
		public CdContentType programVisual;

		public override void Awake()
		{
			liste.Add(this);
			base.Awake();
		}

		public static CdPlayer3D GetByOS(OSTarget _osTarget)
		{
			CdPlayer3D found = liste.Find(c => c != null && c.osTarget == _osTarget);
			if (found == null)
			{
				// AddComponent runs Awake at once, so the new view is already listed before its
				// osTarget is set.
				found = new GameObject("CdPlayer3D_" + _osTarget).AddComponent<CdPlayer3D>();
				found.osTarget = _osTarget;
			}
			return found;
		}

		public void SetProgramVisual(CdContentType _contentType)
		{
			programVisual = _contentType;
		}
	}
}
