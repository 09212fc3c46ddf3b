// Stand-in for the engine's timeline assets: a timeline holds its tracks; tracks keep their mute state; nothing is played.
using System.Collections.Generic;
using UnityEngine.Playables;

namespace UnityEngine.Timeline
{
    public class TrackAsset : PlayableAsset
    {
        public bool muted { get; set; }
    }
    public class AudioTrack : TrackAsset { }

    public class TimelineAsset : PlayableAsset
    {
        readonly List<TrackAsset> tracks = new List<TrackAsset>();
        public IEnumerable<TrackAsset> GetOutputTracks() => tracks.ToArray();
        public T CreateTrack<T>(string name) where T : TrackAsset, new()
        {
            var track = new T { name = name ?? typeof(T).Name };
            tracks.Add(track);
            return track;
        }
    }
}
