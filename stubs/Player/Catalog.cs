// Stand-in for the game's prefab assets (the Addressables catalog): the blank placeholders get what the program windows' prefabs hold.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IFSCL;
using IFSCL.Programs;
using TMPro;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;

namespace Player
{
    /// <summary>
    /// The window frames and the F*Prefab views: each address gets its placeholder, then the placeholder is
    /// given what the asset holds: UI objects (a rect, an image, an animator, a canvas group on each), the
    /// game's own sub-components its fields point at, blank palettes.
    /// </summary>
    static class Catalog
    {
        public const string ContentFolder = "Assets/AddressableAssets/FContentPrefab/";
        public static readonly string[] Frames = { "WindowFrame_SC", "WindowFrame_SC_Min", "WindowFrame_PC", "WindowFrame_SansEchec" };
        /// <summary>The arrays of colours, sprites and sounds a prefab sets up (a skin's colours, a state's icons) hold this many blank entries.</summary>
        const int PaletteSize = 8;
        static readonly Type[] Palette = { typeof(Color), typeof(Color32), typeof(Sprite), typeof(AudioClip) };
        static bool IsUiPart(Type t) => t == typeof(GameObject) || typeof(Graphic).IsAssignableFrom(t) || typeof(Selectable).IsAssignableFrom(t)
            || t == typeof(IFSCL.Programs.Web.WebInputContainer) || t == typeof(Transform);
        static readonly Assembly Game = typeof(GameScene).Assembly;

        /// <summary>What the objects of a view's fields carry besides the UI (a text, the view's link to its program).</summary>
        static readonly (Type view, string field, Type component)[] Carried =
        {
            (typeof(FOvervehiculePrefab), nameof(FOvervehiculePrefab.overvAnm), typeof(CurrentActionLink)),
            (typeof(FSeaMapPrefab), nameof(FSeaMapPrefab.skidOutOfBoundsWarning), typeof(TextMeshProUGUI)),
            (typeof(FHyperscanPrefab), nameof(FHyperscanPrefab.targetLinePrefab), typeof(UnityEngine.UI.Extensions.UILineRenderer)),
            (typeof(FSuperscanPrefab), nameof(FSuperscanPrefab.anim), typeof(AnimationEvents)),
        };

        /// <summary>The events the views' clips fire: state, normalized time, method of the animator's object.</summary>
        static readonly (string state, float time, string method)[] ClipEvents =
        {
            // The transition's background: the rise to Lyoko (virtualisation), the way back (devirtualisation), the revirtualisation.
            ("virtFondEarthLyoko_anm", 0.5f, nameof(VirtFond.CallVirtIllumination)), ("virtFondEarthLyoko_anm", 1f, nameof(VirtFond.AnmEndOnVirt)),
            ("virtFondLyokoEarth_anm", 1f, nameof(VirtFond.AnmEndAnimDevirt)), ("virtFondRevirt_anm", 1f, nameof(VirtFond.AnmOnRevirtEnd)),
            // The superscan's search, then its switch to the tower found.
            ("superscanChercheTour", 0.1f, nameof(AnimationEvents.superscanRechercheSon)), ("superscanChercheTour", 1f, nameof(AnimationEvents.superscanFoundSon)),
            ("superscanChercheTour", 1f, nameof(AnimationEvents.superscanFin)), ("superscanFinish", 1f, nameof(AnimationEvents.superscanEndSwitch)),
            // The multi-agent's transfer of its source.
            ("multiagent_transferSource", 1f, nameof(FMultiagentPrefab.OnTransferCompleteAnm)),
            // A phone locator portrait, once appeared, slides to its place.
            ("phonePortraitAppear", 1f, nameof(PortraitPhoneLoc.AnmPortraitCallSlide)),
            // A scanner's own bars (the multi-agent's scan, the simulations) end their loading.
            ("scannerIndiv_Loading", 1f, nameof(FScannerIndivPrefab.OnCompleteAnim)),
            // The monoscan's tower: it comes in (from empty or after the one shown), is scanned, goes out.
            ("towerAnim_in", 1f, nameof(FMonoscanPrefab.Event_OnTowerInComplete)), ("towerAnim_outToIn", 1f, nameof(FMonoscanPrefab.Event_OnTowerInComplete)),
            ("towerAnim_scan", 1f, nameof(FMonoscanPrefab.Event_OnScanComplete)), ("towerAnim_out", 1f, nameof(FMonoscanPrefab.Event_OnTowerOutComplete)),
            // The virtual map's locator: its bar's confirm ends the locate.
            ("locatorBigBarConfirm", 1f, nameof(RawLocator.Anm_OnLocEnded)),
            // The SC status's circuit cards, once all appeared.
            ("scStatus_showCards", 1f, nameof(FScStatusPrefab.AnmOnAllSlotAppeared)),
            // A scan card's virt scan ends its scan (a deferred virt waits for it).
            ("carteGraphVirt_virt", 1f, nameof(FScanCardPrefab.DoScanEndedSound)),
            // The console code's intro, once played, starts the console's mode.
            ("ConsoleCodeAnm", 1f, nameof(FConsoleCodePrefab.StartingCodeIntro)),
            // The voice modifier's load: the faces go round, then the voice's face is set.
            ("mvoix_init", 0.1f, nameof(FTelephonePrefab.Anm_StartLoopFaces)), ("mvoix_init", 1f, nameof(FTelephonePrefab.Anm_EndLoopFace)),
            // The OS toolbar's scale clips stop its animator at their end.
            ("osToolbarScaleUp", 1f, nameof(OSToolbar.Anm_DisableAnimator)), ("osToolbarScaleDown", 1f, nameof(OSToolbar.Anm_DisableAnimator)),
        };

