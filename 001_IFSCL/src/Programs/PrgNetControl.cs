/*
 * Runs a timed slowdown on a chosen target. A target is added when a web browser item is synced in
 * through a mini sync window. OnCmd_Exe launches the CU_Base countdown for a game-balance
 * duration, but only with an antenna, a target, no countdown running, no reuse cooldown and
 * granted energy. The countdown's callbacks drive the graph's countdown display on slowdown
 * properties borrowed from the GMap program, which are set up once in OnAllPrgCreated. Stop,
 * reset, raz and close all go through StopDeceleration. The reuse cooldown is cleared on restart
 * and restored from the savegame.
 */
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.Save;
using System;
using UnityEngine;

namespace IFSCL.Programs
{
    public class PrgNetControl : ProgramsF<FNetControlPrefab>
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge()
        {
            // The bridge runs Execution without error messages, and it can refresh the graph
            // content from outside.
            ProgramsBridge.netControlExecute = () => ProgramsF.GetA_SC<PrgNetControl>(false).Execution(false);
            ProgramsBridge.netControlUpdateContent = () => ProgramsF.GetA_SC<PrgNetControl>().graph.UpdateContent();
        }

        /// <summary>
        /// Created once in OnAllPrgCreated and null before then; OnCmd_Exe and StopDeceleration
        /// read it without a null check.
        /// </summary>
        public CountdownUnit CU_Base;
        /// <summary>
        /// Non-null while a sync is set up; AskSyncInfoFrom refuses to start a second one while it
        /// is set.
        /// </summary>
        MiniWindow syncWindow;
        /// <summary>
        /// Borrowed from the GMap graph; SetupTimer runs only the first time it is fetched.
        /// </summary>
        MiniWindowSlowdownProperties _miniWindowSlowdownPropertiesCached;
        public TimeUnitDateManager time_TillReuse = new TimeUnitDateManager(RttpResponse.netControlCd);

        public override void OnGraphCreated()
        {
            // Graph created (by open or by save restoration):

            hasSyncWindow = true; // sync will be available when NetControl is opened

            // The energy profile is labelled with this window's title.
            energyProfile = new EnergieNeeder(DepensesEnergetiques.netControl, 0, MSG.GetWindowTitleName(ProgramConfigName.netControl));
        }

        protected override MiniWindow GetSyncWindow()
        {
            return syncWindow;
        }

        public override void OnAllPrgCreated()
        {
            // Without GMap, the method returns before CU_Base is created.
            if (ProgramsF.GetA_SC<PrgGMap>() == null)
            {
                Debug.LogError("GetA_SC<PrgGMap>() is null");
                return;
            }
            if (_miniWindowSlowdownPropertiesCached == null)
            {
                _miniWindowSlowdownPropertiesCached = ProgramsF.GetA_SC<PrgGMap>().graph.miniWindowSlowdownProperties;
                _miniWindowSlowdownPropertiesCached.SetupTimer();
            }
            if (CU_Base == null)
            {
                // Only the third callback passes true to SetCountdown; the other three pass false,
                // all on the same borrowed properties.
                CU_Base = CountdownUnit.CreateNew("netControl_monitorSlowdown",
                       () => graph.SetCountdown(false, _miniWindowSlowdownPropertiesCached),
                       () => graph.SetCountdown(false, _miniWindowSlowdownPropertiesCached),
                       () => graph.SetCountdown(true, _miniWindowSlowdownPropertiesCached),
                       () => graph.SetCountdown(false, _miniWindowSlowdownPropertiesCached));
                // Registers the borrowed display, so the countdown shows on the slowdown
                // properties.
                CU_Base.AddDynamicDisplay(_miniWindowSlowdownPropertiesCached.CU_Display);
            }
        }

        public override void OnCloseStarted(bool direct = false)
        {
            StopDeceleration();
        }

