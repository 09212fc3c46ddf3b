// Stand-in for the engine's Input: answers from the keys, buttons, axes, pointer and touches that the Player feeds in for the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> frameDown = new HashSet<KeyCode>(), frameUp = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly Dictionary<string, KeyCode> buttonNames = new Dictionary<string, KeyCode>
        {
            ["Submit"] = KeyCode.Return, ["Cancel"] = KeyCode.Escape, ["Jump"] = KeyCode.Space, ["Fire1"] = KeyCode.Mouse0,
        };
        static Touch[] touchList = new Touch[0];
        static string typed = "", frameTyped = "";

        public static Vector3 mousePosition { get; set; }
        public static Vector2 mouseScrollDelta { get; set; }
        public static Vector3 acceleration { get; set; }
        public static bool anyKey => held.Count > 0;
        public static bool anyKeyDown => frameDown.Count > 0;
        public static string inputString => frameTyped;
        public static bool mousePresent => true;
        public static bool touchSupported => true;
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool simulateMouseWithTouches { get; set; } = true;
        public static IMECompositionMode imeCompositionMode { get; set; }
        public static string compositionString => "";

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => frameDown.Contains(key);
        public static bool GetKeyUp(KeyCode key) => frameUp.Contains(key);
        /// <summary>
        /// A name that matches no key gives false here, where Unity throws an ArgumentException.
        /// </summary>
        public static bool GetKey(string name) => TryKey(name, out KeyCode k) && GetKey(k);
        public static bool GetKeyDown(string name) => TryKey(name, out KeyCode k) && GetKeyDown(k);
        public static bool GetKeyUp(string name) => TryKey(name, out KeyCode k) && GetKeyUp(k);
        static bool TryKey(string name, out KeyCode key)
        {
            string n = name.Replace(" ", "");
            if (n.Length == 1 && char.IsDigit(n[0])) n = "Alpha" + n;
            return Enum.TryParse(n, true, out key);
        }
        public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);
        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);
        /// <summary>
        /// Any name but these four gives false, where Unity throws an ArgumentException.
        /// </summary>
        public static bool GetButton(string name) => buttonNames.TryGetValue(name, out KeyCode k) && GetKey(k);
        public static bool GetButtonDown(string name) => buttonNames.TryGetValue(name, out KeyCode k) && GetKeyDown(k);
        public static bool GetButtonUp(string name) => buttonNames.TryGetValue(name, out KeyCode k) && GetKeyUp(k);
        /// <summary>
        /// An axis never set gives 0 here, where Unity throws an ArgumentException for a name the
        /// project does not define.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        /// <summary>
        /// Rounds the SetAxis value away from zero, so 0.3 gives 1 and -0.3 gives -1; Unity returns
        /// the unsmoothed input, which for an analogue stick can be fractional.
        /// </summary>
        public static float GetAxisRaw(string axisName) => Mathf.Sign(GetAxis(axisName)) * Mathf.Ceil(Mathf.Abs(GetAxis(axisName)));

        public static int touchCount => touchList.Length;
        public static Touch[] touches => (Touch[])touchList.Clone();
        public static Touch GetTouch(int index) => touchList[index];

        // The Player's side: what is pressed, moved or touched for the coming frame.
        public static void PressKey(KeyCode key) { if (held.Add(key)) down.Add(key); }
        public static void ReleaseKey(KeyCode key) { if (held.Remove(key)) up.Add(key); }
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void SetTouches(params Touch[] current) => touchList = current ?? new Touch[0];
        public static void TypeText(string text) => typed += text;

        internal static void BeginFrame()
        {
            frameDown.Clear(); frameDown.UnionWith(down); down.Clear();
            frameUp.Clear(); frameUp.UnionWith(up); up.Clear();
            frameTyped = typed; typed = "";
        }
        internal static void EndFrame() => mouseScrollDelta = Vector2.zero;
        internal static void Reset()
        {
            held.Clear(); down.Clear(); up.Clear(); frameDown.Clear(); frameUp.Clear(); axes.Clear();
            touchList = new Touch[0]; typed = frameTyped = "";
            mousePosition = Vector3.zero; acceleration = Vector3.zero; mouseScrollDelta = Vector2.zero;
        }
    }

    public enum IMECompositionMode { Auto, On, Off }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum TouchType { Direct, Indirect, Stylus }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
        public TouchType type { get; set; }
        public float pressure { get; set; }
    }
}
