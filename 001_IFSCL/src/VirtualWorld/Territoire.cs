/*
 * Represents a sector and answers lookups over all sectors. The static helpers walk every
 * supercomputer's listeTerritoires, match by name or translated name, or pick a random Lyoko
 * sector. Creer and Detruire move the sector between built and destroyed states: they reset or
 * neutralize its towers, devirtualize the beings on it and notify programs through ProgramsBridge
 * callbacks. The sea level is kept as an int set by SetupSeaLevel and read with an optional
 * Carthage offset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A sector of a virtual world (Lyoko's surface sectors, Carthage, the network, a replika's
	/// sectors), child of its supercomputer, holding its towers and its named places.
	/// </summary>
	public class Territoire : VirtualBuild
	{
		/// <summary>
		/// Added to a sector's sea level only when a caller asks for it in GetDigitalSeaLevel.
		/// </summary>
		public static float carthageAdditionalSeaValue;
		public static int[] surfaceDigitalSeaMinMax = { -300, -50 };

		public TerritoireType tType;
		public string nomLoaded;
		public int sectorID;
		public GameObject graph;
		public List<Tour> towerList = new List<Tour>();
		public List<LyokoElement> listeEmplacements = new List<LyokoElement>();
		public bool isCoreSector;
		public bool passage;
		public int submittedSeaLevel;
		public string wayTowerAccess;
		public string submittedWayTowerAccess;
		public string wayTowerRoad;
		public string submittedWayTowerRoad;
		public Supercalculateur superc;
		public Color BgVisuelColor;

		internal bool virtCodes = true;
		internal bool devirtCodes = true;
		/// <summary>
		/// Stays -150 until SetupSeaLevel is called; Remonter_surface lifts beings to 20 above this
		/// value.
		/// </summary>
		int seaLevel = -150;
		bool seaDisplayed;

		static IEnumerable<Territoire> All()
		{
			// Null supercomputers and sectors are skipped; the order follows listeSc, then each
			// sector list.
			return Supercalculateur.listeSc.Where(_sc => _sc != null).SelectMany(_sc => _sc.listeTerritoires).Where(_t => _t != null);
		}

		public static Territoire GetByName(string _name)
		{
			if (string.IsNullOrEmpty(_name)) return null;
			// Returns the first sector whose nom or translated name matches, ignoring case; a null
			// or empty name gives null.
			return All().FirstOrDefault(_t => _t.IsNamed(_name));
		}

		public static Territoire GetByName(TerritoireChoix _choix)
		{
			return GetByName(_choix.ToString());
		}

		public static bool IsATerritoire(string _name, bool _includeCarthage = true, bool _excludeReplikas = false)
		{
			Territoire _t = GetByName(_name);
			if (_t == null) return false;
			// Carthage, whether real or a replika's, is excluded unless asked for.
			if (!_includeCarthage && _t.IsCarthageOrReplikaCarthage()) return false;
			if (_excludeReplikas && _t.IsReplikaOrReplikaCarthage()) return false;
			return true;
		}

		public static Territoire GetRandomTerritoire(bool _onlyCreated = false, TerritoireType _type = TerritoireType.NULL)
		{
			// Only Lyoko's sectors are candidates, and _type NULL means Surface. With three
			// candidates, Range(0,3) gives an index from 0 to 2.
			var _candidates = VarG.scLyoko.listeTerritoires.Where(_t => (!_onlyCreated || _t.IsCreated())
				&& (_type == TerritoireType.NULL ? _t.tType == TerritoireType.Surface : _t.tType == _type)).ToList();
			if (_candidates.Count == 0) return null;
			return _candidates[UnityEngine.Random.Range(0, _candidates.Count)];
		}

		public Supercalculateur GetSuperc()
		{
			return superc;
		}

		public MazeManager GetMaze()
		{
			return superc != null ? superc.mazeManager : null;
		}

		public Tour GetRandomTower()
		{
			// With an empty towerList the index 0 is out of range, so callers need at least one
			// tower.
			return towerList[UnityEngine.Random.Range(0, towerList.Count)];
		}

		public LyokoElement GetEmplacementByName(string _name)
		{
			return listeEmplacements.Find(_e => _e.nom == _name);
		}

		public LyokoElement GetExtremity()
		{
			return GetEmplacementByName("limite");
		}

		public Sprite GetLogoSprite()
		{
			return SpriteSheet.GetByNameInSpritesheet(DataLoader.territoiresLogosGrey_sp, "logo_" + nom, true);
		}

		public float GetDigitalSeaLevel(bool _withCarthageAdditional)
		{
			// For example, a seaLevel of -150 with a carthageAdditionalSeaValue of 30 gives -120
			// when asked, and -150 otherwise.
			return seaLevel + (_withCarthageAdditional ? carthageAdditionalSeaValue : 0f);
		}

		public void SetupSeaLevel(int _seaLevel)
		{
			seaLevel = _seaLevel;
			submittedSeaLevel = _seaLevel;
		}

		public void DisplaySea(bool _onOff)
		{
			seaDisplayed = _onOff;
			// The graph stays visible while the sector is created, whatever _onOff says.
			if (graph != null) graph.SetActive(_onOff || IsCreated());
		}

		public bool IsCreated()
		{
			return GetStatus() == VirtualBuildStatus.Created;
		}

		public bool IsCarthageOrReplikaCarthage()
		{
			return tType == TerritoireType.extraterreCarthage;
		}

		public bool IsBridgeInterface()
		{
			return tType == TerritoireType.interieur;
		}

		public bool HasVirtCodes()
		{
			return virtCodes;
		}

		public bool HasDevirtCodes()
		{
			return devirtCodes;
		}

		public bool IsReplikaOrReplikaCarthage()
		{
			return superc != null && superc.IsReplika();
		}

		public bool CanBeTargetedForVirt()
		{
			// Network sectors never qualify, and Carthage qualifies only once discovered.
			return IsCreated() && tType != TerritoireType.NETWORK && (this != VarG.carthage || VarG.otherData.carthageDiscovered);
		}

		public void Creer()
		{
			ProgramsBridge.monoscanOnSectorCreationStartedSC?.Invoke(this);
			// The status becomes b_isDone, not Created, so IsCreated is still false right after
			// this call.
			SetStatus(VirtualBuildStatus.b_isDone);
			// Destroyed towers become AVAILABLE again; the other towers keep their status.
			foreach (Tour _t in towerList.Where(_t => _t.status == VirtualBuildStatus.Destroyed)) _t.status = VirtualBuildStatus.AVAILABLE;
			if (graph != null) graph.SetActive(true);
			ProgramsBridge.wayTowerInfoOnSectorCreatedSC?.Invoke();
			ProgramsBridge.transitionUpdateSectorStatusIfExists?.Invoke();
		}

		/// <summary>
		/// Deletes the sector: its towers go neutral, every being on it is devirtualized.
		/// </summary>
		public void Detruire(bool _direct, Tour _fromTower, Camp _byCamp, bool _withMessage)
		{
			// Destroying an already destroyed sector does nothing.
			if (GetStatus() == VirtualBuildStatus.Destroyed) return;
			SetStatus(VirtualBuildStatus.Destroyed);
			foreach (Tour _t in towerList)
			{
				// Each tower is deactivated for the camp holding it and marked Destroyed, and
				// every program listening is told its ID.
				_t.Desactiver(_t.activation);
				_t.status = VirtualBuildStatus.Destroyed;
				ProgramsBridge.superscanOnTowerDestroyedSC?.Invoke(_t.inUniverseID);
				ProgramsBridge.towerDataInterfaceOnTowerDestroyedSC?.Invoke(_t.inUniverseID);
				ProgramsBridge.monoscanOnTowerDestroyedSC?.Invoke(_t);
				ProgramsBridge.inhibitorsCloseIfShowingTowerSC?.Invoke(_t);
			}
			// Energy transmission is told once, and only when the sector had towers.
			if (towerList.Count > 0) ProgramsBridge.energyTransmOnAnyTowerDestroyedSC?.Invoke();
			// ToList copies the guides first, because Devirtualiser removes entries from
			// LyokoGuide.liste.
			foreach (LyokoGuide _g in LyokoGuide.liste.Where(_g => _g != null && _g.GetTerritoire() == this).ToList())
				_g.Devirtualiser(PreLw_DevirtType.force, DematerOriginType.SC);
			if (graph != null) graph.SetActive(false);
			if (_withMessage) MSG.PrintText(GetTranslatedName() + VarG.twoPoints + MSG.GetWord("stateDestroyed"), OSTarget.Player, MSGcolor.red);
			DestroyedDelegate?.Invoke();
			ProgramsBridge.monoscanOnSectorDestructionEndedSC?.Invoke(this);
			ProgramsBridge.transitionUpdateSectorStatusIfExists?.Invoke();
		}

		public void ObtainVirtCodes()
		{
			virtCodes = true;
		}

		public void ObtainDevirtCodes(bool _withMessage = false, bool _direct = false)
		{
			devirtCodes = true;
			if (_withMessage) MSG.PrintText(GetTranslatedName() + VarG.twoPoints + MSG.GetWord("devirtCodes") + " " + MSG.GetWord("found"), OSTarget.Player);
		}

		public bool IsNamed(string _name)
		{
			if (string.IsNullOrEmpty(_name)) return false;
			// Matches either the internal name or the translated name, ignoring case.
			return string.Equals(nom, _name, StringComparison.OrdinalIgnoreCase)
				|| string.Equals(GetTranslatedName(), _name, StringComparison.OrdinalIgnoreCase);
		}

		public void OnSectorChange(bool _isNetwork)
		{
			// The sea is shown only on the network and only if it was already shown; otherwise it
			// is hidden.
			DisplaySea(_isNetwork && seaDisplayed);
		}
	}
}
