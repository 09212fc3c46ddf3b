/*
 * Builds a static registry of program window configurations once, in the static constructor, and
 * lets callers fetch an entry by its ProgramConfigName. Each Add call turns a name, a program
 * class, a set of OSTarget desks and a few optional settings into one ProgramConfigREF, which it
 * appends to liste. GetByEnum searches that list in order, and GetOsRestriction_AsArray and
 * GetProgramClassType read an entry back. Several names share one program class and some have no
 * class at all, so callers must not assume one class per entry or a non-null class.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The configuration of a program window: its class, the desks it runs on, its place and
	/// its options; found by its ProgramConfigName.
	/// </summary>
	public class ProgramConfigREF
	{
		/// <summary>
		/// Filled in registration order by the static constructor; it is public and mutable, so
		/// entries added elsewhere are also found by GetByEnum, after the built-in ones.
		/// </summary>
		public static List<ProgramConfigREF> liste = new List<ProgramConfigREF>();

		public ProgramConfigName configName;
		/// <summary>
		/// Add sets it to the enum name's text, for example "CRYPTOSMASHER", whatever titleKey
		/// holds.
		/// </summary>
		public string nom;
		/// <summary>
		/// The explicit title when Add is given one, else the enum name: chat gets "chat", while
		/// CRYPTOSMASHER gets "cryptosmasher" from its title argument.
		/// </summary>
		public string titleKey;
		/// <summary>
		/// Null for entries registered without a class, such as agenda, sanseche and
		/// fenlerenConfig.
		/// </summary>
		public Type programClass;
		/// <summary>
		/// Add never sets basePos, needLyokoConnexion, requireCD, minCornerIcons or hasPcVariant,
		/// so every registered entry keeps their defaults: a zero vector and false.
		/// </summary>
		public Vector2 basePos;
		/// <summary>
		/// Taken from Add's _instances: 1 unless a call passes another count, as anomaly does with
		/// 3 or comCard with 6.
		/// </summary>
		public int instancesCount;
		public bool needLyokoConnexion;
		public KFocusType kFocusType;
		public bool requireCD;
		public RemoteFeatureType remoteType;
		public bool minCornerIcons;
		public bool hasPcVariant;
		/// <summary>
		/// The true initializer only matters for instances made outside Add, which always writes
		/// its installed argument; superscan, monoscan, remoteStatus and ultrascan pass false.
		/// </summary>
		public bool installedByDefault = true;
		/// <summary>
		/// Add replaces it with a fresh list built from the given array, so editing one entry's
		/// restriction does not touch the shared arrays below or any other entry.
		/// </summary>
		public List<OSTarget> osRestriction = new List<OSTarget>();

		/// <summary>
		/// Shared desk sets for the registrations: SC holds scOs alone, ALL the single value all,
		/// PC five desks, TOOLBAR two and CD three. They are never handed out directly, only copied
		/// by Add.
		/// </summary>
		static readonly OSTarget[] SC = { OSTarget.scOs };
		static readonly OSTarget[] ALL = { OSTarget.all };
		static readonly OSTarget[] PC = { OSTarget.scOs, OSTarget.aelitaOs, OSTarget.franzOs, OSTarget.codeLyokoOs, OSTarget.jeremieOs };
		static readonly OSTarget[] TOOLBAR = { OSTarget.aelitaOs, OSTarget.jeremieOs };
		static readonly OSTarget[] CD = { OSTarget.scOs, OSTarget.aelitaOs, OSTarget.jeremieOs };

		/// <summary>
		/// Runs once, before the first use of any static member; the initializers of liste and the
		/// desk arrays have already run by then, so Add can append to the list and read the arrays
		/// here.
		/// </summary>
		static ProgramConfigREF()
		{
			// The positional int after the desk set is the instance count: anomaly may have 3,
			// while entries that omit it get 1.
			Add(ProgramConfigName.AnomalyIdentified, typeof(PrgAnomaly), ALL, 3, title: "anomaly");
			Add(ProgramConfigName.CRYPTOSMASHER, typeof(PrgCryptosmasher), SC, title: "cryptosmasher");
			Add(ProgramConfigName.CdPlayer, typeof(PrgCdPlayer), PC, title: "cdPlayer");
			Add(ProgramConfigName.CodeLiberator, typeof(PrgCodeLiberator), SC, title: "codeLiberator");
			Add(ProgramConfigName.Codesolver, typeof(PrgMasterCodeSolver), SC, title: "masterCodeSolver");
			// OVERBIKE, OVERBOARD and OVERWING share PrgOvervehicule and differ only by name and
			// title key; GetByEnum still returns a separate entry for each.
			Add(ProgramConfigName.OVERBIKE, typeof(PrgOvervehicule), SC, title: "overbike");
			Add(ProgramConfigName.OVERBOARD, typeof(PrgOvervehicule), SC, title: "overboard");
			Add(ProgramConfigName.OVERWING, typeof(PrgOvervehicule), SC, title: "overwing");
			Add(ProgramConfigName.RESOLVE, typeof(PrgResolve), SC, 2, title: "resolve");
			// Three scan card configs share PrgScanCard: two allow 3 instances, and
			// Scann_transition keeps 1.
			Add(ProgramConfigName.Scann_Devirt, typeof(PrgScanCard), SC, 3, title: "scanCardDevirt");
			Add(ProgramConfigName.Scann_DiffVirt, typeof(PrgScanCard), SC, 3, title: "scanCardDiffvirt");
			Add(ProgramConfigName.Scann_transition, typeof(PrgScanCard), SC, title: "scanCard");
			// Registered as not installed by default, and with fullRemote instead of the default
			// localOnly.
			Add(ProgramConfigName.SuperScan, typeof(PrgSuperscan), SC, remote: RemoteFeatureType.fullRemote, installed: false, title: "superscan");
			// No program class: GetProgramClassType returns null for agenda, and titleKey falls
			// back to "agenda".
			Add(ProgramConfigName.agenda, null, SC);
			Add(ProgramConfigName.analyseurs, typeof(PrgScanners), SC, title: "scanners");
			Add(ProgramConfigName.connexionLyoko, typeof(PrgLyokoConnect), PC, title: "lyokoConnect");
			Add(ProgramConfigName.consoleCodeMCodeStruct, typeof(PrgConsoleCode), PC, title: "consoleCode");
			Add(ProgramConfigName.fdPlayer, typeof(PrgFdPlayer), TOOLBAR);
			Add(ProgramConfigName.fenetre_de_code_Terre, typeof(PrgCodeEarth), SC, title: "codeEarth");
			Add(ProgramConfigName.fenleren, typeof(PrgFenleren), PC);
			Add(ProgramConfigName.fenlerenAbstention, null, SC);
			Add(ProgramConfigName.fenlerenConfig, null, SC);
			Add(ProgramConfigName.mapParamTour, typeof(PrgInhibitors), SC, title: "inhibitors");
			Add(ProgramConfigName.netControl, typeof(PrgNetControl), SC);
			Add(ProgramConfigName.phone, typeof(PrgTelephone), PC, title: "telephone");
			Add(ProgramConfigName.prgHyperscan, typeof(PrgHyperscan), SC, remote: RemoteFeatureType.fullRemote, title: "hyperscan");
			Add(ProgramConfigName.prgSupersonar, typeof(PrgSupersonar), SC, title: "supersonar");
			Add(ProgramConfigName.progConfig_VirtualBuilder, typeof(PrgVirtualBuilder), SC, title: "virtualBuilder");
			Add(ProgramConfigName.progGestionProceduresWeb, null, SC);
			Add(ProgramConfigName.reboot, typeof(PrgReboot), SC);
			Add(ProgramConfigName.sanseche, null, SC);
			// Three configs share PrgScannerIndiv, each with its own title key.
			Add(ProgramConfigName.scanClonageSimulation, typeof(PrgScannerIndiv), SC, title: "scannerIndivCloning");
			Add(ProgramConfigName.scanMulti, typeof(PrgScannerIndiv), SC, title: "scannerIndivMultiagent");
			Add(ProgramConfigName.scanVirtualBuildSimulation, typeof(PrgScannerIndiv), SC, title: "scannerIndivVBuild");
			// An inline desk set of two, used instead of a shared array; surveillance repeats the
			// same pair.
			Add(ProgramConfigName.transition, typeof(PrgTransition), new[] { OSTarget.scOs, OSTarget.aelitaOs });
			Add(ProgramConfigName.audioPlayer, typeof(PrgAudioPlayer), PC);
			Add(ProgramConfigName.bubbleFranz, typeof(PrgBubbleFranz), SC);
			Add(ProgramConfigName.bubbleGuardian, typeof(PrgBubbleGuardian), SC);
			Add(ProgramConfigName.bubbleJeremy, typeof(PrgBubbleJeremy), SC);
			Add(ProgramConfigName.bubbleSimulation, typeof(PrgBubbleSimulation), SC);
			Add(ProgramConfigName.camUsine, typeof(PrgCamUsine), SC);
			Add(ProgramConfigName.carthageCoreStatus, typeof(PrgCarthageCoreStatus), SC);
			Add(ProgramConfigName.carthageCountdown, typeof(PrgCarthageCountdown), SC);
			Add(ProgramConfigName.carthageDataInterface, typeof(PrgCarthageDataInterface), SC);
			Add(ProgramConfigName.carthageSensors, typeof(PrgCarthageSensors), SC);
			Add(ProgramConfigName.carthageTransporter, typeof(PrgCarthageTransporter), SC);
			Add(ProgramConfigName.carthageTunnel, typeof(PrgCarthageTunnel), SC);
			Add(ProgramConfigName.chat, typeof(PrgChat), SC);
			Add(ProgramConfigName.comCard, typeof(PrgComCard), SC, 6);
			Add(ProgramConfigName.combat, typeof(PrgCombat), SC, 3);
			Add(ProgramConfigName.corruptedCode, typeof(PrgCorruptedCode), SC);
			Add(ProgramConfigName.costumeExtrapolator, typeof(PrgCostumeExtrapolator), SC);
			Add(ProgramConfigName.costumeUpdater, typeof(PrgCostumeUpdater), SC);
			Add(ProgramConfigName.diaryTextViewer, typeof(PrgDiaryTextViewer), TOOLBAR);
			// Named arguments skip the instance count, so the entry keeps 1 instance and takes
			// KFocusType.free.
			Add(ProgramConfigName.diaryTextWriter, typeof(PrgDiaryTextWriter), TOOLBAR, focus: KFocusType.free);
			Add(ProgramConfigName.elevator, typeof(PrgElevator), SC);
			Add(ProgramConfigName.emergentCode, typeof(PrgEmergentCode), SC);
			Add(ProgramConfigName.energyStat, typeof(PrgEnergyStat), PC);
			Add(ProgramConfigName.energyTransm, typeof(PrgEnergyTransm), SC);
			Add(ProgramConfigName.ephemeralCreation, typeof(PrgEphemeralCreation), SC);
			Add(ProgramConfigName.equipment, typeof(PrgEquipment), SC);
			Add(ProgramConfigName.firewall, typeof(PrgFirewall), ALL);
			Add(ProgramConfigName.folder, typeof(PrgFolder), PC, 2);
			Add(ProgramConfigName.frontierExpress, typeof(PrgFrontierExpress), SC);
			Add(ProgramConfigName.gMap, typeof(PrgGMap), SC, remote: RemoteFeatureType.fullRemote);
			Add(ProgramConfigName.history, typeof(PrgHistory), SC);
			Add(ProgramConfigName.holo, typeof(PrgHolo), SC);
			Add(ProgramConfigName.horloge, typeof(PrgHorloge), PC);
			Add(ProgramConfigName.jeremification, typeof(PrgJeremification), SC);
			Add(ProgramConfigName.journalDecrypt, typeof(PrgJournalDecrypt), SC);
			Add(ProgramConfigName.journalFranz, typeof(PrgJournalFranz), PC);
			Add(ProgramConfigName.legend, typeof(PrgLegend), SC);
			Add(ProgramConfigName.legendRMap, typeof(PrgLegendRMap), SC);
			Add(ProgramConfigName.macroCodeCompiler, typeof(PrgMacroCodeCompiler), PC);
			Add(ProgramConfigName.macroCodeDebugger, typeof(PrgMacroCodeDebugger), SC);
			Add(ProgramConfigName.macroCodeEditor, typeof(PrgMacroCodeEditor), PC, focus: KFocusType.free);
			Add(ProgramConfigName.megascan, typeof(PrgMegascan), SC);
			Add(ProgramConfigName.monoscan, typeof(PrgMonoscan), SC, remote: RemoteFeatureType.fullRemote, installed: false);
			Add(ProgramConfigName.multiagent, typeof(PrgMultiagent), SC);
			Add(ProgramConfigName.navskidControl, typeof(PrgNavskidControl), SC, 4);
			Add(ProgramConfigName.netHack, typeof(PrgNetHack), new[] { OSTarget.jeremieOs });
			Add(ProgramConfigName.pictureViewer, typeof(PrgPictureViewer), PC, 2);
			Add(ProgramConfigName.remoteStatus, typeof(PrgRemoteStatus), PC, installed: false);
			Add(ProgramConfigName.replikaFactoryMap, typeof(PrgReplikaFactoryMap), SC);
			Add(ProgramConfigName.replikaFactoryPlan, typeof(PrgReplikaFactoryPlan), SC);
			Add(ProgramConfigName.satControl, typeof(PrgSatControl), SC);
			Add(ProgramConfigName.satHack, typeof(PrgSatHack), SC);
			Add(ProgramConfigName.scStatus, typeof(PrgScStatus), SC);
			Add(ProgramConfigName.seaMap, typeof(PrgSeaMap), SC);
			Add(ProgramConfigName.seaSensors, typeof(PrgSeaSensors), SC);
			Add(ProgramConfigName.skidControl, typeof(PrgSkidControl), SC);
			Add(ProgramConfigName.skidDockingField, typeof(PrgSkidDockingField), SC);
			Add(ProgramConfigName.skidTrans, typeof(PrgSkidTrans), SC);
			Add(ProgramConfigName.structureCompiler, typeof(PrgStructureCompiler), SC);
			Add(ProgramConfigName.surveillance, typeof(PrgSurveillance), new[] { OSTarget.scOs, OSTarget.aelitaOs });
			Add(ProgramConfigName.systemInfo, typeof(PrgSystemInfo), SC);
			Add(ProgramConfigName.television, typeof(PrgTelevision), CD);
			// The only entry here with KFocusType.openByDefault, available on ALL.
			Add(ProgramConfigName.terminal, typeof(PrgTerminal), ALL, focus: KFocusType.openByDefault);
			Add(ProgramConfigName.towerDataInterface, typeof(PrgTowerDataInterface), SC, focus: KFocusType.free);
			Add(ProgramConfigName.transferProtocols, typeof(PrgTransferProtocols), PC);
			Add(ProgramConfigName.tryoNet, typeof(PrgTryoNet), new[] { OSTarget.aelitaOs, OSTarget.jeremieOs }); // the desks with a floppy drive, which it reads
			Add(ProgramConfigName.ultrascan, typeof(PrgUltrascan), SC, remote: RemoteFeatureType.fullRemote, installed: false);
			Add(ProgramConfigName.unixFsn, typeof(PrgUnixFsn), SC);
			Add(ProgramConfigName.vBrainAnalyzer, typeof(PrgVBrainAnalyzer), SC);
			Add(ProgramConfigName.vehicleCompiler, typeof(PrgVehicleCompiler), SC);
			Add(ProgramConfigName.vehicleConceptor, typeof(PrgVehicleConceptor), SC);
			Add(ProgramConfigName.videoPlayer, typeof(PrgVideoPlayer), SC, focus: KFocusType.free);
			Add(ProgramConfigName.videoRecorder, typeof(PrgVideoRecorder), SC, focus: KFocusType.free);
			Add(ProgramConfigName.videoWebmPlayer, typeof(PrgVideoWebmPlayer), SC, focus: KFocusType.free);
			Add(ProgramConfigName.virtCodesGen, typeof(PrgVirtCodesGen), SC);
			Add(ProgramConfigName.virtualCloning, typeof(PrgVirtualCloning), SC);
			Add(ProgramConfigName.virtualCom, typeof(PrgVirtualCom), PC);
			Add(ProgramConfigName.virtualMap, typeof(PrgVirtualMap), SC);
			Add(ProgramConfigName.virtualPacker, typeof(PrgVirtualPacker), SC);
			// Positional form: 3 instances, then KFocusType.virtualShell as the focus.
			Add(ProgramConfigName.virtualShell, typeof(PrgVirtualShell), SC, 3, KFocusType.virtualShell);
			Add(ProgramConfigName.visuelAelita, typeof(PrgVisuelAelita), SC);
			Add(ProgramConfigName.vocalSynthetizer, typeof(PrgVocalSynthetizer), SC);
			Add(ProgramConfigName.voiceDoc, typeof(PrgVoiceDoc), PC);
			Add(ProgramConfigName.warning, typeof(PrgWarning), PC, 2);
			Add(ProgramConfigName.wayTowerInfo, typeof(PrgWayTowerInfo), SC);
			Add(ProgramConfigName.weaponReload, typeof(PrgWeaponReload), SC);
			Add(ProgramConfigName.webBrowser, typeof(PrgWebBrowser), PC, focus: KFocusType.free);
			Add(ProgramConfigName.whiteboard, typeof(PrgWhiteboard), SC);
			Add(ProgramConfigName.xanaEarthLink, typeof(PrgXanaEarthLink), SC);
		}

		/// <summary>
		/// Every optional setting has a default: 1 instance, KFocusType.none, localOnly, installed,
		/// and the enum name as title.
		/// </summary>
		static void Add(ProgramConfigName _name, Type _class, OSTarget[] _os, int _instances = 1, KFocusType focus = KFocusType.none,
			RemoteFeatureType remote = RemoteFeatureType.localOnly, bool installed = true, string title = null)
		{
			// Appends without checking for an existing entry of the same name, so a repeated name
			// would leave GetByEnum finding only the first one.
			liste.Add(new ProgramConfigREF
			{
				configName = _name, nom = _name.ToString(), titleKey = title ?? _name.ToString(), programClass = _class, instancesCount = _instances, kFocusType = focus,
				remoteType = remote, installedByDefault = installed, osRestriction = new List<OSTarget>(_os)
			});
		}

		/// <summary>
		/// Linear search through liste in registration order that returns the first entry with that
		/// name, or null when none matches, as List.Find does.
		/// </summary>
		public static ProgramConfigREF GetByEnum(ProgramConfigName _name)
		{
			return liste.Find(p => p.configName == _name);
		}

		/// <summary>
		/// Returns a new array on each call, so callers may change it without altering the entry.
		/// </summary>
		public OSTarget[] GetOsRestriction_AsArray()
		{
			return osRestriction.ToArray();
		}

		/// <summary>
		/// May return null, for the entries registered without a class.
		/// </summary>
		public Type GetProgramClassType()
		{
			return programClass;
		}
	}
}