        /// <summary>
        /// mettre en route l'écran de connection pour échanger une info depuis le serveur
        /// la callback est dans : Sync_InfoComplete(origin)
        /// </summary>
        public override void AskSyncInfoFrom(SyncInfoOrigin origin)
        {
            if (GetSyncWindow() != null)
            {
                CompAnomaly(AnomalyString.detectSyncWindowAlreadySetUp);
                return;
            }

            // Only the web browser origin is handled; other origins do nothing.
            if (origin == SyncInfoOrigin.wb)
            {
                // check if is a syncable webPage
                if (ProgramsF.GetA_SC<PrgWebBrowser>().IsOpen())
                {
                    Programs.Web.WebPageType _page = ProgramsF.GetA_SC<PrgWebBrowser>().graph.current.wpType;
                    // Only the search and exchange-shop pages, in their OBJ, V and P forms, can be
                    // synced.
                    if (_page == Programs.Web.WebPageType.url_searchOBJ || _page == Programs.Web.WebPageType.url_searchV || _page == Programs.Web.WebPageType.url_searchP
                        || _page == Programs.Web.WebPageType.url_exchangeShopOBJ || _page == Programs.Web.WebPageType.url_exchangeShopV || _page == Programs.Web.WebPageType.url_exchangeShopP)
                    {
                        syncWindow = MiniWindow.CreateInWindow(graph.transform, audioSourceFenetre, new Color32(55, 30, 65, 255), new Color32(83, 47, 90, 255), new Color32(235, 110, 155, 255), delegate
                        {
                            // The selected item is read when the sync completes, not when the
                            // window is created, so a selection changed in between is the one
                            // sent.
                            Sync_InfoComplete(origin, new System.Object[] { ProgramsF.GetA_SC<PrgWebBrowser>().graph.current.selectedWebItem }
                            );
                        }, ProgramsF.GetA_SC<PrgWebBrowser>().graph.current.webInputTooltip.syncReadyTooltip
                            );
                    }
                    else
                    {
                        CompAnomaly(AnomalyString.webItemCantBeSynced);
                    }
                }
                else
                {
                    CompAnomaly(AnomalyString.webItemCantBeSynced);
                }
            }
        }

        public override void OnCmd_Exe()
        {
            if (RealWorldStage.instance.isAntennaConnected == false)
            {
                CompAnomaly(AnomalyString.wrongUse_NoAntennaDetected);
                return;
            }

            // An empty identifier means no target has been added yet.
            if (graph.targetIdentifier != "")
            {
                if (CU_Base.IsRunning())
                {
                    PrintSentence("operationAlreadyStarted", MSGcolor.rouge);
                }
                else if (time_TillReuse.IsRUNNING())
                {
                    // The anomaly gets a default TimeSpan, not the cooldown's remaining time.
                    CompAnomalyString(AnomalyString.netControlNotReady, default(TimeSpan));
                }
                else
                {
                    if (AskForEnergyAndSEND())
                    {
                        // Sets the timer from the current game-balance value for the base slowdown
                        // duration just before launch, so balance changes apply from the next
                        // launch.
                        CU_Base.SetTimer(GameBalanceList.GetREF(GameBalanceType.slowdown_baseSlowdownDuration).GetCurrentValue());
                        CU_Base.Launch();
                    }
                }
            }
            else
            {
                PrintSentence("targetNotSpecified", MSGcolor.rouge, ReadmeCat.PrgNetControl);
            }
        }


        public override void OnCmd_Stop()
        {
            StopDeceleration();
        }

        public override void OnCmd_Reset()
        {
            StopDeceleration();
            graph.ClearTarget();
        }

        public override void Raz_FromFenleren()
        {
            StopDeceleration();
            graph.ClearTarget();
        }

        /// <summary>
        /// stop la décélération en cours, closeWinFeedback if isOpen
        /// </summary>
        public void StopDeceleration()
        {
            // Acts only with a target set and the countdown running; the window closes only in
            // that case.
            if (graph.targetIdentifier != "")
            {
                if (CU_Base.IsRunning())
                {
                    CU_Base.Stop();
                    if (IsOpen()) { CloseWin(); }
                }
            }
        }


        public override void Sync_InfoComplete(SyncInfoOrigin origin, params object[] args)
        {
            if (origin == SyncInfoOrigin.wb)
            {
                Debug.Log("Sync_WebInfoComplete");
                // A first argument of another type becomes null here and is treated as an
                // unsyncable item.
                var webItem = args[0] as Programs.Web.WebItemData;

                // A missing item or item type none gives a composite anomaly on this OS, and no
                // target is added.
                if (webItem == null || webItem.itemType == RealMapItemType.none)
                {
                    PrgAnomaly.ExecuteComposite(AnomalyString.netControlGot2Lists, osTarget);
                    return;
                }
                else
                {
                    // Looks up the target by its item type and identifier.
                    graph.AddTarget(RealMapItem.GetByName(webItem.itemType, webItem.identifiant));

                    ProgramsF.GetAByClosestOS<PrgWebBrowser>().graph.autoCloseGauge.Display();
                }
            }



        }

        public override void Raz_FromRestart()
        {
            // Only the reuse cooldown is cleared here, since a running deceleration is already
            // stopped through OnCloseStarted.
            time_TillReuse.DESACTIVER();

            // all other raz are from OnClose, in case user of the prog close it before two seconds of deceleration
        }


        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data == null) { return; }
            // The cooldown is restored before the open check, so it loads even while the window is
            // closed.
            time_TillReuse.LoadFrom_Savegame(data.timeNetControl);
            if (IsOpen() == false) { Debug.Log("netcontrol not opened to set from load saveData"); return; }

        }
    }
}
