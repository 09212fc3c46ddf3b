/*
 * Brings beings and vehicles into a virtual world and keeps track of them. Create works out the
 * kind and camp from the Lex value, then builds a GameObject with a LyokoGuide component and one
 * profile object per concern. It places the guide through PlaceAt and registers it in the static
 * liste, which the lookups and the utility helpers search. NestIn and Unnest keep a passenger and
 * its host in step, both in their fields and in the transform hierarchy. Devirtualiser undoes
 * Create: passengers get off, the guide leaves liste, its warrior and vehicle are told, and the
 * GameObject is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;
using IFSCL.Skid;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A being or a vehicle present in a virtual world: a warrior's avatar, a monster, a clone, a
	/// vehicle. Its object is a child of its sector's; every one made is listed in liste until it
	/// is devirtualized.
	/// </summary>
	public class LyokoGuide : LyokoElement
	{
		/// <summary>
		/// Find returns the first match in insertion order, so if two guides share a name,
		/// GetByName gives the one created earlier.
		/// </summary>
		public static List<LyokoGuide> liste = new List<LyokoGuide>();
		/// <summary>
		/// Guides that arrived through BtnLand or eaggycast, with at most one entry per name.
		/// OnWarriorArrives drops any older entry with the same nom, and any null entry, before
		/// adding; Devirtualiser removes the guide.
		/// </summary>
		public static List<LyokoGuide> diffVirtInfo_lastVirt = new List<LyokoGuide>();

		public Camp camp;
		public LgTypes lgType;
		public LgTransitions lgTransition;
		public VirtualBuildStatus status;
		/// <summary>
		/// Target set by SetObjectif. Setting it starts movement only if AI.canMove allows;
		/// DeleteObjectif clears it and stops.
		/// </summary>
		public LyokoElement objectif;
		public Lex cloneFrom;
		/// <summary>
		/// Set from BasePV at creation.
		/// </summary>
		public int PV;
		/// <summary>
		/// Create sets this to 0, but IsEnergyzed reads battleProfile.AP instead, which starts at
		/// 3.
		/// </summary>
		public int AP;
		/// <summary>
		/// This and HULL are set to 100 only when the guide's vehicle is a SeaVehicle.
		/// </summary>
		public int SEA_SHIELD;
		public int HULL;
		/// <summary>
		/// -1 means no tower within TowerProfile.proximity. PlaceAt sets it to the tower named by
		/// the coordinates, or to the closest tower in range, and copies it into
		/// towerProfile.univID_accessible.
		/// </summary>
		public int UnivIDAccessibleTower = -1;
		public bool hasUnstableVirt;
		public bool hiddenByFOW;
		public bool hiddenByCHIP;
		public bool inTour;
		public bool upTour;
		public bool inCocoon;
		public bool isMoving;
		public bool midAirParalysis;
		/// <summary>
		/// Host this guide rides in, or null when on its own. NestIn and Unnest keep it in step
		/// with the host's nestedLG.
		/// </summary>
		public LyokoGuide nestedIN;
		public List<LyokoGuide> nestedLG = new List<LyokoGuide>();
		public MainTimer T_Chute;
		public LyokoGuideAI AI;
		public RvoController rvoController;
		public VehicleProfile vehicleProfile;
		public CarthageProfile carthageProfile;
		public BattleProfile battleProfile;
		public DataInterfaceProfile dataInterfaceProfile;
		public SkidPodProfile skidPodProfile;
		public TowerProfile towerProfile;
		public OrderProfile orderProfile;
		public TeleportProfile teleportProfile;
		public SupersmokeProfile supersmokeProfile;
		public CocoonProfile cocoonProfile;
		public BlockadeProfile blockadeProfile;
		public FocusProfile focusProfile;

		/// <summary>
		/// For the levelled kinds, BasePV adds 10 life points per level.
		/// </summary>
		internal int level;
		internal VirtOrigin origin;
		internal Lex lex;

		/// <summary>
		/// Looked up on every access rather than stored: the first warrior in listeLG with this
		/// guide's lex, and only for LW guides. It is null for other kinds or when no warrior
		/// matches.
		/// </summary>
		internal LyokoGuerrier Warrior => lgType == LgTypes.LW ? LyokoGuerrier.listeLG.FirstOrDefault(_l => _l.Lex == lex) : null;

		/// <summary>
		/// Life points of a being on its arrival, by kind; a monster gains some with its level.
		/// </summary>
		static int BasePV(Lex _lex, int _level)
		{
			// For example, a level 2 KRABE gets 80 + 10*2 = 100. GARDIEN ignores the level and
			// gets 500, and any kind not listed gets 100 whatever its level.
			switch (_lex)
			{
				case Lex.KANKRELAT: return 10 + 10 * _level;
				case Lex.BLOK: return 40 + 10 * _level;
				case Lex.HORNET: return 30 + 10 * _level;
				case Lex.HORNET_ADANCED: return 50 + 10 * _level;
				case Lex.KRABE: return 80 + 10 * _level;
				case Lex.MEGATANK: return 100 + 10 * _level;
				case Lex.GARDIEN: return 500;
				default: return 100;
			}
		}

		static LgTypes TypeOf(Lex _lex)
		{
			switch (_lex)
			{
				case Lex.KANKRELAT:
					return LgTypes.kankrelat;
				case Lex.BLOK:
				case Lex.HORNET:
				case Lex.HORNET_ADANCED:
				case Lex.KRABE:
				case Lex.MEGATANK:
				case Lex.GARDIEN:
				case Lex.xTmon:
				case Lex.SCYPET:
				case Lex.TYPHUS:
					return LgTypes.MONSTER;
				case Lex.SKIDBLADNIR:
				case Lex.NAVSKID_P:
				case Lex.NAVSKID_R:
				case Lex.NAVSKID_S:
				case Lex.NAVSKID_Y:
					return LgTypes.NAVSKID;
				case Lex.OVERBIKE:
				case Lex.OVERBOARD:
				case Lex.OVERWING:
				case Lex.TransporteurUnivers:
					return LgTypes.OVERV;
				default:
					// Any other Lex is a warrior when a warrior in listeLG has it, or when it is
					// sissi; otherwise it is a plain guide. The result depends on listeLG at the
					// time of the call.
					return LyokoGuerrier.listeLG.Any(_lg => _lg.Lex == _lex) || _lex == Lex.sissi ? LgTypes.LW : LgTypes.normal;
			}
		}

		/// <summary>
		/// Brings a being into the sector the coordinates name: near the tower, warrior, vehicle
		/// or place they name, else at their position. A warrior leaves its scanner for it.
		/// </summary>
		public static LyokoGuide Create(Lex _lex, VirtOrigin _origin = default, CRDManager crd = null, int _level = 0, bool _withFx = false, bool _hidden = false, LyokoElement _objectif = null, LyokoElement _nest = null, bool aTarget = false)
		{
			// Both the coordinates and their sector must exist; otherwise an error is shown and
			// null is returned, so callers must handle null.
			if (crd == null || crd.GetTerritoire() == null)
			{
				MSG.AffCriticalInfo("LyokoGuide.Create " + _lex + ": no sector to appear in");
				return null;
			}

			LgTypes _type = TypeOf(_lex);
			// Only the NAVSKID and OVERV kinds look up a vehicle, and VehicleOf gives null for
			// TransporteurUnivers even though it counts as OVERV.
			VirtualBuild _vehicle = _type == LgTypes.NAVSKID || _type == LgTypes.OVERV ? VehicleOf(_lex) : null;
			// An overvehicle's guide goes by the lower-case name the pictures and texts look for
			// ("overwing"), its vehicle by the program's config name ("OVERWING"); a warrior's by
			// its character's name, the one its com card is opened with ("Odd").
			LyokoGuerrier _warrior = _type == LgTypes.LW ? LyokoGuerrier.listeLG.FirstOrDefault(_l => _l.Lex == _lex) : null;
			// The last fallback is the Lex name. IsNamed and GetByName(Lex) later parse nom back
			// into a Lex, so they find a guide only when its name spells a Lex member.
			string _nom = _vehicle is OverVehicle ? _vehicle.nom.ToLowerInvariant() : _vehicle != null ? _vehicle.nom : _warrior != null ? _warrior.character.ToString() : _lex.ToString();

			var _go = new GameObject(_nom);
			LyokoGuide _g = _go.AddComponent<LyokoGuide>();
			_g.lex = _lex;
			_g.nom = _nom;
			_g.nomTraduit = _warrior != null ? _warrior.nomTraduit : _vehicle != null ? _vehicle.GetTranslatedName() : _nom;
			_g.level = _level;
			_g.origin = _origin;
			_g.lgType = _type;
			_g.elementType = _type == LgTypes.LW ? ElementTypes.LYOKO_WARRIOR : ElementTypes.guide;
			// A XANA origin makes even a warrior or a vehicle a xana guide. Otherwise monsters and
			// kankrelats are xana, navskids are SKID_BLADNIR, and everything else is jeremie.
			_g.camp = _origin == VirtOrigin.XANA || _type == LgTypes.MONSTER || _type == LgTypes.kankrelat ? Camp.xana
				: _type == LgTypes.NAVSKID ? Camp.SKID_BLADNIR : Camp.jeremie;
			_g.hiddenByFOW = _hidden;
			_g.PV = BasePV(_lex, _level);
			_g.AP = 0;
			_g.status = VirtualBuildStatus.GuideProcessable;
			// virtualizing lasts only while Create runs; it is reset to None at the end.
			_g.lgTransition = _withFx ? LgTransitions.virtualizing : LgTransitions.None;
			_g.T_Chute = new MainTimer("chute_" + _nom);
			// Each profile keeps a back-reference to this guide; focusProfile is the one built
			// without it.
			_g.AI = new LyokoGuideAI { guide = _g };
			_g.rvoController = new RvoController { guide = _g };
			_g.vehicleProfile = new VehicleProfile { guide = _g };
			_g.carthageProfile = new CarthageProfile { guide = _g };
			// Starting at 3 makes IsEnergyzed true on arrival.
			_g.battleProfile = new BattleProfile { guide = _g, AP = 3 };
			_g.dataInterfaceProfile = new DataInterfaceProfile { guide = _g };
			_g.skidPodProfile = new SkidPodProfile { guide = _g };
			_g.towerProfile = new TowerProfile { guide = _g };
			_g.orderProfile = new OrderProfile { guide = _g };
			_g.teleportProfile = new TeleportProfile { guide = _g };
			_g.supersmokeProfile = new SupersmokeProfile { guide = _g };
			_g.cocoonProfile = new CocoonProfile { guide = _g };
			_g.blockadeProfile = new BlockadeProfile { guide = _g };
			_g.focusProfile = new FocusProfile { FOCUS = 1f };
			// Placement comes before nesting, so NestIn then replaces the parent and position with
			// the host's. PlaceAt also needs towerProfile, which is built above.
			_g.PlaceAt(crd, false);
			if (_objectif != null) _g.SetObjectif(_objectif);
			if (_nest is LyokoGuide _host) _g.NestIn(_host);
			// Added before the warrior and vehicle hooks, so those hooks, and the callbacks they
			// invoke, can already find the guide in liste.
			liste.Add(_g);

			LyokoGuerrier _lg = _g.Warrior;
			if (_lg != null) _g.OnWarriorArrives(_lg, _origin);
			// Links the vehicle to its guide and marks it materialized; a sea vehicle also starts
			// with hull and shield at 100.
			if (_vehicle is SeaVehicle _sv)
			{
				_sv.linkedLGuide = _g;
				_sv.lastRegisteredSector = _g.territoire;
				_sv.SetStatus(VirtualBuildStatus.MATERIALIZED);
				_g.HULL = 100;
				_g.SEA_SHIELD = 100;
			}
			else if (_vehicle is OverVehicle _ov)
			{
				_ov.linkedGuide = _g;
				_ov.SetStatus(VirtualBuildStatus.MATERIALIZED);
			}
			_g.lgTransition = LgTransitions.None;
			return _g;
		}

		/// <summary>
		/// Maps a vehicle Lex to its single shared VarG instance. Create and Devirtualiser both use
		/// it, so they reach the same object.
		/// </summary>
		static VirtualBuild VehicleOf(Lex _lex)
		{
			switch (_lex)
			{
				case Lex.SKIDBLADNIR: return VarG.skidbladnir;
				case Lex.NAVSKID_P: return VarG.navskidP;
				case Lex.NAVSKID_R: return VarG.navskidR;
				case Lex.NAVSKID_S: return VarG.navskidS;
				case Lex.NAVSKID_Y: return VarG.navskidY;
				case Lex.OVERBIKE: return VarG.overbike;
				case Lex.OVERBOARD: return VarG.overboard;
				case Lex.OVERWING: return VarG.overwing;
				default: return null;
			}
		}

		/// <summary>
		/// Takes the warrior off every pending scan and virtualization list and frees its scanner,
		/// so it is no longer treated as waiting to arrive. It then records the sector it arrived
		/// in.
		/// </summary>
		void OnWarriorArrives(LyokoGuerrier _lg, VirtOrigin _origin)
		{
			VarG.scanliste.Remove(_lg.character);
			VarG.virtingliste.Remove(_lg.character);
			VarG.revirtliste.Remove(_lg.character);
			// This list is keyed by the character's name as a string, not by the character value.
			VarG.frontiereliste.Remove(_lg.character.ToString());
			Scanner _scanner = Scanner.GetScannerByName(_lg.character);
			if (_scanner != null)
			{
				_scanner.id_int = CharacterBase.NonDefini;
				_scanner.healthScanMode = false;
			}
			_lg.frontiereProfil.sectorOrigin = territoire;
			_lg.virtualProtocols.justTransported = false;
			// Only these two origins are recorded as the last virtualizations.
			if (_origin == VirtOrigin.BtnLand || _origin == VirtOrigin.eaggycast)
			{
				diffVirtInfo_lastVirt.RemoveAll(_d => _d == null || _d.nom == nom);
				diffVirtInfo_lastVirt.Add(this);
			}
			// The callbacks may be unset, hence the null-conditional calls.
			ProgramsBridge.transitionUpdateCamCasesLG?.Invoke();
			ProgramsBridge.portraitPhoneLocOnLwChangeListStatus?.Invoke(_lg);
		}

		/// <summary>
		/// Puts the being where the coordinates say, in their sector; with a tower, at its foot, or
		/// inside it when asked.
		/// </summary>
		internal void PlaceAt(CRDManager _crd, bool _insideTower)
		{
			// The coordinates must name a sector here. Create checks this, and the other callers
			// build the coordinates from a sector or a tower.
			Territoire _t = _crd.GetTerritoire();
			SetTerritoire(_t);
			// worldPositionStays is false, so the position set below is local to the sector.
			transform.SetParent(_t.transform, false);
			Tour _tour = _crd.GetTour();
			// With a tower, the guide lands at the tower's foot; otherwise at the coordinates'
			// local position.
			transform.localPosition = _tour != null ? _tour.crdUtils.GetPosToVirt() : _crd.GetXYZ_localPos();
			inTour = false;
			upTour = false;
			if (_tour != null)
			{
				UnivIDAccessibleTower = _tour.inUniverseID;
				towerProfile.univID_accessible = _tour.inUniverseID;
				if (_insideTower) towerProfile.GetInside(true);
			}
			else
			{
				// Without a tower in the coordinates, the closest tower within proximity is used;
				// GetClosestTower measures from the host when the guide is nested.
				Tour _closest = GetClosestTower(false, TowerProfile.proximity);
				UnivIDAccessibleTower = _closest != null ? _closest.inUniverseID : -1;
				towerProfile.univID_accessible = UnivIDAccessibleTower;
			}
			// Passengers are children of this transform and move with it; only their sector
			// reference needs updating.
			foreach (LyokoGuide _n in nestedLG) _n.SetTerritoire(_t);
		}

		internal void NestIn(LyokoGuide _host)
		{
			nestedIN = _host;
			// The Contains check keeps nestedLG free of duplicates if the same guide is nested
			// twice.
			if (!_host.nestedLG.Contains(this)) _host.nestedLG.Add(this);
			SetTerritoire(_host.territoire);
			transform.SetParent(_host.transform, false);
			transform.localPosition = Vector3.zero;
		}

		internal void Unnest()
		{
			// Does nothing when the guide is not nested.
			if (nestedIN == null) return;
			nestedIN.nestedLG.Remove(this);
			// The passenger lands at the host's local position in the host's sector; the position
			// is read before reparenting.
			Vector3 _pos = nestedIN.transform.localPosition;
			transform.SetParent(nestedIN.territoire.transform, false);
			transform.localPosition = _pos;
			nestedIN = null;
		}

		public static LyokoGuide CreateOrTp(Lex _lex, CRDManager _crd)
		{
			// An existing guide with this name is moved instead of a second one being made; a new
			// guide gets the ForceScan origin.
			LyokoGuide _g = GetByName(_lex);
			if (_g == null)
			{
				_g = Create(_lex, VirtOrigin.ForceScan, _crd);
				// Create places the guide at the tower's foot, so this step puts it inside, as the
				// existing-guide path below does through PlaceAt.
				if (_g != null && _crd.GetTour() != null) _g.towerProfile.GetInside(true);
				return _g;
			}
			_g.Unnest();
			_g.PlaceAt(_crd, _crd.GetTour() != null);
			return _g;
		}

		public static LyokoGuide GetByName(Lex _lex)
		{
			return liste.Find(_lg => _lg != null && _lg.IsNamed(_lex));
		}

		public static LyokoGuide GetByName(string _nom)
		{
			return liste.Find(_lg => _lg != null && string.Equals(_lg.nom, _nom, StringComparison.OrdinalIgnoreCase));
		}

		public bool IsNamed(Lex _lex)
		{
			// Parsing ignores case, so "overwing" matches Lex.OVERWING, while a name with no Lex
			// member of the same spelling never matches.
			return Enum.TryParse(nom, true, out Lex _nomLex) && _nomLex == _lex;
		}

		public Supercalculateur GetSuperc()
		{
			return territoire != null ? territoire.GetSuperc() : null;
		}

		public BattleGuide GetBattleGuide()
		{
			CombatScene _scene = battleProfile.GetCurrentBattle();
			// Returns the battle's current guide only when it carries this guide's name; otherwise
			// null.
			return _scene != null && _scene.currentBattleGuide != null && _scene.currentBattleGuide.nom == nom ? _scene.currentBattleGuide : null;
		}

		public Tour GetClosestTower(bool _onlyAvailable = false, float _maxDistance = 0f)
		{
			return GetClosestTower(_onlyAvailable, null, _maxDistance, false);
		}

		/// <summary>
		/// The closest tower of the sector, leaving out the one given; with onlyActivated, only a
		/// tower some camp holds. A max distance of 0 means no limit.
		/// </summary>
		public Tour GetClosestTower(bool _onlyAvailable, Tour _except, float _maxDistance, bool _onlyActivated)
		{
			if (territoire == null) return null;
			// Distances are measured from the host when nested, since the passenger sits at the
			// host's origin.
			Vector3 _from = nestedIN != null ? nestedIN.transform.position : transform.position;
			// Example: towers at 30 and 50 units with _maxDistance 40 leave only the first; with
			// 0, both stay and the one at 30 wins.
			return territoire.towerList
				.Where(_t => _t != null && _t != _except && (!_onlyAvailable || _t.IsAvailable()) && (!_onlyActivated || _t.activation != Camp.neutre))
				.Where(_t => _maxDistance <= 0f || Vector3.Distance(_t.transform.position, _from) <= _maxDistance)
				.OrderBy(_t => Vector3.Distance(_t.transform.position, _from))
				.FirstOrDefault();
		}

		/// <summary>
		/// A warrior's open com card follows it as it goes: its values and its menus.
		/// </summary>
		void Update()
		{
			if (lgType != LgTypes.LW) return;
			// ToArray copies the matching cards first, so a card that changes PrgComCard.liste
			// during its tick does not break the loop.
			foreach (PrgComCard _c in PrgComCard.liste.Where(_c => _c != null && _c.guide == this).ToArray()) _c.OnLyokoGuerrierTick();
		}

		public float GetFOCUS()
		{
			return focusProfile.FOCUS;
		}

		public bool GetFOCUSUsage()
		{
			return focusProfile.isUsing;
		}

		public bool HasComCard()
		{
			return PrgComCard.liste.Any(_c => _c != null && _c.guide == this && _c.IsOpen());
		}

		public bool HasWalkablePathUnderneath()
		{
			// GetFloorDistance gives 99999 when no ground is found, so any smaller value means
			// there is ground.
			return rvoController.GetFloorDistance() < 99999;
		}

		public bool IsCapturedByGuardian()
		{
			return VarG.gardienFonction != null && VarG.gardienFonction.capturedLw != null && VarG.gardienFonction.capturedLw.GetGuide(true) == this;
		}

		public bool IsEnergyzed()
		{
			return battleProfile.AP > 0;
		}

		public bool IsInTransition()
		{
			return lgTransition != LgTransitions.None;
		}

		public bool IsNested()
		{
			return nestedIN != null;
		}

		public void SetObjectif(LyokoElement _objectif)
		{
			SetObjectif(_objectif, true);
		}

		public void SetObjectif(LyokoElement _objectif, bool _startMove)
		{
			objectif = _objectif;
			// With no objective, or with _startMove false, only the field changes; StartMove
			// itself does nothing when AI.canMove is false.
			if (_startMove && _objectif != null) StartMove();
		}

		public void DeleteObjectif()
		{
			objectif = null;
			StopMove();
		}

		public void SetOrderPersecute(Lex _target)
		{
			// The order is saved even when no guide is named _target; in that case the objective
			// is left unchanged.
			orderProfile.savedOrder = LyokoOrder.Persecute;
			LyokoGuide _t = GetByName(_target);
			if (_t != null) SetObjectif(_t);
		}

		public void StartMove()
		{
			if (!AI.canMove) return;
			isMoving = true;
		}

		public void StopMove()
		{
			isMoving = false;
		}

		public void StopMove(bool _keepObjectif, bool _direct)
		{
			isMoving = false;
			// Unlike the one-argument overload, this one also clears the objective unless told to
			// keep it.
			if (!_keepObjectif) objectif = null;
		}

		public void EnableRvoController(bool _onOff)
		{
			rvoController.locked = !_onOff;
		}

		/// <summary>
		/// Takes the being out of Carthage to the surface sector its tunnel (or, without one, its
		/// recorded origin) leads to.
		/// </summary>
		public void ChangerTerritoire(bool _toCarthage, bool _direct, CarthageTunnelElement _tunnel = null)
		{
			Territoire _dest;
			// _toCarthage wins over _tunnel. With neither, the destination is a random created
			// surface sector of Lyoko, and a null result leaves the guide untouched.
			if (_toCarthage) _dest = VarG.carthage;
			else if (_tunnel != null) _dest = VarG.carthageParam.TunnelSector(_tunnel);
			else _dest = Territoire.GetRandomTerritoire(true);
			if (_dest == null) return;
			lgTransition = LgTransitions.Teleportation;
			// Lands at the foot of the sector's first tower, or at the sector origin when the
			// sector has no towers.
			PlaceAt(CRDManager.C(_dest, _dest.towerList.Count > 0 ? _dest.towerList[0].crdUtils.GetPosToVirt() : Vector3.zero), false);
			// The Carthage position is hall in Carthage and the enum default anywhere else.
			carthageProfile.cPos = _dest == VarG.carthage ? CarthagePos.hall : default(CarthagePos);
			lgTransition = LgTransitions.None;
		}

		public void Remonter_surface()
		{
			// A fall into the digital sea is cancelled.
			if (lgTransition == LgTransitions.ChuteDansCyberSea || lgTransition == LgTransitions.OnChute)
				lgTransition = LgTransitions.None;
			Vector3 _p = transform.localPosition;
			// y rises to at least 20 above the sea level: with a sea level of -150, a y of -200
			// becomes -130, while a y of 10 stays 10.
			transform.localPosition = new Vector3(_p.x, Mathf.Max(_p.y, territoire.GetDigitalSeaLevel(false) + 20f), _p.z);
		}

		public void LaunchCloneAnalysis()
		{
			orderProfile.savedOrder = LyokoOrder.None;
			StopMove();
		}

		/// <summary>
		/// Takes the being out of the virtual world. A warrior goes back to a scanner, waiting for
		/// the devirtualization to end; a vehicle is dematerialized; the passengers come down.
		/// </summary>
		public void Devirtualiser(PreLw_DevirtType _type = default, DematerOriginType origin = default)
		{
			// Because the guide leaves liste below, a second call does nothing.
			if (!liste.Contains(this)) return;
			lgTransition = LgTransitions.Devirt;
			status = VirtualBuildStatus.devirtualized;
			// ToList copies the passengers, because Unnest removes entries from nestedLG during
			// the loop.
			foreach (LyokoGuide _n in nestedLG.ToList())
			{
				// Warrior passengers get out through their vehicle profile; other passengers are
				// unnested.
				if (_n.lgType == LgTypes.LW) _n.vehicleProfile.GetOut_OverVehicle(true);
				else _n.Unnest();
			}
			if (nestedIN != null)
			{
				if (lgType == LgTypes.LW) vehicleProfile.GetOut_OverVehicle(true);
				else Unnest();
			}
			liste.Remove(this);
			diffVirtInfo_lastVirt.Remove(this);

			LyokoGuerrier _lg = Warrior;
			if (_lg != null) _lg.OnGuideDevirtualized(origin);
			// The link is checked, so a guide releases a vehicle only while that vehicle is still
			// linked to it.
			VirtualBuild _vehicle = VehicleOf(lex);
			if (_vehicle is SeaVehicle _sv && _sv.linkedLGuide == this)
			{
				_sv.SetStatus(VirtualBuildStatus.devirtualized);
				if (_sv == VarG.skidbladnir) ProgramsBridge.skidDematerNotifyProgramsSC?.Invoke(origin);
			}
			else if (_vehicle is OverVehicle _ov && _ov.linkedGuide == this)
			{
				_ov.linkedGuide = null;
				_ov.SetStatus(VirtualBuildStatus.VIRTUALIZED);
			}
			// Destroying the GameObject also destroys the transforms of any children still
			// parented under it.
			Destroy(gameObject);
		}

		/// <summary>
		/// The closest world of the sea; on the network, a being's position is its vmap coordinates.
		/// </summary>
		public Supercalculateur GetClosestWorldSea(bool _onlyDiscovered, bool _includeLyoko = false)
		{
			// Compares the guide's local position with each world's vmap coordinates.
			Vector3 _from = transform.localPosition;
			return Supercalculateur.listeSc
				.Where(_sc => _sc != null && (_includeLyoko || !_sc.IsLyoko()) && (!_onlyDiscovered || _sc.IsDiscovered()))
				.OrderBy(_sc => Vector3.Distance(_sc.coordinatesVmap, _from))
				.FirstOrDefault();
		}

		public bool HasSkidProximity()
		{
			if (VarG.skidbladnir == null || !VarG.skidbladnir.IsMater()) return false;
			// Only counts when the Skidbladnir guide is in the same sector and within
			// TowerProfile.proximity.
			LyokoGuide _skid = VarG.skidbladnir.GetGuide();
			return _skid.territoire == territoire && Vector3.Distance(_skid.transform.position, transform.position) <= TowerProfile.proximity;
		}

		/// <summary>
		/// Calls back with the closest reachable tower; every tower of the sector is reachable here.
		/// </summary>
		public void GetClosestTowerByPathAsync(Action<Tour> _onFound)
		{
			// The callback runs at once, with the closest available tower, or null when there is
			// none.
			_onFound?.Invoke(GetClosestTower(true));
		}

		/// <summary>
		/// Where a being sent to this one appears: beside it.
		/// </summary>
		public Vector3 GetPosToVirt()
		{
			Vector3 _p = nestedIN != null ? nestedIN.transform.localPosition : transform.localPosition;
			// Offset by 2 on x and z: a host at (10,0,5) gives (12,0,7). A nested guide uses its
			// host's position.
			return _p + new Vector3(2f, 0f, 2f);
		}

		public bool HasHubOrWorldInRange()
		{
			// Only meaningful on the network; any other sector gives false.
			if (territoire == null || territoire.tType != TerritoireType.NETWORK) return false;
			Vector3 _from = transform.localPosition;
			// The guide's own world is excluded, and the range is Skidbladnir.hubOrWorldRange.
			return Supercalculateur.listeSc.Any(_sc => _sc != null && _sc != GetSuperc() && Vector3.Distance(_sc.coordinatesVmap, _from) <= Skidbladnir.hubOrWorldRange);
		}
	}
}
