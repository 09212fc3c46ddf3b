/*
 * Builds the whole virtual world in code: camps, characters, scanners, Lyoko's supercomputer with
 * four surface sectors, Carthage and the network, a replika supercomputer, the vehicles, story
 * spots and the 3D view managers. Build empties every static registry, then runs the steps in an
 * order where later ones read VarG fields set by earlier ones, such as VarG.carthage for the
 * vehicles and the skid's module list for the panels. Objects are GameObjects under one root, made
 * through Child and ChildObject, and tower universe ids come from one counter that Clear resets.
 * VirtualWorldStart then waits for the game scene's init before telling the overvehicle windows
 * that the vehicles exist.
 */
using System;
using System.Linq;
using UnityEngine;
using RTSCam;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.Programs.SkidContent;
using IFSCL.Skid;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// The virtual world as the game scene holds it: the camps, the team, the factory scanners,
	/// Lyoko's supercomputer with its sectors and towers, a replika, the vehicles, the story spots,
	/// and the 3D views of the virtual world. Only what the code names is here.
	/// </summary>
	public static class VirtualWorldScene
	{
		/// <summary>
		/// Towers per surface sector; the passage ring links tower index towersBySector - 1 of one
		/// sector to tower 0 of the next.
		/// </summary>
		const int towersBySector = 10;

		/// <summary>
		/// Next inUniverseID handed out by NewTower. After Clear it starts at 0, so ids follow
		/// build order: ice 0–9, desert 10–19, forest 20–29, mountain 30–39, Carthage's tower 40,
		/// replika 41–43.
		/// </summary>
		static int nextUnivID;
		/// <summary>
		/// Parent of the world objects; the views made in BuildManagers are root objects of their
		/// own.
		/// </summary>
		static Transform root;

		/// <summary>
		/// Builds it all again from scratch; the scene managers already there are kept.
		/// </summary>
		public static void Build()
		{
			// Registries are emptied first so a second Build does not list the previous world's
			// towers, sectors and warriors next to the new ones.
			Clear();
			root = new GameObject("VirtualWorld").transform;
			root.gameObject.AddComponent<VirtualWorldStart>();
			// Order matters: BuildWarriors parents guides under root, BuildVehicles reads
			// VarG.carthage from BuildLyoko, BuildStorySpots reads VarG.ice and VarG.forest, and
			// BuildManagers reads VarG.skidbladnir's modules.
			BuildCamps();
			BuildWarriors();
			BuildScanners();
			BuildLyoko();
			BuildReplika();
			BuildVehicles();
			BuildStorySpots();
			BuildManagers();
		}

		static void Clear()
		{
			LyokoGuerrier.listeLG.Clear();
			// Only warriors leave RealUnit.units; other units stay listed.
			RealUnit.units.RemoveAll(_u => _u is LyokoGuerrier);
			LyokoGuide.liste.Clear();
			LyokoGuide.diffVirtInfo_lastVirt.Clear();
			Tour.liste.Clear();
			Tour.listeDispo.Clear();
			Supercalculateur.listeSc.Clear();
			SupercalculateurHub.hubs.Clear();
			Scanner.liste.Clear();
			SeaVehicle.listeSeaVehicles.Clear();
			Navskid.listeNavskid.Clear();
			VirtualBuild.buildsCalled.Clear();
			VirtualBuild.buildsCalled_Save.Clear();
			TowerAttack.liste.Clear();
			DataInterface.liste.Clear();
			EnergieNeeder.liste.Clear();
			foreach (var _list in new[] { VarG.scanliste, VarG.virtingliste, VarG.devirtliste, VarG.revirtliste, VarG.transfertliste, VarG.translatedList }) _list.Clear();
			foreach (var _list in new[] { VarG.wanabeTransfListe, VarG.frontiereliste, VarG.perdusliste }) _list.Clear();
			nextUnivID = 0;
		}

		/// <summary>
		/// Makes a named GameObject under _parent at a local position and returns the component
		/// added to it; passing false to SetParent keeps the local transform instead of the world
		/// position.
		/// </summary>
		static T Child<T>(Transform _parent, string _name, Vector3 _localPos = default) where T : Component
		{
			var _go = new GameObject(_name);
			_go.transform.SetParent(_parent, false);
			_go.transform.localPosition = _localPos;
			return _go.AddComponent<T>();
		}

		static GameObject ChildObject(Transform _parent, string _name, Vector3 _localPos = default)
		{
			var _go = new GameObject(_name);
			_go.transform.SetParent(_parent, false);
			_go.transform.localPosition = _localPos;
			return _go;
		}

		#region camps

		static void BuildCamps()
		{
			// Each camp gets full energy from NewCamp; VarG.camp_XANA and VarG.camp_Lyoko then
			// point at the xana and jeremie camps.
			Camps.xana = NewCamp(Camp.xana, "xana", new Color(1f, 0.1f, 0.1f));
			Camps.jeremie = NewCamp(Camp.jeremie, "jeremie", new Color(0.2f, 0.5f, 1f));
			Camps.franz = NewCamp(Camp.franz, "franz", new Color(0.1f, 1f, 0.3f));
			Camps.neutre = NewCamp(Camp.neutre, "neutre", Color.white); // the towers no camp holds
			VarG.camp_XANA = Camps.xana;
			VarG.camp_Lyoko = Camps.jeremie;
		}

		static Camps NewCamp(Camp _camp, string _key, Color _color)
		{
			// The displayed name comes from MSG.GetCharacter with the key; starting energy and the
			// provider's current rate are both 100.
			return new Camps
			{
				nom = _camp,
				nomTraduit = MSG.GetCharacter(_key),
				towerColorMonoscan = _color,
				tauxEnergieInitial = 100,
				energyProvider = new EnergyProvider { tauxACTUEL = 100 },
				utils = new XanaUtils()
			};
		}

		#endregion
		#region warriors

		static void BuildWarriors()
		{
			// inTeam is true for the first five made here and isKnownFromSC for four of them (all
			// but jeremie).
			VarG.jeremie = NewWarrior(CharacterBase.jeremy, Lex.JEREMY, "jeremie", true, false, 645879312);
			VarG.aelita = NewWarrior(CharacterBase.aelita, Lex.AELITA, "aelita", true, true, 678451236);
			VarG.odd = NewWarrior(CharacterBase.Odd, Lex.odd, "odd", true, true, 623568974);
			VarG.ulrich = NewWarrior(CharacterBase.Ulrich, Lex.ULRICH, "ulrich", true, true, 687452136);
			VarG.yumi = NewWarrior(CharacterBase.Yumi, Lex.YUMI, "yumi", true, true, 632145698);
			VarG.william = NewWarrior(CharacterBase.William, Lex.WILLIAM, "william", false, false, 654782136);
			// SetFeed replaces the empty CostumeFeedValues that NewWarrior gives; franz and the
			// four made after him keep the empty one.
			SetFeed(VarG.jeremie, 18, 105, 70, 82, 3);
			SetFeed(VarG.aelita, 19, 112, 62, 74, 4);
			SetFeed(VarG.odd, 17, 98, 66, 85, 2);
			SetFeed(VarG.ulrich, 21, 118, 54, 84, 5);
			SetFeed(VarG.yumi, 19, 115, 58, 72, 5);
			SetFeed(VarG.william, 22, 121, 56, 86, 6);
			VarG.franz = NewWarrior(CharacterBase.franz, Lex.FRANZ, "franz", false, false, 0);
			// These four use CharacterBase.NonDefini, so NewWarrior keeps them out of listeLG.
			VarG.sissi = NewWarrior(CharacterBase.NonDefini, Lex.sissi, "sissi", false, false, 698745632);
			VarG.herve = NewWarrior(CharacterBase.NonDefini, Lex.NONE, "herve", false, false, 625478963);
			VarG.jim = NewWarrior(CharacterBase.NonDefini, Lex.NONE, "jim", false, false, 612457896);
			VarG.nicolas = NewWarrior(CharacterBase.NonDefini, Lex.NONE, "nicolas", false, false, 614785236);
		}

		static void SetFeed(LyokoGuerrier _lg, int _bmi, int _bmd, int _rhr, int _whr, int _bgp)
		{
			_lg.costumeFeed = new CostumeFeedValues { bmiValue = _bmi, bmdValue = _bmd, rhrValue = _rhr, whrValue = _whr, bgpValueAsInt = _bgp };
		}

		/// <summary>
		/// A character with a place in the team's lists only when they have a character of their
		/// own; the others (sissi, herve, jim, nicolas) stay out of them.
		/// </summary>
		static LyokoGuerrier NewWarrior(CharacterBase _character, Lex _lex, string _key, bool _inTeam, bool _knownFromSC, int _phone)
		{
			// Every character starts bound to Earth, not controlled by xana, in the virtualized
			// costume.
			var _lg = new LyokoGuerrier
			{
				character = _character,
				Lex = _lex,
				nameKey = _key,
				inTeam = _inTeam,
				isKnownFromSC = _knownFromSC,
				telephoneNumInt = _phone,
				boundToEarth = true,
				controle = XanaControlStatus.none,
				lyokoCostume = CostumeType.virtualized,
				revirtStatus = RevirtStatus.Normal,
				blockingProfile = new BlockingProfile(),
				kneelProfile = new KneelProfile(),
				costumeFeed = new CostumeFeedValues()
			};
			// Each protocol and profile object keeps a back reference to its warrior.
			_lg.dnaProtocols = new DnaProtocols { lg = _lg };
			_lg.virtualProtocols = new VirtualProtocols { lg = _lg };
			_lg.conscienceProfile = new ConscienceProfile { lg = _lg };
			_lg.frontiereProfil = new FrontiereProfil { lg = _lg };
			_lg.Rename();
			// A RealGuide under root is made only when the warrior has none yet; isInertInScanner
			// starts at -1.
			if (_lg.realGuide == null)
			{
				RealGuide _guide = Child<RealGuide>(root, "RealGuide_" + _key);
				_guide.realUnit = _lg;
				_guide.isInertInScanner = -1;
				_lg.realGuide = _guide;
			}
			// Characters without a CharacterBase of their own are not listed as warriors and are
			// taken out of RealUnit.units.
			if (_character != CharacterBase.NonDefini) LyokoGuerrier.listeLG.Add(_lg);
			else RealUnit.units.Remove(_lg);
			return _lg;
		}

		#endregion
		#region scanners

		static void BuildScanners()
		{
			Transform _room = ChildObject(root, "Scanners").transform;
			// Three scanners 3 units apart on x (0, 3, 6); object names count from 1 while id
			// counts from 0, so scanner 0 is Scanographe_1.
			for (int i = 0; i < 3; i++)
			{
				var _scanner = new Scanner { id = i, id_int = CharacterBase.NonDefini, branchement = true, etat = ScannerState.IDLE };
				_scanner.scanographe = Child<Scanographe3D>(_room, "Scanographe_" + (i + 1), new Vector3(3f * i, 0f, 0f));
				_scanner.scanographe.commandBox = Child<ScannerCommandBox>(_scanner.scanographe.transform, "CommandBox");
				_scanner.scanographe.commandBox.scanner = _scanner;
				_scanner.scanographe.entree = ChildObject(_scanner.scanographe.transform, "Entree").transform;
				_scanner.scanographe.inside = ChildObject(_scanner.scanographe.transform, "Inside").transform;
				Scanner.liste.Add(_scanner);
				// The locator manager gets the scanographe only when its instance exists at build
				// time.
				if (ScannerLocManager.instance != null) ScannerLocManager.instance.scanographes.Add(_scanner.scanographe);
			}
			// Scanner.liste was emptied by Clear, so these shortcuts are the three scanners just
			// made.
			VarG.scanner0 = Scanner.liste[0];
			VarG.scanner1 = Scanner.liste[1];
			VarG.scanner2 = Scanner.liste[2];
		}

		#endregion
		#region Lyoko

		static void BuildLyoko()
		{
			// Supercomputer 0, discovered from the start. seuilDegats scales Tour.GetScDamage: a
			// tower at 40 hp under direct attack gives 100 × (100 - 40) / 100 = 60.
			Supercalculateur _sc = NewSupercalculateur("lyoko", 0, "LYK05", Vector3.zero);
			_sc.discovered = true;
			_sc.seuilDegats = 100f;
			VarG.scLyoko = _sc;

			// The four surface sectors sit 2000 apart on x with sector ids 1–4; NewSurfaceSector
			// gives each ten towers and a limite place.
			VarG.ice = NewSurfaceSector(_sc, "ice", 1, new Vector3(0f, 0f, 0f), "ICE48", new Vector2Int(1, 14), new Color(0.6f, 0.8f, 1f));
			VarG.desert = NewSurfaceSector(_sc, "desert", 2, new Vector3(2000f, 0f, 0f), "DSR72", new Vector2Int(2, 27), new Color(1f, 0.8f, 0.4f));
			VarG.forest = NewSurfaceSector(_sc, "forest", 3, new Vector3(4000f, 0f, 0f), "FRT35", new Vector2Int(3, 31), new Color(0.3f, 0.8f, 0.3f));
			VarG.mountain = NewSurfaceSector(_sc, "mountain", 4, new Vector3(6000f, 0f, 0f), "MNT91", new Vector2Int(4, 46), new Color(0.7f, 0.5f, 0.8f));
			Territoire[] _ring = { VarG.ice, VarG.desert, VarG.forest, VarG.mountain };
			// Links the sectors in a ring: each sector's last tower and the next sector's first
			// point at each other, and the modulo wraps mountain's last tower to ice's first. The
			// way tower access is the sector's 1-based index and the road the next sector's: ice
			// gets 1 and 2, mountain 4 and 1.
			for (int i = 0; i < _ring.Length; i++)
			{
				Tour _exit = _ring[i].towerList[towersBySector - 1];
				Tour _entry = _ring[(i + 1) % _ring.Length].towerList[0];
				// passage goes with passageTo, since Tour.GetPassage returns null while passage is
				// false.
				_exit.passage = _entry.passage = true;
				_exit.dataInterface.passage = _entry.dataInterface.passage = true;
				_exit.passageTo = _entry;
				_entry.passageTo = _exit;
				_ring[i].wayTowerAccess = _ring[i].submittedWayTowerAccess = (i + 1).ToString();
				_ring[i].wayTowerRoad = _ring[i].submittedWayTowerRoad = ((i + 1) % _ring.Length + 1).ToString();
			}

			TerritoireCarthage _carthage = BuildCarthage(_sc);
			VarG.carthage = _carthage;
			VarG.carthageParam = _carthage;

			// The network has sector id 0, no towers, and sits below the surface sectors at y =
			// -2000.
			Territoire _reseau = NewSector<Territoire>(_sc, "reseau", 0, new Vector3(0f, -2000f, 0f), TerritoireType.NETWORK);
			VarG.reseau = _reseau;
			VarG.reseauParam = _reseau;

			// Maze and garage are parented to Carthage, so BuildCarthage must run first; the maze
			// starts Disabled in review status and the garage deactivated.
			MazeManager _maze = Child<MazeManager>(_carthage.transform, "maze");
			_maze.nom = "maze";
			_maze.buildCode = "MZE60";
			_maze.buildBipolarCrd = new Vector2Int(5, 60);
			_maze.energyAllocation = 20;
			_maze.buildProtocols = new BuildProtocols { build = _maze };
			_maze.statusM = MazeStatus.review;
			_maze.SetStatus(VirtualBuildStatus.Disabled);
			_sc.mazeManager = _maze;

			GarageSkidState _garage = Child<GarageSkidState>(_carthage.transform, "garageSkidState");
			_garage.nom = "garageSkid";
			_garage.buildCode = "GRG27";
			_garage.buildBipolarCrd = new Vector2Int(5, 27);
			_garage.energyAllocation = 10;
			_garage.buildProtocols = new BuildProtocols { build = _garage };
			_garage.SetStatus(VirtualBuildStatus.d_deactivated);
			VarG.garageSkid = _garage;
		}

		static Supercalculateur NewSupercalculateur(string _nom, int _id, string _cryptocode, Vector3 _coordinates)
		{
			// The supercomputer is listed before its fields are set; listID and worldIdentifier
			// share the id, and both map coordinates share the position.
			Supercalculateur _sc = Child<Supercalculateur>(root, _nom);
			Supercalculateur.listeSc.Add(_sc);
			_sc.nom = _nom;
			_sc.listID = _id;
			_sc.worldIdentifier = _id;
			_sc.cryptocode = _cryptocode;
			_sc.continent = Continent.Europe;
			_sc.coordinatesSmap = _coordinates;
			_sc.coordinatesVmap = _coordinates;
			_sc.core = Child<VirtualCore>(_sc.transform, "core");
			// The chained assignments also set VirtualCore's static maxima, so each supercomputer
			// built sets them to 100 again.
			_sc.core.core_Hp = VirtualCore.core_HpMAX = 100f;
			_sc.core.shieldA_Hp = _sc.core.shield_HpMAX_A = VirtualCore.shield_HpMAX_A_BASE = 100f;
			_sc.core.shieldB_Hp = VirtualCore.shield_HpMAX_B = 100f;
			_sc.SetStatus(VirtualBuildStatus.Created);
			return _sc;
		}

		static T NewSector<T>(Supercalculateur _sc, string _nom, int _sectorID, Vector3 _position, TerritoireType _type) where T : Territoire
		{
			// Generic so Carthage and the replika get their own Territoire subclass; each sector
			// starts as b_isDone and joins its supercomputer's listeTerritoires.
			T _t = Child<T>(_sc.transform, _nom, _position);
			_t.nom = _nom;
			_t.nomLoaded = _nom;
			_t.sectorID = _sectorID;
			_t.tType = _type;
			_t.superc = _sc;
			_t.graph = ChildObject(_t.transform, "graph");
			_t.buildProtocols = new BuildProtocols { build = _t };
			_t.SetStatus(VirtualBuildStatus.b_isDone);
			_sc.listeTerritoires.Add(_t);
			return _t;
		}

		static Territoire NewSurfaceSector(Supercalculateur _sc, string _nom, int _sectorID, Vector3 _position, string _buildCode, Vector2Int _bipolar, Color _color)
		{
			Territoire _t = NewSector<Territoire>(_sc, _nom, _sectorID, _position, TerritoireType.Surface);
			_t.buildCode = _buildCode;
			_t.buildBipolarCrd = _bipolar;
			_t.energyAllocation = 20;
			_t.BgVisuelColor = _color;
			// Towers run from x = -360 to 360 in steps of 80 with z alternating -150 and 150:
			// tower 0 at (-360, 0, -150), tower 9 at (360, 0, 150); the limite place at x = 450
			// lies past the last.
			for (int i = 0; i < towersBySector; i++)
				NewTower(_t, new Vector3(-360f + 80f * i, 0f, i % 2 == 0 ? -150f : 150f));
			NewPlace<LyokoElement>(_t, "limite", new Vector3(450f, 0f, 0f));
			return _t;
		}

		static Tour NewTower(Territoire _t, Vector3 _localPos)
		{
			// The name's number and inTerritoireID both read towerList.Count before the add, so
			// ice's third tower is ice_tower3 with inTerritoireID 2, which
			// GetDisplayableID_perSector shows as 3.
			Tour _tour = Child<Tour>(_t.transform, _t.nom + "_tower" + (_t.towerList.Count + 1), _localPos);
			_tour.nom = _tour.name;
			_tour.elementType = ElementTypes.TOUR;
			_tour.SetTerritoire(_t);
			// Post-increment: this tower takes the counter's value and the next tower gets one
			// more.
			_tour.inUniverseID = nextUnivID++;
			_tour.inTerritoireID = _t.towerList.Count;
			_tour.activation = Camp.neutre;
			_tour.status = VirtualBuildStatus.AVAILABLE;
			_tour.hp = 100f;
			_tour.energyProfile = new EnergieNeeder(null, 0, _tour.nom);
			_tour.fow = new TourFOW();
			_tour.crdUtils = new CrdUtils { tour = _tour };
			_tour.longDistanceTrigger = ChildObject(_tour.transform, "longDistanceTrigger");
			// The data interface sits on the tower's own object and copies its universe id and the
			// sector type.
			_tour.dataInterface = _tour.gameObject.AddComponent<DataInterface>();
			_tour.dataInterface.inUniverseID = _tour.inUniverseID;
			_tour.dataInterface.tType = _t.tType;
			DataInterface.liste.Add(_tour.dataInterface);
			// Each tower is listed in its sector, in Tour.liste, which Tour.GetByUnivID searches,
			// and in Tour.listeDispo.
			_t.towerList.Add(_tour);
			Tour.liste.Add(_tour);
			Tour.listeDispo.Add(_tour);
			return _tour;
		}

		static T NewPlace<T>(Territoire _t, string _nom, Vector3 _localPos) where T : LyokoElement
		{
			// Places join the sector's listeEmplacements and are tied to it through SetTerritoire.
			T _e = Child<T>(_t.transform, _nom, _localPos);
			_e.nom = _nom;
			_e.SetTerritoire(_t);
			_t.listeEmplacements.Add(_e);
			return _e;
		}

		static TerritoireCarthage BuildCarthage(Supercalculateur _sc)
		{
			// Carthage has sector id 5 at y = 2000 and is a core sector, so Tour.IsScanDetectable
			// finds its tower only while the supercomputer's shell is connected; virtCodes and
			// devirtCodes are off.
			TerritoireCarthage _c = NewSector<TerritoireCarthage>(_sc, "carthage", 5, new Vector3(0f, 2000f, 0f), TerritoireType.extraterreCarthage);
			_c.isCoreSector = true;
			_c.buildCode = "CTH05";
			_c.buildBipolarCrd = new Vector2Int(5, 5);
			_c.energyAllocation = 40;
			_c.virtCodes = false;
			_c.devirtCodes = false;
			// Carthage's only tower; made after the surface sectors, it gets id 40.
			NewTower(_c, new Vector3(0f, 0f, 200f));
			_c.arena = NewPlace<LyokoElement>(_c, "arena", new Vector3(0f, 0f, 0f)).gameObject;
			_c.domeBridge = NewPlace<LyokoElement>(_c, "domeBridge", new Vector3(0f, 50f, 100f)).gameObject;
			_c.garageSkid = NewPlace<LyokoElement>(_c, "garageSkid", new Vector3(0f, -100f, 0f)).gameObject;
			_c.carthageInterface = NewPlace<CarthageElement>(_c, "interfaceXana", new Vector3(0f, 60f, 120f));
			_c.carthageInterfaceChild = ChildObject(_c.carthageInterface.transform, "interface");
			_c.coreElement = NewPlace<CarthageElement>(_c, "core", new Vector3(0f, 0f, 300f));
			_c.coreElement.elementType = ElementTypes.ENERGYCORE;
			_c.coreDown = NewPlace<CarthageElement>(_c, "coreDown", new Vector3(0f, -20f, 300f));
			_c.southPole = NewPlace<CarthageElement>(_c, "southPole", new Vector3(0f, -300f, 0f));
			_c.embarkingPod_skidbladnir = NewPlace<CarthageElement>(_c, "pod_skidbladnir", new Vector3(-40f, -100f, 20f));
			_c.embarkingPod_navskidP = NewPlace<CarthageElement>(_c, "pod_navskidP", new Vector3(-20f, -100f, 20f));
			_c.embarkingPod_navskidR = NewPlace<CarthageElement>(_c, "pod_navskidR", new Vector3(0f, -100f, 20f));
			_c.embarkingPod_navskidY = NewPlace<CarthageElement>(_c, "pod_navskidY", new Vector3(20f, -100f, 20f));
			_c.embarkingPod_navskidS = NewPlace<CarthageElement>(_c, "pod_navskidS", new Vector3(40f, -100f, 20f));
			// Tunnels are made with Child, not NewPlace, so they get no SetTerritoire and stay out
			// of listeEmplacements.
			_c.tunnelDesert = Child<CarthageTunnelElement>(_c.transform, "tunnelDesert", new Vector3(200f, 0f, 0f));
			_c.tunnelMountain = Child<CarthageTunnelElement>(_c.transform, "tunnelMountain", new Vector3(-200f, 0f, 0f));
			_c.tunnelIce = Child<CarthageTunnelElement>(_c.transform, "tunnelIce", new Vector3(0f, 0f, -200f));
			_c.tunnelForest = Child<CarthageTunnelElement>(_c.transform, "tunnelForest", new Vector3(0f, 0f, 200f));
			// Static fields: each Build points them at the new Carthage's objects.
			CarthageAppearPointElement.domeWalkway = ChildObject(_c.transform, "appearPoint_domeWalkway", new Vector3(0f, 50f, 80f));
			CarthageAppearPointElement.coreRoom = ChildObject(_c.transform, "appearPoint_coreRoom", new Vector3(0f, 0f, 280f));
			CarthageAscenseur.ascenseurDome = ChildObject(_c.transform, "ascenseurDome", new Vector3(0f, 30f, 60f));
			// The elevator hangs under the dome lift object yet is tied to Carthage through
			// SetTerritoire, without being listed as a place.
			CarthageElement _elevator = Child<CarthageElement>(CarthageAscenseur.ascenseurDome.transform, "elevator");
			_elevator.nom = "elevator";
			_elevator.SetTerritoire(_c);
			return _c;
		}

		#endregion
		#region replika

		static void BuildReplika()
		{
			// Second supercomputer, id 1, at (1500, 0, 800) on both maps.
			Supercalculateur _sc = NewSupercalculateur("scFrance2", 1, "FR2XK", new Vector3(1500f, 0f, 800f));
			_sc.accesClefNumerique = 48213;
			_sc.country = "France";
			_sc.latitudeLongitude = new Vector2(48.83f, 2.24f);
			_sc.seuilDegats = 100f;
			// A single replika sector, also a core sector, with three towers at x = -200, 0 and
			// 200 that take ids 41–43 after Carthage's.
			TerritoireReplika _t = NewSector<TerritoireReplika>(_sc, "replikaforest", 1, new Vector3(8000f, 0f, 0f), TerritoireType.REPLIKA);
			_t.isCoreSector = true;
			_t.elementTerritoires = ChildObject(_t.transform, "elements");
			for (int i = 0; i < 3; i++) NewTower(_t, new Vector3(-200f + 200f * i, 0f, 0f));
			VarG.replikaParam = _t;
			// The hub is only listed; it gets no GameObject.
			SupercalculateurHub.hubs.Add(new SupercalculateurHub { identifier = 100, cryptocode = "HB100", coordinatesVmap = new Vector3(700f, 0f, 300f) });
		}

		#endregion
		#region vehicles

		static void BuildVehicles()
		{
			Transform _garage = ChildObject(root, "Vehicles").transform;
			VarG.overbike = NewOverVehicle(_garage, "OVERBIKE");
			VarG.overboard = NewOverVehicle(_garage, "OVERBOARD");
			VarG.overwing = NewOverVehicle(_garage, "OVERWING");

			Skidbladnir _skid = Child<Skidbladnir>(_garage, "skidbladnir");
			_skid.nom = "skidbladnir";
			_skid.buildCode = "SKD14";
			_skid.buildBipolarCrd = new Vector2Int(7, 14);
			_skid.energyAllocation = 30;
			_skid.buildProtocols = new BuildProtocols { build = _skid };
			_skid.SetStatus(VirtualBuildStatus.d_deactivated);
			_skid.rawPowerState = RawPowerState.Shuted;
			_skid.autopilot = new SkidAutopilot();
			_skid.T_SkidCu = new MainTimer("T_SkidCu");
			var _turbo = new SkidTurbohelix { module = SkModule.turboHelix };
			var _sonar = new SkidModule { module = SkModule.sonar };
			// One module per SkModule value in enum order; the turboHelix and sonar entries are
			// the same objects as the manager's turboHelix and sonar fields, so a change through
			// either shows in both.
			_skid.moduleManager = new SkidModuleManager
			{
				list = ((SkModule[])Enum.GetValues(typeof(SkModule))).Select(_m => _m == SkModule.turboHelix ? _turbo : _m == SkModule.sonar ? _sonar : new SkidModule { module = _m }).ToArray(),
				turboHelix = _turbo,
				sonar = _sonar
			};
			// The skid and the navskids are registered at Carthage, so BuildLyoko must have set
			// VarG.carthage.
			_skid.lastRegisteredSector = VarG.carthage;
			VarG.skidbladnir = _skid;
			SeaVehicle.listeSeaVehicles.Add(_skid);

			VarG.navskidP = NewNavskid(_garage, "navskidP", Lex.NAVSKID_P, 1);
			VarG.navskidR = NewNavskid(_garage, "navskidR", Lex.NAVSKID_R, 2);
			VarG.navskidS = NewNavskid(_garage, "navskidS", Lex.NAVSKID_S, 3);
			VarG.navskidY = NewNavskid(_garage, "navskidY", Lex.NAVSKID_Y, 4);
		}

		static OverVehicle NewOverVehicle(Transform _parent, string _nom)
		{
			OverVehicle _ov = Child<OverVehicle>(_parent, _nom);
			_ov.nom = _nom;
			_ov.energyAllocation = 10;
			_ov.time_TillReuse = new TimeUnitDateManager();
			_ov.SetStatus(VirtualBuildStatus.VIRTUALIZED);
			return _ov;
		}

		static Navskid NewNavskid(Transform _parent, string _nom, Lex _lex, int _index)
		{
			Navskid _n = Child<Navskid>(_parent, _nom);
			_n.nom = _nom;
			_n.lex = _lex;
			// The build code follows the index: navskidP (1) gets NV1S7 and navskidY (4) NV4S28;
			// the bipolar coordinates are (8, index).
			_n.buildCode = "NV" + _index + "S" + (_index * 7);
			_n.buildBipolarCrd = new Vector2Int(8, _index);
			_n.energyAllocation = 10;
			_n.buildProtocols = new BuildProtocols { build = _n };
			_n.reconZone = new ReconZone();
			_n.adriftStatus = AdriftStatus.docked;
			_n.lastRegisteredSector = VarG.carthage;
			_n.SetStatus(VirtualBuildStatus.d_deactivated);
			Navskid.listeNavskid.Add(_n);
			SeaVehicle.listeSeaVehicles.Add(_n);
			return _n;
		}

		#endregion
		#region story spots

		static void BuildStorySpots()
		{
			// Story spots sit only in ice and forest; the uuid is also the object's name.
			NewStorySpot(VarG.ice, "CH01_MONSTER_DOT", new Vector3(120f, 0f, -60f));
			NewStorySpot(VarG.forest, "CH05_MONSTER_RATS", new Vector3(-200f, 0f, 40f));
			NewStorySpot(VarG.forest, "CH05_MONSTER_RATSFIRST", new Vector3(-240f, 0f, 80f));
			NewStorySpot(VarG.forest, "CH07_AELITASTART", new Vector3(300f, 0f, 0f));
			NewStorySpot(VarG.forest, "CH07_HORNET_START1", new Vector3(100f, 20f, 200f));
			NewStorySpot(VarG.forest, "CH07_HORNET_START2", new Vector3(-100f, 20f, 200f));
		}

		static void NewStorySpot(Territoire _t, string _uuid, Vector3 _localPos)
		{
			var _go = new GameObject(_uuid);
			// The object stays inactive while OnZoneEventVirtual is added and filled, so Unity
			// runs its Awake and OnEnable only at SetActive(true), with uuid and target already
			// set.
			_go.SetActive(false);
			_go.transform.SetParent(_t.transform, false);
			_go.transform.localPosition = _localPos;
			OnZoneEventVirtual _z = _go.AddComponent<OnZoneEventVirtual>();
			_z.uuid = _uuid;
			_z.additionalTarget = ChildObject(_go.transform, "target").transform;
			_go.SetActive(true);
		}

		#endregion
		#region 3D views

		/// <summary>
		/// The 3D views of the virtual world, each with its cameras.
		/// </summary>
		static void BuildManagers()
		{
			// Each view is made only when its instance is missing, so views already in the scene
			// survive a rebuild.
			if (VmapCam.instance == null)
			{
				VmapCam _vmap = Manager<VmapCam>("VmapCam");
				// The vmap view gets an rtCam beside the RTS camera that Manager adds.
				_vmap.rtCam = Child<Camera>(_vmap.transform, "rtCam");
			}
			if (AbstractVirtualWorld.instance == null)
			{
				// Views not built through Manager use the same inactive-then-activate steps by
				// hand.
				var _go = new GameObject("AbstractVirtualWorld");
				_go.SetActive(false);
				AbstractVirtualWorld _avw = _go.AddComponent<AbstractVirtualWorld>();
				_avw.directionalLightUHD = ChildObject(_go.transform, "directionalLightUHD");
				_avw.comCardLine = Child<ComCardLine>(_go.transform, "comCardLine");
				_avw.objectiveLine = Child<ObjectiveLine>(_go.transform, "objectiveLine");
				_avw.fxTarget = Child<FxTarget>(_go.transform, "fxTarget");
				_go.SetActive(true);
			}
			if (AbstractWorldStage.instance == null)
			{
				var _go = new GameObject("AbstractWorldStage");
				_go.SetActive(false);
				AbstractWorldStage _stage = _go.AddComponent<AbstractWorldStage>();
				_stage.RTCam_Locator = ChildObject(_go.transform, "RTCam_Locator");
				_stage.RTCam_LyokoMap = ChildObject(_go.transform, "RTCam_LyokoMap");
				_stage.RTCamParent_Locator = ChildObject(_go.transform, "RTCamParent_Locator");
				_stage.RTCamParent_Transporter = ChildObject(_go.transform, "RTCamParent_Transporter");
				_stage.vmapMazeArrow = ChildObject(_go.transform, "vmapMazeArrow");
				_go.SetActive(true);
			}
			if (TransLg3D.Instance == null)
			{
				TransLg3D _trans = Manager<TransLg3D>("TransLg3D");
				_trans.lg3dSwap = Child<Lg3dSwap>(_trans.transform, "lg3dSwap");
				_trans.animator = Child<Animator>(_trans.transform, "animator");
				_trans.LGModel = ChildObject(_trans.transform, "LGModel");
				_trans.LGModel.AddComponent<MeshRenderer>();
			}
			if (AnalysisBasic3D.Instance == null) Manager<AnalysisBasic3D>("AnalysisBasic3D").LG_3dSwap = Child<Lg3dSwap>(AnalysisBasic3D.Instance.transform, "LG_3dSwap");
			if (Ultrascan3D.instance == null) Manager<Ultrascan3D>("Ultrascan3D");
			if (TourSuperscan3D.instance == null) Manager<TourSuperscan3D>("TourSuperscan3D");
			if (SuperscanTowerField3D.instance == null) Manager<SuperscanTowerField3D>("SuperscanTowerField3D");
			if (SectorMiniature3D.Instance == null)
			{
				SectorMiniature3D _mini = Manager<SectorMiniature3D>("SectorMiniature3D");
				_mini.separatedSector = ChildObject(_mini.transform, "separatedSector");
				_mini.sectorCarthage = ChildObject(_mini.transform, "sectorCarthage");
				_mini.separatedSector_MF = _mini.separatedSector.AddComponent<MeshFilter>();
			}
			if (SkidControl3D.instance == null)
			{
				SkidControl3D _skid3D = Manager<SkidControl3D>("SkidControl3D");
				_skid3D.modelManager = Child<SkidModelManager>(_skid3D.transform, "modelManager");
				_skid3D.selectionFeedback = ChildObject(_skid3D.transform, "selectionFeedback");
			}
			if (SkidDockingField3D.instance == null) Manager<SkidDockingField3D>("SkidDockingField3D");
			if (SkidAssemble3D.Instance == null) Manager<SkidAssemble3D>("SkidAssemble3D");
			if (SeaSensors3D.Instance == null) Manager<SeaSensors3D>("SeaSensors3D");
			if (Memory3D.Instance == null) Manager<Memory3D>("Memory3D");
			if (MacrocodeCompiler_Mater3D.Instance == null)
				Manager<MacrocodeCompiler_Mater3D>("MacrocodeCompiler_Mater3D").lgSwapper = Child<Lg3dSwap>(MacrocodeCompiler_Mater3D.Instance.transform, "lgSwapper");
			if (SkidbladnirVmap.instance == null)
			{
				var _go = new GameObject("SkidbladnirVmap");
				_go.SetActive(false);
				SkidbladnirVmap _sv = _go.AddComponent<SkidbladnirVmap>();
				_sv.towerPod_skid = Child<LyokoElement>(_go.transform, "towerPod_skidbladnir");
				_sv.towerPod_navskidP = Child<LyokoElement>(_go.transform, "towerPod_navskidP");
				_sv.towerPod_navskidR = Child<LyokoElement>(_go.transform, "towerPod_navskidR");
				_sv.towerPod_navskidY = Child<LyokoElement>(_go.transform, "towerPod_navskidY");
				_sv.towerPod_navskidS = Child<LyokoElement>(_go.transform, "towerPod_navskidS");
				_go.SetActive(true);
			}
			if (SkidPanelManager.instance == null)
			{
				var _go = new GameObject("SkidPanelManager");
				_go.SetActive(false);
				SkidPanelManager _spm = _go.AddComponent<SkidPanelManager>();
				_spm.controlSkidTransParticles = ChildObject(_go.transform, "controlSkidTransParticles");
				SkModule[] _modules = (SkModule[])Enum.GetValues(typeof(SkModule));
				// Panels alternate between two columns: even module indices fill containersL and
				// odd ones containersR, both at i / 2. With 5 modules, L holds 3 (i = 0, 2, 4) and
				// R 2 (i = 1, 3).
				_spm.containersL = new GameObject[(_modules.Length + 1) / 2];
				_spm.containersR = new GameObject[_modules.Length / 2];
				for (int i = 0; i < _modules.Length; i++)
				{
					SkidPanel _panel = Child<SkidPanel>(_go.transform, "panel_" + _modules[i]);
					// Panel i links to moduleManager.list[i], which matches because both follow
					// Enum.GetValues order; BuildVehicles must have run.
					_panel.linkedModule = VarG.skidbladnir.moduleManager.list[i];
					if (i % 2 == 0) _spm.containersL[i / 2] = _panel.gameObject;
					else _spm.containersR[i / 2] = _panel.gameObject;
					// The torpedo panel is also kept as p_torpedos.
					if (_modules[i] == SkModule.torpedos) _spm.p_torpedos = _panel;
				}
				_go.SetActive(true);
			}
			// WeaponReload3D gets no RTS camera and no inactive step.
			if (WeaponReload3D.Instance == null) new GameObject("WeaponReload3D").AddComponent<WeaponReload3D>();
			if (SMap3D.Instance == null)
			{
				var _go = new GameObject("SMap3D");
				_go.SetActive(false);
				SMap3D _smap = _go.AddComponent<SMap3D>();
				_smap.crdPointer = ChildObject(_go.transform, "crdPointer");
				_smap.continuousPointer = ChildObject(_go.transform, "continuousPointer").transform;
				_go.SetActive(true);
			}
		}

		/// <summary>
		/// A 3D view: its root object with the manager and its RTS camera.
		/// </summary>
		static T Manager<T>(string _name) where T : Camera3D_Manager
		{
			// The object stays inactive while the manager and its camera are added, so the
			// manager's Awake and OnEnable find rtsCam and rtsCamMouse already set.
			var _go = new GameObject(_name);
			_go.SetActive(false);
			T _m = _go.AddComponent<T>();
			_m.rtsCam = Child<RtsCamera>(_go.transform, "rtsCam");
			// The rtsCam object carries a Camera and an RtsCameraMouse beside the RtsCamera.
			_m.rtsCam.gameObject.AddComponent<Camera>();
			_m.rtsCamMouse = _m.rtsCam.gameObject.AddComponent<RtsCameraMouse>();
			_go.SetActive(true);
			return _m;
		}

		#endregion
	}

	/// <summary>
	/// The virtual world's start once the game scene has every program window: the vehicles are
	/// ready, so the overvehicle windows link to theirs.
	/// </summary>
	public class VirtualWorldStart : MonoBehaviour
	{
		/// <summary>
		/// Unity runs Start as a coroutine here: it waits a frame at a time until
		/// GameScene.initEnd, then invokes the overvehicle callback once if one is registered.
		/// </summary>
		System.Collections.IEnumerator Start()
		{
			while (!GameScene.initEnd) yield return null;
			ProgramsBridge.overvehiculeOnVehiclesInitEnded?.Invoke();
		}
	}
}
