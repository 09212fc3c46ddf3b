// Stand-in for the game scene file: the scene's root objects (the managers, the desks with their OS screens), as the scene holds them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using UnityEngine;

namespace Player
{
    /// <summary>
    /// The game scene: seven desks (the supercomputer's, the PC and the laptop with their drives and toolbars,
    /// and the other OS screens), every manager the code reaches as X.instance, the objects the code finds by
    /// name, and last the GameScene whose start builds the program windows.
    /// </summary>
    static class Scene
    {
        static readonly Assembly Game = typeof(GameScene).Assembly;

        /// <summary>The OS names the desks' screens show.</summary>
        static readonly Dictionary<OSTarget, string> OsTypes = new Dictionary<OSTarget, string>
        {
            [OSTarget.scOs] = "KADIC OS", [OSTarget.aelitaOs] = "AELITA OS", [OSTarget.jeremieOs] = "JEREMIE OS", [OSTarget.franzOs] = "FRANZ OS",
            [OSTarget.codeLyokoOs] = "CODE LYOKO OS", [OSTarget.xana] = "XANA OS", [OSTarget.game] = "GAME OS",
        };

        /// <summary>The location managers of the scene: each on its location's root, named "LOC_" and the location.</summary>
        static readonly Dictionary<Type, LocationProperty> Locations = new Dictionary<Type, LocationProperty>
        {
            [typeof(LabLocManager)] = LocationProperty.Laboratoire, [typeof(ScannerLocManager)] = LocationProperty.SectorScanner,
        };

        /// <summary>The global map's places: the map's field, its view type, where it stands on the map.</summary>
        static readonly (string field, GlobalMapViewType type, Vector3 position)[] Places =
        {
            (nameof(GlobalMap3D.kadic), GlobalMapViewType.City, new Vector3(-20f, 0f, 15f)), (nameof(GlobalMap3D.factory), GlobalMapViewType.Factory, new Vector3(35f, 0f, -10f)),
            (nameof(GlobalMap3D.woods), GlobalMapViewType.Something, new Vector3(-45f, 0f, -30f)), (nameof(GlobalMap3D.hermitage), GlobalMapViewType.City, new Vector3(-35f, 0f, -15f)),
            (nameof(GlobalMap3D.ishiHouse), GlobalMapViewType.City, new Vector3(-5f, 0f, 30f)),
            (nameof(GlobalMap3D.nuclearPowerPlant), GlobalMapViewType.nuclearPowerPlant, new Vector3(60f, 0f, 40f)),
            (nameof(GlobalMap3D.petroChemicalPlant), GlobalMapViewType.Something, new Vector3(70f, 0f, -40f)),
        };

        /// <summary>The spots the chapters' steps find by name (out of bed, the schoolyard from the dormitory's hall), where they stand.</summary>
        static readonly (string name, Vector3 position)[] Spots = { ("obj_outBed", new Vector3(2f, 0f, 1f)), ("obj_schoolyardA_from_dormHall", new Vector3(40f, 0f, -25f)) };

