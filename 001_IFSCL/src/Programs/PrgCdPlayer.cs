/*
 * Runs the CD player program for one OS target. Items placed in or removed from the reader reach
 * OnNewItem and OnRemoveItem, which pick a CdContentType and pass it through SwitchProgram to the
 * graph that holds the selection, playing program and CdAction. Opening and closing also drive the
 * matching CdPlayer3D visual when one exists. A static hook run after scene load fills
 * ProgramsBridge delegates, so other code can reach this program, or PrgFdPlayer for the floppy
 * case, by OS. Burning goes through a sync step: AskSyncInfoFrom stores the macro code editor's
 * software and shows a MiniWindow, whose callback Sync_InfoComplete starts the burn.
 */
using IFSCL.AbstractWorld;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.Save;
using System;
using UnityEngine;

namespace IFSCL.Programs
{
    public class PrgCdPlayer : Generic_PrgDevicePlayer<FCdPlayerPrefab>
    {
        /// <summary>
        /// Set only in AskSyncInfoFrom; while it is non-null, AskSyncInfoFrom reports an anomaly
        /// instead of creating a second window.
        /// </summary>
        MiniWindow syncWindow;
        /// <summary>
        /// Software held between AskSyncInfoFrom and Sync_InfoComplete; it is cleared once the burn
        /// starts, or on close when a sync window exists.
        /// </summary>
        public SoftwareCode injectedSoftwareToBurnInfo;

        /// <summary>
        /// Runs after the scene loads and fills the ProgramsBridge delegates with lambdas that look
        /// up the program instance on each call, so no instance is captured here.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.cdPlayerIsTherePreparingLaunch = () => IsTherePreparingLaunch();
            ProgramsBridge.transitionCmdCanDevirtCallCdPlayerSC = () => PrgTransitionCMD.CanDevirtCall(ProgramsF.GetA_SC<PrgCdPlayer>());
            ProgramsBridge.cdPlayerSelectedTypeSC = () => ProgramsF.GetA_SC<PrgCdPlayer>().graph.selectedType;
            ProgramsBridge.cdPlayerPrintNotOpenedSC = () => ProgramsF.GetA_SC<PrgCdPlayer>().PrintNotOpened(MSGcolor.normal);
            // The _isCd flag routes the same request to PrgCdPlayer or PrgFdPlayer for the given
            // OS; ignorePROCEDURE is true, so the switch to None happens silently when it can and
            // prints nothing when it cannot.
            ProgramsBridge.playerSwitchProgramNone = (_isCd, _os) => { if (_isCd) ProgramsF.GetAByOS<PrgCdPlayer>(_os).SwitchProgram(CdContentType.None, false, true); else ProgramsF.GetAByOS<PrgFdPlayer>(_os).SwitchProgram(CdContentType.None, false, true); };
            ProgramsBridge.playerOnRemoveItem = (_isCd, _os, _tryCloseWindow) => { if (_isCd) ProgramsF.GetAByOS<PrgCdPlayer>(_os).OnRemoveItem(_tryCloseWindow); else ProgramsF.GetAByOS<PrgFdPlayer>(_os).OnRemoveItem(_tryCloseWindow); };
            ProgramsBridge.playerOnNewItem = (_isCd, _os, _item) => { if (_isCd) ProgramsF.GetAByOS<PrgCdPlayer>(_os).OnNewItem(_item); else ProgramsF.GetAByOS<PrgFdPlayer>(_os).OnNewItem(_item); };
        }

        protected override MiniWindow GetSyncWindow()
        {
            return syncWindow;
        }

        public override void OnGraphCreated()
        {
            base.OnGraphCreated();
            hasSyncWindow = true;
        }

        public override void OnCmd_Exe()
        {
            // Re-applies the current selection without a loading delay and through the normal
            // procedure, so a closed window or unavailable programs print the not-opened message.
            SwitchProgram(GetSelectedType(), false, false);
        }

        /// <summary>
        /// Called at the end of a burn: it prints the completion sentence and then calls
        /// CallOpen(false) on this OS's reader.
        /// </summary>
        public void Graver()
        {
            PrintSentence("cdBurnComplete", MSGcolor.normal, ReadmeCat.none);
            GetLecteur().CallOpen(false);
        }

