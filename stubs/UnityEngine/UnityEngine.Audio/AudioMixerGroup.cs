// Stand-in for the engine's audio mixer group: a named asset; nothing is mixed.
namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object { }
}