        public static void Build()
        {
            Catalog.Load();
            new GameObject("EventSystem").AddComponent<UnityEngine.EventSystems.EventSystem>().gameObject.AddComponent<StandaloneInputModuleCustom>(); // the scene's input module sits on its event system

            Desk(OSTarget.scOs, typeof(PupitreSc), "Pupitre_SC");
            Desk(OSTarget.aelitaOs, typeof(PupitrePc_Generic), "Pupitre_PC_J");
            Desk(OSTarget.jeremieOs, typeof(PupitreLp), "Pupitre_LP");
            Desk(OSTarget.franzOs, typeof(Pupitre), "Pupitre_Franz");
            Desk(OSTarget.codeLyokoOs, typeof(Pupitre), "Pupitre_CodeLyoko");
            Desk(OSTarget.xana, typeof(Pupitre), "Pupitre_Xana");
            Desk(OSTarget.game, typeof(Pupitre), "Pupitre_Game");

            // The virtual world (camps, team, sectors, vehicles and their 3D views) as the game builds it.
            VirtualWorldScene.Build();
            foreach (Supercalculateur sc in Supercalculateur.listeSc) sc.core.nomLoaded = sc.nom; // a world's core bears the world's name
            // The global map: its places (city objects) lie under its container, each of its view type, at its place.
            Root(typeof(GlobalMap3D), nameof(GlobalMap3D), c =>
            {
                foreach (var (field, type, position) in Places)
                {
                    var place = (CityObject)typeof(GlobalMap3D).GetField(field).GetValue(c);
                    place.transform.SetParent(((GlobalMap3D)c).cityObjectsContainer.transform, false);
                    (place.gType, place.transform.position) = (type, position);
                }
            });
            foreach (Type manager in Managers().Where(m => InstanceOf(m) == null)) Root(manager, Locations.TryGetValue(manager, out LocationProperty location) ? "LOC_" + location : manager.Name);
            GameSceneData.instance.virtualShell_UpperBar.AddComponent<TMPro.TextMeshProUGUI>(); // the virtual shell's title bar is its title text
            RealPlayer.instance.playedUnit = VarG.jeremie; // the player at the desks plays Jeremie
            foreach (Holo3D.Placement placement in Enum.GetValues(typeof(Holo3D.Placement)))
                Root(typeof(Holo3D), "Holo3D_" + placement, c => ((Holo3D)c).placement = placement);
            Root(typeof(Navskid3D), "Navskid3D_grey", c => ((Navskid3D)c).isGreyInstance = true);
            Root(typeof(Navskid3D), "Navskid3D_base");
            foreach (OSTarget os in new[] { OSTarget.scOs, OSTarget.aelitaOs, OSTarget.franzOs, OSTarget.codeLyokoOs, OSTarget.jeremieOs })
                Root(typeof(GrilleConnexion3D), "GrilleConnexion3D_" + os, c =>
                {
                    ((GrilleConnexion3D)c).osTarget = os;
                    ((GrilleConnexion3D)c).animator = c.gameObject.AddComponent<Animator>(); // a grid plays its clips on its own object
                });
            Root(typeof(CibleOver), "CibleOver");
            foreach (var (spot, position) in Spots) new GameObject(spot).transform.position = position;
            Root(typeof(IFSCL.UI.RadialMenu), "RadialMenu").gameObject.SetActive(false); // closed until the player opens it
            var targetCrd = new GameObject("TargetCRD", typeof(RectTransform));
            Root(typeof(MiniCarteCrd), "MiniCarteCrd", null, targetCrd).gameObject.AddComponent<MeshRenderer>();
            foreach (CityObject building in UnityEngine.Object.FindObjectsOfType<CityObject>(true)) building.gameObject.AddComponent<MeshRenderer>(); // the global map's buildings
            // The global map's place of each world: the Earth's, and the virtual worlds' at the factory, where the supercomputer stands.
            foreach (WorldType world in Enum.GetValues(typeof(WorldType)).Cast<WorldType>().Distinct().Where(w => w != WorldType.INEXISTANT))
                Root(typeof(GlobalMapLocationTarget), "GlobalMapLocationTarget_" + world, c => ((GlobalMapLocationTarget)c).world = world,
                    world == WorldType.EARTH ? GlobalMap3D.instance.gameObject : GlobalMap3D.instance.factory.gameObject);
            // The Replika's factory: the room its translated warriors arrive in, and its element.
            var translationRoom = new GameObject("TranslationRoom").AddComponent<ReplikaFactoryRoom>();
            translationRoom.transform.SetParent(ReplikaFactoryAsset.instance.transform, false);
            translationRoom.mainElement = new GameObject("translationRoom", typeof(ReplikaFactoryTerminalLink)).AddComponent<ReplikaFactoryElement>();
            translationRoom.mainElement.elementType = ElementTypes.ReplikaFactoryTranslationRoom;
            translationRoom.mainElement.transform.SetParent(translationRoom.transform, false);
            GameSceneData.instance.loadReplacements.AddRange(Catalog.ByName.Select(Catalog.Named));
            foreach (GameObject zone in new[] { GameSceneData.instance.battleZonePrefabSea, GameSceneData.instance.battleZonePrefabTranslated })
                zone.AddComponent<BattleZone>();
            AbstractWorldStage.instance.RTCam_Locator.AddComponent<Camera>();
            AbstractWorldStage.instance.RTCam_LyokoMap.AddComponent<Camera>();
            AbstractWorldStage.instance.RTCamParent_Locator.AddComponent<Animator>();
            AbstractWorldStage.instance.RTCamParent_Transporter.AddComponent<Animator>();
            IFSCL.AbstractWorld.JournalFranz3D.Instance.gameObject.AddComponent<Animator>();

            Root(typeof(GameScene), "GameScene", c => ((GameScene)c).battleCardsCamTextures =
                Enumerable.Range(0, ProgramConfigREF.GetByEnum(ProgramConfigName.combat).instancesCount).Select(i => new RenderTexture(256, 256, 0)).ToArray());
        }

        /// <summary>The scene's managers: each component the code reaches through a static instance of its own type (one left destroyed by an earlier scene is made again).</summary>
        static IEnumerable<Type> Managers() => Game.GetTypes()
            .Where(t => IsManager(t) && !t.IsAbstract && !t.ContainsGenericParameters
                && !typeof(Pupitre).IsAssignableFrom(t) && t != typeof(GameScene) && t != typeof(KernelUpdater))
            .OrderBy(t => t.FullName);