        public override void OnOpenCall()
        {
        }
        public override void OnOpenStarted(bool direct)
        {
            // The 3D player is looked up again for each use rather than cached; when no 3D player
            // exists for this OS, the step is skipped.
            if (CdPlayer3D.GetByOS(osTarget) != null)
                CdPlayer3D.GetByOS(osTarget).Show(false);
        }
        public override void OnOpenFinished(bool direct)
        {
            // While a save is loading, the graph is left alone, and Load_Param_FromSavegame
            // restores the CdAction and timers instead.
            if (SaveGameManager.isLoadingSavedGameData == true)
                return;
            graph.EvaluateActivation(graph.selectedType, true);
            // Passes a loading delay only when nothing is playing yet: a program that is already
            // playing switches at once, and an empty player shows the delay.
            if (graph.playingProgram != null)
                graph.OnSwitchProgram(graph.selectedType, false);
            else
                graph.OnSwitchProgram(graph.selectedType, true);
        }
        public override bool IsInstalling()
        {
            return graph.cdAction == CdAction.Installing;
        }
        /// <summary>
        /// Checks every OS allowed by the CdPlayer config and returns true at the first instance in
        /// PreparingLaunch; it returns false if none is, or if the array is empty.
        /// </summary>
        public static bool IsTherePreparingLaunch()
        {
            OSTarget[] resultArray = ProgramConfigREF.GetByEnum(ProgramConfigName.CdPlayer).GetOsRestriction_AsArray();
            foreach (OSTarget os in resultArray)
            {
                PrgCdPlayer prg = ProgramsF.GetAByOS<PrgCdPlayer>(os);
                if (prg.graph.cdAction == CdAction.PreparingLaunch)
                    return true;
            }
            return false;
        }
        public override void OnCloseStarted(bool direct = false)
        {
            // An install in progress is stopped before the graph is deactivated, and then any burn
            // is cancelled, so closing leaves no CdAction running.
            if (IsInstalling())
                graph.StopInstall(osTarget, direct);
            graph.Deactivation(true);
            graph.CancelBurning();
            if (syncWindow != null)
                injectedSoftwareToBurnInfo = null;
        }
        public override void OnCloseFinished()
        {
            if (CdPlayer3D.GetByOS(osTarget) != null)
            {
                CdPlayer3D.GetByOS(osTarget).SetProgramVisual(CdContentType.None);
                CdPlayer3D.GetByOS(osTarget).Hide(false);
            }
        }

        public override RealWorld.Inventory.Lecteur GetLecteur()
        {
            return Pupitre.GetByOS(osTarget).cdPlayer;
        }
        public override ProgramsF GetPlayingProgram()
        {
            return graph.playingProgram;
        }
        public override CdContentType GetSelectedType()
        {
            return graph.selectedType;
        }


