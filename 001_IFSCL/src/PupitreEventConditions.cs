/*
 * Decides whether a pupitre event's condition holds right now by reading live state from the
 * console devices, the programs on a given OS, global game data and the virtual world. Before the
 * first scene loads, the check is stored in ProgramsBridge.pupitreEventCheckCondition, and the
 * rest of the code reaches it through that delegate. Each call switches on the event's
 * pupitreEvent and reads only the fields its case needs: mostly osTarget, and in some cases
 * cdContentType, camp, program or delay. The method keeps no state of its own, so a false answer
 * can turn true on a later call once the game state changes.
 */
using IFSCL.Programs;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL
{
    public static class PupitreEventConditions
    {
        /// <summary>
        /// Unity runs this once before the first scene loads, so the delegate is set before any
        /// scene code can ask for a condition.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.pupitreEventCheckCondition = Check;
        }
        /// <summary>
        /// Returns true at once for NoConditions and EventIgnored and false for OnWinXana. It also
        /// returns false for any event value without a case. Every other case tests game state at
        /// the moment of the call.
        /// </summary>
        private static bool Check(OnPupitreEvent _ev)
        {
            switch (_ev.pupitreEvent)
            {
                case PupitreEvents.NoConditions:
                    // The delay is only written to the log here. Nothing waits on it before
                    // returning true.
                    Debug.Log("CheckResolve for OnWindowSaveDiary_Open => waitForSeconds(" + _ev.delay + ")");
                    return true;
                case PupitreEvents.OnWinXana:
                    return false;
                case PupitreEvents.OnCalldiskLoaded_Video:
                    // All four tests must pass: the CD player holds an item, its calledToOpen flag
                    // is false, the CD program's action is Video, and its selected type equals the
                    // event's cdContentType. Unlike the audio case below, the program does not
                    // need to be open.
                    if (IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).cdPlayer.HasCurrentItem() && !IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).cdPlayer.calledToOpen
                        && ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).graph.cdAction == CdAction.Video
                        && ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).graph.selectedType == _ev.cdContentType)
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnMonoscanScanningStatus:
                    // IsOpen is tested first, and && stops there, so the scanner graph is only
                    // read while the program is open.
                    if (ProgramsF.GetAByOS<PrgMonoscan>(_ev.osTarget).IsOpen() && ProgramsF.GetAByOS<PrgMonoscan>(_ev.osTarget).graph.scanningStatus != ScanningStatus.isNotScanning)
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnMonoscanScanningCamp:
                    // The null test on scannedTower comes before reading activation, and && stops
                    // early, so a scanner with no tower returns false instead of failing.
                    if (ProgramsF.GetAByOS<PrgMonoscan>(_ev.osTarget).IsOpen() && ProgramsF.GetAByOS<PrgMonoscan>(_ev.osTarget).graph.scannedTower != null
                        && ProgramsF.GetAByOS<PrgMonoscan>(_ev.osTarget).graph.scannedTower.activation == _ev.camp)
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnCalldiskLoaded_Audio:
                    // These are the same tests as the video case, with Audio as the action, plus a
                    // last check that the CD program is open.
                    if (IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).cdPlayer.HasCurrentItem() && !IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).cdPlayer.calledToOpen
                        && ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).graph.cdAction == CdAction.Audio
                        && ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).graph.selectedType == _ev.cdContentType
                        && ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).IsOpen())
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnDiskSent:
                    // Three gates are nested: a data-transfer disk is loaded, its type is one of
                    // NCPLogs, NCPRemnants, Wakfu or BST, and the Multiagent program is open and
                    // propagating. Any other disk type falls through to false.
                    if (IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).cdPlayer.HasCurrentItem() && !IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).cdPlayer.calledToOpen
                        && ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).graph.cdAction == CdAction.DataTransfer)
                    {
                        if (ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).graph.selectedType == CdContentType.NCPLogs
                            || ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).graph.selectedType == CdContentType.NCPRemnants
                            || ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).graph.selectedType == CdContentType.Wakfu
                            || ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).graph.selectedType == CdContentType.BST)
                        {
                            if (ProgramsF.GetAByOS<PrgMultiagent>(_ev.osTarget).IsOpen() && ProgramsF.GetAByOS<PrgMultiagent>(_ev.osTarget).graph.isPropagating)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                case PupitreEvents.OnCodeDataLoaded:
                    // True when the editor's loaded software equals what SoftwareCode.GetByEnum
                    // returns for the event's cdContentType. So cdContentType picks the software
                    // here, not a disk.
                    if (ProgramsF.GetAByOS<PrgMacroCodeEditor>(_ev.osTarget).graph.software == IFSCL.Programs.SoftwareCode.GetByEnum(_ev.cdContentType))
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnCodingError:
                    // This is the same software match as OnCodeDataLoaded, and the software's
                    // codingStatus must also be Error.
                    if (ProgramsF.GetAByOS<PrgMacroCodeEditor>(_ev.osTarget).graph.software == IFSCL.Programs.SoftwareCode.GetByEnum(_ev.cdContentType) && ProgramsF.GetAByOS<PrgMacroCodeEditor>(_ev.osTarget).graph.software.codingStatus == CodingStatus.Error)
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnCompiling:
                    // Here the compiler program is used instead of the editor, and it must be in
                    // the compiling state for the matching software.
                    if (ProgramsF.GetAByOS<PrgMacroCodeCompiler>(_ev.osTarget).graph.software == IFSCL.Programs.SoftwareCode.GetByEnum(_ev.cdContentType) && ProgramsF.GetAByOS<PrgMacroCodeCompiler>(_ev.osTarget).graph.compilerState == CompilerState.compiling)
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnExtrapolatingCode:
                    return ProgramsF.GetAByOS<PrgFrontierExpress>(_ev.osTarget).running;
                case PupitreEvents.OnDataSent:
                    // OnDataSent and OnDataSent_End are exact opposites. The first holds while
                    // CU_Base runs or has pauseStillRunning set. The second holds only once both
                    // are false.
                    return DiffVirtManager.CU_Base.IsRunning() || DiffVirtManager.CU_Base.pauseStillRunning;
                case PupitreEvents.OnDataSent_End:
                    return !DiffVirtManager.CU_Base.IsRunning() && !DiffVirtManager.CU_Base.pauseStillRunning;
                case PupitreEvents.OnTryoNetSend:
                    IFSCL.Programs.TryoN.TryoNetwork tryoNetwork = ProgramsF.GetAByOS<PrgTryoNet>(_ev.osTarget).tryoNetwork;
                    // A missing network counts as not sending, so its state is never read through
                    // null.
                    if (tryoNetwork == null)
                        return false;
                    return tryoNetwork.state == IFSCL.Programs.TryoN.TryoNetState.Send;
                case PupitreEvents.OnXanaEyeLoad:
                    // These three cases ignore the event's osTarget. They always query the Digital
                    // OS's code program, with false as the second argument.
                    return ProgramsF.GetAByOS<PrgCodeEarth>(OSTarget.Digital, false).graph.IsFirstLoading();
                case PupitreEvents.OnXanaEyeLaunched:
                    return ProgramsF.GetAByOS<PrgCodeEarth>(OSTarget.Digital, false).firstLoadCompleted;
                case PupitreEvents.OnXanaEyeLoaded:
                    return ProgramsF.GetAByOS<PrgCodeEarth>(OSTarget.Digital, false).graph.launched;
                case PupitreEvents.OnFenleren_Purple:
                    // The purple colour only counts while Fenleren is open and
                    // VarG.otherData.isRttpFreezed is false.
                    if (ProgramsF.GetAByOS<PrgFenleren>(_ev.osTarget).IsOpen() && ProgramsF.GetAByOS<PrgFenleren>(_ev.osTarget).currentColor == RvColorType.purple && !VarG.otherData.isRttpFreezed)
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnNetHack_RsoIsSet:
                    if (VarG.otherData.netHack_configDone)
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnNetControlTarget_Set:
                    // Any target identifier other than the empty string counts as set.
                    if (ProgramsF.GetAByOS<PrgNetControl>(OSTarget.Digital, false).graph.targetIdentifier != "")
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnNetControlTarget_SetReuse:
                    // True only while the reuse timer is running. It turns false once the timer
                    // stops.
                    if (ProgramsF.GetAByOS<PrgNetControl>(OSTarget.Digital, false).time_TillReuse.IsRUNNING())
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnCalldiskUnloaded:
                    if (IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).cdPlayer.HasCurrentItem())
                    {
                        if (ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).graph.cdAction != CdAction.Audio || ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).graph.selectedType != _ev.cdContentType)
                        {
                            return true;
                        }
                    }
                    return false;
                case PupitreEvents.OnDiskdataLoaded:
                    // This tests the floppy player instead of the CD player. An event
                    // cdContentType of None acts as a wildcard. For example, None with any loaded
                    // disk returns true, while NCPLogs needs the FD program's selected type to be
                    // NCPLogs too.
                    if (IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).fdPlayer.HasCurrentItem() && !IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).fdPlayer.calledToOpen)
                    {
                        if (_ev.cdContentType == CdContentType.None || (_ev.cdContentType != CdContentType.None && ProgramsF.GetAByOS<PrgFdPlayer>(_ev.osTarget).graph.selectedType == _ev.cdContentType))
                        {
                            return true;
                        }
                    }
                    return false;
                case PupitreEvents.OnCalldiskLoaded:
                    // Same wildcard rule as the floppy case, applied to the CD player and the CD
                    // program's selected type.
                    if (IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).cdPlayer.HasCurrentItem() && !IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).cdPlayer.calledToOpen)
                    {
                        if (_ev.cdContentType == CdContentType.None || (_ev.cdContentType != CdContentType.None && ProgramsF.GetAByOS<PrgCdPlayer>(_ev.osTarget).graph.selectedType == _ev.cdContentType))
                        {
                            return true;
                        }
                    }
                    return false;
                case PupitreEvents.OnCalldiskUnloaded_Empty:
                    // This is met once the CD player holds no item.
                    return !IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).cdPlayer.HasCurrentItem();
                case PupitreEvents.OnOSTarget_IsSelected:
                    // True only when the console currently in use is the one on the event's
                    // osTarget.
                    return IFSCL.RealWorld.Pupitre.GetCurrentlyUsedOS() == _ev.osTarget;
                case PupitreEvents.OnCameraIs_TPS:
                    return CameraBrain.instance.realCameraType != RealCameraType.TPS && !Cutscenes.OutPupitreSequence.IsAnyPlaying_OntoTPS();
                case PupitreEvents.OnTransferBarMovedUp:
                    return TransferBar.movedUp;
                case PupitreEvents.OnNoGuerrierBeingScanned:
                    // This is met while no character is being scanned.
                    return !LyokoGuerrierUtils.IsThereBeingScanned();
                case PupitreEvents.OnVirtualMap_DifferentTerritoryDisplayed:
                    if (VarG.aelita.IsVirt() && ProgramsF.GetA_SC<PrgVirtualMap>().displayedTerritoire == VarG.aelita.GetGuide(true).GetTerritoire())
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnPupitreLoaded:
                    // This holds only during the Booting status. A console that is already Ready
                    // fails here but passes OnPupitreProperlyBooted below.
                    if (IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).GetStatus() == BootStatus.Booting)
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnWinLyokoTowerScanned:
                    // Superscan is checked first, then Monoscan. Either scanner is enough if it is
                    // installed and its scanned tower is activated by Camp.Lyoko. Unlike the
                    // Monoscan camp case above, neither program has to be open.
                    if (ProgramsF.GetAByOS<PrgSuperscan>(_ev.osTarget).installed
                        && ProgramsF.GetAByOS<PrgSuperscan>(_ev.osTarget).GetScannedTower() != null
                        && ProgramsF.GetAByOS<PrgSuperscan>(_ev.osTarget).GetScannedTower().IsActivatedBy(Camp.Lyoko))
                    {
                        return true;
                    }
                    if (ProgramsF.GetAByOS<PrgMonoscan>(_ev.osTarget).installed
                        && ProgramsF.GetAByOS<PrgMonoscan>(_ev.osTarget).GetScannedTower() != null
                        && ProgramsF.GetAByOS<PrgMonoscan>(_ev.osTarget).GetScannedTower().IsActivatedBy(Camp.Lyoko))
                    {
                        return true;
                    }
                    return false;
                case PupitreEvents.OnPupitreProperlyBooted:
                    return IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).GetStatus() == BootStatus.Ready;
                case PupitreEvents.OnNoXanaTowerActivated:
                    // True only when the xana camp has no activated tower anywhere.
                    return !Camps.xana.HasActivatedTower_Anywhere();
                case PupitreEvents.OnWaitForDiskLoad:
                    // This is the reverse of the disk-loaded cases, which need calledToOpen to be
                    // false.
                    return IFSCL.RealWorld.Pupitre.GetByOS(_ev.osTarget).cdPlayer.calledToOpen;
                case PupitreEvents.OnCostumeExtrapolating:
                    return ProgramsF.GetAByOS<PrgCostumeExtrapolator>(_ev.osTarget, false).costumeStatus == CostumeStatus.extrapolating;
                case PupitreEvents.OnPackExtract:
                    return ProgramsF.GetAByOS<PrgVirtualPacker>(_ev.osTarget, false).graph.isExtracting;
                case PupitreEvents.OnAppLoaded:
                    // These three cases look up the program named by the event's program field on
                    // osTarget, with false passed to IsOpen.
                    return ProgramsF.GetAByOS(_ev.osTarget, _ev.program).IsOpen(false);
                case PupitreEvents.OnAppUnLoaded:
                    return !ProgramsF.GetAByOS(_ev.osTarget, _ev.program).IsOpen(false);
                case PupitreEvents.OnAppClean:
                    // OnAppClean is stricter than OnAppUnLoaded: the program must also not be in
                    // the middle of closing.
                    return !ProgramsF.GetAByOS(_ev.osTarget, _ev.program).IsOpen(false) && !ProgramsF.GetAByOS(_ev.osTarget, _ev.program).IsClosing();
                case PupitreEvents.EventIgnored:
                    return true;
            }
            // Reached only by event values with no case above.
            return false;
        }
    }
}
