// Stand-in for the engine's player: starts the game scene, boots the desk the player sits at and types lines into its terminal, as a player does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using IFSCL;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.UI;
using UnityEngine;

namespace Player
{
    /// <summary>
    /// The game started as the engine's player starts it: the load registrations, the scene (<see cref="Scene"/>),
    /// the game scene's start that builds every program window, then the player at the supercomputer's desk,
    /// which boots and opens its terminal. <see cref="Type"/> types a line there and tells what changed on screen.
    /// </summary>
    public sealed class Desk
    {
        /// <summary>Seconds of frames a typed line or a key is given to settle.</summary>
        public const float SettleSeconds = 1.5f;
        const float ReadyTimeout = 30f;

        /// <summary>What the boot put on screen.</summary>
        public string BootText { get; private set; }

        readonly List<string> logs = new List<string>();
        readonly Dictionary<ProgramsF, (OpenCloseStatus state, bool minimized)> windows = new Dictionary<ProgramsF, (OpenCloseStatus, bool)>();
        readonly Dictionary<Pupitre, string> histories = new Dictionary<Pupitre, string>();
        int popups, bubbles;
        bool readme;
        static Application.LogCallback listener;
        static bool booted;

        /// <summary>
        /// Starts the game afresh: the previous game (if any) is wiped by the game's restart hooks, the engine loop is
        /// emptied, the load registrations run in the engine's order, the scene is built, the game scene creates the
        /// windows, the player sits at the supercomputer's desk, which boots and opens its terminal.
        /// </summary>
        public static Desk Boot()
        {
            var desk = new Desk();
            Application.printLogs = false;
            Application.logMessageReceived -= listener;
            listener = desk.OnLog;
            Application.logMessageReceived += listener;

            if (booted) Restart();
            booted = true;
            EngineLoop.Reset();
            Assembly game = typeof(GameScene).Assembly;
            Program.RunRegistrations(game, RuntimeInitializeLoadType.SubsystemRegistration, RuntimeInitializeLoadType.AfterAssembliesLoaded,
                RuntimeInitializeLoadType.BeforeSplashScreen, RuntimeInitializeLoadType.BeforeSceneLoad);
            Scene.Build();
            Program.RunRegistrations(game, RuntimeInitializeLoadType.AfterSceneLoad);
            desk.RunUntil(() => GameScene.initEnd, "the programs' windows");

            desk.Snapshot();
            CameraBrain.instance.SwitchPupitreCam(PupitreType.SC, true);
            Pupitre.GetCurrentlyUsed().Boot();
            desk.RunUntil(() => desk.Terminal != null && desk.Terminal.IsOpen(true), "the terminal");
            desk.Frames(0.5f);
            desk.BootText = "desk booted: " + Pupitre.GetCurrentlyUsed().infos.osType + "\n" + desk.Changes(false);
            return desk;
        }

        /// <summary>
        /// Stand-in only: the player quits; the scene is emptied and the load registrations are undone (the bridge's
        /// hooks are cleared), as before the game was started.
        /// </summary>
        public static void Quit()
        {
            if (booted) Restart();
            booted = false;
            EngineLoop.Reset();
            foreach (FieldInfo hook in typeof(ProgramsBridge).GetFields(BindingFlags.Static | BindingFlags.Public).Where(f => typeof(Delegate).IsAssignableFrom(f.FieldType)))
                hook.SetValue(null, null);
            Application.logMessageReceived -= listener;
            Application.printLogs = true;
        }

        /// <summary>The game's restart wipe: every restart hook the programs registered empties its lists.</summary>
        static void Restart()
        {
            foreach (FieldInfo hook in typeof(ProgramsBridge).GetFields(BindingFlags.Static | BindingFlags.Public)
                         .Where(f => f.Name.Contains("Raz") || f.Name.Contains("RAZ") || f.Name.Contains("Clear")))
            {
                try
                {
                    if (hook.GetValue(null) is Action action) action();
                    else if (hook.GetValue(null) is Action<bool> withFlag) withFlag(true);
                }
                catch (Exception) { } // a hook of a window the scene never finished: nothing of it to wipe
            }
            PopupManager.displayed.Clear();
            BubbleThoughtManager.displayed.Clear();
            ReadmeOverlay.isDisplayed = false;
            FenetreFocusManager.SetCurrent(null);
        }

        void OnLog(string condition, string stackTrace, LogType type)
        {
            logs.Add(type == LogType.Log ? condition : "[" + type + "] " + condition);
            if (type == LogType.Exception && Environment.GetEnvironmentVariable("DESK_TRACE") == "1") logs.Add(stackTrace);
        }

