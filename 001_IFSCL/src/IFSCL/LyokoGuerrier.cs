/*
 * Reads each team member's state from the global VarG lists (transfer, wish, scan, virtualizing,
 * devirt, frontier, translated) and from the guide that GetGuide finds through Lex. The static
 * listeLG is the registry that every lookup and the alone-in-tower, alone-on-sector and
 * sole-virtualized checks search. State changes move the character between those lists in a set
 * order: DoScanner takes it out of the transfer and wish lists and into the scan list, and
 * SetInDevirt hands off to the guide or runs OnGuideDevirtualized, which fills the devirt list and
 * assigns a scanner. Other programs are then told through ProgramsBridge callbacks, each skipped
 * when it is not set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IFSCL.Programs;
using IFSCL.VirtualWorld;
using IFSCL.AbstractWorld;
using IFSCL.UI;

namespace IFSCL
{
	/// <summary>
	/// A member of the team (or someone the story may send to the virtual world). Where they are
	/// is read from the transfer lists of VarG and from their guide in the virtual world: wanting
	/// a transfer, transferred into a scanner, scanned, virtualized, on the frontier, being
	/// devirtualized.
	/// </summary>
	public class LyokoGuerrier : RealUnit
	{
		/// <summary>
		/// Lookups return the first match in this list and null when there is none, so a second
		/// entry for the same character is never found.
		/// </summary>
		public static List<LyokoGuerrier> listeLG = new List<LyokoGuerrier>();

		public Lex Lex;
		public XanaControlStatus controle;
		public CostumeType lyokoCostume;
		public RevirtStatus revirtStatus;
		public LyokoGuerrier realFollow;
		public ReplikaGuide replikaGuide;
		public DnaProtocols dnaProtocols;
		public VirtualProtocols virtualProtocols;
		public BlockingProfile blockingProfile;
		public ConscienceProfile conscienceProfile;
		public FrontiereProfil frontiereProfil;
		public KneelProfile kneelProfile;
		public bool isKnownFromSC;
		public bool boundToEarth;
		public bool storyLock_diffvirt;
		public int telephoneNumInt;
		public int memoryQuantity;
		public CostumeFeedValues costumeFeed;
		public PhoneGuide phoneGuide;
		public bool isBypassKnownFromSC;
		public bool storyLock_scan;
		public bool storyLock_hscan;
		public bool storyLock_transf;
		public bool storyLock_extrap;
		public bool storyLock_virt;

		internal string nameKey;
		internal bool inTeam;
		internal bool unconscious;

		public static LyokoGuerrier GetByCharacter(CharacterBase _character)
		{
			return listeLG.Find(_lg => _lg.character == _character);
		}

		public static LyokoGuerrier GetByName(string _name)
		{
			// A name that parses as a CharacterBase member, case ignored, is looked up by
			// character only and never by translated name. Enum.TryParse also accepts numeric
			// strings, so "2" picks the character by its value. Any other name is matched against
			// nomTraduit, case ignored.
			if (Enum.TryParse(_name, true, out CharacterBase _character))
				return GetByCharacter(_character);
			return listeLG.Find(_lg => string.Equals(_lg.nomTraduit, _name, StringComparison.OrdinalIgnoreCase));
		}

		public static bool IsLyokoGuerrier(string _name)
		{
			return GetByName(_name) != null;
		}

		public static bool IsLyokoGuerrier(CharacterBase _character)
		{
			return GetByCharacter(_character) != null;
		}

		public LyokoGuide GetGuide(bool _nullable = false)
		{
			// Lex NONE means no guide and gives null; every other value looks the guide up by its
			// Lex name.
			return Lex == Lex.NONE ? null : LyokoGuide.GetByName(Lex);
		}

		public void SetObjectif(RealObjectif _objectif, bool _forced)
		{
			// Forcing clears the last objective reached before the new one is set; an unforced
			// call keeps that record.
			if (_forced) objectifLastReached = null;
			objectif = _objectif;
		}

		public bool IsInTeam()
		{
			return inTeam;
		}

		public bool IsFront()
		{
			// The frontier and wish lists hold character names as strings, while the transfer,
			// scan and devirt lists hold the character value itself.
			return VarG.frontiereliste.Contains(character.ToString());
		}

		public bool IsTransf()
		{
			return VarG.transfertliste.Contains(character);
		}

		public bool IsWanabeTransf()
		{
			return VarG.wanabeTransfListe.Contains(character.ToString());
		}

		public bool IsScan()
		{
			return VarG.scanliste.Contains(character);
		}

		public bool IsHealthScan()
		{
			Scanner _scanner = Scanner.GetScannerByName(character);
			// A health scan needs membership of the scan list and a scanner held by this character
			// with healthScanMode set.
			return IsScan() && _scanner != null && _scanner.healthScanMode;
		}

		public bool IsInScanner()
		{
			// Holding a scanner is not enough: a character still in the wish list is not counted
			// as inside it.
			return Scanner.GetScannerByName(character) != null && !IsWanabeTransf();
		}

		public bool IsUnconscious()
		{
			return unconscious;
		}

		public bool IsPlayer()
		{
			return isPlayer;
		}

		public bool IsInTransporteur()
		{
			LyokoGuide _g = GetGuide(true);
			return _g != null && _g.vehicleProfile.inTransporteur;
		}

		public bool IsInDevirt()
		{
			return VarG.devirtliste.Contains(character);
		}

		/// <summary>
		/// Free to come to the scanners: on Earth, not held back, awake and not on the way already.
		/// </summary>
		public bool IsDisponible()
		{
			// The checks are: not virtualized, not in the devirt list, conscious and no blocker;
			// the transfer and scan lists are not consulted.
			return !IsVirt() && !IsInDevirt() && !IsUnconscious() && blockingProfile.GetBloqueur() == null;
		}

		public bool IsAvailableForCall()
		{
			// Unlike IsDisponible, this also rules out lost characters and those in a scanner, but
			// does not check devirtualization or blockers.
			return !IsPerdu() && !IsVirt() && !IsInScanner() && !IsUnconscious();
		}

		public bool IsInSkidbladnirOrNavskid(bool _onlyInside = false)
		{
			LyokoGuide _g = GetGuide(true);
			// Only a current vehicle of type NAVSKID counts; no guide or no vehicle gives false.
			if (_g == null || _g.vehicleProfile.current == null || _g.vehicleProfile.current.lgType != LgTypes.NAVSKID) return false;
			// Without _onlyInside, having the vehicle as current is enough; with it, the guide
			// must also be nested in that same vehicle.
			return !_onlyInside || _g.nestedIN == _g.vehicleProfile.current;
		}

		public bool CanVirt_ConsideringFatigue()
		{
			return revirtStatus != RevirtStatus.Exhausted;
		}

		public bool HasUnstableVirt()
		{
			LyokoGuide _g = GetGuide(true);
			return _g != null && _g.hasUnstableVirt;
		}

		public bool HasDevirtMortelle()
		{
			return dnaProtocols.GetState() == DnaModes.Stolen || dnaProtocols.GetState() == DnaModes.ABSENT;
		}

		public CostumeType GetLyokoCostumeType()
		{
			return lyokoCostume;
		}

		public string GetLyokoCostumeName(bool _withSeason = false)
		{
			string _name = nameKey;
			// Costumes virtualized and none add no suffix; any other costume appends "_" and its
			// enum name to nameKey.
			if (lyokoCostume != CostumeType.virtualized && lyokoCostume != CostumeType.none) _name += "_" + lyokoCostume;
			return _name;
		}

		public CdContentType GetMaterKeyCD()
		{
			return CdContentType.cd_WriterMateria;
		}

		public string GetMaterCdName()
		{
			return GetMaterKeyCD().ToString();
		}

		public SeaVehicle GetCurrentSeaV()
		{
			LyokoGuide _g = GetGuide(true);
			if (_g == null || _g.vehicleProfile.current == null) return null;
			// Finds the sea vehicle linked to the guide's current vehicle; no guide, no vehicle or
			// no match gives null.
			return SeaVehicle.listeSeaVehicles.FirstOrDefault(_sv => _sv.linkedLGuide == _g.vehicleProfile.current);
		}

		/// <summary>
		/// Sends the warrior to devirtualization. A virtualized warrior leaves the virtual world
		/// (direct or not); one still in the scanners (scanned, waiting to be sent) is kept in its
		/// scanner for the devirtualization to end.
		/// </summary>
		public void SetInDevirt(bool _direct, DematerOriginType _origin = default)
		{
			LyokoGuide _g = GetGuide(true);
			if (_g != null)
			{
				// With a guide, devirtualization is handed to it and nothing else runs here;
				// _direct selects the force type, otherwise the enum default.
				_g.Devirtualiser(_direct ? PreLw_DevirtType.force : default(PreLw_DevirtType), _origin);
				return;
			}
			// Without a guide the character is taken off the scan and virtualizing lists and the
			// end-of-devirtualization work runs at once.
			VarG.scanliste.Remove(character);
			VarG.virtingliste.Remove(character);
			OnGuideDevirtualized(_origin);
		}

		internal void OnGuideDevirtualized(DematerOriginType _origin)
		{
			// The contains check keeps a single devirt list entry if this runs more than once.
			if (!VarG.devirtliste.Contains(character)) VarG.devirtliste.Add(character);
			VarG.revirtliste.Remove(character);
			// A character without a scanner gets one: first a working and available scanner, else
			// one whose id is NonDefini; if neither exists none is assigned.
			if (Scanner.GetScannerByName(character) == null)
			{
				Scanner _free = Scanner.liste.FirstOrDefault(_s => _s.IsWorkingAndAvailable()) ?? Scanner.liste.FirstOrDefault(_s => _s.id_int == CharacterBase.NonDefini);
				if (_free != null) _free.id_int = character;
			}
			// A failed differential virtualization or a killed process leaves Recovery; every
			// other origin, the default included, gives Tired.
			revirtStatus = _origin == DematerOriginType.diffVirtFail || _origin == DematerOriginType.killProc ? RevirtStatus.Recovery : RevirtStatus.Tired;
			dnaProtocols.CancelOperations();
			ProgramsBridge.transitionUpdateCamCasesLG?.Invoke();
			ProgramsBridge.scanCardExecuteDevirtFor?.Invoke(this);
			ProgramsBridge.portraitPhoneLocOnLwChangeListStatus?.Invoke(this);
		}

		public void DoScanner(bool _isHealthScan)
		{
			// The character leaves the transfer and wish lists before joining the scan list once,
			// so it no longer counts as transferring or wishing.
			VarG.transfertliste.Remove(character);
			VarG.wanabeTransfListe.Remove(character.ToString());
			if (!VarG.scanliste.Contains(character)) VarG.scanliste.Add(character);
			ProgramsBridge.portraitPhoneLocOnLwChangeListStatus?.Invoke(this);
			Scanner _scanner = Scanner.GetScannerByName(character);
			// Without a scanner the list changes still happen, but the health mode is neither
			// stored nor announced.
			if (_scanner != null)
			{
				_scanner.healthScanMode = _isHealthScan;
				ProgramsBridge.scannersUpdateHealth?.Invoke(_scanner.id);
			}
		}

		public void DoHScanToScan()
		{
			Scanner _scanner = Scanner.GetScannerByName(character);
			// Turns a health scan into a plain scan by clearing the scanner's mode; the scan list
			// is left as it is.
			if (_scanner != null) _scanner.healthScanMode = false;
		}

		public void Translater()
		{
			if (!VarG.translatedList.Contains(character)) VarG.translatedList.Add(character);
			virtualProtocols.translatedOnceDuringTimeUnit = true;
			// The replica guide is created only while none exists, so repeated translations keep
			// the same one.
			if (replikaGuide == null) replikaGuide = ReplikaGuide.Create(this);
		}

		public void Detranslater(DetranslationType _dType)
		{
			VarG.translatedList.Remove(character);
			// Removing and nulling the guide lets the next Translater create a new one.
			replikaGuide?.Remove();
			replikaGuide = null;
		}

		public void CallToHelp()
		{
			// The objective is found by the location name scannersNeeded and set forced, so the
			// last reached objective is cleared.
			SetObjectif(RealObjectif.GetByName(LocationProperty.scannersNeeded.ToString()), true);
		}

		public bool CanBeDiffVirtTarget()
		{
			LyokoGuide _g = GetGuide(true);
			// A target needs a guide that is not on a replica, not in a tower, not nested and not
			// in a transition.
			return _g != null && !IsTranslatedOnReplika() && !_g.inTour && !_g.IsNested() && !_g.IsInTransition();
		}

		public void Jeremifier()
		{
			controle = XanaControlStatus.LWcontrol;
		}

		public void WakeUp()
		{
			unconscious = false;
			ProgramsBridge.vbrainOnLwWakeUpSC?.Invoke(this);
		}

		public bool CanAccelerateLoc()
		{
			LyokoGuide _g = GetGuide(true);
			return _g != null && _g.HasComCard();
		}

		public bool CanDisplayInTransfBar()
		{
			return isKnownFromSC || isBypassKnownFromSC;
		}

		public bool IsInSeavOrReplikaOrSea()
		{
			LyokoGuide _g = GetGuide(true);
			return IsInSkidbladnirOrNavskid() || IsTranslatedOnReplika() || (_g != null && _g.GetTerritoire().tType == TerritoireType.NETWORK);
		}

		public bool IsOnTerritoireDeSurface()
		{
			LyokoGuide _g = GetGuide(true);
			return _g != null && _g.GetTerritoire().tType == TerritoireType.Surface;
		}

		public bool IsReadyForTransporteur()
		{
			LyokoGuide _g = GetGuide(true);
			return _g != null && _g.vehicleProfile.inTransporteur && !_g.IsInTransition();
		}

		public bool IsTempAlly()
		{
			// True when known only through the bypass flag and not by the regular one.
			return isBypassKnownFromSC && !isKnownFromSC;
		}

		public void SetLyokoCostume(CostumeType _costume)
		{
			lyokoCostume = _costume;
		}

		public void SetInTeam(bool _inTeam)
		{
			inTeam = _inTeam;
		}

		public void Rename()
		{
			nomTraduit = MSG.GetCharacter(nameKey);
		}

		public void RenameWithOverride(string _name)
		{
			nomTraduit = _name;
		}

		public void ResetRevirtTime()
		{
			revirtStatus = RevirtStatus.Normal;
		}

		public void LureXanaOut()
		{
			controle = XanaControlStatus.none;
		}

		public bool IsAloneInTower(bool _countMonsters)
		{
			LyokoGuide _g = GetGuide(true);
			if (_g == null || !_g.inTour) return false;
			// Another guide in a tower with the same UnivIDAccessibleTower breaks solitude if it
			// is a warrior, or whatever its type when _countMonsters is true.
			return !LyokoGuide.liste.Any(_o => _o != null && _o != _g && _o.inTour && _o.UnivIDAccessibleTower == _g.UnivIDAccessibleTower
				&& (_o.lgType == LgTypes.LW || _countMonsters));
		}

		public bool IsAloneOnSector(bool _countMonsters, bool _countVehicles)
		{
			LyokoGuide _g = GetGuide(true);
			if (_g == null) return false;
			// Other guides on the same territory count: warriors always, MONSTER and kankrelat
			// guides with _countMonsters, and OVERV and NAVSKID guides with _countVehicles only
			// when something is nested in them.
			return !LyokoGuide.liste.Any(_o => _o != null && _o != _g && _o.GetTerritoire() == _g.GetTerritoire()
				&& (_o.lgType == LgTypes.LW || (_countMonsters && (_o.lgType == LgTypes.MONSTER || _o.lgType == LgTypes.kankrelat))
					|| (_countVehicles && (_o.lgType == LgTypes.OVERV || _o.lgType == LgTypes.NAVSKID) && _o.nestedLG.Count > 0)));
		}

		public bool IsSoleVirtualized_JeremieWarrior()
		{
			// True only when this warrior is virtualized and no other entry in listeLG is.
			return IsVirt() && !listeLG.Any(_lg => _lg != this && _lg.IsVirt());
		}
	}
}
