/*
 * Drives a costume build for one selected character through a chain of statuses. SetupCostume
 * loads a known character as setupLoaded. Feeds other than netSpeed move it to feedingData.
 * PrepareToGenerate checks the fed values and moves it to generated. A netSpeed feed, sent
 * directly or through the web browser sync window, makes it readyForExtrapolation. Execute then
 * starts the research and its ready timer. Every status change goes through SetCostumeStatus so
 * the graph is kept in step. An action in the wrong status plays a fail sound and raises an
 * anomaly, and closing the window resets the character and status.
 */
using System;
using System.Linq;
using IFSCL.AbstractWorld;
using IFSCL.SpriteColorFX;
using IFSCL.Programs.Web;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.Save;
using IFSCL.UI;
using UnityEngine;
using UnityEngine.UI;
using Color = UnityEngine.Color;
using Debug = UnityEngine.Debug;

namespace IFSCL.Programs
{
    public class PrgCostumeExtrapolator : ProgramsF<FCostumeExtrapolatorPrefab>, IProgramResearch
    {
        /// <summary>
        /// Change this only through SetCostumeStatus, so graph.OnSetStatus sees every transition.
        /// </summary>
        public CostumeStatus costumeStatus;
        public CharacterBase currentChara;
        /// <summary>
        /// Base duration passed to time_Ends.Set by SetupReadyTime.
        /// </summary>
        public const int timeNeeded = 2;

        private ProgramActivity _research;

        public ProgramActivity research
        {
            get
            {
                return _research ?? (_research = new ProgramActivity(this, ActivityKind.research));
            }
        }

        /// <summary>
        /// Stays null until AskSyncInfoFrom creates it. While it is set, a further sync request is
        /// refused with ce28.
        /// </summary>
        private MiniWindow syncWindow;
        public TimeUnitDateManager time_Ends = new TimeUnitDateManager();

        public override void OnGraphCreated()
        {
            // hasSyncWindow is enabled here, and time_Ends is deactivated so a new graph starts
            // with no finish marker pending.
            hasSyncWindow = true;
            graph.asset3D = CostumeExtrapolator3D.Instance;

            time_Ends.DESACTIVER();
        }

        protected override MiniWindow GetSyncWindow()
        {
            return syncWindow;
        }

        /// <summary>
        /// Order matters here: the status becomes extrapolating before the research starts, and the
        /// ready time is set last for the current character.
        /// </summary>
        public void LaunchResearch()
        {
            SetCostumeStatus(CostumeStatus.extrapolating);
            research.Start(true);
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.buildStartCompiling,1);
            graph.OnExtrapolationStarted(currentChara);
            SetupReadyTime();
        }
        /// <summary>
        /// The timer length is timeNeeded plus the extra amount. For example, SetupReadyTime(3)
        /// sets 2 + 3 = 5 units with the finishExtrapolation marker.
        /// </summary>
        public void SetupReadyTime(int _additionalDF=0)
        {
            time_Ends.Set(timeNeeded+_additionalDF, AgendaTimeMarkerType.finishExtrapolation);
            
            Debug.Log("SetupReadyTime - timeReady - costume "+ currentChara+": " + time_Ends.GetDateTime().ToShortTimeString());
        }

        /// <summary>
        /// Marks the extrapolation done, completes the research and gives the current character's
        /// warrior the virtualized costume.
        /// </summary>
        public void SetCostumeReady()
        {
            SetCostumeStatus(CostumeStatus.extrapolated);
            research.Complete(true);
            LyokoGuerrier.GetByCharacter(currentChara).SetLyokoCostume(CostumeType.virtualized);
        }

        public override void Raz_FromRestart()
        {
            time_Ends?.DESACTIVER();
        }

        /// <summary>
        /// Selecting the character that is already current returns false at once and changes
        /// nothing. A warrior not yet known from SC prints "incorrect" and resets to no character.
        /// Null also resets. The graph receives the warrior, or null after a reset, and the method
        /// returns whether a character is now selected.
        /// </summary>
        public bool SetupCostume(LyokoGuerrier _lg)
        {
            if (_lg != null && _lg.character == currentChara)
                return false;

            if (_lg != null)
            {
                if (!_lg.isKnownFromSC)
                {
                    MSG.PrintIncorrect();
                    currentChara = CharacterBase.Null;
                    _lg = null;
                    SetCostumeStatus(CostumeStatus.none);
                }
                else
                {
                    currentChara = _lg.character;
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.virtualBuilder_BuildAdded, 1f);
                    SetCostumeStatus(CostumeStatus.setupLoaded);
                }
            }
            else
            {
                currentChara = CharacterBase.Null;
                SetCostumeStatus(CostumeStatus.none);
            }

