/*
 * Gathers the programs' part of a saved game, which SaveGameManager keeps in its GameSave and
 * writes as JSON fields. SaveGame lets the programs fill it through ProgramsBridge. LoadGame hands
 * it back to them before and after the inventory and objectives return, and itself places the
 * real-map items and retypes prgSubData. The object is built through its constructor, so a field
 * missing from the file keeps the value set here; Read checks only GameSave's own parts.
 */
using System;
using System.Collections.Generic;
using IFSCL.Programs;

namespace IFSCL.Save
{
	/// <summary>
	/// The programs' part of a saved game. The fields saved only when there is something to save
	/// start as "nothing": -1 for an id, "" for a name.
	/// </summary>
	[Serializable]
	public class ProgramsFData
	{
		public TimeUnitDateSubSaveData autoCreateCDLiberator;
		public TimeUnitDateSubSaveData autoCreateCDTerre;
		public bool autoSuperscanEnabled;
		public int brainAnalyzerLw;
		/// <summary>
		/// GameCamData has only a constructor with arguments, so loading creates each one
		/// uninitialised and fills its fields from the file.
		/// </summary>
		public GameCamData camGmap;
		public GameCamData camNetHack;
		public GameCamData camVmap;
		public int cdPlayerAction;
		public int cloneChara = -1;
		public bool codeEarthFirstLoadComplete;
		public bool codeEarthLaunched;
		public int codeEarthTarget;
		public bool codeLiberatorRunning;
		public int codeLiberatorTarget;
		public Dictionary<string, string> comCardNames = new Dictionary<string, string>();
		public int configConsole;
		public bool confirmCalibrationRequired;
		public int consoleCodeState;
		public int currentTowerDataInterface = -1;
		/// <summary>
		/// The int keys are written as JSON property names and read back as ints.
		/// </summary>
		public Dictionary<int, string[]> desktopFolderFiles = new Dictionary<int, string[]>();
		public bool diaryHintEnabled;
		public string diaryToReadLP = "";
		public string diaryToReadPC = "";
		public string diaryToWriteLP = "";
		public string diaryToWritePC = "";
		/// <summary>
		/// The arrays here have no initial value and stay null unless the programs fill them,
		/// unlike the lists and dictionaries, which start empty.
		/// </summary>
		public int[] enteredGlyphs;
		public MainTimerSubSaveData fenlerenCountdown;
		public float fenlerenMSeconds;
		public float fenlerenSeconds;
		/// <summary>
		/// Its entries have only a one-argument constructor, so they load uninitialised and then
		/// take fileREF from the file.
		/// </summary>
		public List<FolderFileREF_PostInit_Save> folderFileREFs_PostInit = new List<FolderFileREF_PostInit_Save>();
		public int[] folderSubs;
		public int[] folderViewers;
		public List<GmapMonitorSubData> gmapMonitors = new List<GmapMonitorSubData>();
		public string gmapObjectSelectedName;
		public int gmapTabSelected;
		public int hyperscan_clampedHyperscan;
		public bool hyperscan_isResearching;
		public int hyperscan_lastFoundSc;
		public PrgScannerIndivSubData[] indivScanners;
		public int inhibTower = -1;
		public Dictionary<int, TimeUnitDateSubSaveData> lecteurBurnEnds = new Dictionary<int, TimeUnitDateSubSaveData>();
		public Dictionary<int, TimeUnitDateSubSaveData> lecteurInstallEnds = new Dictionary<int, TimeUnitDateSubSaveData>();
		public int linkTabSelected;
		public Dictionary<int, int> lyokoConnectStatus = new Dictionary<int, int>();
		public int mcAction;
		public int monoscanDisplayedTower = -1;
		public bool multiAgentPropagating;
		public int multiAgentSource;
		public int multiAgentState;
		/// <summary>
		/// Starts as an empty target, so SetupFrom can be called on it without a null check.
		/// </summary>
		public NetControlSubData netControlSubData = new NetControlSubData();
		public string[] netHackAddedRelay;
		public string[] netHackAllRelays;
		public int netHackSeed;
		public string[] pictureViewers;
		public int[] pictureViewersFolders;
		/// <summary>
		/// On load, ReadAutoSaved gives each entry's untyped values the types of the same-named
		/// fields of the program with its wUUID.
		/// </summary>
		public List<PrgSubData> prgSubData = new List<PrgSubData>();
		public Dictionary<int, bool> proceduresStates = new Dictionary<int, bool>();
		/// <summary>
		/// Null or empty clears RealMapItem.attackTarget on load; otherwise this name, with
		/// rmiAtkType cast to RealMapItemType, selects the target.
		/// </summary>
		public string rmiAtkIdentifiant;
		public int rmiAtkType;
		/// <summary>
		/// Each entry is matched by identifiant to the scene item of its kind. An entry without a
		/// match is skipped, and an item without an entry keeps its state.
		/// </summary>
		public List<RealMapItemAutobusData> rmiAutobus = new List<RealMapItemAutobusData>();
		public List<RealMapItemMeteoreData> rmiMeteores = new List<RealMapItemMeteoreData>();
		public List<RealMapItemPylonData> rmiPylons = new List<RealMapItemPylonData>();
		public List<RealMapItemSatelliteData> rmiSatellites = new List<RealMapItemSatelliteData>();
		public List<RealMapItemTrainData> rmiTrains = new List<RealMapItemTrainData>();
		public List<RealMapItemWeatherCalculationData> rmiWeather = new List<RealMapItemWeatherCalculationData>();
		public bool skidControlActionMenuOpen;
		public int skidControlZoomedModule;
		public int superscanDisplayedTower = -1;
		public TChat_Save tchatSave_R;
		public bool televisionFuture;
		public Dictionary<int, string> terminalHistory = new Dictionary<int, string>();
		public TimeUnitDateSubSaveData timeCodeLiberator;
		public TimeUnitDateSubSaveData timeExtrapolator;
		public TimeUnitDateSubSaveData timeFenleren;
		public TimeUnitDateSubSaveData timeHyperscan;
		public TimeUnitDateSubSaveData timeMegascan;
		public TimeUnitDateSubSaveData timeNetControl;
		public TimeUnitDateSubSaveData timeReboot;
		public int ultrascanDisplayedTower = -1;
		public int[] uploadSpaceSoftwares;
		public int vPackBranch;
		public TimeUnitDateSubSaveData vPackExtractionEnds;
		public string vPackLoadedUUID;
		public double vcomTime;
		public string vcomTimeAsset;
		public float videoPlayer_playbackHead;
		public int virtCodesGeneratorScID;
		public string vmapTerritoire;
		public PrgVirtualShellSubData[] vshells;
		public bool waitCDLiberator;
		public bool waitCDTerre;
	}
}
