// Stand-in for the engine's player: starts the game scene, boots the desk the player sits at and types lines into its terminal, as a player does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using IFSCL;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.Save;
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
        readonly Dictionary<string, bool> panels = new Dictionary<string, bool>();
        readonly List<string> events = new List<string>();
        bool enterFeedback;
        string entered = "";
        readonly Dictionary<Pupitre, string> histories = new Dictionary<Pupitre, string>();
        int popups, bubbles;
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

            // Whatever ran before (a game, a test of one part), the game's restart hooks wipe what it left, then the scene is emptied.
            Assembly game = typeof(GameScene).Assembly;
            Program.RunRegistrations(game, RuntimeInitializeLoadType.SubsystemRegistration, RuntimeInitializeLoadType.AfterAssembliesLoaded,
                RuntimeInitializeLoadType.BeforeSplashScreen, RuntimeInitializeLoadType.BeforeSceneLoad);
            Restart();
            booted = true;
            EngineLoop.Reset();
            Program.RunRegistrations(game, RuntimeInitializeLoadType.SubsystemRegistration, RuntimeInitializeLoadType.AfterAssembliesLoaded,
                RuntimeInitializeLoadType.BeforeSplashScreen, RuntimeInitializeLoadType.BeforeSceneLoad);
            Scene.Build();
            Program.RunRegistrations(game, RuntimeInitializeLoadType.AfterSceneLoad);
            desk.RunUntil(() => GameScene.initEnd, "the programs' windows");

            desk.Step();
            desk.Snapshot();
            CameraBrain.instance.SwitchPupitreCam(PupitreType.SC, true);
            Pupitre.GetCurrentlyUsed().Boot();
            desk.RunUntil(() => desk.Terminal != null && desk.Terminal.IsOpen(true), "the terminal");
            desk.Frames(0.5f);
            desk.BootText = "desk booted: " + Pupitre.GetCurrentlyUsed().infos.osType + "\n" + desk.Changes(false);
            return desk;
        }

        /// <summary>Begins a new game as the game's menu does: the story from its first chapter; returns what changed on screen.</summary>
        public string NewGame()
        {
            ChapterManager.NewGame();
            Frames(SettleSeconds);
            return Changes();
        }

        /// <summary>
        /// Loads the game saved in the file: the file is put where the game reads its saves (the player's save of
        /// the mode in play), then the game loads it; returns what changed on screen.
        /// </summary>
        public string Load(string file)
        {
            if (!File.Exists(file)) return "no save file: " + file;
            if (!SaveGameManager.IsSave(file)) return "not a save: " + file;
            string folder = SaveFolderUtilities.GetSavedGameFolder(VarG.gameMode == GameMode.story, false);
            string slot = Path.Combine(folder, "game.json");
            Directory.CreateDirectory(folder);
            if (Path.GetFullPath(file) != Path.GetFullPath(slot)) File.Copy(file, slot, true);
            if (!SaveGameManager.LoadGame(false)) return "not a save: " + file;
            Frames(SettleSeconds);
            return "game loaded: chapter " + ChapterManager.currentChapter.id + ", step " + ChapterManager.currentStep + "\n" + Changes();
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

        /// <summary>The restart hooks whose flag tells a return to the past (which keeps the windows' lists), not a restart.</summary>
        static readonly string[] FenlerenFlagged = { nameof(ProgramsBridge.telephoneRazAll), nameof(ProgramsBridge.virtualShellRazAll), nameof(ProgramsBridge.transferBarRaz) };

        /// <summary>The game's restart wipe: every restart hook the programs registered empties its lists.</summary>
        static void Restart()
        {
            // The mission first, while what it tells (the phones, the alerts' windows) is still there.
            try { MissionManager.StopIt(true, false); }
            catch (Exception) { } // the phones it tells were never made
            foreach (FieldInfo hook in typeof(ProgramsBridge).GetFields(BindingFlags.Static | BindingFlags.Public)
                         .Where(f => f.Name.Contains("Raz") || f.Name.Contains("RAZ") || f.Name.Contains("Clear")))
            {
                try
                {
                    if (hook.GetValue(null) is Action action) action();
                    else if (hook.GetValue(null) is Action<bool> withFlag) withFlag(!FenlerenFlagged.Contains(hook.Name));
                }
                catch (Exception) { } // a hook of a window the scene never finished: nothing of it to wipe
            }
            // A new game: what a loaded save replaces (the mode, the chapter and step, the inventory, the objectives) as at the start.
            VarG.gameMode = default;
            ChapterManager.currentChapter = new ChapterManager.Chapter();
            ChapterManager.currentStep = 0;
            InventoryManager.RAZ();
            IFSCL.Database.GameObjectiveList.RemoveAllObjectives();
            IFSCL.Database.StoryConstantList.PRE_LOAD();
            VarG.modePause = VarG.modePauseRebootFENLEREN = false;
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
                Step();
            }
        }

        /// <summary>Runs frames; what changes on screen meanwhile is told by the next <see cref="Type"/>, <see cref="Key"/> or <see cref="Watch"/>.</summary>
        public void Frames(float seconds)
        {
            for (float t = 0; t < seconds - 1e-5f; t += EngineLoop.DefaultStep) Step();
        }

        /// <summary>Runs frames and returns what changed on screen meanwhile (something the player waits for, a click's effect...).</summary>
        public string Watch(float seconds)
        {
            Frames(seconds);
            return Changes();
        }

        /// <summary>The terminal the player types into: the one of the desk in use.</summary>
        public PrgTerminal Terminal => Pupitre.GetCurrentlyUsed()?.GetProgram<PrgTerminal>(true);

        /// <summary>Types the line into the terminal's field and presses Enter, as a player does; returns what changed on screen.</summary>
        public string Type(string line)
        {
            // The player clicks into the terminal first if it or its field does not have the keyboard.
            if (!Terminal.graph.IsInputFieldFocused() || FenetreFocusManager.GetCurrent() != Terminal)
            {
                Terminal.GiveKeyboardFocus();
                Step();
            }
            if (Terminal?.graph.GetInputFieldText() != "")
            {
                // The field still holds a refused command: Ctrl+A selects it and the typing replaces it.
                Input.PressKey(KeyCode.LeftControl);
                Press(KeyCode.A);
                Input.ReleaseKey(KeyCode.LeftControl);
            }
            Input.TypeText(line);
            Step();
            entered = line.Trim();
            Press(KeyCode.Return);
            Frames(SettleSeconds);
            entered = "";
            return Changes();
        }

        /// <summary>
        /// Clicks the shown button with that label on an open com card (the one with the keyboard first), as a player does
        /// with the mouse; returns what changed on screen, then the buttons the card shows (greyed ones marked).
        /// </summary>
        public string Click(string label)
        {
            PrgComCard card = PrgComCard.liste.Where(c => c != null && c.IsOpen()).OrderBy(c => FenetreFocusManager.GetCurrent() == c ? 0 : 1)
                .FirstOrDefault(c => Buttons(c).Any(b => b.txt.text == label));
            if (card == null) return "no button shown: " + label;
            Buttons(card).First(b => b.txt.text == label).Btn();
            Frames(SettleSeconds);
            string changes = Changes();
            return (changes == "" ? "" : changes + "\n") + Title(card) + " shows: " + string.Join(" | ", Buttons(card).Select(b => b.txt.text + (b.greyed ? " (grey)" : "")));
        }

        static IEnumerable<BtnCom> Buttons(PrgComCard card) =>
            new[] { card.graph.menuPrincipal, card.graph.menuSecondaire, card.graph.menuSecondaireD }.SelectMany(m => m.GetComponentsInChildren<BtnCom>());

        /// <summary>Presses a key with the held ones (Ctrl, ...), runs frames; returns what changed on screen.</summary>
        public string Key(KeyCode key, params KeyCode[] held)
        {
            foreach (KeyCode k in held) Input.PressKey(k);
            Press(key);
            foreach (KeyCode k in held) Input.ReleaseKey(k);
            Frames(SettleSeconds);
            return Changes();
        }

        void Press(KeyCode key)
        {
            Input.PressKey(key);
            Step();
            Input.ReleaseKey(key);
            Step();
        }

        /// <summary>The title the window shows (a com card's names its warrior), else its program's.</summary>
        static string Title(ProgramsF p)
        {
            try { return MSG.RemoveRichText(p.GetDynamicTitleName()); }
            catch (Exception) { return p.GetFenetre_TranslatedName(); }
        }

        /// <summary>One frame, then what it changed on screen is noted: windows, the terminal's enter feedback, the panels.</summary>
        void Step()
        {
            EngineLoop.Step();
            foreach (ProgramsF p in ProgramsF.GetListForLoadSave())
            {
                var now = (Shown(p.etat), p.fGameObject != null && p.GetGraph() != null && p.IsMinimized());
                if (!windows.TryGetValue(p, out var was)) { windows[p] = now; continue; }
                if (now == was) continue;
                windows[p] = now;
                string title = Title(p) + (p.osTarget == Pupitre.GetCurrentlyUsedOS() ? "" : " [" + Pupitre.GetByOS(p.osTarget).infos.osType + "]");
                if (now.Item1 != was.state && (now.Item1 == OpenCloseStatus.opened || was.state == OpenCloseStatus.opened))
                    events.Add((now.Item1 == OpenCloseStatus.opened ? "window opened: " : "window closed: ") + title);
                else if (now.Item2 != was.minimized) events.Add((now.Item2 ? "window minimised: " : "window maximised: ") + title);
            }
            FTerminalPrefab view = Terminal?.graph;
            bool feedback = view != null && view.enterFeedback.gameObject.activeSelf;
            if (feedback && !enterFeedback && entered != "" && SameHue(view.enterFeedback.color, view.unknownCommandColor))
                events.Add("command unknown" + (view.GetInputFieldText() != "" ? " (kept in the field: " + view.GetInputFieldText() + ")" : ""));
            enterFeedback = feedback;
            foreach (var panel in Panels())
            {
                bool shown = panel.shown();
                if (panels.TryGetValue(panel.name, out bool was) && was != shown)
                    events.Add((shown ? "shown: " : "hidden: ") + panel.name + (panel.name == "help" ? " (" + ReadmeOverlay.displayedCat + ")" + (shown ? "\n" + MSG.RemoveRichText(ReadmeOverlay.displayedText) : "") : ""));
                panels[panel.name] = shown;
            }
        }

        /// <summary>The panels of the desks that are not windows: the help, the kernel updater, the F-key shortcut editor, the first boot screen.</summary>
        IEnumerable<(string name, Func<bool> shown)> Panels()
        {
            yield return ("help", () => ReadmeOverlay.isDisplayed);
            if (KernelUpdater.instance) yield return ("kernel updater", () => KernelUpdater.instance.ocs == OpenCloseStatus.opened || KernelUpdater.instance.ocs == OpenCloseStatus.opening);
            if (Terminal?.graph.shortcutSetterContainer is TerminalShortcutContainer keys) yield return ("F-key shortcuts", () => keys.IsDisplayed());
            if (Pupitre.GetCurrentlyUsed()?.firstBootScreen is FirstBootScreen login) yield return ("first boot screen", () => login.gameObject.activeSelf);
        }

        static bool SameHue(Color a, Color b) => Mathf.Approximately(a.r, b.r) && Mathf.Approximately(a.g, b.g) && Mathf.Approximately(a.b, b.b);

        /// <summary>A window is on screen from its opening on, and off from its closing on.</summary>
        static OpenCloseStatus Shown(OpenCloseStatus s) =>
            s == OpenCloseStatus.opening || s == OpenCloseStatus.OpeningStarted ? OpenCloseStatus.opened : s == OpenCloseStatus.closing ? OpenCloseStatus.closed : s;

        /// <summary>
        /// What changed on screen since the last call: the new terminal history lines (another desk's prefixed with its OS),
        /// the windows opened, closed, minimised or maximised, the panels shown or hidden, the popups and bubbles, then the
        /// log lines (each once, with its count).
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
            var history = new HashSet<string>(lines);
            lines.AddRange(events);
            lines.AddRange(PopupManager.displayed.Skip(popups).Select(p => "popup (" + p.type + "): " + p.text));
            lines.AddRange(BubbleThoughtManager.displayed.Skip(bubbles).Select(b => "bubble (" + b.type + "): " + b.text));
            if (withLogs)
                foreach (var g in logs.Select(MSG.RemoveRichText).Where(l => !history.Contains(l)).GroupBy(l => l))
                    lines.Add(g.Count() == 1 ? g.Key : g.Key + " (x" + g.Count() + ")");
            Snapshot();
            return string.Join("\n", lines);
        }

        /// <summary>What is on screen now, what later changes are told against.</summary>
        void Snapshot()
        {
            logs.Clear();
            events.Clear();
            histories.Clear();
            foreach (Pupitre p in Pupitre.liste)
                if (p.GetProgram<PrgTerminal>(true)?.graph is FTerminalPrefab t) histories[p] = t.history.text;
            popups = PopupManager.displayed.Count;
            bubbles = BubbleThoughtManager.displayed.Count;
        }
    }
}
