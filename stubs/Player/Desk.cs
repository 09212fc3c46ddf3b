// Stand-in for the engine's player and the game scene file: builds the scene's root objects, boots the desk the player sits at and types lines into its terminal.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using IFSCL;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace Player
{
    /// <summary>
    /// The game started as the engine's player would start it, with the scene a scene file would hold:
    /// the managers reached as X.instance, the desks with their OS screens, and the player at the SC desk.
    /// </summary>
    public sealed class Desk
    {
        /// <summary>Seconds of frames a typed line is given to settle.</summary>
        public const float SettleSeconds = 1.5f;
        const float BootTimeout = 30f;

        readonly List<string> logs = new List<string>();
        /// <summary>What the boot put on screen.</summary>
        public string BootText { get; private set; }
        readonly Dictionary<ProgramsF, (OpenCloseStatus state, bool minimized)> windows = new Dictionary<ProgramsF, (OpenCloseStatus, bool)>();
        readonly Dictionary<OSTarget, string> histories = new Dictionary<OSTarget, string>();

        public static Desk Boot()
        {
            var desk = new Desk();
            Application.printLogs = false;
            Application.logMessageReceived -= current;
            current = desk.OnLog;
            Application.logMessageReceived += current;

            EngineLoop.Reset();
            GameScene.initEnd = false;
            ProgramsBridge.allCreated = false;
            ProgramsBridge.allPrgLoaded = false;
            Assembly game = typeof(GameScene).Assembly;
            Program.RunRegistrations(game, RuntimeInitializeLoadType.SubsystemRegistration, RuntimeInitializeLoadType.AfterAssembliesLoaded,
                RuntimeInitializeLoadType.BeforeSplashScreen, RuntimeInitializeLoadType.BeforeSceneLoad);
            Scene.Build();
            Program.RunRegistrations(game, RuntimeInitializeLoadType.AfterSceneLoad);

            desk.RunUntil(() => GameScene.initEnd, "the programs' windows");
            desk.Snapshot();
            Pupitre.SetCurrentlyUsed(PupitreSc.instance);
            PupitreSc.instance.Boot();
            desk.RunUntil(() => ProgramsF.GetAByOS<PrgTerminal>(Pupitre.GetCurrentlyUsedOS()).IsOpen(true), "the terminal");
            desk.Frames(0.5f);
            desk.BootText = "desk booted: " + PupitreSc.instance.infos.osType + "\n" + desk.Changes(false);
            desk.Snapshot();
            desk.logs.Clear();
            return desk;
        }

        static Application.LogCallback current;
        void OnLog(string condition, string stackTrace, LogType type)
        {
            logs.Add(type == LogType.Log ? condition : "[" + type + "] " + condition);
            if (Environment.GetEnvironmentVariable("DESK_TRACE") == "1" && type == LogType.Exception) logs.Add(stackTrace);
        }

        void RunUntil(Func<bool> ready, string what)
        {
            for (float t = 0; !ready(); t += EngineLoop.DefaultStep)
            {
                if (t > BootTimeout && Environment.GetEnvironmentVariable("DESK_LOG") is string file)
                {
                    logs.AddRange(UnityEngine.Object.FindObjectsOfType<Fenetre>().Select(f => "STILL ACTIVE: " + f.name + " " + f.programLink));
                    if (ProgramsF.createTasks != null)
                        logs.AddRange(ProgramsF.createTasks.Where(k => k.IsFaulted).Select(k => "FAULT: " + k.Exception.InnerException.GetType().Name + " " + k.Exception.InnerException.Message + "\n" + k.Exception.InnerException.StackTrace.Split('\n').Take(4).Aggregate((a, b) => a + "\n" + b)));
                    System.IO.File.WriteAllLines(file, logs);
                }
                if (t > BootTimeout) throw new TimeoutException("the boot never readied " + what + ":\n" + string.Join("\n", logs.TakeLast(20)));
                EngineLoop.Step();
            }
        }

        public void Frames(float seconds) => EngineLoop.Run(seconds);

        /// <summary>The terminal the player types into: the one of the desk in use.</summary>
        public PrgTerminal Terminal => ProgramsF.GetAByOS<PrgTerminal>(Pupitre.GetCurrentlyUsedOS(), true);

        /// <summary>Types the line into the terminal's field and presses Enter, as a player does; returns what changed on screen.</summary>
        public string Type(string line)
        {
            Snapshot();
            logs.Clear();
            Input.TypeText(line);
            EngineLoop.Step();
            Press(KeyCode.Return);
            Frames(SettleSeconds);
            return Changes();
        }

        /// <summary>Presses and releases a key (with held modifiers), runs frames, returns what changed.</summary>
        public string Key(KeyCode key, params KeyCode[] held)
        {
            Snapshot();
            logs.Clear();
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
            windows.Clear();
            foreach (ProgramsF p in ProgramsF.GetListForLoadSave()) windows[p] = (Norm(p.etat), p.GetGraph() != null && p.IsMinimized());
            histories.Clear();
            foreach (Pupitre p in Pupitre.liste)
            {
                PrgTerminal t = p.GetProgram<PrgTerminal>(true);
                if (t?.graph != null) histories[p.infos.osTarget] = t.graph.history.text;
            }
        }

        static OpenCloseStatus Norm(OpenCloseStatus s) => s == OpenCloseStatus.opening ? OpenCloseStatus.opened : s == OpenCloseStatus.closing ? OpenCloseStatus.closed : s;

        /// <summary>The new terminal history lines, the windows that changed state, the popups, bubbles and log lines since the last snapshot.</summary>
        string Changes(bool withLogs = true)
        {
            var sb = new StringBuilder();
            foreach (Pupitre p in Pupitre.liste)
            {
                PrgTerminal t = p.GetProgram<PrgTerminal>(true);
                if (t?.graph == null) continue;
                string before = histories.TryGetValue(p.infos.osTarget, out string h) ? h : "";
                string now = t.graph.history.text;
                if (now == before) continue;
                string added = now.EndsWith(before) ? now.Substring(0, now.Length - before.Length) : now;
                string prefix = p == Pupitre.GetCurrentlyUsed() ? "" : "[" + p.infos.osTarget + "] ";
                foreach (string l in added.Split('\n').Reverse().Where(l => l != "")) sb.AppendLine(prefix + l);
            }
            foreach (ProgramsF p in ProgramsF.GetListForLoadSave())
            {
                if (!windows.TryGetValue(p, out var was)) continue;
                OpenCloseStatus now = Norm(p.etat);
                bool minimized = p.GetGraph() != null && p.IsMinimized();
                string where = p.osTarget == Pupitre.GetCurrentlyUsedOS() ? "" : " [" + p.osTarget + "]";
                if (now != was.state) sb.AppendLine((now == OpenCloseStatus.opened ? "window opened: " : "window closed: ") + p.GetFenetre_TranslatedName() + where);
                else if (minimized != was.minimized) sb.AppendLine((minimized ? "window minimised: " : "window maximised: ") + p.GetFenetre_TranslatedName() + where);
            }
            if (withLogs) foreach (string l in logs) sb.AppendLine(l);
            return sb.ToString().TrimEnd('\n', '\r');
        }
    }
}
