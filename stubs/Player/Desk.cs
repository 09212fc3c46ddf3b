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

        /// <summary>The scene file's part: the root objects and desks, as the game scene holds them.</summary>
        static class Scene
        {
            public static void Build()
            {
                foreach (var (os, pupitreType, name) in new[]
                {
                    (OSTarget.scOs, typeof(PupitreSc), "Pupitre_SC"), (OSTarget.aelitaOs, typeof(PupitrePc_Generic), "Pupitre_PC_J"),
                    (OSTarget.jeremieOs, typeof(PupitreLp), "Pupitre_LP"), (OSTarget.franzOs, typeof(Pupitre), "Pupitre_Franz"),
                    (OSTarget.codeLyokoOs, typeof(Pupitre), "Pupitre_CodeLyoko"), (OSTarget.xana, typeof(Pupitre), "Pupitre_Xana"),
                    (OSTarget.game, typeof(Pupitre), "Pupitre_Game"),
                })
                    BuildDesk(os, pupitreType, name);

                var prefabs = new List<UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<GameObject>>();
                foreach (Type t in ProgramClasses())
                {
                    Type graph = GraphType(t);
                    if (graph == null) continue;
                    string key = t.FullName.Replace("IFSCL.Programs.Prg", "");
                    foreach (string variant in new[] { "F" + key + "Prefab", "F" + key + "_LargePrefab", "F" + key + "_PcVariantPrefab" })
                    {
                        string address = "Assets/AddressableAssets/FContentPrefab/" + variant + ".prefab";
                        Addressables.keyComponents[address] = graph;
                        prefabs.Add(Addressables.LoadAssetAsync<GameObject>(address));
                    }
                }
                foreach (string frame in new[] { "WindowFrame_SC", "WindowFrame_SC_Min", "WindowFrame_PC", "WindowFrame_SansEchec" })
                {
                    Addressables.keyComponents[frame] = typeof(Fenetre);
                    prefabs.Add(Addressables.LoadAssetAsync<GameObject>(frame));
                }
                EngineLoop.Step();
                foreach (var handle in prefabs)
                {
                    GameObject prefab = handle.Result;
                    if (prefab.GetComponent<Fenetre>() != null) { prefab.AddComponent<AudioSource>(); prefab.AddComponent<UnityEngine.EventSystems.EventTrigger>(); }
                    else if (prefab.GetComponent<Animator>() == null) prefab.AddComponent<Animator>();
                    Complete(prefab, prefab, 0);
                }
                foreach (var handle in prefabs)
                    foreach (FTerminalPrefab terminal in handle.Result.GetComponentsInChildren<FTerminalPrefab>(true)) terminal.inputField.characterLimit = 35;

                foreach (Type manager in Managers()) Root(manager, manager.Name);
                foreach (Holo3D.Placement placement in Enum.GetValues(typeof(Holo3D.Placement)))
                    Root(typeof(Holo3D), "Holo3D_" + placement, c => ((Holo3D)c).placement = placement);
                Root(typeof(IFSCL.AbstractWorld.Navskid3D), "Navskid3D_grey", c => ((IFSCL.AbstractWorld.Navskid3D)c).isGreyInstance = true);
                Root(typeof(IFSCL.AbstractWorld.Navskid3D), "Navskid3D_base");
                Root(typeof(GameScene), "GameScene");
            }

            /// <summary>
            /// A prefab holds the game's own components its fields point at (a view's sub-panels, a frame's
            /// drag handle...): a field pointing at a type the prefab already holds points at that one, else the
            /// blank placeholder gets a hidden child carrying it, as the asset would hold a panel not shown yet.
            /// Scene managers (a type with a static instance of itself) are never part of a prefab.
            /// </summary>
            /// <summary>The arrays of colours, sprites and sounds a prefab sets up (a skin's colours, a state's icons) hold this many blank entries.</summary>
            const int PaletteSize = 8;
            static readonly Type[] Palette = { typeof(Color), typeof(Color32), typeof(Sprite), typeof(AudioClip) };

            static void Complete(GameObject go, GameObject root, int depth)
            {
                if (!(go.transform is RectTransform)) go.AddComponent<RectTransform>();
                if (depth > 2) return;
                foreach (Component c in go.GetComponents<Component>())
                {
                    if (c is Transform) continue;
                    for (Type t = c.GetType(); t != null && t.Assembly == typeof(GameScene).Assembly; t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            Type ft = f.FieldType;
                            if (ft.IsArray && Palette.Contains(ft.GetElementType()) && f.GetValue(c) is Array { Length: 0 } && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
                            {
                                Array filled = Array.CreateInstance(ft.GetElementType(), PaletteSize);
                                if (!ft.GetElementType().IsValueType)
                                    for (int i = 0; i < PaletteSize; i++) filled.SetValue(Placeholders.Blank(ft.GetElementType(), f.Name + i), i);
                                f.SetValue(c, filled);
                                continue;
                            }
                            if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true)) || f.IsDefined(typeof(HideInInspector), true)) continue;
                            if (!typeof(MonoBehaviour).IsAssignableFrom(ft) || ft.IsGenericTypeDefinition || ft.Assembly != typeof(GameScene).Assembly) continue;
                            if (f.GetValue(c) as UnityEngine.Object) continue;
                            Component held = root.GetComponentsInChildren(ft, true).FirstOrDefault();
                            if (held != null) { f.SetValue(c, held); continue; }
                            if (ft.IsAbstract || ft.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Any(s => s.FieldType == ft)) continue;
                            GameObject child;
                            try { child = Placeholders.CreatePrefab(f.Name, typeof(RectTransform), ft); }
                            catch (MissingMethodException) { continue; } // a blank of an asset type the stand-in cannot make
                            child.SetActive(false);
                            child.transform.SetParent(go.transform, false);
                            f.SetValue(c, child.GetComponent(ft));
                            Complete(child, root, depth + 1);
                        }
                }
            }

            static IEnumerable<Type> ProgramClasses() => typeof(ProgramsF).Assembly.GetTypes().Where(t => typeof(ProgramsF).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition);

            static Type GraphType(Type program)
            {
                for (Type t = program; t != null; t = t.BaseType)
                    if (t.IsGenericType && t.GetGenericArguments()[0] is Type g && typeof(FContentPrefab).IsAssignableFrom(g)) return g;
                return null;
            }

            /// <summary>The scene's managers: each component the code reaches through a static instance of its own type.</summary>
            static IEnumerable<Type> Managers() => typeof(GameScene).Assembly.GetTypes()
                .Where(t => typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters
                    && !typeof(Pupitre).IsAssignableFrom(t) && t != typeof(GameScene) && t != typeof(KernelUpdater)
                    && t.GetFields(BindingFlags.Static | BindingFlags.Public).Any(f => f.FieldType == t && (f.Name == "instance" || f.Name == "Instance")))
                .OrderBy(t => t.FullName);

            static Component Root(Type type, string name, Action<Component> setup = null)
            {
                var go = new GameObject(name, typeof(RectTransform));
                go.SetActive(false);
                Component c = go.AddComponent(type);
                Placeholders.Wire(go);
                setup?.Invoke(c);
                go.SetActive(true);
                return c;
            }

            static T Child<T>(GameObject parent, string name) where T : Component
            {
                var go = new GameObject(name, typeof(RectTransform));
                go.SetActive(false);
                go.transform.SetParent(parent.transform, false);
                T c = go.AddComponent<T>();
                Placeholders.Wire(go);
                go.SetActive(true);
                return c;
            }

            static void BuildDesk(OSTarget os, Type type, string name)
            {
                var go = new GameObject(name, typeof(RectTransform));
                go.SetActive(false);
                var pupitre = (Pupitre)go.AddComponent(type);
                Placeholders.Wire(go);
                pupitre.infos.osTarget = os;
                pupitre.infos.osType = os.ToString().ToUpperInvariant();
                pupitre.infos.startUpBar = Placeholders.CreatePrefab("OsStartupBar", typeof(OsStartupBar)).GetComponent<OsStartupBar>();
                pupitre.firstBootScreen = Child<FirstBootScreen>(go, "FirstBootScreen");
                if (pupitre is PupitreSc sc)
                {
                    sc.kernelUpdater = Child<KernelUpdater>(go, "KernelUpdater");
                    sc.cdPlayer = Child<Lecteur>(go, "CdPlayer");
                }
                if (pupitre is PupitrePc_Generic || pupitre is PupitreLp)
                {
                    pupitre.cdPlayer = Child<Lecteur>(go, "CdPlayer");
                    pupitre.fdPlayer = Child<Lecteur>(go, "FdPlayer");
                }
                go.SetActive(true);
            }
        }
    }
}