        void RunUntil(Func<bool> ready, string what)
        {
            for (float t = 0; !ready(); t += EngineLoop.DefaultStep)
            {
                if (t > ReadyTimeout)
                {
                    IEnumerable<string> faults = (ProgramsF.createTasks ?? new List<System.Threading.Tasks.Task>()).Where(k => k.IsFaulted)
                        .Select(k => k.Exception.InnerException).Select(e => e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
                    throw new TimeoutException("the boot never readied " + what + ":\n" + string.Join("\n", faults.Concat(logs.TakeLast(20))));
                }
                EngineLoop.Step();
            }
        }

        public void Frames(float seconds) => EngineLoop.Run(seconds);

        /// <summary>The terminal the player types into: the one of the desk in use.</summary>
        public PrgTerminal Terminal => Pupitre.GetCurrentlyUsed()?.GetProgram<PrgTerminal>(true);

        /// <summary>Types the line into the terminal's field and presses Enter, as a player does; returns what changed on screen.</summary>
        public string Type(string line)
        {
            Snapshot();
            if (Terminal?.graph.GetInputFieldText() != "")
            {
                // The field still holds a refused command: Ctrl+A selects it and the typing replaces it.
                Input.PressKey(KeyCode.LeftControl);
                Press(KeyCode.A);
                Input.ReleaseKey(KeyCode.LeftControl);
            }
            Input.TypeText(line);
            EngineLoop.Step();
            Press(KeyCode.Return);
            Frames(SettleSeconds);
            string changes = Changes();
            FTerminalPrefab view = Terminal?.graph;
            if (view != null && line.Trim() != "" && SameHue(view.enterFeedback.color, view.unknownCommandColor))
                changes = (changes + "\ncommand unknown" + (view.GetInputFieldText() != "" ? " (kept in the field: " + view.GetInputFieldText() + ")" : "")).TrimStart('\n');
            return changes;
        }

        static bool SameHue(Color a, Color b) => Mathf.Approximately(a.r, b.r) && Mathf.Approximately(a.g, b.g) && Mathf.Approximately(a.b, b.b);

        /// <summary>Presses a key with the held ones (Ctrl, ...), runs frames; returns what changed on screen.</summary>
        public string Key(KeyCode key, params KeyCode[] held)
        {
            Snapshot();
            foreach (KeyCode k in held) Input.PressKey(k);
            Press(key);
            foreach (KeyCode k in held) Input.ReleaseKey(k);
            Frames(SettleSeconds);
            return Changes();
        }

        static void Press(KeyCode key)
        {
            Input.PressKey(key);
            EngineLoop.Step();
            Input.ReleaseKey(key);
            EngineLoop.Step();
        }

        void Snapshot()
        {
            logs.Clear();
            windows.Clear();
            foreach (ProgramsF p in ProgramsF.GetListForLoadSave()) windows[p] = (Shown(p.etat), p.GetGraph() != null && p.IsMinimized());
            histories.Clear();
            foreach (Pupitre p in Pupitre.liste)
                if (p.GetProgram<PrgTerminal>(true)?.graph is FTerminalPrefab t) histories[p] = t.history.text;
            popups = PopupManager.displayed.Count;
            bubbles = BubbleThoughtManager.displayed.Count;
            readme = ReadmeOverlay.isDisplayed;
        }

        /// <summary>A window is on screen from its opening on, and off from its closing on.</summary>
        static OpenCloseStatus Shown(OpenCloseStatus s) => s == OpenCloseStatus.opening ? OpenCloseStatus.opened : s == OpenCloseStatus.closing ? OpenCloseStatus.closed : s;

        /// <summary>
        /// The new terminal history lines (another desk's prefixed with its OS), the windows opened, closed, minimised or
        /// maximised, the popups, bubbles and help shown, then the log lines (each once, with its count).
        /// </summary>
        string Changes(bool withLogs = true)
        {
            var lines = new List<string>();
            foreach (Pupitre p in Pupitre.liste)
            {
                if (!(p.GetProgram<PrgTerminal>(true)?.graph is FTerminalPrefab t)) continue;
                string before = histories.TryGetValue(p, out string h) ? h : "";
                if (t.history.text == before) continue;
                string added = t.history.text.EndsWith(before) ? t.history.text.Substring(0, t.history.text.Length - before.Length) : t.history.text;
                string prefix = p == Pupitre.GetCurrentlyUsed() ? "" : "[" + p.infos.osType + "] ";
                lines.AddRange(added.Split('\n').Reverse().Where(l => l != "").Select(l => prefix + MSG.RemoveRichText(l)));
            }
            int historyLines = lines.Count;
            foreach (ProgramsF p in ProgramsF.GetListForLoadSave())
            {
                if (!windows.TryGetValue(p, out var was)) continue;
                OpenCloseStatus now = Shown(p.etat);
                bool minimized = p.GetGraph() != null && p.IsMinimized();
                string title = p.GetFenetre_TranslatedName() + (p.osTarget == Pupitre.GetCurrentlyUsedOS() ? "" : " [" + Pupitre.GetByOS(p.osTarget).infos.osType + "]");
                if (now != was.state && (now == OpenCloseStatus.opened || was.state == OpenCloseStatus.opened))
                    lines.Add((now == OpenCloseStatus.opened ? "window opened: " : "window closed: ") + title);
                else if (minimized != was.minimized) lines.Add((minimized ? "window minimised: " : "window maximised: ") + title);
            }
            lines.AddRange(PopupManager.displayed.Skip(popups).Select(p => "popup (" + p.type + "): " + p.text));
            lines.AddRange(BubbleThoughtManager.displayed.Skip(bubbles).Select(b => "bubble (" + b.type + "): " + b.text));
            if (ReadmeOverlay.isDisplayed && !readme) lines.Add("help shown: " + ReadmeOverlay.displayedCat);
            if (withLogs)
            {
                var history = new HashSet<string>(lines.Take(historyLines));
                foreach (var g in logs.Where(l => !history.Contains(l)).GroupBy(l => l))
                    lines.Add(g.Count() == 1 ? g.Key : g.Key + " (x" + g.Count() + ")");
            }
            Snapshot();
            return string.Join("\n", lines);
        }
    }
}