        static UnityEngine.Object InstanceOf(Type manager) => manager.GetFields(BindingFlags.Static | BindingFlags.Public)
            .First(f => f.FieldType == manager && (f.Name == "instance" || f.Name == "Instance")).GetValue(null) as UnityEngine.Object;

        public static bool IsManager(Type t) => typeof(MonoBehaviour).IsAssignableFrom(t)
            && t.GetFields(BindingFlags.Static | BindingFlags.Public).Any(f => f.FieldType == t && (f.Name == "instance" || f.Name == "Instance"));

        /// <summary>A scene object: created inactive, wired as the scene file holds it, then activated (Awake runs on it wired).</summary>
        static Component Root(Type type, string name, Action<Component> setup = null, GameObject parent = null)
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.SetActive(false);
            if (parent != null) go.transform.SetParent(parent.transform, false);
            Component c = go.AddComponent(type);
            Placeholders.Wire(go);
            Catalog.CompleteGameComponents(go, go, 0);
            foreach (RTSCam.RtsCamera rts in go.GetComponentsInChildren<RTSCam.RtsCamera>(true))
                if (rts.GetComponent<Camera>() == null) rts.gameObject.AddComponent<Camera>();
            // A renderer of the scene draws with a material.
            foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>(true))
                if (renderer.sharedMaterial == null) renderer.sharedMaterial = new Material((Shader)null) { name = renderer.name };
            setup?.Invoke(c);
            go.SetActive(true);
            return c;
        }

        static T Child<T>(GameObject parent, string name, Action<Component> setup = null) where T : Component => (T)Root(typeof(T), name, setup, parent);

        static void Desk(OSTarget os, Type type, string name)
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.SetActive(false);
            var pupitre = (Pupitre)go.AddComponent(type);
            go.AddComponent<UnityEngine.UI.CanvasScaler>().referenceResolution = new Vector2(1920, 1080);
            Placeholders.Wire(go);
            pupitre.infos.osTarget = os;
            pupitre.infos.osType = OsTypes[os];
            pupitre.infos.startUpBar = Placeholders.CreatePrefab("OsStartupBar", typeof(OsStartupBar)).GetComponent<OsStartupBar>();
            pupitre.infos.startUpBar.duration = 1f;
            pupitre.firstBootScreen = Child<FirstBootScreen>(go, "FirstBootScreen");
            pupitre.firstBootScreen.gameObject.SetActive(false);
            if (pupitre is PupitreSc sc)
            {
                sc.kernelUpdater = Child<KernelUpdater>(go, "KernelUpdater");
                sc.interfaceHaute = Child<TerminalShortcutContainer>(go, "InterfaceHaute");
                sc.cdPlayer = Child<Lecteur>(go, "CdPlayer");
                // The transfer bar: its five cards, and its four buttons (move the bar, scanners, link, Lyoko connection).
                var bar = Child<TransferBarGraph>(go, "TransferBar");
                bar.btns = Enum.GetValues(typeof(BtnTransfTarget)).Cast<BtnTransfTarget>()
                    .Select(t => Child<BtnTransf>(bar.gameObject, "BtnTransf_" + t, c => ((BtnTransf)c).target = t)).ToArray();
                Catalog.CompleteUi(bar.gameObject);
                sc.transferBar = bar.gameObject;
            }
            if (pupitre is PupitrePc_Generic || pupitre is PupitreLp)
            {
                pupitre.cdPlayer = Child<Lecteur>(go, "CdPlayer");
                pupitre.fdPlayer = Child<Lecteur>(go, "FdPlayer");
                var toolbar = Child<OSToolbar>(go, "OSToolbar");
                toolbar.animator = toolbar.gameObject.AddComponent<Animator>(); // its scale clips play on its own object and call it
                toolbar.btnArray = Enumerable.Range(0, 7).Select(id => Child<ToolbarBtn>(toolbar.gameObject, "ToolbarBtn_" + id)).ToArray();
                foreach (ToolbarBtn btn in toolbar.btnArray)
                {
                    btn.id = Array.IndexOf(toolbar.btnArray, btn);
                    btn.toolbarLink = toolbar;
                    btn.gameObject.AddComponent<UnityEngine.UI.Button>();
                }
                pupitre.toolbar = toolbar;
                var desktop = Child<DesktopFolderAndFiles>(go, "Desktop");
                foreach (FolderType folderType in Enum.GetValues(typeof(FolderType)).Cast<FolderType>().Distinct().Where(f => f != FolderType.NULL && f != FolderType.Origin))
                    desktop.folders.Add(Child<DesktopFolder>(desktop.gameObject, "folder_" + folderType, c => ((DesktopFolder)c).subFolderType = SubFolderType.Origin));
                foreach (DesktopFolder folder in desktop.folders) folder.folderType = (FolderType)Enum.Parse(typeof(FolderType), folder.name.Substring("folder_".Length));
                pupitre.desktop = desktop;
            }
            go.SetActive(true);
        }
    }
}
