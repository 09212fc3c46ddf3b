/*
 * Runs one Lyoko connection per operator OS through the states NOT_CO, CO_ING, CO and DISCO_ING.
 * Connections are driven by console commands, bridge delegates registered before scene load,
 * cutscenes, reboots and saved games. DoConnexion moves NOT_CO to CO_ING and then either finishes
 * at once through OnConnexionFinished or starts the graph coroutine. Most status changes pass
 * through SetStatus, which refreshes the text, notifies the holomap when the OS is PERSO_4, and
 * removes or adds the alert-detection objective. AskSyncInfoFrom needs status CO; its sync window,
 * on completion, uploads the captured software after a 1.5 second delay. The upload list and the
 * danger-bubble flag are static and shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using IFSCL.AbstractWorld;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.Save;
using IFSCL.UI;
using IFSCL.VirtualWorld;

using UnityEngine;

namespace IFSCL.Programs
{
    //PROG Lyoko Connect: Gere les connexions avec lyoko, simule le teleport
    public class PrgLyokoConnect : ProgramsF<FLyokoConnectPrefab>
    {
        private ConnexionStatus status = ConnexionStatus.NOT_CO;
        public bool autoConnexion = false;
        public int index;
        /// <summary>
        /// Shared by all instances: once any of them shows the forbidden-zone bubble, none shows it
        /// again until OnGraphCreated resets the flag.
        /// </summary>
        public static bool dangerDisplayedOnce;
        /// <summary>
        /// Shared list of uploaded disc contents. UploadSoftwareForRevision adds each content only
        /// once, Raz_FromRestart clears the list and Load_Param_FromSavegame replaces it.
        /// </summary>
        public static List<CdContentType> softwareUploadSpace = new List<CdContentType>();
        private MiniWindow syncWindow;
        /// <summary>
        /// Set by AskSyncInfoFrom from the open disc player, read when the sync completes, and
        /// cleared only after a successful upload.
        /// </summary>
        public SoftwareCode injectedSoftwareToRevisionInfo;

        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.lyokoConnectOnCutsceneStartsAllOs = () =>
            {
                // Every bridge that covers all OS visits the same five targets. The SC variants
                // below address PERSO_4 alone.
                foreach (OSTarget os in new[] { OSTarget.PERSO_4, OSTarget.PERSO_5, OSTarget.PERSO_3, OSTarget.PERSO_2, OSTarget.PERSO_6 })
                {
                    GetAByOS<PrgLyokoConnect>(os).OnCutsceneStarts();
                }
            };
            ProgramsBridge.lyokoConnectSetAutoConnexionAllOs = (v) =>
            {
                foreach (OSTarget os in new[] { OSTarget.PERSO_4, OSTarget.PERSO_5, OSTarget.PERSO_3, OSTarget.PERSO_2, OSTarget.PERSO_6 })
                {
                    GetAByOS<PrgLyokoConnect>(os).autoConnexion = v;
                }
            };
            ProgramsBridge.lyokoConnectTryFastConnexionSC = () => GetAByOS<PrgLyokoConnect>(OSTarget.PERSO_4).TryFastConnexion();
            ProgramsBridge.lyokoConnectStatusSC = () => GetAByOS<PrgLyokoConnect>(OSTarget.PERSO_4).GetStatus();
            // When the lookup yields null, the ?. skips the call, and lyokoConnectAutoConnexion
            // falls back to false.
            ProgramsBridge.lyokoConnectConnexionObligatoireDirecte = (_os) => GetAByOS<PrgLyokoConnect>(_os, true)?.ConnexionObligatoire_et_Directe();
            ProgramsBridge.lyokoConnectOnBootUpSequenceFinished = (_os) => GetAByOS<PrgLyokoConnect>(_os, true)?.On_BootUpSequenceFinished();
            ProgramsBridge.lyokoConnectAutoConnexion = (_os) => GetAByOS<PrgLyokoConnect>(_os, true)?.autoConnexion ?? false;
            ProgramsBridge.lyokoConnectTryFastConnexion = (_os) => GetAByOS<PrgLyokoConnect>(_os, true)?.TryFastConnexion();
            ProgramsBridge.canHaveLyokoConnectInstalled = (_os) => Pupitre.GetByOS(_os).CanHaveProgramOfType_AndInstalled<PrgLyokoConnect>();
            ProgramsBridge.lyokoConnectAlertOrObjectiveCondition = () => Get_AlertOrObjective_Condition();
        }

        protected override MiniWindow GetSyncWindow()
        {
            return syncWindow;
        }

        public ConnexionStatus GetStatus()
        {
            return status;
        }

        /// <summary>
        /// Records the content, then replays the grid's upload animation on layer 1 from its start,
        /// prints a message and plays the upload sound. onComplete is invoked 1.5 seconds later.
        /// The wait runs as a coroutine started on the graph, so it only continues while that
        /// object keeps running it.
        /// </summary>
        public void UploadSoftwareForRevision(CdContentType cdContent, UnityEngine.Events.UnityAction onComplete)
        {
            if (!softwareUploadSpace.Contains(cdContent))
            {
                softwareUploadSpace.Add(cdContent);
            }

            graph.grille.animator.Play("grillesUpload", 1, 0f);

            PrintSentence("uploadingFd");

            ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.connectLyokoUpload);
            graph.StartCoroutine(Alc());

            IEnumerator Alc()
            {
                yield return new WaitForSeconds(1.5f);
                onComplete?.Invoke();
            }
        }

        public override void AskSyncInfoFrom(SyncInfoOrigin origin)
        {

            // While syncWindow is set, a new request is refused with an anomaly before the
            // connection status is even checked.
            if (GetSyncWindow() != null)
            {
                CompAnomaly(AnomalyString.accept_giveInfo_syncWindowNotNull);
                return; //Commandes bloqués par une autre fenetre
            }

            if (GetStatus() != ConnexionStatus.CO)
            {
                PrintText(VarG.twoPointsIndispo + MSG.GetWord("connexionLyoko") + " " + MSG.GetWord("noinit"), MSGcolor.RED);
                return;
            }


            // Only the floppy-to-origin origin is handled. Any other origin passes both guards and
            // does nothing.
            if (origin == SyncInfoOrigin.FD_DRIVE_TO_ORIGIN)
            {
                // The disc player of the closest OS must be open. Its software is captured first;
                // a null software reports an anomaly but still pushes this window forward.
                if (GetAByClosestOS<PrgFdPlayer>().IsOpen())
                {
                    injectedSoftwareToRevisionInfo = GetAByClosestOS<PrgFdPlayer>().software;
                    if (injectedSoftwareToRevisionInfo == null)
                    {
                        CompAnomaly(AnomalyString.invalidRevisionFd);
                    }
                    else
                    {
                        // The reader is captured when the window is created and handed to
                        // Sync_InfoComplete as args[0]. Completion therefore uses this reader even
                        // if another station is closer by then.
                        var fdPlayer = RealWorld.Pupitre.GetClosest().fdPlayer;
                        ReadySyncTooltip readyTooltip = GetAByClosestOS<PrgFdPlayer>().graph.syncReadyTooltip;
                        syncWindow = MiniWindow.CreateInWindow(graph.transform, audioSourceFenetre, new Color32(55, 30, 65, 255), new Color32(83, 47, 90, 255), new Color32(235, 110, 155, 255),
                            () =>
                            {
                                Sync_InfoComplete(origin, fdPlayer);
                            }, readyTooltip);
                    }
                    PushFront();
                }
                else
                {
                    CompAnomaly(AnomalyString.invalidRevisionFd);
                }
            }
        }

        public override void Sync_InfoComplete(SyncInfoOrigin origin, params object[] args)
        {
            if (origin == SyncInfoOrigin.FD_DRIVE_TO_ORIGIN)
            {
                // Outside play mode the upload is skipped entirely.
                if (!Application.isPlaying)
                {
                    return;
                }

                UploadSoftwareForRevision(injectedSoftwareToRevisionInfo.codeType, () =>
                {
                    // These checks run after the 1.5 second delay, so they test the state at
                    // completion: the captured software, a Lecteur in args[0], an inserted item,
                    // and a software code on that item. Anything other than a Lecteur, null
                    // included, raises a critical message rather than an anomaly.
                    if (injectedSoftwareToRevisionInfo == null)
                    {
                        CompAnomaly(AnomalyString.invalidRevisionFd);
                    }
                    else if (!(args[0] is Lecteur fdPlayer) || fdPlayer == null)
                    {
                        MSG.AffCriticalInfo("floppyDisc reader is NULL but shouldn't");
                    }
                    else if (fdPlayer.currentItem == null)
                    {
                        CompAnomaly(AnomalyString.invalidRevisionFd);
                    }
                    else if (fdPlayer.currentItem.GetSoftwareCode(true) == null)
                    {
                        CompAnomaly(AnomalyString.invalidRevisionFd);
                    }
                    else
                    {
                        // On success the item's software code is notified, the reader is reopened,
                        // and the captured software is cleared so the next request starts fresh.
                        fdPlayer.currentItem.GetSoftwareCode(false).OnUploadedToAelita();
                        fdPlayer.CallOpen();
                        injectedSoftwareToRevisionInfo = null;
                    }
                });
            }
        }


        //Fonction qu'une fois la graph crée, configure la localisation de la grille 3D
        public override void OnGraphCreated()
        {
            // Binds the 3D grid that matches this OS and shows its image in the window. Recreating
            // the graph also re-arms the shared danger bubble.
            hasSyncWindow = true;
            dangerDisplayedOnce = false;
            graph.grille = GrilleConnexion3D.GetByOS(osTarget);
            graph.rawImg.texture = graph.grille.rawImg;

            if (!graph.grille)
            {
                Debug.LogError("graph grille not found");
            }
        }

        /// <summary>
        /// Returns false when the command is not for this program or not handled here, and true
        /// once it is consumed. Checks run in this order: command name, installation, the
        /// access-rights refusal flag, OnCmd_MinMax, then a bare name that toggles the window.
        /// Subcommands need the window open.
        /// </summary>
        public static bool CheckCMDmultiple(CmdContext c)
        {
            OSTarget os = c.os;
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;

            if (cutDebut is not "lyokoc" and not "lyokoconnect") return false;
            if (!CheckInstall<PrgLyokoConnect>(os)) return false;

            PrgLyokoConnect prog = GetAByOS<PrgLyokoConnect>(os);
            if (StoryConstantList.GetREF(StoryConstantType.SEC_LYOKO_CONNEXION_REFUSED_ACCESSFILERIGHTS).IsOn())
            {
                BubbleThoughtManager.Call(BubbleT.FD_ACCESS_DENIED);
                return true;
            }
            else if (prog.OnCmd_MinMax(cutValeur0, cmdValues.Length))
            {
                return true;
            }
            else if (cmdValues.Length == 1)
            {
                prog.ExecuteOrClose();
                return true;
            }
            else if (!prog.IsOpen())
            {
                prog.PrintNotOpened();
                return true;
            }
            else
            {
                // The token count picks the form: "lyokoc on" has two tokens and connects, while
                // "lyokoc syncfrom fd" has three. An unknown two-token subcommand prints an error
                // and still counts as handled; an unknown three-token one returns false.
                switch (cmdValues.Length)
                {
                    case 2:
                        switch (cutValeur0)
                        {
                            case "exe":
                            case "reset":
                                prog.OnCmd_Exe();
                                break;
                            case "on":
                                GetAByOS<PrgLyokoConnect>(os).DoConnexion(true);
                                break;
                            case "off":
                                // Disconnecting is refused while the tower-scan-disabled flag is
                                // on, or while a connection is still in progress.
                                if (StoryConstantList.GetREF(StoryConstantType.TOWERSCAN_IS_DISABLED).IsOn())
                                {
                                    BubbleThoughtManager.Call(BubbleT.FD_ACCESS_DENIED);
                                }
                                else if (prog.status == ConnexionStatus.CO_ING)
                                {
                                    prog.PrintText(VarG.twoPointsIndispo + MSG.GetWord("connectionInProgress"));
                                }
                                else
                                {
                                    prog.DoConnexion(false);
                                }
                                break;
                            case "vcom":
                                PrgVirtualCom.ExecuteFromCMD("", "vcom");
                                break;
                            default:
                                MSG.PrintIncorrect();
                                break;
                        }
                        return true;
                    case 3:
                        switch (cutValeur0)
                        {
                            case "syncfrom":
                                // Syncing from the disc drive is only accepted on PERSO_5 and
                                // PERSO_6.
                                if (os is OSTarget.PERSO_5 or OSTarget.PERSO_6)
                                {
                                    switch (cutValeur1)
                                    {
                                        case "fd":
                                            if (GetAByOS<PrgFdPlayer>(os).GetPlayingSoftwareCode() != null)
                                            {
                                                // The item in the currently used station's reader
                                                // decides the outcome, in order. An item that can be
                                                // structured gets a red message. Otherwise an
                                                // uploadable item opens the sync request. Otherwise
                                                // a bubble explains that the disc is not software.
                                                if (Pupitre.GetCurrentlyUsed().fdPlayer.currentItem.CanBeStructured())
                                                {
                                                    prog.PrintSentence("uploadingStructuredFd", MSGcolor.RED);
                                                }
                                                else if (Pupitre.GetCurrentlyUsed().fdPlayer.currentItem.CanBeUploaded())
                                                {
                                                    prog.AskSyncInfoFrom(SyncInfoOrigin.FD_DRIVE_TO_ORIGIN);
                                                }
                                                else
                                                {
                                                    BubbleThoughtManager.Call(BubbleT.SYNC_NOT_SOFTWARE_FD);
                                                }
                                            }
                                            else
                                            {
                                                prog.CompAnomaly(AnomalyString.invalidRevisionFd);
                                            }
                                            return true;
                                        default:
                                            return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            default:
                                return false;
                        }
                    default:
                        return false;
                }
            }
        }

        public override void Raz_FromRestart()
        {
            // The shared upload list is cleared even when the application is quitting. Everything
            // after that touches scene objects and is skipped in that case.
            softwareUploadSpace.Clear();
            if (VarG.isQuittingApplication)
            {
                return;
            }

            LabLocManager.instance.holoManager.DesactiverHolomap(true);

            // Status is assigned directly here, so SetStatus's text refresh, holomap and objective
            // effects do not run.
            status = ConnexionStatus.NOT_CO;

            StoryConstantList.GetREF(StoryConstantType.SEC_LYOKO_CONNEXION_REFUSED_ACCESSFILERIGHTS).Set(false, true);

        }

        public override void OnCloseStarted(bool direct = false)
        {
            graph.StopConnexionCoroutine();
        }

        /// <summary>
        /// Closing the window mid-connection drops it back to NOT_CO, while an established CO
        /// connection survives the close.
        /// </summary>
        public override void OnCloseFinished()
        {
            if (status == ConnexionStatus.CO_ING)
            {
                SetStatus(ConnexionStatus.NOT_CO, true);
                graph.StopConnexionCoroutine();
            }
            graph.grille.Hide(false);
        }
        /// <summary>
        /// Refreshes the text for every state. Only CO and NOT_CO have further effects, and direct
        /// is forwarded to the holomap manager on PERSO_4.
        /// </summary>
        public void SetStatus(ConnexionStatus cc, bool direct)
        {
            Debug.Log("CONNEXIONLYOKO " + osTarget.ToString() + " setStatus to: " + cc.ToString() + " | direct=" + direct.ToString());

            status = cc;
            graph.UpdateTXT();
            switch (cc)
            {
                case ConnexionStatus.CO:
                    // The auto superscan runs only if the superscan tower scene exists. Otherwise
                    // a warning is logged and the remaining steps still run.
                    if (TourSuperscan3D.instance != null)
                    {
                        GetA_SC<PrgSuperscan>().DoAutoSuperscanOnConnect();
                    }
                    else
                    {
                        Debug.LogWarning("TourSuperscan3D.instance = NULL");
                    }

                    if (osTarget == OSTarget.PERSO_4)
                    {
                        LabLocManager.instance.holoManager.OnLyokoConnexionCompleted(direct);
                        GetAByOS<PrgHolo>(OSTarget.PERSO_4).OnLyokoConnexionCompleted();
                    }

                    GameObjectiveREF.RemoveIfAdded(GameObjective.SC_CONNECTER_INTERFACE_LYOKO_POUR_DETECTER_DEBUT_ALERTE);

                    break;
                case ConnexionStatus.NOT_CO:
                    if (osTarget == OSTarget.PERSO_4)
                    {
                        LabLocManager.instance.holoManager.OnLyokoDeconnexionCompleted(direct);
                        GetAByOS<PrgHolo>(OSTarget.PERSO_4).OnLyokoDeconnexionCompleted();
                    }

                    // The detection objective is added only when no alert is active, Lyoko is
                    // RUNNING, the mode is DEFAULT and PERSO_4 is not connected. For PERSO_4 the
                    // last condition holds, since its status was just set.
                    if (!MissionManager.HasAnyAlert() && Get_AlertOrObjective_Condition())
                    {
                        GameObjectiveREF.AddNew(GameObjective.SC_CONNECTER_INTERFACE_LYOKO_POUR_DETECTER_DEBUT_ALERTE);
                    }

                    break;
            }

        }

        /// <summary>
        /// The bubble appears at most once while the shared flag stays set. It only shows when the
        /// status is NOT_CO and no saved game is loading.
        /// </summary>
        public void On_BootUpSequenceFinished()
        {
            //Danger (when startup finished)
            if (!dangerDisplayedOnce && status == ConnexionStatus.NOT_CO && !SaveGameManager.isLoadingSavedGameData)
            {
                dangerDisplayedOnce = true;
                BubbleThoughtManager.Call(BubbleT.FORBIDDEN_ZONE);
            }
        }

        /// <summary>
        /// Sets CO before the graph animation and the message. DoConnexion calls this with direct
        /// true to skip the coroutine.
        /// </summary>
        public void OnConnexionFinished(bool direct = false)
        {
            SetStatus(ConnexionStatus.CO, direct);
            graph.DoCo(direct);
            PrintText(MSG.GetWord("connexionLyoko") + " " + MSG.GetWord("completed"));
        }


        public void ConnexionObligatoire_et_Directe(bool _keepStartupHoloAnm = false)
        {
            // Does nothing while connecting or connected. Otherwise it jumps straight to CO
            // without printing or calling graph.DoCo.
            switch (status)
            {
                case ConnexionStatus.CO_ING: break;
                case ConnexionStatus.CO: break;
                default:
                    Debug.Log("TryConnexionObligatoire_et_Directe " + osTarget.ToString());

                    // Keeping the startup holo animation means passing direct false, so the
                    // holomap manager receives false.
                    if (_keepStartupHoloAnm)
                    {
                        SetStatus(ConnexionStatus.CO, false);
                    }
                    else
                    {
                        SetStatus(ConnexionStatus.CO, true);
                    }

                    break;
            }
        }

        public void TryFastConnexion()
        {

            // A connection already in progress is not accelerated, because CO_ING is ignored just
            // like CO. From other states it connects at once, stops any coroutine, and completes
            // the toile only if the window is open.
            switch (status)
            {
                case ConnexionStatus.CO_ING: break;
                case ConnexionStatus.CO: break;
                default:
                    Debug.Log("TryFastConnexion " + osTarget.ToString());

                    PrintText(MSG.GetWord("connexionLyoko") + " " + MSG.GetWord("started"));
                    SetStatus(ConnexionStatus.CO, true);
                    PrintText(MSG.GetWord("connexionLyoko") + " " + MSG.GetWord("completed"));
                    graph.StopConnexionCoroutine();
                    if (IsOpen())
                    {
                        graph.toile.Complete(false);
                    }
                    break;
            }
        }

        public void ConnexionFromReboot(bool onOFF = false)
        {
            // true reconnects directly while keeping the holo animation. false lowers a raised
            // transfer bar, closes programs for the reboot and returns to NOT_CO with index reset
            // to 0.
            if (onOFF)
            {
                ConnexionObligatoire_et_Directe(true);
            }
            else
            {
                if (TransferBar.movedUp)
                {
                    TransferBar.MoveTransfBar(true);
                }

                ProgramsF.CloseAllByReboot();
                SetStatus(ConnexionStatus.NOT_CO, false);
                index = 0;
            }
        }

        public override void OnCutsceneStarts()
        {
            // Acts only when the window is open and a connection or disconnection is mid-way. The
            // running coroutine is stopped and the toile reset before the state is resolved.
            if (IsOpen())
            {
                switch (status)
                {
                    case ConnexionStatus.CO_ING:
                    case ConnexionStatus.DISCO_ING:
                        break;
                    default:
                        return;
                }
            }
            else
            {
                return;
            }

            graph.StopConnexionCoroutine();
            graph.toile.Raz();
            if (status == ConnexionStatus.CO_ING)
            {
                // Status is forced back to NOT_CO because DoConnexion only starts from NOT_CO. The
                // direct call then passes through CO_ING to CO at once, printing only the
                // completion message.
                status = ConnexionStatus.NOT_CO;
                DoConnexion(true, false, false, true);
            }
            if (status == ConnexionStatus.DISCO_ING)
            {
                // DoConnexion's off branch only acts from CO, so from DISCO_ING this reduces to
                // calling graph.Disco in direct mode on the open window.
                DoConnexion(false, false, false, true);
            }
        }

        public void DoConnexion(bool onOFF = false, bool withMsg = true, bool withBubbleWarn = true, bool direct = false, bool bypassOpen = false)
        {
            // The window must be open unless bypassOpen is set, as save loading does.
            if (!IsOpen() && !bypassOpen)
            {
                PrintNotOpened();
                return;
            }

            if (onOFF)
            {
                // Connecting starts only from NOT_CO, so repeated requests while CO_ING or CO do
                // nothing.
                if (status == ConnexionStatus.NOT_CO)
                {
                    SetStatus(ConnexionStatus.CO_ING, direct);
                    index = 0;
                    if (withMsg)
                    {
                        PrintText(MSG.GetWord("connexionLyoko") + " " + MSG.GetWord("enabled"));
                    }

                    if (direct)
                    {
                        OnConnexionFinished(true);
                    }
                    else
                    {
                        graph.StartTheCoroutine();
                    }
                }
            }
            else
            {
                // Disconnecting only acts from CO. The graph's Disco below still runs whenever the
                // window is open.
                if (status == ConnexionStatus.CO)
                {
                    if (TransferBar.movedUp)
                    {
                        TransferBar.MoveTransfBar(true);
                    }

                    // The disconnect sound is skipped for direct changes.
                    if (IsOpen(true))
                    {
                        if (!direct)
                        {
                            PlayOneShot(Singleton<BanqueSonore>.Instance.data.deconnectLyoko);
                        }
                    }

                    ProgramsF.CloseByLyokoDeconnexion();

                    if (withMsg)
                    {
                        PrintText(MSG.GetWord("connexionLyoko") + " " + MSG.GetWord("disabled"));
                    }

                    // SetStatus always receives direct false here, whatever direct was passed in.
                    SetStatus(ConnexionStatus.NOT_CO, false);
                    // This bubble shares the once-only flag with On_BootUpSequenceFinished and can
                    // be suppressed with withBubbleWarn.
                    if (withBubbleWarn && !dangerDisplayedOnce && !SaveGameManager.isLoadingSavedGameData)
                    {
                        dangerDisplayedOnce = true;
                        BubbleThoughtManager.Call(BubbleT.FORBIDDEN_ZONE);
                    }
                }
                if (IsOpen())
                    graph.Disco(direct);
            }
        }


        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data == null)
            {
                return;
            }

            // Status is stored per OS under the integer value of osTarget. A saved CO_ING comes
            // back disconnected and a saved DISCO_ING comes back connected. Both are applied
            // directly, with the window bypass and no messages.
            if (data.lyokoConnectStatus.TryGetValue((int)osTarget, out var savedStatus))
            {
                switch ((ConnexionStatus)savedStatus)
                {
                    case ConnexionStatus.NOT_CO:
                    case ConnexionStatus.CO_ING:
                        DoConnexion(false, false, false, true, true);
                        break;
                    case ConnexionStatus.CO:
                    case ConnexionStatus.DISCO_ING:
                        DoConnexion(true, false, false, true, true);
                        break;
                    default: break;
                }
            }

            if (data.uploadSpaceSoftwares != null)
            {
                // The saved integers are cast back to CdContentType and replace the shared list
                // outright. A null saved list leaves the current one in place.
                softwareUploadSpace = Array.ConvertAll(data.uploadSpaceSoftwares.ToArray(), value => (CdContentType)value).ToList();
            }
        }

        /// <summary>
        /// True when any of the five operator OS has a connection or disconnection in progress.
        /// </summary>
        public static bool IsAnyConnectingOrDisconnecting()
        {
            return GetAByOS<PrgLyokoConnect>(OSTarget.PERSO_5).IsConnectingOrDisconnecting()
                || GetAByOS<PrgLyokoConnect>(OSTarget.PERSO_3).IsConnectingOrDisconnecting()
                || GetAByOS<PrgLyokoConnect>(OSTarget.PERSO_2).IsConnectingOrDisconnecting()
                || GetAByOS<PrgLyokoConnect>(OSTarget.PERSO_4).IsConnectingOrDisconnecting()
                || GetAByOS<PrgLyokoConnect>(OSTarget.PERSO_6).IsConnectingOrDisconnecting();
        }

        private bool IsConnectingOrDisconnecting()
        {
            return GetStatus() == ConnexionStatus.CO_ING || GetStatus() == ConnexionStatus.DISCO_ING;
        }

        /// <summary>
        /// True only when Lyoko is RUNNING, the game mode is DEFAULT and PERSO_4 is not connected.
        /// SetStatus uses it, and it is also exposed through the bridge.
        /// </summary>
        public static bool Get_AlertOrObjective_Condition()
        {
            return VarG.scLyoko.GetStatus() == VirtualBuildStatus.RUNNING
                && VarG.gameMode == GameMode.DEFAULT
                && GetAByOS<PrgLyokoConnect>(OSTarget.PERSO_4).GetStatus() != ConnexionStatus.CO;
        }
    }
}
