// Stand-in for the engine's Application, PlayerPrefs, Screen, Cursor and QualitySettings: they keep the values set and read back.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
    public enum StackTraceLogType { None, ScriptOnly, Full }
    public enum SystemLanguage { English = 10, French = 14, Italian = 21, Spanish = 34, Polish = 30, Portuguese = 31, Unknown = 42 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        public static event Action quitting;
        /// <summary>Stand-in only: whether Debug lines go to the console (the Player turns them on).</summary>
        public static bool printLogs { get; set; } = true;

        public static bool isPlaying { get; set; } = true;
        public static bool isEditor => false;
        public static bool isFocused => true;
        public static bool runInBackground { get; set; } = true;
        public static bool isMobilePlatform => false;
        /// <summary>
        /// The platform is fixed to LinuxPlayer in this stub, whatever machine runs it; Unity
        /// reports the platform actually running.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static int targetFrameRate { get; set; } = -1;
        public static string version { get; set; } = "1.0";
        public static string productName => "Game";
        public static string companyName => "";
        public static string dataPath => AppContext.BaseDirectory;
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "game-persistent");
        public static string temporaryCachePath => Path.GetTempPath();
        public static bool isQuitting { get; private set; }
        static readonly Dictionary<LogType, StackTraceLogType> stackTraceTypes = new Dictionary<LogType, StackTraceLogType>();

        public static void SetStackTraceLogType(LogType logType, StackTraceLogType stackTraceType) => stackTraceTypes[logType] = stackTraceType;
        public static StackTraceLogType GetStackTraceLogType(LogType logType) => stackTraceTypes.TryGetValue(logType, out var t) ? t : StackTraceLogType.ScriptOnly;
        public static void Quit() => Quit(0);
        public static void Quit(int exitCode)
        {
            isQuitting = true;
            quitting?.Invoke();
        }
        /// <summary>
        /// The URL is only logged here; Unity hands it to the system to open, for example in a
        /// browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
        internal static void RaiseLog(string condition, string trace, LogType type) => logMessageReceived?.Invoke(condition, trace, type);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) => values.Remove(key);
        public static void DeleteAll() => values.Clear();
        /// <summary>
        /// Nothing is written here, so prefs live only in the dictionary and are gone when the
        /// process ends; Unity writes them to persistent storage.
        /// </summary>
        public static void Save() { }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
        public static float dpi => 96f;
        public static bool fullScreen { get; set; }
        public static FullScreenMode fullScreenMode { get; set; }
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        /// <summary>
        /// Only the current size is listed here; Unity lists every mode the display supports.
        /// </summary>
        public static Resolution[] resolutions => new[] { currentResolution };
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; fullScreen = fullscreen; }
        public static void SetResolution(int w, int h, FullScreenMode mode) { width = w; height = h; fullScreenMode = mode; }
    }
    public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }
    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
    }

    public enum CursorLockMode { None, Locked, Confined }
    public enum CursorMode { Auto, ForceSoftware }
    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
        /// <summary>
        /// The texture and hotspot are ignored here, so the cursor never changes; Unity swaps the
        /// cursor image.
        /// </summary>
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode) { }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
        public static int antiAliasing { get; set; }
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) => level = index;
        static int level;
    }
}
