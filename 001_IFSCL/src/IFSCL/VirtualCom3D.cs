using System;
using UnityEngine;
using UnityEngine.Playables;

namespace IFSCL
{
	public class VirtualCom3D : Camera3D_Manager
	{
		public static VirtualCom3D Instance;
		public PlayableDirector playableDirector;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public string GetTimelineAssetName()
		{
			throw new NotImplementedException("VirtualCom3D.GetTimelineAssetName");
		}

		public bool IsPlayingBye()
		{
			throw new NotImplementedException("VirtualCom3D.IsPlayingBye");
		}

		public void OnFaceClick()
		{
			throw new NotImplementedException("VirtualCom3D.OnFaceClick");
		}

		public void Interrupt()
		{
			throw new NotImplementedException("VirtualCom3D.Interrupt");
		}
	}
}