        /// <summary>What the clips that bool parameters lead to show (the energy window's showStat clip shows its expense blocks).</summary>
        static readonly (string parameter, Action<Animator, bool> clip)[] BoolClips =
        {
            ("showStat", (animator, on) => animator.GetComponentInParent<FEnergyStatPrefab>()?.overblock.gameObject.SetActive(on)),
        };

        /// <summary>The sprite sheets whose sprites the code finds by name (the phone locator's portraits, one a character; the voice modifier's faces).</summary>
        static readonly Dictionary<(Type, string), string[]> SpriteSheets = new Dictionary<(Type, string), string[]>
        {
            [(typeof(GameSceneData), nameof(GameSceneData.phoneLocPortraits))] = Enum.GetNames(typeof(CharacterBase)).Select(c => "sps_phoneLocPortraits_" + c).ToArray(),
            // The voice modifier's faces, one a voice and a costume.
            [(typeof(FTelephonePrefab), nameof(FTelephonePrefab.faces))] = new[] { VoixAppel.dunbar, VoixAppel.stern, VoixAppel.dellarobbia, VoixAppel.ishiyama }
                .SelectMany(v => new[] { v.nom + "_earthS3", v.nom + "_earthS4" }).ToArray(),
        };

        /// <summary>The fields a view keeps for what it shows now (the skid panel zoomed in, the data interface read, the factory's pop card): empty in the prefab.</summary>
        static readonly (Type, string)[] StateFields =
        {
            (typeof(FSkidControlPrefab), nameof(FSkidControlPrefab.zoomedPanel)), (typeof(DataAccess), nameof(DataAccess.currentDataInterface)),
            (typeof(FVirtualShellPrefab), nameof(FVirtualShellPrefab.upperTitle)), // the shell's title bar, built at its first open
            (typeof(PopCardManager), nameof(PopCardManager.current)),
        };

        /// <summary>The arrays of parts whose every slot the prefab fills (the glyph recap's lines).</summary>
        static readonly (Type, string)[] PartArrays = { (typeof(FMasterCodeSolverPrefab), nameof(FMasterCodeSolverPrefab.recapLines)) };

        /// <summary>The rows of UI parts whose length the prefab sets to another than the usual.</summary>
        static readonly Dictionary<(Type, string), int> Counts = new Dictionary<(Type, string), int>
        {
            [(typeof(IFSCL.Programs.Web.WebPageHome), nameof(IFSCL.Programs.Web.WebPageHome.lastVisitedButtons))] = 3,
            // The phone's keys, one a key code (digits 0 to 9, then the action keys up to 30).
            [(typeof(FTelephonePrefab), nameof(FTelephonePrefab.buttonList))] = 31,
            [(typeof(StayContent), nameof(StayContent.scanJaugesStopFeeback))] = 3,
            [(typeof(VirtFond), nameof(VirtFond.camListe))] = 3, // the scanners' cameras
            [(typeof(FWayTowerInfoPrefab), nameof(FWayTowerInfoPrefab.infoCards))] = 8, // two a sector
            [(typeof(DataAccess), nameof(DataAccess.entries))] = 6, // the data interface's columns, one a data category
            // The builder's queue of five builds: an indicator and a wait bar a slot.
            [(typeof(FVirtualBuilderPrefab), nameof(FVirtualBuilderPrefab.indicators))] = 5,
            [(typeof(FVirtualBuilderPrefab), nameof(FVirtualBuilderPrefab.infiniteWaitBarSeparated))] = 5,
            [(typeof(MonoscanTowerGroup), nameof(MonoscanTowerGroup.dotPairs))] = 10, // the monoscan's dots: one pair a tower of a sector
            [(typeof(FMasterCodeSolverPrefab), nameof(FMasterCodeSolverPrefab.glyphEntries))] = 6, // the master code's six glyphs
            [(typeof(HistoryGraph), nameof(HistoryGraph.branches))] = PaletteSize, // the virtual packer's history rows, one a version of a pack
            [(typeof(CallToActionManager), nameof(CallToActionManager.btnArray))] = 5, // the factory map's actions: a terminal's three and an elevator's two
            [(typeof(FReplikaFactoryPlanPrefab), nameof(FReplikaFactoryPlanPrefab.scrollingHeights))] = PaletteSize, // the factory plan's scroll height a floor, one a plan container from floor -2
        };

        /// <summary>The transition's tabs in the order of its tab bar.</summary>
        static readonly UpperTabType[] TransitionTabs =
        {
            UpperTabType.transformation, UpperTabType.transformation, UpperTabType.transformation, UpperTabType.transformation, UpperTabType.transformation,
            UpperTabType.map, UpperTabType.sector, UpperTabType.Virt, UpperTabType.devirt, UpperTabType.revirt, UpperTabType.diffVirt, UpperTabType.CHRONO, UpperTabType.qualite, UpperTabType.analyse,
        };

