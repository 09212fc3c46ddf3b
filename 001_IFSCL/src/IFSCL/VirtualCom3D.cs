using System;
using UnityEngine;
using UnityEngine.Playables;

namespace IFSCL
{
	/// <summary>
	/// The 3D view of the video call with Aelita in her tower: the sequence it plays (talk,
	/// goodbye), driven by its director.
	/// </summary>
	public class VirtualCom3D : Camera3D_Manager
	{
		public static VirtualCom3D Instance;
		public PlayableDirector playableDirector;

		internal bool playingBye;
		internal int faceClicks;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public string GetTimelineAssetName()
		{
			return playableDirector != null && playableDirector.playableAsset != null ? playableDirector.playableAsset.name : "";
		}

		public bool IsPlayingBye()
		{
			return playingBye && playableDirector != null && playableDirector.state == PlayState.Playing;
		}

		/// <summary>
		/// Clicking her face makes her answer: the sequence plays on.
		/// </summary>
		public void OnFaceClick()
		{
			faceClicks++;
			if (playableDirector != null) playableDirector.Play();
		}

		/// <summary>
		/// The call is cut: she says goodbye.
		/// </summary>
		public void Interrupt()
		{
			playingBye = true;
			if (playableDirector != null)
			{
				playableDirector.time = 0;
				playableDirector.Play();
			}
		}
	}
}