            graph.SetupCostume(_lg);


            return currentChara != CharacterBase.Null;
        }


        public override void OnCloseStarted(bool direct = false)
        {
            currentChara = CharacterBase.Null;
            SetCostumeStatus(CostumeStatus.none);
        }

        /// <summary>
        /// A netSpeed feed is accepted only in generated status and moves it to
        /// readyForExtrapolation. Any other feed type is accepted in setupLoaded or feedingData,
        /// and repeated feeds keep the status at feedingData. Rejected feeds play the fail sound
        /// with ce23 for netSpeed or ce22 for the rest.
        /// </summary>
        public void SendInputFeed(CostumeFeedInfo feedInfoType, int cutValeurX0)
        {
            if (feedInfoType == CostumeFeedInfo.netSpeed)
            {
                if (costumeStatus == CostumeStatus.generated)
                {
                    SetCostumeStatus(CostumeStatus.readyForExtrapolation);

                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.virtualBuilder_ParameterAdded, 1f);

                    graph.OnSendInputFeed(feedInfoType, cutValeurX0);
                }
                else
                {
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simFail, 1);
                    CompAnomalyQueryFast(AnomalyString.ce23);
                }
            }
            else if (new[] { CostumeStatus.setupLoaded, CostumeStatus.feedingData }.Contains(costumeStatus))
            {
                SetCostumeStatus(CostumeStatus.feedingData);

                PlayOneShot(Singleton<BanqueSonore>.Instance.data.virtualBuilder_ParameterAdded, 1f);

                graph.OnSendInputFeed(feedInfoType, cutValeurX0);
            }
            else
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simFail, 1);
                CompAnomalyQueryFast(AnomalyString.ce22);
            }
        }

        /// <summary>
        /// Sends every CostumeFeedInfo value through SendInputFeed, so each still meets its status
        /// rule. netSpeed is skipped when excludeWeb is set. Values come from the current warrior's
        /// stored feed, or are 0 when no character is selected.
        /// </summary>
        public void SendInputFeedAll(bool excludeWeb)
        {
            foreach (CostumeFeedInfo _type in Enum.GetValues(typeof(CostumeFeedInfo)))
            {
                if (!excludeWeb || _type != CostumeFeedInfo.netSpeed)
                {
                    if (currentChara == CharacterBase.Null)
                    {
                        this.SendInputFeed(_type, 0);
                    }
                    else
                    {
                        this.SendInputFeed(_type, LyokoGuerrier.GetByCharacter(currentChara).costumeFeed.GetByFeedType(_type));
                    }
                }
            }
        }

        /// <summary>
        /// In feedingData status, success moves the build to generated. On failure, each of the
        /// five graph feed values is compared with the warrior's stored value, and one ft87 anomaly
        /// is raised per mismatch with [X] replaced by that field's word. For example, if bmi and
        /// whr differ, two anomalies are raised. Outside feedingData status, ce25 is raised.
        /// </summary>
        public void PrepareToGenerate()
        {
            if (costumeStatus == CostumeStatus.feedingData)
            {
                if (graph.CheckFeedingValues(currentChara,false))
                {
                    SetCostumeStatus(CostumeStatus.generated);
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.buildCodeSwap, 1f);
                    graph.OnGenerationStarted(currentChara);
                }
                else
                {
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simFail, 1f);
                    
                    CostumeFeedValues costumeFeed = LyokoGuerrier.GetByCharacter(currentChara).costumeFeed;

                    string anomalyName = MSG.GetAnomaly(AnomalyString.ft87.ToString());
                    
                    if (graph.feedValues.bmiValue!=costumeFeed.bmiValue)
                    {
                        CompAnomalyText(anomalyName.Replace("[X]",
                            MSG.GetWord(CostumeFeedInfo.bmi.ToString())));
                    }
                    
                    if (graph.feedValues.bmdValue!=costumeFeed.bmdValue)
                    {
                        CompAnomalyText(anomalyName.Replace("[X]",
                            MSG.GetWord(CostumeFeedInfo.bmd.ToString())));
                    }
                    
                    if (graph.feedValues.rhrValue!=costumeFeed.rhrValue)
                    {
                        CompAnomalyText(anomalyName.Replace("[X]",
                            MSG.GetWord(CostumeFeedInfo.rhr.ToString())));
                    }
                    
                    if (graph.feedValues.whrValue!=costumeFeed.whrValue)
                    {
                        CompAnomalyText(anomalyName.Replace("[X]",
                            MSG.GetWord(CostumeFeedInfo.whr.ToString())));
                    }
                    
                    if (graph.feedValues.bgpValueAsInt!=costumeFeed.bgpValueAsInt)
                    {
                        CompAnomalyText(anomalyName.Replace("[X]",
                            MSG.GetWord(CostumeFeedInfo.bgp.ToString())));
                    }
                }
            }
            else
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simFail, 1f);
                CompAnomalyQueryFast(AnomalyString.ce25);
            }
        }

            
        /// <summary>
        /// Execute is silent while extrapolating or once extrapolated, and starts the research when
        /// ready. Every other status gets the fail sound, plus the anomaly mapped to it for none,
        /// setupLoaded, feedingData and generated.
        /// </summary>
        public override void OnCmd_Exe()
        {
            switch (costumeStatus)
            {
                case CostumeStatus.extrapolating:
                case CostumeStatus.extrapolated:

                    return;
                case CostumeStatus.readyForExtrapolation:
                    LaunchResearch();
                    break;
                default:
                    switch (costumeStatus)
                    {
                        case CostumeStatus.none:
                            CompAnomalyQueryFast(AnomalyString.ce22);
                            break;
                        case CostumeStatus.setupLoaded:
                            
                            CompAnomalyQueryFast(AnomalyString.ce25);
                            break;
                        case CostumeStatus.feedingData:
                            CompAnomalyQueryFast(AnomalyString.ce23);
                            break;
                        case CostumeStatus.generated:
                            CompAnomalyQueryFast(AnomalyString.ce24);
                            break;
                    }
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simFail, 1f);
                    break;
            }
        }
        /// <summary>
        /// The checks run in order: readyForExtrapolation gives ce21, any status other than
        /// generated gives ce23, and an existing sync window gives ce28. Only a webBrowser origin
        /// goes further, and it needs the closest browser to be open on the browserLog page before
        /// a mini window is created. Completing that window reports cda.
        /// </summary>
        public override void AskSyncInfoFrom(SyncInfoOrigin origin)
        {
            if (costumeStatus == CostumeStatus.readyForExtrapolation)
            {
                CompAnomaly(AnomalyString.ce21);
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simFail, 1);
                return;
            }

            if (costumeStatus != CostumeStatus.generated)
            {
                CompAnomalyQueryFast(AnomalyString.ce23);
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simFail, 1);
                return;
            }

            if (GetSyncWindow() != null)
            {
                CompAnomaly(AnomalyString.ce28);
                return;
            }

            if (origin == SyncInfoOrigin.webBrowser)
            {
                if (GetAByClosestOS<PrgWebBrowser>().IsOpen(false))
                {
                    if (GetAByClosestOS<PrgWebBrowser>().graph.current.wpType ==
                        WebPageType.browserLog)
                    {
                        syncWindow = MiniWindow.CreateInWindow(graph.transform, audioSourceFenetre,
                            new Color32(55, 30, 65, 255), new Color32(83, 47, 90, 255),
                            new Color32(235, 110, 155, 255), () =>
                            {
                                Sync_InfoComplete(origin, RealMapItemType.cda);
                            });
                    }
                    else
                        CompAnomaly(AnomalyString.ce26);
                }
                else
                    CompAnomaly(AnomalyString.ce26);
            }
        }

        /// <summary>
        /// args[0] must be RealMapItemType.cda, otherwise ce13 is raised. That value, cast to int,
        /// is sent as the netSpeed feed, which still requires generated status. The browser's
        /// auto-close gauge is then shown.
        /// </summary>
        public override void Sync_InfoComplete(SyncInfoOrigin origin, params object[] args)
        {
            if (origin == SyncInfoOrigin.webBrowser)
            {
                Debug.Log("Sync_WebInfoComplete");
                if (!(args[0] is RealMapItemType PcdpItemType) || PcdpItemType != RealMapItemType.cda)
                {
                    CompAnomaly(AnomalyString.ce13);
                    return;
                }

                SendInputFeed(CostumeFeedInfo.netSpeed, (int)PcdpItemType);
                GetAByClosestOS<PrgWebBrowser>().graph.autoCloseGauge.Display();
            }

        }

        /// <summary>
        /// The single place where costumeStatus is written, followed by notifying the graph.
        /// </summary>
        public void SetCostumeStatus(CostumeStatus a)
        {
            this.costumeStatus = a;
            this.graph.OnSetStatus(a);
        }
        /// <summary>
        /// Only the extrapolation timer is restored. The status and current character keep their
        /// values.
        /// </summary>
        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data == null)
                return;

            time_Ends.LoadFrom_Savegame(data.timeExtrapolator);
        }
    }
}
