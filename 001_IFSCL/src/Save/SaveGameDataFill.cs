/*
 * Connects the Programs layer to save and load code at assembly load, by putting delegates on
 * ProgramsBridge that reach this class's private fill method and the kernel, procedure, ProgramsF
 * and Fenleren loaders. Saving reads live singletons, program instances and static lists, and
 * writes them into a ProgramsFData. Timers go through GenerateSave, enums become ints, and
 * references become IDs, UUIDs or names, with -1 or "" when nothing is set. Per-OS state is keyed
 * by the OSTarget int, and a reflection pass over GetListForLoadSave captures each program's
 * InfoSave fields. The class holds no state of its own, so every instance it reads must exist when
 * the fill runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using TMPro;
using UnityEngine;

namespace IFSCL.Save
{
    /// <summary>
    /// Static and field-less: every saved value is read from outside objects at the moment
    /// FillProgramsFData is invoked through the bridge.
    /// </summary>
    public static class SaveGameDataFill
    {
        /// <summary>
        /// Inits setup for this class's methods to be called from Programs classes
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge()
        {
            // FillProgramsFData is private by default, so this lambda is the only route for code
            // outside the class to reach it.
            IFSCL.ProgramsBridge.saveFillProgramsFData = (d) => FillProgramsFData(d);
            IFSCL.ProgramsBridge.saveFillKernelData = (_d) =>
                {
                    // The kernel save stores only its end timer, in GenerateSave form, plus its
                    // two enums cast to int.
                    _d.time_Ends = KernelUpdater.instance.time_Ends.GenerateSave();
                    _d.ocs = (int)KernelUpdater.instance.ocs;
                    _d.state = (int)KernelUpdater.instance.state;
                };
            // Loading happens in two phases: kernel and procedures go first, and ProgramsF and
            // Fenleren state are applied later through saveLoadProgramsPost.
            IFSCL.ProgramsBridge.saveLoadProgramsPre = (_kernel, _prgData) =>
                {
                    // The kernel is restored before the procedures within the first phase.
                    KernelUpdater.instance.LoadFromSaveGame(_kernel);
                    Procedure.LoadFromGameSave(_prgData);
                };
            IFSCL.ProgramsBridge.saveLoadProgramsPost = (_prgData) =>
                {
                    ProgramsF.LoadFromGameSave(_prgData);
                    FenlerenCore.LoadFromGameSave(_prgData);
                };
        }

        //Save data doesn't have any Programs related structures
        static void FillProgramsFData(ProgramsFData d)
        { 
            // cloneChara is written only when a character is selected; otherwise d keeps whatever
            // value it already had.
            if (ProgramsF.GetA_SC<PrgVirtualCloning>(false).lwSelected != null)
                d.cloneChara = (int)ProgramsF.GetA_SC<PrgVirtualCloning>(false).lwSelected.character;

            d.confirmCalibrationRequired = PrgScStatus.confirmCalibrationRequired;

            // Hyperscan and the costume extrapolator store time_Ends, while most others store
            // time_TillReuse, and the Fenleren timer comes from FenlerenCore rather than from a
            // program.
            d.timeHyperscan = ProgramsF.GetA_SC<PrgHyperscan>(false).time_Ends.GenerateSave();
            d.timeMegascan = ProgramsF.GetA_SC<PrgMegascan>(false).time_TillReuse.GenerateSave();
            d.timeReboot = ProgramsF.GetA_SC<PrgReboot>(false).time_TillReuse.GenerateSave();
            d.timeFenleren = FenlerenCore.instance.time_TillReuse.GenerateSave();
            d.timeNetControl = ProgramsF.GetA_SC<PrgNetControl>(false).time_TillReuse.GenerateSave();
            d.timeExtrapolator = ProgramsF.GetA_SC<PrgCostumeExtrapolator>(false).time_Ends.GenerateSave();
            d.timeCodeLiberator = ProgramsF.GetA_SC<PrgCodeLiberator>(false).time_TillReuse.GenerateSave();

            // The target enum and the launched flag are read from the program's graph, so the
            // running state of the liberator screen is captured.
            d.codeLiberatorTarget = (int)ProgramsF.GetA_SC<PrgCodeLiberator>(false).graph.target;
            d.codeLiberatorRunning = ProgramsF.GetA_SC<PrgCodeLiberator>(false).graph.launched;

            d.codeEarthTarget = (int)ProgramsF.GetA_SC<PrgCodeEarth>(false).graph.target;
            d.codeEarthLaunched = ProgramsF.GetA_SC<PrgCodeEarth>(false).graph.launched;

            d.mcAction = (int)ProgramsF.GetA_SC<PrgMasterCodeSolver>(false).masterCodeAction;
            // Each entered glyph enum is converted to its int value, giving an int array in the
            // same order.
            d.enteredGlyphs = Array.ConvertAll(ProgramsF.GetA_SC<PrgMasterCodeSolver>(false).graph.enteredGlyphs, e => (int)e);

            d.multiAgentSource = (int)ProgramsF.GetA_SC<PrgMultiagent>(false).multiAgentSource;
            d.multiAgentState = (int)ProgramsF.GetA_SC<PrgMultiagent>(false).graph.state;
            d.multiAgentPropagating = ProgramsF.GetA_SC<PrgMultiagent>(false).graph.isPropagating;

            // Each 3D view's two camera components are packed into a GameCamData.
            d.camVmap = new GameCamData(VmapCam.instance.rtsCam, VmapCam.instance.rtCam);
            d.camGmap = new GameCamData(GlobalMap3D.instance.rtsCam, GlobalMap3D.instance.rtCam);
            d.camNetHack = new GameCamData(NetHack3D.instance.rtsCam, NetHack3D.instance.rtCam);
            d.netHackSeed = NetHack3D.instance.randomSeed;
            // ToArray copies both relay collections into new arrays, so later changes to the live
            // lists do not alter the saved data.
            d.netHackAllRelays = NetHack3D.instance.allRelayAddresses.ToArray();
            d.netHackAddedRelay = NetHack3D.instance.addedRelays.ToArray();

            d.brainAnalyzerLw = (int)ProgramsF.GetA_SC<PrgVBrainAnalyzer>(false).GetSelectedCharacter();

            // The tower data interface ID is written only when one is open; otherwise the field is
            // left as it was.
            if (ProgramsF.GetA_SC<PrgTowerDataInterface>(false).graph.dataAccess.currentDataInterface != null)
                d.currentTowerDataInterface = ProgramsF.GetA_SC<PrgTowerDataInterface>(false).graph.dataAccess.currentDataInterface.inUniverseID;

            // A map that is mid-locate saves "" even if a territory is displayed, so such a save
            // records no territory.
            if (!ProgramsF.GetA_SC<PrgVirtualMap>(false).isLocating && ProgramsF.GetA_SC<PrgVirtualMap>(false).displayedTerritoire != null)
                d.vmapTerritoire = ProgramsF.GetA_SC<PrgVirtualMap>(false).displayedTerritoire.nom;
            else
                d.vmapTerritoire = "";

            // -1 marks a codes generator with no linked scanner.
            if (ProgramsF.GetA_SC<PrgVirtCodesGen>(false).linkedMv != null)
                d.virtCodesGeneratorScID = ProgramsF.GetA_SC<PrgVirtCodesGen>(false).linkedMv.listID;
            else
                d.virtCodesGeneratorScID = -1;

            // -1 marks a hyperscan that has not found a scanner yet.
            if (ProgramsF.GetA_SC<PrgHyperscan>(false).lastFoundSc != null)
                d.hyperscan_lastFoundSc = ProgramsF.GetA_SC<PrgHyperscan>(false).lastFoundSc.worldIdentifier;
            else
                d.hyperscan_lastFoundSc = -1;

            d.hyperscan_isResearching = ProgramsF.GetA_SC<PrgHyperscan>(false).isResearching;
            d.hyperscan_clampedHyperscan = (int)ProgramsF.GetA_SC<PrgHyperscan>(false).clampedHyperscan;

            // Yumi is absent here; its chat program is saved separately at the end of the method.
            OSTarget[] oses = new OSTarget[] { OSTarget.Lyoko, OSTarget.Aelita, OSTarget.Skid, OSTarget.Odd, OSTarget.Ulrich };

            foreach (OSTarget o in oses)
            {
                // Per-OS entries are keyed by the OSTarget int, so each of the five targets
                // contributes one entry to each of these collections.
                d.lyokoConnectStatus.Add((int)o, (int)ProgramsF.GetAByOS<PrgLyokoConnect>(o, false).GetStatus());
                d.terminalHistory.Add((int)o, ProgramsF.GetAByOS<PrgTerminal>(o, false).graph.history.text);

                d.lecteurBurnEnds.Add((int)o, ProgramsF.GetAByOS<PrgCdPlayer>(o, false).graph.time_BurnEnds.GenerateSave());
                d.lecteurInstallEnds.Add((int)o, ProgramsF.GetAByOS<PrgCdPlayer>(o, false).graph.time_InstallEnds.GenerateSave());
                // cdPlayerAction is a single field overwritten on every pass, so after the loop it
                // holds the value of the last target, Ulrich.
                d.cdPlayerAction = (int)ProgramsF.GetAByOS<PrgCdPlayer>(o, false).graph.cdAction;
            }

            // Procedure states are keyed by their typeP int.
            foreach (Procedure p in Procedure.liste)
                d.proceduresStates.Add((int)p.typeP, p.etat);

            // These local functions are defined below, and each builds an array from a program's
            // static list; a virtual shell without a linked world is saved as disconnected, with
            // -1 and the name " - ".
            d.vshells = GetVshellRefs();
            d.indivScanners = GetPrgScannerIndivRefs();
            d.folderViewers = GetFolderTypes();
            d.folderSubs = GetSubFolderSelected();
            d.pictureViewers = GetFilesRefs();
            d.pictureViewersFolders = GetFilesRefsFolders();

            // Aelita's diary programs fill the PC fields and Ulrich's fill the LP fields, and each
            // is written only when a diary file is set.
            if (ProgramsF.GetAByOS<PrgDiaryTextWriter>(OSTarget.Aelita, false).graph.diaryToWrite != null)
                d.diaryToWritePC = ProgramsF.GetAByOS<PrgDiaryTextWriter>(OSTarget.Aelita, false).graph.diaryToWrite.UUID;

            if (ProgramsF.GetAByOS<PrgDiaryTextWriter>(OSTarget.Ulrich, false).graph.diaryToWrite != null)
                d.diaryToWriteLP = ProgramsF.GetAByOS<PrgDiaryTextWriter>(OSTarget.Ulrich, false).graph.diaryToWrite.UUID;

            if (ProgramsF.GetAByOS<PrgDiaryTextViewer>(OSTarget.Aelita, false).textDiaryFile != null)
                d.diaryToReadPC = ProgramsF.GetAByOS<PrgDiaryTextViewer>(OSTarget.Aelita, false).textDiaryFile.UUID;

            if (ProgramsF.GetAByOS<PrgDiaryTextViewer>(OSTarget.Ulrich, false).textDiaryFile != null)
                d.diaryToReadLP = ProgramsF.GetAByOS<PrgDiaryTextViewer>(OSTarget.Ulrich, false).textDiaryFile.UUID;

            // The hint counts as enabled if either toolbar shows it.
            d.diaryHintEnabled = PupitrePc_Generic.instancePC_J.toolbar.diaryHint.activeSelf || PupitreLp.instance.toolbar.diaryHint.activeSelf;

            d.videoPlayer_playbackHead = ProgramsF.GetA_SC<PrgVideoPlayer>(false).GetPlaybackHead();

            // The inhibitor tower ID is saved only when t is set.
            if (ProgramsF.GetA_SC<PrgInhibitors>(false).t)
                d.inhibTower = ProgramsF.GetA_SC<PrgInhibitors>(false).t.inUniverseID;

            // The scanned-tower call with true is used as the presence check, and its result with
            // false supplies the saved ID.
            if (ProgramsF.GetA_SC<PrgMonoscan>(false).GetScannedTower(true) != null)
                d.monoscanDisplayedTower = ProgramsF.GetA_SC<PrgMonoscan>(false).GetScannedTower(false).inUniverseID;

            if (ProgramsF.GetA_SC<PrgUltrascan>(false).GetScannedTower(true) != null)
                d.ultrascanDisplayedTower = ProgramsF.GetA_SC<PrgUltrascan>(false).GetScannedTower(false).inUniverseID;

            if (ProgramsF.GetA_SC<PrgSuperscan>(false).GetScannedTower(true) != null)
                d.superscanDisplayedTower = ProgramsF.GetA_SC<PrgSuperscan>(false).GetScannedTower(false).inUniverseID;

            d.autoSuperscanEnabled = ProgramsF.GetA_SC<PrgSuperscan>(false).autoSuperscanEnabled;

            d.televisionFuture = ProgramsF.GetA_SC<PrgTelevision>(false).futureTV;

            // Tabs are stored by their num, not by reference.
            d.linkTabSelected = ProgramsF.GetA_SC<PrgTransition>(false).graph.upperTabManager.GetSelected().num;

            d.gmapTabSelected = ProgramsF.GetA_SC<PrgGMap>(false).graph.upperTabManager.GetSelected().num;
            // An empty name means no global-map object was selected.
            d.gmapObjectSelectedName = (GlobalMap3D.selectedGameObject != null) ? GlobalMap3D.selectedGameObject.name : "";

            // The Fenleren countdown timer is saved here, apart from the displayed seconds and
            // milliseconds saved further down.
            d.fenlerenCountdown = ProgramsF.GetA_SC<PrgFenleren>(false).T_Fenleren.GenerateSave();

            d.configConsole = (int)ProgramsF.GetA_SC<PrgConsoleCode>(false).configConsole;
            d.consoleCodeState = (int)ProgramsF.GetA_SC<PrgConsoleCode>(false).consoleCodeState;

            // The timeline position and asset name are both needed to resume the same clip at the
            // same point.
            d.vcomTime = VirtualCom3D.Instance.playableDirector.time;
            d.vcomTimeAsset = VirtualCom3D.Instance.GetTimelineAssetName();

            d.fenlerenSeconds = ProgramsF.GetA_SC<PrgFenleren>(false).graph.secondes;
            d.fenlerenMSeconds = ProgramsF.GetA_SC<PrgFenleren>(false).graph.milisecondes;
            // The virtual packer's loaded pack, history branch, three timers and two wait flags
            // are all captured together.
            d.vPackLoadedUUID = ProgramsF.GetA_SC<PrgVirtualPacker>(false).graph.GetLoadedPackUUID();
            d.vPackBranch = ProgramsF.GetA_SC<PrgVirtualPacker>(false).graph.historyBox.currentBranch;
            d.vPackExtractionEnds = ProgramsF.GetA_SC<PrgVirtualPacker>(false).time_EndsExtraction.GenerateSave();
            d.autoCreateCDLiberator = ProgramsF.GetA_SC<PrgVirtualPacker>(false).time_EndsAutoCreateCDLiberator.GenerateSave();
            d.autoCreateCDTerre = ProgramsF.GetA_SC<PrgVirtualPacker>(false).time_EndsAutoCreateCDTerre.GenerateSave();
            d.waitCDLiberator = ProgramsF.GetA_SC<PrgVirtualPacker>(false).waitCDLiberator;
            d.waitCDTerre = ProgramsF.GetA_SC<PrgVirtualPacker>(false).waitCDTerre;

            d.codeEarthFirstLoadComplete = ProgramsF.GetA_SC<PrgCodeEarth>(false).firstLoadCompleted;

            var controlGraph = ProgramsF.GetA_SC<PrgSkidControl>(false).graph;
            // 0 stands for no zoomed panel; otherwise the zoomed panel's module enum is stored as
            // an int.
            d.skidControlZoomedModule = controlGraph.zoomedPanel != null ? (int)controlGraph.zoomedPanel.linkedModule.module : 0;
            // Whether the action menu is open is read from its GameObject's activeSelf.
            d.skidControlActionMenuOpen = controlGraph.menu.actionListMenuRect.gameObject.activeSelf;

            foreach (var prg in ProgramsF.GetListForLoadSave())
            {
                // The fields marked InfoSave on the program's own type (its ProgramsF ones
                // included) are captured, keyed by field name, so renaming such a field changes
                // the key that loading must match.
                var fields = prg.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.IsDefined(typeof(IFSCL.InfoSaveAttribute), false));

                // Each program gets its own dictionary, so the values of one program never
                // overwrite another's.
                Dictionary<string, object> info = new Dictionary<string, object>();

                // Values are stored as object, so the save format must be able to handle every
                // type an InfoSave field can have.
                foreach (var f in fields)
                    info[f.Name] = f.GetValue(prg);

                int prgETAT = (prg.GetType() == typeof(PrgAnomaly) || prg.GetType() == typeof(PrgCombat)) ? (int)ProgramEtat.App : (int)prg.etat; // Anomaly & Combats open in App, otherwise they are programs with functionalities, empêcher de uninstall
                // Each program's record carries its window position, anchor position, reduced-size
                // flag, its state, its installed flag and the reflected field values.
                d.prgSubData.Add(new PrgSubData(prg.wUUID, prg.GetFenetrePos(), prg.GetFenetreAnchorPos(), prg.IsTailleReduite(), prgETAT, prg.installed, info));
            }

            // Com card names are keyed by their window UUID.
            foreach (var c in PrgComCard.liste)
                d.comCardNames.Add(c.wUUID, c.nom);

            // Each desktop folder type becomes one entry holding its file UUIDs.
            foreach (DesktopFolderDB i in DesktopFolderDB.listeFolders)
            {
                List<string> refs = new List<string>();
                foreach (FolderFileREF f in i.filesList)
                {
                    // A null file reference is reported and skipped, so the saved array can be
                    // shorter than filesList.
                    if (f == null)
                        MSG.AffCriticalInfo("Found NULL folderFileRef in FolderType: " + i.folderType.ToString());
                    else
                        refs.Add(f.UUID);
                }

                // A folder type that appears twice is reported, and only its first list is kept.
                if (d.desktopFolderFiles.ContainsKey((int)i.folderType))
                    MSG.AffCriticalInfo("desktopFolderFilesType " + i.folderType.ToString() + " already added to save");
                else
                    d.desktopFolderFiles.Add((int)i.folderType, refs.ToArray());
            }

            // Only references whose file type IsGeneratedPostInit accepts are saved in full.
            foreach (FolderFileREF fileREF in FolderFileREF.GetList())
                if (FolderFileREF.IsGeneratedPostInit(fileREF.fileType))
                    d.folderFileREFs_PostInit.Add(new FolderFileREF_PostInit_Save(fileREF));

            // Tabs whose item type is None are skipped, and each remaining tab is saved as its
            // item type and identifier.
            foreach (UpperTab tab in ProgramsF.GetA_SC<PrgGMap>(false).graph.upperTabManager.tabs)
                if (tab.realMapItemType != RealMapItemType.None)
                    d.gmapMonitors.Add(new GmapMonitorSubData((int)tab.realMapItemType, tab.realMapItemIdentifiant));

            // The net control target is saved as its type plus its identifier.
            d.netControlSubData.SetupFrom(ProgramsF.GetA_SC<PrgNetControl>(false).graph.targetType, ProgramsF.GetA_SC<PrgNetControl>(false).graph.targetIdentifier);

            //RealMapItem
            foreach (RealWeatherCalculation rmi in RealWeatherCalculation.liste.Cast<RealWeatherCalculation>())
                d.rmiWeather.Add(new RealMapItemWeatherCalculationData(rmi));

            // Cast<T> throws InvalidCastException if a list holds an item of another type, so each
            // list must contain only its own kind.
            foreach (RealMeteore rmi in RealMeteore.liste.Cast<RealMeteore>())
                d.rmiMeteores.Add(new RealMapItemMeteoreData(rmi));

            foreach (RealSatellite rmi in RealSatellite.liste.Cast<RealSatellite>())
                d.rmiSatellites.Add(new RealMapItemSatelliteData(rmi));

            foreach (RealTrain rmi in RealTrain.liste.Cast<RealTrain>())
                d.rmiTrains.Add(new RealMapItemTrainData(rmi));

            foreach (RealAutobus rmi in RealAutobus.liste.Cast<RealAutobus>())
                d.rmiAutobus.Add(new RealMapItemAutobusData(rmi));

            foreach (RealPylon rmi in RealPylon.liste.Cast<RealPylon>())
                d.rmiPylons.Add(new RealMapItemPylonData(rmi));

            // Both attack fields are written only when a target exists.
            if (RealMapItem.attackTarget != null)
            {
                d.rmiAtkIdentifiant = RealMapItem.attackTarget.identifiant;
                d.rmiAtkType = (int)RealMapItem.attackTarget.GetItemType();
            }

            // Each software enum in the upload space is converted to its int value.
            d.uploadSpaceSoftwares = Array.ConvertAll(PrgLyokoConnect.softwareUploadSpace.ToArray(), value => ((int)value));


            //=======================
            //================================== LOCALS 
            //=======================


            PrgVirtualShellSubData[] GetVshellRefs() =>
                PrgVirtualShell.instanceList.Select(prg =>
                prg.graph.linkedVirtualWorld != null ?
                new PrgVirtualShellSubData(prg.graph.listID, prg.graph.linkedVirtualWorld.IsShellConnected(), prg.graph.linkedVirtualWorld.listID, prg.graph.linkedVirtualWorld.nom) :
                new PrgVirtualShellSubData(prg.graph.listID, false, -1, " - ")).ToArray();

            // "" marks a scanner window with no linked program.
            PrgScannerIndivSubData[] GetPrgScannerIndivRefs() =>
                PrgScannerIndiv.liste.Select(prg => new PrgScannerIndivSubData(prg.wUUID, prg.graph.isBlue, prg.graph.prgLink != null ? prg.graph.prgLink.wUUID : "")).ToArray();

            // This list and GetSubFolderSelected walk PrgFolder.liste in the same order, so index
            // i in both arrays describes the same folder.
            int[] GetFolderTypes() =>
                PrgFolder.liste.Select(prg => (int)prg.folderType).ToArray();

            int[] GetSubFolderSelected() =>
                PrgFolder.liste.Select(prg => (int)prg.selectedSubFolderType).ToArray();

            // Each viewer gets exactly one entry, with "" for an empty one, so indexes line up
            // with PrgPictureViewer.liste.
            string[] GetFilesRefs()
            {
                List<string> refs = new List<string>();
                foreach (PrgPictureViewer prg in PrgPictureViewer.liste)
                    if (prg.graph.loadedPictureFile != null)
                        refs.Add(prg.graph.loadedPictureFile.UUID);
                    else
                        refs.Add("");
                return refs.ToArray();
            }

            // Only viewers with a picture add an entry, so this array can be shorter than the
            // array from GetFilesRefs. Example: viewers A loaded, B empty, C loaded give refs
            // ["a", "", "c"] but folders [fA, fC].
            int[] GetFilesRefsFolders()
            {
                List<int> refs = new List<int>();
                foreach (PrgPictureViewer prg in PrgPictureViewer.liste)
                    if (prg.graph.loadedPictureFile != null)
                        refs.Add((int)prg.graph.folder);
                return refs.ToArray();
            }

            // This statement follows the local function declarations and is the last step of the
            // fill, saving Yumi's chat.
            PrgChat tChat = ProgramsF.GetAByOS<PrgChat>(OSTarget.Yumi, false);
            // The chat is saved as its OS target and SMS data, plus the user and receiver
            // characters and costumes cast to int.
            d.tchatSave_R = new TChat_Save((int)tChat.osTarget, tChat.graph.savedSMS, (int)tChat.graph.saveUserChara, (int)tChat.graph.saveUserCostume, (int)tChat.graph.saveReceiverChara, (int)tChat.graph.saveReceiverCostume);
        }
    }
}