        /// <summary>The lists of a view's parts the prefab fills (a list field of components): the view that holds them (any if none), their length.</summary>
        static readonly Dictionary<(Type, string), (Type view, int count)> ListCounts = new Dictionary<(Type, string), (Type, int)>
        {
            // The transition's tabs: five warriors' tabs, then the map, sector, virt, devirt, revirt, differed virt, chrono, quality and analysis tabs.
            [(typeof(UpperTabManager), nameof(UpperTabManager.tabs))] = (typeof(FTransitionPrefab), TransitionTabs.Length),
            // The scanners' gauges: one a scanner.
            [(typeof(StayContent), nameof(StayContent.scanJauges))] = (typeof(FTransitionPrefab), 3),
            [(typeof(TableauTransJauges), nameof(TableauTransJauges.tableauListe))] = (typeof(FTransitionPrefab), 6),
            [(typeof(CarreauxSept), nameof(CarreauxSept.listeAnimsCarreaux))] = (null, 7), // the seven squares
            [(typeof(FScannersPrefab), nameof(FScannersPrefab.scannersListe))] = (typeof(FScannersPrefab), 3), // one a scanner
        };

        /// <summary>Parts that lie deeper in a view than the usual completion reaches (the transition's DNA analysis): their own parts are completed too.</summary>
        static readonly Type[] Deep = { typeof(AnalysisEnsemble) };

        /// <summary>The animators a view plays on its own root object (whose clips call the view's methods).</summary>
        static readonly (Type view, string field)[] RootAnimators =
        {
            (typeof(FMultiagentPrefab), nameof(FMultiagentPrefab.mainAnimator)), (typeof(FScannerIndivPrefab), nameof(FScannerIndivPrefab.barres)),
            (typeof(PortraitPhoneLoc), nameof(PortraitPhoneLoc.animator)),
            (typeof(FMonoscanPrefab), nameof(FMonoscanPrefab.towerAnimator)), // the monoscan's tower: its clips call the view
            (typeof(RawLocator), nameof(RawLocator.bigBar)), // the virtual map locator's bar: its confirm calls the locator
            (typeof(FScStatusPrefab), nameof(FScStatusPrefab.mainAnim)), // the SC status: its cards' clip calls the view
            (typeof(FScanCardPrefab), nameof(FScanCardPrefab.anim)), // a scan card's cards: their scan's end calls the view
            (typeof(FConsoleCodePrefab), nameof(FConsoleCodePrefab.mainAnm)), // the console code's intro: its end calls the view
            (typeof(FTelephonePrefab), nameof(FTelephonePrefab.mvoix_animator)), // the voice modifier's load: its clip calls the phone
        };

        /// <summary>The objects that show their picture with another graphic than an image (a video is shown on a raw image).</summary>
        static readonly (Type component, Type graphic)[] DrawnBy = { (typeof(PausableVideoPlayer), typeof(RawImage)) };

        /// <summary>The rows a container of a view holds as its children (the virtual packer wheel's slices).</summary>
        static readonly (Type holder, string field, Type row, int count)[] Rows =
        {
            (typeof(IFSCL.Programs.VPack.VPackWheel), nameof(IFSCL.Programs.VPack.VPackWheel.slicesContainer), typeof(IFSCL.Programs.VPack.VPackWheelSlice), PaletteSize),
        };

        /// <summary>The slots of a view's array the prefab fills, each with an object carrying the element (the glyph recap's lines).</summary>
        static readonly (Type view, string field)[] Slots =
        {
            (typeof(FMasterCodeSolverPrefab), nameof(FMasterCodeSolverPrefab.recapLines)),
        };

        /// <summary>The Skidbladnir and its navskids, as the skid transfer's parts name them.</summary>
        static readonly string[] Vessels = { "skidbladnir", "navskidP", "navskidR", "navskidY", "navskidS" };

        /// <summary>The parts of a view's array that the code finds by their object's name (the skid transfer's frames, circles, lines and ship buttons, one a vessel).</summary>
        static readonly (Type view, string field, string[] names)[] NamedParts =
        {
            (typeof(FSkidTransPrefab), nameof(FSkidTransPrefab.cadres), Vessels.Select(v => "cadre_" + v).ToArray()),
            (typeof(FSkidTransPrefab), nameof(FSkidTransPrefab.ebq_circles), Vessels.Select(v => "circle_" + v).ToArray()),
            (typeof(FSkidTransPrefab), nameof(FSkidTransPrefab.dbq_circles), Vessels.Select(v => "circle_" + v).ToArray()),
            (typeof(FSkidTransPrefab), nameof(FSkidTransPrefab.tsl_circles), Vessels.Select(v => "circle_" + v).ToArray()),
            (typeof(FSkidTransPrefab), nameof(FSkidTransPrefab.dtl_circles), Vessels.Select(v => "circle_" + v).ToArray()),
            (typeof(FSkidTransPrefab), nameof(FSkidTransPrefab.lightsLines), Vessels.Select(v => "lightLine_" + v).ToArray()),
            (typeof(FSkidTransPrefab), nameof(FSkidTransPrefab.btnSkidLw), Vessels.Select(v => "btnSkidLw_" + v).ToArray()),
        };

        /// <summary>The tabs a view's tab bar holds: its default tab, then the tabs it opens for items (the global map's monitors).</summary>
        static readonly (Type view, UpperTabType type, int closable)[] Tabs =
        {
            (typeof(FGMapPrefab), UpperTabType.map, 4),
        };

        /// <summary>An engine component a game component points at on its own object (a video's player).</summary>
        static readonly (Type holder, string field)[] Own =
        {
            (typeof(PausableVideoPlayer), nameof(PausableVideoPlayer.control)),
        };

        /// <summary>What the objects of some components carry (a web page scrolls, a video shows on a raw image).</summary>
        static readonly (Type holder, Type component)[] CarriedBy =
        {
            (typeof(IFSCL.Programs.Web.WebPage), typeof(ScrollRect)),
            (typeof(PausableVideoPlayer), typeof(RawImage)),
        };

