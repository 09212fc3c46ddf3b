/*
 * Finds a timeline's output track by type and exact name, creating it when none matches, so
 * repeated calls reuse one track.
 */
using System;
using System.Linq;
using UnityEngine.Timeline;

namespace IFSCL.Programs
{
	/// <summary>
	/// The voice and subtitle tracks of a cutscene's timeline, found by name (made when missing).
	/// </summary>
	public static class CutsceneTrackBindings
	{
		public static AudioTrack SetupAudio_EN_Track(TimelineAsset timeline)
		{
			return GetOrCreate<AudioTrack>(timeline, "Audio_EN");
		}

		public static AudioTrack SetupAudio_FR_Track(TimelineAsset timeline)
		{
			return GetOrCreate<AudioTrack>(timeline, "Audio_FR");
		}

		public static TrackAsset SetupAudio_SUBS_Track(TimelineAsset timeline, bool onOff)
		{
			TrackAsset track = GetOrCreate<TrackAsset>(timeline, "Subtitles");
			// Muted when subtitles are off; the setting is rewritten on every call.
			track.muted = !onOff;
			return track;
		}

		static T GetOrCreate<T>(TimelineAsset timeline, string trackName) where T : TrackAsset, new()
		{
			// Only tracks of type T are searched, so a same-named track of another type is not
			// matched and a new track is created.
			T track = timeline.GetOutputTracks().OfType<T>().FirstOrDefault(t => t.name == trackName);
			return track ?? timeline.CreateTrack<T>(trackName);
		}
	}
}