        /// <summary>
        /// Opens the window if needed, then resets the selection to None so the check at the end
        /// can tell whether any type matched the item's name.
        /// </summary>
        public void OnNewItem(InventoryItemInstance _newItem)
        {
            if (SaveGameManager.isLoadingSavedGameData == true)
                return;
            if (IsOpen(false) == false)
                OpenWin();
            EvdevoTools.DebugLogList.LogLecteur("OnNewItem " + _newItem.GetTranslatedName(), fGameObject);
            graph.selectedType = CdContentType.None;
            // A name containing "blank" wins outright and returns early, before the enum scan
            // below.
            if (_newItem.item.nom.Contains("blank"))
            {
                SwitchProgram(CdContentType.Blank, true, false);
                return;
            }
            // Every enum name found in the item name triggers a switch, so when several match, the
            // last in enum order is left selected.
            foreach (CdContentType pt in Enum.GetValues(typeof(CdContentType)))
            {
                if (_newItem.item.nom.Contains(pt.ToString()))
                {
                    SwitchProgram(pt, true, false);
                }
            }
            // Still None means no enum name matched, or none of the switches was applied.
            if (graph.selectedType == CdContentType.None)
                Debug.LogWarning("cd non reconnu (" + _newItem.item.nom + ")");
        }
        /// <summary>
        /// ignorePROCEDURE is true, so removal clears the selection without the not-opened message
        /// even when the window is closed.
        /// </summary>
        public override void OnRemoveItem(bool tryCloseWindow = false)
        {
            SwitchProgram(CdContentType.None, false, true);
            if (tryCloseWindow)
                CloseWin();
        }
        /// <summary>
        /// The switch applies only when the console reports programsAvailable and the window is
        /// open, or when ignorePROCEDURE is set. Otherwise the not-opened message prints, unless
        /// ignorePROCEDURE is set, in which case the call does nothing at all.
        /// </summary>
        public override void SwitchProgram(CdContentType pt, bool _loadingDelay, bool ignorePROCEDURE)
        {
            EvdevoTools.DebugLogList.LogLecteur(osTarget.ToString() + " - call CD SwitchProgram " + pt.ToString() + " | _loadingDelay = " + _loadingDelay + " | ignorePROCEDURE = " + ignorePROCEDURE, null);
            if (Pupitre.GetByOS(osTarget).GetStatus() == BootStatus.programsAvailable && (IsOpen(false) || ignorePROCEDURE == true))
            {
                EvdevoTools.DebugLogList.LogLecteur("SwitchProgram " + pt.ToString(), null);
                graph.selectedType = pt;
                graph.EvaluateActivation(graph.selectedType, IsOpen(true));
                graph.OnSwitchProgram(pt, _loadingDelay);
            }
            else if (ignorePROCEDURE == false)
                PrintNotOpened(MSGcolor.normal);
        }
        public override void AskSyncInfoFrom(SyncInfoOrigin origin)
        {
            // One sync window at a time: a second request becomes an anomaly message and nothing
            // else changes.
            if (GetSyncWindow() != null)
            {
                CompAnomaly(AnomalyString.PrgTchatSyncWindow_AlreadyShowed, ReadmeCat.none);
                return;
            }
            switch (origin)
            {
                case SyncInfoOrigin.MacroCodeEditor:
                    {
                        // Both checks use the instances on the closest OS, not this instance, and
                        // both the CD player and the macro code editor must be open.
                        if (ProgramsF.GetAByClosestOS<PrgCdPlayer>().IsOpen(false) == true && ProgramsF.GetAByClosestOS<PrgMacroCodeEditor>().IsOpen(false))
                        {
                            injectedSoftwareToBurnInfo = ProgramsF.GetAByClosestOS<PrgMacroCodeEditor>().graph.software;
                            // The window calls Sync_InfoComplete when it finishes; its tooltip
                            // comes from the closest CD player's graph.
                            if (injectedSoftwareToBurnInfo != null)
                                syncWindow = MiniWindow.CreateInWindow(graph.transform, audioSourceFenetre, new Color32(55, 30, 65, 255), new Color32(83, 47, 90, 255), new Color32(235, 110, 155, 255), Sync_InfoComplete, ProgramsF.GetAByClosestOS<PrgCdPlayer>().graph.syncReadyTooltip);
                            else
                                CompAnomaly(AnomalyString.PrgCodeEarth_SelectedSoftware_CanNotGet);
                            // Brought to the front even when the software was null and no window
                            // was created.
                            PushFront(false);
                        }
                        else CompAnomaly(AnomalyString.PrgCodeEarth_SelectedSoftware_CanNotGet);
                        return;
                    }
            }
        }
        public void Sync_InfoComplete()
        {
            // Does nothing outside play mode.
            if (Application.isPlaying == false)
                return;
            if (injectedSoftwareToBurnInfo == null)
            {
                CompAnomaly(AnomalyString.PrgCodeEarth_SelectedSoftware_CanNotGet);
                return;
            }
            // The burn takes the software's codeType, and the field is cleared afterwards, so a
            // later completion without a new sync reports an anomaly.
            graph.StartBurning(injectedSoftwareToBurnInfo.codeType);
            injectedSoftwareToBurnInfo = null;
        }
        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            // Null data leaves the current timers and CdAction unchanged.
            if (data == null)
                return;
            // Both timer dictionaries are keyed by the OS cast to int; a missing key leaves that
            // timer as it was.
            if (data.lecteurInstallEnds.TryGetValue((int)osTarget, out TimeUnitDateSubSaveData installData))
                graph.time_InstallEnds.LoadFrom_Savegame(installData);
            if (data.lecteurBurnEnds.TryGetValue((int)osTarget, out TimeUnitDateSubSaveData burnData))
                graph.time_BurnEnds.LoadFrom_Savegame(burnData);

            // The stored int is cast back to CdAction before the visual refresh, which shows the
            // restored state.
            graph.cdAction = (CdAction)data.cdPlayerAction;
            graph.UpdateVisual();
        }
    }
}