        /// <summary>The rows of buttons a component gathers from its children (a com card's menu and its buttons).</summary>
        static readonly (Type holder, Type row, int count)[] ChildRows =
        {
            (typeof(MenuCom), typeof(BtnCom), 10),
            (typeof(FEnergyTransmPrefab), typeof(EnergyCombineTourBloc), 4), // the energy transmission's four combined towers
        };

        /// <summary>A panel the code shows when asked (it has a Show, Display or IsDisplayed) starts hidden.</summary>
        static bool ShownOnDemand(Type t) => t.GetMethods().Any(m => m.Name == "Show" || m.Name == "Display" || m.Name == "IsDisplayed");

        /// <summary>The map views check the pointer over their own picture: their root holds a hover check.</summary>
        static readonly Type[] HoverChecked =
        {
            typeof(FSeaMapPrefab), typeof(FGMapPrefab), typeof(FNetHackPrefab), typeof(FVirtualMapPrefab), typeof(FReplikaFactoryPlanPrefab),
            typeof(FReplikaFactoryMapPrefab), typeof(FCombatPrefab), typeof(FSkidControlPrefab),
        };

        /// <summary>The components a prefab holds on its root object (a window's border hover check).</summary>
        static readonly Type[] OnRoot = { typeof(OverCheck) };

        /// <summary>The assets the code loads by name in place of Resources loads.</summary>
        public static readonly (string name, Type component)[] ByName =
        {
            ("PhoneGuidePrefab", typeof(IFSCL.UI.PhoneGuide)), ("LegendBlocPrefab", typeof(LegendBloc)), ("PortraitPhonePrefab", typeof(PortraitPhoneLoc)),
            ("MiniWindow_ReceiveInfoPrefab", typeof(MiniWindow)), ("LegendFactoryElementBlocPrefab", typeof(LegendFactoryElementBloc)),
        };

        /// <summary>What a named asset carries besides its component: on its root, or on a child of its own (a phone marker faces the map's camera and is followed on click).</summary>
        static readonly (string name, Type component, bool onChild)[] NamedCarries =
        {
            ("PhoneGuidePrefab", typeof(RTSCam.FollowOnClick), false), ("PhoneGuidePrefab", typeof(EvdevoTools.FaceCam), true),
        };

        /// <summary>How a named asset is set up (the receiving mini window fills its loading bar).</summary>
        static readonly (string name, Action<GameObject> setup)[] NamedSetups =
        {
            ("MiniWindow_ReceiveInfoPrefab", prefab => prefab.GetComponent<MiniWindow>().useLoadingBar = true),
        };

        public static GameObject Named((string name, Type component) asset)
        {
            GameObject prefab = Placeholders.CreatePrefab(asset.name, asset.component);
            foreach (var carried in NamedCarries.Where(c => c.name == asset.name))
                if (carried.onChild) Placeholders.CreatePrefab(carried.component.Name, carried.component).transform.SetParent(prefab.transform, false);
                else prefab.AddComponent(carried.component);
            CompleteGameComponents(prefab, prefab, 0);
            CompleteUi(prefab);
            foreach (var (view, field) in RootAnimators)
                foreach (Component c in prefab.GetComponentsInChildren(view, true)) view.GetField(field).SetValue(c, c.GetComponent<Animator>());
            foreach (var (name, setup) in NamedSetups.Where(s => s.name == asset.name)) setup(prefab);
            return prefab;
        }

        /// <summary>The diary videos the story finds by name (the prologue's), each with its file of the desktop folders, cyphered as the asset ships.</summary>
        static readonly (string name, DiarySource source, int dayNumber)[] VideoDiaries =
        {
            ("DF_day4500", DiarySource.franz, 4500),
        };

        static VideoDiaryFile VideoDiary((string name, DiarySource source, int dayNumber) asset)
        {
            var file = ScriptableObject.CreateInstance<VideoDiaryFile>();
            file.name = asset.name;
            file.source = asset.source;
            file.dayNumber = asset.dayNumber;
            file.UUID = "video-" + asset.name;
            FolderFileREF fileRef = FolderFileREF.GetList().Find(f => f.UUID == file.UUID)
                ?? FolderFileREF.Create(asset.name, DesktopFileType.diaryTextFile, SubFolderType.JOURNAUX_FAV_STY, file.UUID, false, false);
            fileRef.cyphered = true;
            return file;
        }

