// Stand-in for the engine's Animator: it keeps its parameters and the state playing on each layer; no clip is sampled.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>Stand-in only: a state has no clip here, so its normalized time runs at one per second of animator time.</summary>
        public const float StateLength = 1f;
        readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
        readonly List<string> layers = new List<string> { "Base Layer" };
        readonly Dictionary<int, LayerState> states = new Dictionary<int, LayerState>();

        sealed class LayerState
        {
            public int hash;
            public float normalizedTime;
            public float transitionLeft;
        }

        public float speed { get; set; } = 1f;

        /// <summary>
        /// Stand-in only: the events the clips fire, by state: when a state's normalized time passes the event's time, the method
        /// is called on the animator's object (as the engine's animation events do), with its argument if any. The catalog fills it.
        /// </summary>
        static readonly Dictionary<int, List<(float time, string method, object arg)>> clipEvents = new Dictionary<int, List<(float, string, object)>>();
        public static void AddClipEvent(string stateName, float normalizedTime, string method, object arg = null)
        {
            if (!clipEvents.TryGetValue(StringToHash(stateName), out var events)) clipEvents[StringToHash(stateName)] = events = new List<(float, string, object)>();
            if (!events.Contains((normalizedTime, method, arg))) events.Add((normalizedTime, method, arg));
        }

        /// <summary>
        /// Stand-in only: what the clip a bool parameter leads to does with the animator's parts (shows or hides them), told the
        /// parameter's new value. The catalog fills it.
        /// </summary>
        static readonly Dictionary<int, System.Action<Animator, bool>> boolClips = new Dictionary<int, System.Action<Animator, bool>>();
        public static void AddBoolClip(string parameter, System.Action<Animator, bool> clip) => boolClips[StringToHash(parameter)] = clip;

        public static int StringToHash(string name) => name == null ? 0 : Hash(name);
        static int Hash(string s) { unchecked { int h = (int)2166136261; foreach (char c in s) h = (h ^ c) * 16777619; return h; } }

        public void SetBool(string name, bool value) => SetBool(StringToHash(name), value);
        public void SetBool(int id, bool value)
        {
            parameters[id] = value;
            if (boolClips.TryGetValue(id, out var clip)) clip(this, value);
        }
        public bool GetBool(string name) => GetBool(StringToHash(name));
        public bool GetBool(int id) => parameters.TryGetValue(id, out object v) && v is bool b && b;
        public void SetInteger(string name, int value) => parameters[StringToHash(name)] = value;
        public void SetInteger(int id, int value) => parameters[id] = value;
        public int GetInteger(string name) => GetInteger(StringToHash(name));
        public int GetInteger(int id) => parameters.TryGetValue(id, out object v) && v is int i ? i : 0;
        public void SetFloat(string name, float value) => parameters[StringToHash(name)] = value;
        public void SetFloat(int id, float value) => parameters[id] = value;
        /// <summary>A trigger stays set: with no controller here, no transition consumes it.</summary>
        public void SetTrigger(string name) => parameters[StringToHash(name)] = true;
        public void SetTrigger(int id) => parameters[id] = true;

        /// <summary>The layer's index; the placeholder controller has the layers the code names, in the order it names them.</summary>
        public int GetLayerIndex(string layerName)
        {
            int i = layers.IndexOf(layerName);
            if (i < 0) { layers.Add(layerName); i = layers.Count - 1; }
            return i;
        }

        public void Play(string stateName) => Play(StringToHash(stateName), -1, float.NegativeInfinity);
        public void Play(string stateName, int layer) => Play(StringToHash(stateName), layer, float.NegativeInfinity);
        public void Play(string stateName, int layer, float normalizedTime) => Play(StringToHash(stateName), layer, normalizedTime);
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) => Enter(stateNameHash, layer, normalizedTime, 0f);
        public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = float.NegativeInfinity)
            => Enter(StringToHash(stateName), layer, float.IsNegativeInfinity(fixedTime) ? fixedTime : fixedTime / StateLength, 0f);
        public void CrossFade(string stateName, float normalizedTransitionDuration) => CrossFade(stateName, normalizedTransitionDuration, -1, float.NegativeInfinity);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer) => CrossFade(stateName, normalizedTransitionDuration, layer, float.NegativeInfinity);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset)
            => Enter(StringToHash(stateName), layer, normalizedTimeOffset, normalizedTransitionDuration * StateLength);

        void Enter(int hash, int layer, float normalizedTime, float transition)
        {
            LayerState s = State(layer < 0 ? 0 : layer);
            bool same = s.hash == hash;
            s.hash = hash;
            if (!float.IsNegativeInfinity(normalizedTime)) s.normalizedTime = normalizedTime;
            else if (!same) s.normalizedTime = 0f;
            s.transitionLeft = transition;
            EngineLoop.AddTicker(this);
        }
        LayerState State(int layer)
        {
            if (!states.TryGetValue(layer, out LayerState s)) states[layer] = s = new LayerState();
            return s;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            LayerState s = State(layerIndex);
            return new AnimatorStateInfo(s.hash, s.normalizedTime, StateLength, speed);
        }
        public bool IsInTransition(int layerIndex) => State(layerIndex).transitionLeft > 0f;

        internal override void Tick()
        {
            float dt = Time.deltaTime * speed;
            foreach (LayerState s in states.Values.ToList())
            {
                float before = s.normalizedTime;
                int hash = s.hash;
                s.normalizedTime += dt / StateLength;
                s.transitionLeft = Mathf.Max(0f, s.transitionLeft - dt);
                if (clipEvents.TryGetValue(hash, out var events))
                    foreach (var e in events.Where(e => before < e.time && e.time <= s.normalizedTime).ToList())
                        if (s.hash == hash) gameObject.SendMessage(e.method, e.arg, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    public struct AnimatorStateInfo
    {
        readonly int hash;
        public AnimatorStateInfo(int hash, float normalizedTime, float length, float speed)
        {
            this.hash = hash; this.normalizedTime = normalizedTime; this.length = length; this.speed = speed;
        }
        public float normalizedTime { get; }
        public float length { get; }
        public float speed { get; }
        public bool IsName(string name) => Animator.StringToHash(name) == hash;
    }
}
