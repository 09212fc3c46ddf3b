using System;
using UnityEngine;
using UnityEngine.Playables;
using IFSCL.Programs;
using IFSCL.Save;

namespace IFSCL.AbstractWorld
{
	public class VideoPlayer3D : Camera3D_Manager
	{
		public static VideoPlayer3D Instance;
		public PlayableDirector playableDirector;
		public PlaybackActions currentPlaybackValue;
		public VideoDiaryFile latestDiaryFileRead;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetVideoSource(DiarySource _source)
		{
			throw new NotImplementedException("VideoPlayer3D.SetVideoSource");
		}

		public void PlayFile(VideoDiaryFile _file)
		{
			throw new NotImplementedException("VideoPlayer3D.PlayFile");
		}

		public void OnPlaybackCall(PlaybackActions _playbackValue)
		{
			throw new NotImplementedException("VideoPlayer3D.OnPlaybackCall");
		}

		public void LoadFromGameSave_Param(ProgramsFData _data)
		{
			throw new NotImplementedException("VideoPlayer3D.LoadFromGameSave_Param");
		}
	}
}