        /// <summary>Loads every window asset once (the loads complete on the next frame) and completes it; later loads get the same asset.</summary>
        public static void Load()
        {
            VideoDiaryFile.liste = VideoDiaries.Select(VideoDiary).ToArray();
            foreach (var (state, time, method) in ClipEvents) Animator.AddClipEvent(state, time, method);
            foreach (var (parameter, clip) in BoolClips) Animator.AddBoolClip(parameter, clip);
            var handles = new List<AsyncOperationHandle<GameObject>>();
            foreach (Type program in Game.GetTypes().Where(t => typeof(ProgramsF).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters))
            {
                Type view = ViewType(program);
                if (view == null) continue;
                string name = program.FullName.Replace("IFSCL.Programs.Prg", "");
                foreach (string variant in new[] { "F" + name + "Prefab", "F" + name + "_LargePrefab", "F" + name + "_PcVariantPrefab" })
                {
                    Addressables.keyComponents[ContentFolder + variant + ".prefab"] = view;
                    handles.Add(Addressables.LoadAssetAsync<GameObject>(ContentFolder + variant + ".prefab"));
                }
            }
            foreach (string frame in Frames)
            {
                Addressables.keyComponents[frame] = typeof(Fenetre);
                handles.Add(Addressables.LoadAssetAsync<GameObject>(frame));
            }
            EngineLoop.Step();
            foreach (AsyncOperationHandle<GameObject> handle in handles)
            {
                GameObject prefab = handle.Result;
                if (prefab.GetComponent<Fenetre>() is Fenetre frame)
                {
                    prefab.AddComponent<AudioSource>();
                    prefab.AddComponent<UnityEngine.EventSystems.EventTrigger>();
                    frame.maskContent.gameObject.AddComponent<Mask>();
                    // A frame drags itself: its drag panel sits on its root and moves the frame's rect.
                    prefab.AddComponent<DragPanel>().panelRectTransform = prefab.AddComponent<RectTransform>();
                    // A frame's top-left buttons (a window with its own sprites for them sets those).
                    var buttons = frame.ihg.GetComponent<IFSCL.UI.IconesHautGauche>() ?? frame.ihg.AddComponent<IFSCL.UI.IconesHautGauche>();
                    (buttons.btn01, buttons.btn02) = (FrameButton(frame.ihg, "btn01"), FrameButton(frame.ihg, "btn02"));
                }
                foreach (var (view, field, component) in Carried)
                    foreach (Component c in prefab.GetComponentsInChildren(view, true))
                    {
                        object value = view.GetField(field).GetValue(c);
                        GameObject go = value as GameObject ?? (value as Component)?.gameObject;
                        if (go != null && go.GetComponent(component) == null) go.AddComponent(component);
                        if (go != null && go.GetComponent(component) is AnimationEvents events) events.prgLink = (FContentPrefab)c; // the clip's events reach the view
                    }
                foreach (Type view in HoverChecked)
                    if (prefab.GetComponent(view) != null && prefab.GetComponent<OverCheck>() == null) { prefab.AddComponent<UnityEngine.EventSystems.EventTrigger>(); prefab.AddComponent<OverCheck>(); }
                // A view plays its own sounds on two sources (the phone's imitation voice and its line).
                if (prefab.GetComponent<FContentPrefab>() != null)
                    for (int i = 0; i < 2; i++) Placeholders.CreatePrefab("audioSource" + i, typeof(AudioSource)).transform.SetParent(prefab.transform, false);
                CompleteGameComponents(prefab, prefab, 0);
                // A state field's object the blank wiring made is not in the prefab.
                foreach (var (holder, field) in StateFields)
                    foreach (Component c in prefab.GetComponentsInChildren(holder, true))
                        if (holder.GetField(field).GetValue(c) is GameObject blank) { holder.GetField(field).SetValue(c, null); UnityEngine.Object.DestroyImmediate(blank); }
                foreach (Type deep in Deep)
                    foreach (Component c in prefab.GetComponentsInChildren(deep, true)) CompleteGameComponents(c.gameObject, prefab, 1);
                foreach (var (holder, field, row, count) in Rows)
                    foreach (Component c in prefab.GetComponentsInChildren(holder, true))
                        if (holder.GetField(field).GetValue(c) is Transform container)
                            for (int i = 0; i < count; i++)
                            {
                                GameObject part = Placeholders.CreatePrefab(row.Name + i, typeof(RectTransform), row);
                                part.transform.SetParent(container, false);
                                CompleteGameComponents(part, prefab, 1);
                            }
                foreach (var (holder, row, count) in ChildRows)
                    foreach (Component c in prefab.GetComponentsInChildren(holder, true))
                        for (int i = 0; i < count; i++)
                        {
                            GameObject child = Placeholders.CreatePrefab(row.Name + "_" + i, typeof(RectTransform), row);
                            child.transform.SetParent(c.transform, false);
                            CompleteGameComponents(child, prefab, 1);
                        }
                // The factory map's pop cards: one a factory element type.
                foreach (PopCardManager cards in prefab.GetComponentsInChildren<PopCardManager>(true))
                    foreach (ElementTypes type in Enum.GetValues(typeof(ElementTypes)).Cast<ElementTypes>().Where(t => t.ToString().StartsWith("ReplikaFactory")))
                    {
                        GameObject card = Placeholders.CreatePrefab("popCard_" + type, typeof(RectTransform), typeof(PopCard));
                        card.transform.SetParent(cards.transform, false);
                        card.GetComponent<PopCard>().pType = type;
                        cards.popCards.Add(card.GetComponent<PopCard>());
                    }
                // Each slot of a view's array gets its part, under the view, named as given.
                void FillSlots(Component c, Array slots, Func<int, string> name)
                {
                    Type element = slots.GetType().GetElementType();
                    for (int i = 0; i < slots.Length; i++)
                    {
                        GameObject part = Placeholders.CreatePrefab(name(i), typeof(RectTransform), element);
                        part.transform.SetParent(c.transform, false);
                        CompleteGameComponents(part, prefab, 1);
                        slots.SetValue(part.GetComponent(element), i);
                    }
                }
                foreach (var (view, field) in Slots)
                    foreach (Component c in prefab.GetComponentsInChildren(view, true))
                        if (view.GetField(field).GetValue(c) is Array slots) FillSlots(c, slots, i => field + i);
                foreach (var (view, field, names) in NamedParts)
                    foreach (Component c in prefab.GetComponentsInChildren(view, true))
                    {
                        Array parts = Array.CreateInstance(view.GetField(field).FieldType.GetElementType(), names.Length);
                        FillSlots(c, parts, i => names[i]);
                        view.GetField(field).SetValue(c, parts);
                    }
                foreach (var (holder, field) in Own)
                    foreach (Component c in prefab.GetComponentsInChildren(holder, true))
                        if (holder.GetField(field) is FieldInfo f && !(f.GetValue(c) as UnityEngine.Object))
                            f.SetValue(c, c.GetComponent(f.FieldType) ?? c.gameObject.AddComponent(f.FieldType));
                foreach (var (view, type, closable) in Tabs)
                    foreach (Component c in prefab.GetComponentsInChildren(view, true))
                        foreach (UpperTabManager bar in c.GetComponentsInChildren<UpperTabManager>(true))
                            for (int i = 0; i <= closable; i++)
                            {
                                GameObject part = Placeholders.CreatePrefab("tab (" + i + ")", typeof(RectTransform), typeof(UpperTab));
                                part.transform.SetParent(bar.transform, false);
                                CompleteGameComponents(part, prefab, 1);
                                UpperTab tab = part.GetComponent<UpperTab>();
                                (tab.num, tab.tabType, tab.closable) = (i, type, i > 0);
                                bar.tabs.Add(tab);
                            }
                foreach (var (holder, component) in CarriedBy)
                    foreach (Component c in prefab.GetComponentsInChildren(holder, true))
                        if (c.GetComponent(component) == null) c.gameObject.AddComponent(component);
                CompleteUi(prefab);
                // A line a view draws between two of its parts holds its two ends.
                foreach (UnityEngine.UI.Extensions.UILineRenderer line in prefab.GetComponentsInChildren<UnityEngine.UI.Extensions.UILineRenderer>(true))
                    if (line.m_points == null || line.m_points.Length == 0) line.m_points = new Vector2[2];
                foreach (var (view, field) in RootAnimators)
                    foreach (Component c in prefab.GetComponentsInChildren(view, true)) view.GetField(field).SetValue(c, c.GetComponent<Animator>());
                foreach (FComCardPrefab card in prefab.GetComponentsInChildren<FComCardPrefab>(true))
                {
                    card.menuPrincipal.typeM = TypeMenu.principal;
                    card.menuSecondaire.typeM = TypeMenu.secondaire;
                    card.menuSecondaireD.typeM = TypeMenu.secondaireD;
                    card.menuMaze.typeM = TypeMenu.maze;
                    card.bloc.gameObject.SetActive(false); // the panel of a reason the warrior cannot be ordered, shown with one
                }
                // The net control's button connects the antenna with a warrior.
                foreach (FNetControlPrefab net in prefab.GetComponentsInChildren<FNetControlPrefab>(true))
                    FrameButton(net.gameObject, "btnConnectAntenna").GetComponent<Button>().onClick.AddPersistentListener(net.ConnectAntennaWithLW);
                foreach (FGMapPrefab map in prefab.GetComponentsInChildren<FGMapPrefab>(true))
                {
                    // The telecom monitor's portrait places, and their spacing by the number shown.
                    for (int i = 0; i < PaletteSize; i++)
                    {
                        GameObject place = Placeholders.CreatePrefab("portraitPos" + i, typeof(RectTransform));
                        place.transform.SetParent(map.monitorTelecom.transform, false);
                        map.monitorTelecom.portraitPosList.Add(place);
                    }
                    map.monitorTelecom.portraitPosSpacing = Enumerable.Range(0, PaletteSize + 1).Select(n => 10f).ToList();
                    // The panels asking for a data source: a background and a text each.
                    foreach (GameObject panel in new[] { map.dataSourceRequired0, map.dataSourceRequired1, map.dataSourceRequired2 })
                    {
                        Placeholders.CreatePrefab("background", typeof(RectTransform), typeof(Image)).transform.SetParent(panel.transform, false);
                        Placeholders.CreatePrefab("text", typeof(RectTransform), typeof(TextMeshProUGUI)).transform.SetParent(panel.transform, false);
                    }
                    // Its monitors, each showing the items of its type (the weather one is held as a monitor of any type).
                    GameObject weather = Placeholders.CreatePrefab(nameof(map.monitorWeatherCalculation), typeof(RectTransform), typeof(IFSCL.Programs.Monitor.MonitorWeatherCalculation));
                    weather.transform.SetParent(map.transform, false);
                    CompleteGameComponents(weather, prefab, 1);
                    CompleteUi(weather);
                    weather.SetActive(false);
                    map.monitorWeatherCalculation = weather.GetComponent<IFSCL.Programs.Monitor.MonitorWeatherCalculation>();
                    map.monitorTelecom.monitorType = RealMapItemType.Telecom;
                    map.monitorPylon.monitorType = RealMapItemType.Tower;
                    map.monitorAutobus.monitorType = RealMapItemType.Autobus;
                    map.monitorMeteor.monitorType = RealMapItemType.Meteor;
                    map.monitorFighterAircraft.monitorType = RealMapItemType.Plane;
                    map.monitorTrain.monitorType = RealMapItemType.Train;
                    map.monitorScreensList = new IFSCL.Programs.Monitor.MonitorScreen[] { map.monitorMeteor, map.monitorAutobus, map.monitorPylon, map.monitorFighterAircraft, map.monitorTrain,
                        map.monitorGravity, map.monitorMilitarySat, map.monitorTelecom, map.monitorWeatherCalculation, map.monitorSismicCenter };
                }
                foreach (FTransitionPrefab transition in prefab.GetComponentsInChildren<FTransitionPrefab>(true))
                {
                    UpperTabManager bar = transition.upperTabManager;
                    for (int i = 0; i < bar.tabs.Count; i++) { bar.tabs[i].tabType = TransitionTabs[i]; bar.tabs[i].num = i; }
                    bar.tabOnOpening = bar.tabs[0];
                    bar.SelectUpperTab(bar.tabs[0]);
                }
                foreach (FTerminalPrefab terminal in prefab.GetComponentsInChildren<FTerminalPrefab>(true))
                {
                    terminal.inputField.characterLimit = 35;
                    terminal.unknownCommandColor = new Color(1f, 0.2f, 0.2f);
                    terminal.recognizedCommandColor = new Color(0.2f, 1f, 0.4f);
                    terminal.enterFeedback.gameObject.SetActive(false);
                    // The shortcut editor's rows: one a function key, F4 to F12.
                    for (int f = 4; f <= 12; f++)
                    {
                        GameObject row = Placeholders.CreatePrefab("shortcutF" + f, typeof(RectTransform), typeof(IFSCL.TerminalShortcutSetter));
                        row.transform.SetParent(terminal.shortcutSetterContainer.annexeListeContent.transform, false);
                        CompleteUi(row);
                    }
                }
            }
        }

