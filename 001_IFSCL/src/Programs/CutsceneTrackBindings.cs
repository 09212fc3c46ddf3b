using System;
using UnityEngine.Timeline;

namespace IFSCL.Programs
{
	public static class CutsceneTrackBindings
	{
		public static AudioTrack SetupAudio_EN_Track(TimelineAsset timeline)
		{
			throw new NotImplementedException("CutsceneTrackBindings.SetupAudio_EN_Track");
		}

		public static AudioTrack SetupAudio_FR_Track(TimelineAsset timeline)
		{
			throw new NotImplementedException("CutsceneTrackBindings.SetupAudio_FR_Track");
		}

		public static TrackAsset SetupAudio_SUBS_Track(TimelineAsset timeline, bool onOff)
		{
			throw new NotImplementedException("CutsceneTrackBindings.SetupAudio_SUBS_Track");
		}
	}
}