        /// <summary>The view a program's window shows: the view type its generic base names.</summary>
        static Type ViewType(Type program)
        {
            for (Type t = program; t != null; t = t.BaseType)
                if (t.IsGenericType && t.GetGenericArguments()[0] is Type g && typeof(FContentPrefab).IsAssignableFrom(g)) return g;
            return null;
        }

        /// <summary>Every object of a window prefab is a UI object: a rect, an image (unless it shows text), an animator, a canvas group.</summary>
        public static void CompleteUi(GameObject prefab)
        {
            foreach (Transform t in prefab.GetComponentsInChildren<Transform>(true).ToList())
            {
                GameObject go = t.gameObject;
                if (!(go.transform is RectTransform)) go.AddComponent<RectTransform>();
                if (go.GetComponent<Graphic>() == null && go.GetComponent<TMP_Text>() == null)
                    go.AddComponent(DrawnBy.FirstOrDefault(d => go.GetComponent(d.component) != null).graphic ?? typeof(Image));
                if ((go.GetComponent<Text>() != null || go.GetComponent<TMP_Text>() != null) && go.GetComponent<Outline>() == null) go.AddComponent<Outline>();
                if (go.GetComponent<Animator>() == null) go.AddComponent<Animator>();
                if (go.GetComponent<CanvasGroup>() == null) go.AddComponent<CanvasGroup>();
            }
            // A field that held an object's transform holds its rect now.
            foreach (Component c in prefab.GetComponentsInChildren<Component>(true))
                for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (typeof(Transform).IsAssignableFrom(f.FieldType) && f.GetValue(c) is Transform old && old.gameObject.transform != old && f.FieldType.IsInstanceOfType(old.gameObject.transform))
                            f.SetValue(c, old.gameObject.transform);
        }

        /// <summary>
        /// A prefab holds the game's own components its fields point at (a view's sub-panels, a frame's drag
        /// handle...): a field pointing at a type the prefab already holds points at that one, a field named as a
        /// prefab gets a prefab of its own, else the placeholder gets a child carrying it (hidden if it is a panel shown on demand). Scene managers (a type with a static instance of itself) are never part
        /// of a prefab. Empty palettes get blank entries.
        /// </summary>
        static bool LinksElsewhere(Component c, FieldInfo field, Component part)
        {
            for (Type t = c.GetType(); t != null && t.Assembly == Game; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (f != field && f.FieldType.IsInstanceOfType(part) && ReferenceEquals(f.GetValue(c), part)) return true;
            return false;
        }

        static GameObject FrameButton(GameObject row, string name)
        {
            GameObject button = Placeholders.CreatePrefab(name, typeof(RectTransform), typeof(Image), typeof(Button));
            button.transform.SetParent(row.transform, false);
            return button;
        }

        public static void CompleteGameComponents(GameObject go, GameObject root, int depth)
        {
            if (depth > 2) return;
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c is Transform) continue;
                for (Type t = c.GetType(); t != null && t.Assembly == Game; t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        Type ft = f.FieldType;
                        if (StateFields.Contains((t, f.Name))) continue;
                        if (PartArrays.Contains((t, f.Name)) && f.GetValue(c) is Array slots && slots.Length > 0 && slots.GetValue(0) == null)
                        {
                            for (int i = 0; i < slots.Length; i++)
                            {
                                GameObject part = Placeholders.CreatePrefab(f.Name + i, typeof(RectTransform), ft.GetElementType());
                                part.transform.SetParent(go.transform, false);
                                CompleteGameComponents(part, root, depth + 1);
                                slots.SetValue(part.GetComponent(ft.GetElementType()), i);
                            }
                            continue;
                        }
                        if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true)) || f.IsDefined(typeof(HideInInspector), true)) continue;
                        if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && ft.GetGenericArguments()[0] == typeof(GameObject) && Counts.TryGetValue((t, f.Name), out int listCount))
                        {
                            // A list of UI objects the prefab sets up (the phone's keys) is a row as well.
                            var list = new List<GameObject>();
                            for (int i = 0; i < listCount; i++)
                            {
                                GameObject part = Placeholders.CreatePrefab(f.Name + i, typeof(RectTransform), typeof(Button));
                                part.transform.SetParent(go.transform, false);
                                list.Add(part);
                            }
                            f.SetValue(c, list);
                            continue;
                        }
                        if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && typeof(Component).IsAssignableFrom(ft.GetGenericArguments()[0])
                            && ListCounts.TryGetValue((t, f.Name), out var listed) && (listed.view == null || root.GetComponent(listed.view) != null) && f.GetValue(c) is System.Collections.IList { Count: 0 } rows)
                        {
                            // A list of the view's parts the prefab holds (the transition's tabs, a gauge's bars) has its entries.
                            Type rt = ft.GetGenericArguments()[0];
                            for (int i = 0; i < listed.count; i++)
                            {
                                GameObject part = Placeholders.CreatePrefab(f.Name + i, typeof(RectTransform), rt);
                                part.transform.SetParent(go.transform, false);
                                if (rt.Assembly == Game) CompleteGameComponents(part, root, depth + 1);
                                rows.Add(part.GetComponent(rt));
                            }
                            continue;
                        }
                        if (ft == typeof(float[]) && Counts.TryGetValue((t, f.Name), out int numbers) && f.GetValue(c) is Array { Length: 0 })
                        {
                            f.SetValue(c, new float[numbers]); // blank numbers: all zero
                            continue;
                        }
                        if (ft.IsArray && (IsUiPart(ft.GetElementType()) || Counts.ContainsKey((t, f.Name))) && f.GetValue(c) is Array { Length: 0 })
                        {
                            // A row of UI parts (bars, icons, labelled buttons) holds a few blank objects.
                            int count = Counts.TryGetValue((t, f.Name), out int n) ? n : PaletteSize;
                            Array parts = Array.CreateInstance(ft.GetElementType(), count);
                            for (int i = 0; i < count; i++)
                            {
                                bool plain = ft.GetElementType() == typeof(GameObject) || ft.GetElementType() == typeof(Transform);
                                GameObject part = Placeholders.CreatePrefab(f.Name + i, typeof(RectTransform), plain ? null : ft.GetElementType());
                                part.transform.SetParent(go.transform, false);
                                if (ft.GetElementType() == typeof(GameObject) || typeof(Selectable).IsAssignableFrom(ft.GetElementType()))
                                    Placeholders.CreatePrefab("label", typeof(TextMeshProUGUI)).transform.SetParent(part.transform, false);
                                if (ft.GetElementType().Assembly == Game) CompleteGameComponents(part, root, depth + 1);
                                parts.SetValue(ft.GetElementType() == typeof(GameObject) ? part : ft.GetElementType() == typeof(Transform) ? part.transform : (object)part.GetComponent(ft.GetElementType()), i);
                            }
                            f.SetValue(c, parts);
                            continue;
                        }
                        if (ft.IsArray && Palette.Contains(ft.GetElementType()) && f.GetValue(c) is Array { Length: 0 })
                        {
                            if (SpriteSheets.TryGetValue((t, f.Name), out string[] names))
                            {
                                f.SetValue(c, names.Select(n => (Sprite)Placeholders.Blank(typeof(Sprite), n)).ToArray());
                                continue;
                            }
                            Array filled = Array.CreateInstance(ft.GetElementType(), PaletteSize);
                            if (!ft.GetElementType().IsValueType)
                                for (int i = 0; i < PaletteSize; i++) filled.SetValue(Placeholders.Blank(ft.GetElementType(), f.Name + i), i);
                            f.SetValue(c, filled);
                            continue;
                        }
                        if (ft.IsInterface && ft.Assembly == Game && f.GetValue(c) == null)
                        {
                            // A scene or prefab wires an interface field (as its serializer does) with the one component that implements it.
                            Type[] implementors = Game.GetTypes().Where(i => ft.IsAssignableFrom(i) && typeof(MonoBehaviour).IsAssignableFrom(i) && !i.IsAbstract && !i.ContainsGenericParameters).ToArray();
                            if (implementors.Length != 1) continue;
                            ft = implementors[0];
                        }
                        else if (!typeof(MonoBehaviour).IsAssignableFrom(ft) || ft.ContainsGenericParameters || ft.Assembly != Game) continue;
                        if (f.GetValue(c) as UnityEngine.Object) continue;
                        // A part held elsewhere in the prefab is the one linked, unless this component already links it by
                        // another field (a card's four menus are four menus).
                        Component held = root.GetComponentsInChildren(ft, true).FirstOrDefault(h => !LinksElsewhere(c, f, h));
                        if (held == null && OnRoot.Contains(ft)) held = root.AddComponent(ft);
                        if (held != null) { f.SetValue(c, held); continue; }
                        if (typeof(FContentPrefab).IsAssignableFrom(ft)) continue; // a link to the view the window loads, set when it loads
                        bool asPrefab = f.Name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0;
                        if (ft.IsAbstract || Scene.IsManager(ft)) continue;
                        GameObject child;
                        try { child = Placeholders.CreatePrefab(f.Name, typeof(RectTransform), ft); }
                        catch (MissingMethodException) { continue; } // a blank of an asset type the stand-in cannot make
                        f.SetValue(c, child.GetComponent(ft));
                        if (asPrefab)
                        {
                            CompleteGameComponents(child, child, depth + 1);
                            CompleteUi(child);
                            continue;
                        }
                        if (ShownOnDemand(ft)) child.SetActive(false);
                        child.transform.SetParent(go.transform, false);
                        CompleteGameComponents(child, root, depth + 1);
                    }
            }
        }
    }
}
