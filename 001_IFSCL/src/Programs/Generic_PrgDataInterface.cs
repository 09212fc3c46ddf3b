/*
 * Runs a data-interface window in which a guide user carries out one ActionInterface operation,
 * shown as a fill bar. StartAction records the action, sets the base flow speed and launches
 * T_DataInterval. Each tick, that timer's callback OnIncrement advances the bar at a rate set by
 * the action and, once it is full, stops the timer, prints a disconnect word, calls
 * ReculerInterface on the user's profile and applies that action's in-world effect. The timer's
 * launch and stop hooks switch the looping audio source on and off to match. Closing clears the
 * action, cancels the user's pending action, and drops the user and the data-access interface
 * link.
 */
using System;
using System.Linq;
using IFSCL.Cutscenes;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using UnityEngine;
using IFSCL.Database;

namespace IFSCL.Programs
{
    /// <summary>
    /// Non-generic base, so callers can refer to any data-interface program without its TGraph.
    /// </summary>
    public abstract class Generic_PrgDataInterface : ProgramsF
    {
    }

    public class Generic_PrgDataInterface<TGraph> : Generic_PrgDataInterface, IDataInterfaceView where TGraph : FGenericDataInterfacePrefab
    {
        #region CommonREF
        public TGraph graph { get; private set; }
            /// <summary>
            /// Every other member dereferences graph, so a missing component is only reported as
            /// critical and creation continues.
            /// </summary>
            public override void OnFContentCreated(FContentPrefab fenetreGameObject)
            {
                this.graph = fenetreGameObject.GetComponent<TGraph>();
                if (this.graph == null)
                {
                    MSG.AffCriticalInfo(GetType().Name + " couldn't find graph " + typeof(TGraph).Name, null, true);
                }
                base.OnFContentCreated(fenetreGameObject);
            }
        #endregion

        /// <summary>
        /// Set up in OnOpenStarted to call OnIncrement. Whether it is running is what IsInUse,
        /// DoCheckAudioSourceLoop, CancelActionAndClose and each tick of OnIncrement test.
        /// </summary>
        public readonly MainTimer T_DataInterval = new MainTimer("T_DataInterval", 0.02f);
        public ActionInterface actionInterface;
        public LyokoGuide currentUser;
        /// <summary>
        /// Base fill rate, multiplied per action and by Time.deltaTime on each tick. It is 0 after
        /// OnOpenCall and 0.025 after StartAction.
        /// </summary>
        protected float fluxSpeed;

        public override void OnOpenStarted(bool direct)
        {
            this.PrintWord("connectionEstablished", this);
            // The callback is bound first and the timer is then stopped, so nothing advances until
            // StartAction launches it.
            this.T_DataInterval.InvokeSetup(new Action(this.OnIncrement));
            this.T_DataInterval.Stop();
            // Both hooks run the same check, so the audio loop is on exactly while the timer runs.
            this.T_DataInterval.onLaunched = new UnityEngine.Events.UnityAction(this.DoCheckAudioSourceLoop);
            this.T_DataInterval.onStopped = new UnityEngine.Events.UnityAction(this.DoCheckAudioSourceLoop);
        }
        /// <summary>
        /// A clock skip closes an open window directly rather than letting a running action finish.
        /// </summary>
        public override void OnClockTimeSkip()
        {
            if (IsOpen(false))
            {
                CloseWin(true);
            }
        }
        public override void OnKeyboardShortcuts()
        {
            if (IsOpen(true))
            {
                this.graph.OnKeyboardShortcuts();
            }
        }
        #region Interactions
        /// <summary>
        /// The user is set before the action starts, because OnIncrement returns at once while
        /// currentUser is null.
        /// </summary>
        public void StartAction(ActionInterface _action, LyokoGuide user)
        {
            this.SetCurrentUser(user);
            this.StartAction(_action);
        }
        public void StartAction(ActionInterface _action)
        {
            Debug.Log("StartAction " + _action.ToString(), this.fGameObject);
            this.actionInterface = _action;
            // Reset on every start, so a new action never inherits a previous rate.
            this.fluxSpeed = 0.025f;
            // Launching fires onLaunched, which enables the audio loop before the bar and data
            // view are told about the action.
            this.T_DataInterval.Launch();
            this.graph.interfaceBar.OnStartAction(_action);
            this.graph.dataAccess.OnStartAction();
            base.PushFront(false);
            // Brings the window forward and removes keyboard focus, so typed keys do not go to
            // another field during the transfer.
            this.KillKeyboardFocus(KillKeyboardFocusOrigin.basic);
        }
        #endregion
        public override void OnOpenCall()
        {
            // Clears the bar and zeroes the rate, so a reopened window shows no leftover progress
            // until StartAction.
            this.graph.interfaceBar.RAZ();
            this.fluxSpeed = 0f;
        }
        /// <summary>
        /// While that story constant is on, manual closing is refused for these three actions and a
        /// thought bubble is shown instead. Every other case falls through to the base close.
        /// </summary>
        public override void ManualCloseWinOnCondition()
        {
            if (StoryConstantREF.GetByEnum(StoryConstantType.c0019_OS_firstDialogueAfterDataStolen).IsOn())
            {
                switch (this.actionInterface)
                {
                case ActionInterface.EraseUser:
                case ActionInterface.TransferCodes:
                case ActionInterface.ShutDownCP:
                    BubbleThoughtManager.Call(BubbleT.OS_firstTimeOpenInterface, "", "", "", "", false);
                    return;
                }
            }
            base.ManualCloseWinOnCondition();
        }
        public override void OnCloseFinished()
        {
            // The action is cleared first. CancelAction runs only while a user is still assigned,
            // and SetCurrentUser(null) afterwards also tells the data-access view that no user
            // remains.
            this.actionInterface = ActionInterface.NULL;
            if (this.currentUser != null)
            {
                this.currentUser.dataInterfaceProfile.CancelAction(false, false);
            }
            this.SetCurrentUser(null);
            this.graph.dataAccess.currentDataInterface = null;
        }

        /// <summary>
        /// True while an action is ticking or while a user is assigned, even when no timer runs.
        /// </summary>
        public bool IsInUse()
        {
            return this.T_DataInterval.IsRunning() || this.currentUser != null;
        }
        /// <summary>
        /// The disconnect anomaly is reported only when an action is running and the close is
        /// neither direct nor manual.
        /// </summary>
        public void CancelActionAndClose(bool direct = false, bool manual = false)
        {
            if (this.T_DataInterval.IsRunning() && !direct && !manual)
            {
                base.CompAnomalyWord("disconnected", this, default(TimeSpan), ReadmeCat.undefined);
            }
            this.CloseWin(direct);
        }
        public override void OnCloseStarted(bool direct = false)
        {
            // Stopping fires onStopped, which already disables the loop. The explicit disable
            // below also covers a close while the timer was not running.
            if (this.T_DataInterval.IsRunning())
            {
                this.T_DataInterval.Stop();
            }
            this.graph.audioSourceLoop.enabled = false;
        }
        /// <summary>
        /// The data-access view is notified before the field changes, so during that call
        /// currentUser still holds the previous user.
        /// </summary>
        public virtual void SetCurrentUser(LyokoGuide lg)
        {
            this.graph.dataAccess.OnCurrentUserUpdate(lg);
            this.currentUser = lg;
        }
        /// <summary>
        /// Both branches pass the argument to Setup, null included. Only the log line differs.
        /// </summary>
        public void SetDataInterface(DataInterface dataInterface)
        {
            if (dataInterface == null)
            {
                Debug.Log("SetDataInterface NULL");
            }
            else
            {
                Debug.Log("SetDataInterface");
            }
            this.graph.dataAccess.Setup(dataInterface);
        }
        public void DoCheckAudioSourceLoop()
        {
            this.graph.audioSourceLoop.enabled = this.T_DataInterval.IsRunning();
        }
        /// <summary>
        /// Rebuilds the data view from its current interface, but only while the window is open.
        /// </summary>
        public void OnNewLwInFront()
        {
            if (IsOpen(false))
            {
                graph.dataAccess.Setup(graph.dataAccess.currentDataInterface);
            }
        }
        /// <summary>
        /// Same refresh as OnNewLwInFront, triggered by a different event.
        /// </summary>
        public void OnNewLwDnaMissing()
        {
            if (IsOpen(false))
            {
                graph.dataAccess.Setup(graph.dataAccess.currentDataInterface);
            }
        }
        public void OnIncrement()
        {
            // The three guards mean no progress is made while the window is closed, no user is
            // set, or the timer is stopped.
            if (!IsOpen(true))
            {
                return;
            }
            if (currentUser == null)
            {
                return;
            }
            if (!this.T_DataInterval.IsRunning())
            {
                return;
            }
            // Speed multiplier: 1.5 when the user is Jeremy, otherwise 1. Example: TransferCodes
            // then adds 0.025 × 1.5 = 0.0375 × Time.deltaTime per tick.
            float num = 1f;
            if (this.currentUser.IsNamed(Lex.Jeremy))
            {
                num = 1.5f;
            }
            switch (actionInterface)
            {
                // Four outcomes. Below full with stolen DNA present, it keeps ticking. Below full
                // with none, it completes at once. Full with none, it wraps to 0 and keeps
                // running. Full with some, it completes.
                case ActionInterface.TransferCodes:
                {
                    this.graph.interfaceBar.fillBar.fillAmount += fluxSpeed * num * Time.deltaTime;
                    if (this.graph.interfaceBar.fillBar.fillAmount < 1f)
                    {
                        if (LyokoGuerrierUtils.IsThereWithStolenDna())
                        {
                            return;
                        }
                    }
                    else if (!LyokoGuerrierUtils.IsThereWithStolenDna())
                    {
                        this.graph.interfaceBar.fillBar.fillAmount = 0f;
                        return;
                    }
                    this.graph.interfaceBar.fillBar.fillAmount = 1f;
                    this.T_DataInterval.Stop();
                    this.PrintWord("disconnected", this);
                    this.currentUser.dataInterfaceProfile.ReculerInterface(false, false);
                    // On completion, every warrior whose DNA state is Stolen is repaired and a
                    // recovery line naming that warrior is printed.
                    foreach (LyokoGuerrier lyokoGuerrier in from LG in LyokoGuerrier.listeLG
                                                            where LG.dnaProtocols.GetState() == DnaModes.Stolen
                                                            select LG)
                    {
                        lyokoGuerrier.dnaProtocols.DnaEC_FinishRepair(RepairOrigin.Echelon8);
                        base.PrintText(MSG.GetWord("codesADNvol") + " " + lyokoGuerrier.nomTraduit + " " + MSG.GetWord("codesADNrecupere"), MSGcolor.none, ReadmeCat.undefined);
                    }
                    return;
                }
                // Mirrors TransferCodes with the condition reversed. While the user's superc is
                // still in front and erasing, a full bar wraps to 0. Once that is no longer true,
                // the next tick completes.
                case ActionInterface.EraseUser:
                {
                    this.graph.interfaceBar.fillBar.fillAmount += fluxSpeed * num * Time.deltaTime;
                    if (this.graph.interfaceBar.fillBar.fillAmount < 1f)
                    {
                        if (LyokoGuerrierUtils.IsThereInFrontAndErasing(this.currentUser.GetSuperc()))
                        {
                            return;
                        }
                    }
                    else if (LyokoGuerrierUtils.IsThereInFrontAndErasing(this.currentUser.GetSuperc()))
                    {
                        this.graph.interfaceBar.fillBar.fillAmount = 0f;
                        return;
                    }
                    this.graph.interfaceBar.fillBar.fillAmount = 1f;
                    this.T_DataInterval.Stop();
                    this.PrintWord("disconnected", this);
                    this.currentUser.dataInterfaceProfile.ReculerInterface(false, false);
                    return;
                }
                case ActionInterface.ShutDownCP:
                {
                    // With the rapid-test constant on, the rate uses 0.1 instead of the user
                    // multiplier, and a full bar wraps back to 0 below, so the action never
                    // completes.
                    if (StoryConstantREF.GetByEnum(StoryConstantType.c0110_desactiverCP_rapideTest).IsOn())
                    {
                        this.graph.interfaceBar.fillBar.fillAmount += fluxSpeed * 0.1f * Time.deltaTime;
                    }
                    else
                    {
                        this.graph.interfaceBar.fillBar.fillAmount += fluxSpeed * num * Time.deltaTime;
                    }
                    if (graph.interfaceBar.fillBar.fillAmount >= 1f)
                    {
                        if (StoryConstantREF.GetByEnum(StoryConstantType.c0110_desactiverCP_rapideTest).IsOn())
                        {
                            graph.interfaceBar.fillBar.fillAmount = 0f;
                            return;
                        }
                        graph.interfaceBar.fillBar.fillAmount = 1f;
                        this.T_DataInterval.Stop();
                        this.PrintWord("disconnected", this);
                        this.currentUser.dataInterfaceProfile.ReculerInterface(false, false);
                        // Retrieves every data sphere whose interfaceID matches this interface's
                        // inUniverseID, skipping -1. The backward walk keeps unvisited indices
                        // valid if RetrieveData removes entries.
                        for (int i = DataSphereManager.instance.liste.Count - 1; i >= 0; i--)
                        {
                            DataSphere dataSphere2 = DataSphereManager.instance.liste[i];
                            if (dataSphere2 != null && dataSphere2.interfaceID == this.graph.dataAccess.inUniverseID && dataSphere2.interfaceID != -1)
                            {
                                dataSphere2.RetrieveData(true);
                            }
                        }
                        return;
                    }
                    break;
                }
                // Completion grants the devirtualisation codes only if Carthage lacks them.
                // PrgTransition is notified and a sentence is printed only in that case.
                case ActionInterface.EarthOvercharge:
                {
                    this.graph.interfaceBar.fillBar.fillAmount += fluxSpeed * num * Time.deltaTime;
                    if (this.graph.interfaceBar.fillBar.fillAmount >= 1f)
                    {
                        this.graph.interfaceBar.fillBar.fillAmount = 1f;
                        this.T_DataInterval.Stop();
                        this.PrintWord("disconnected", this);
                        this.currentUser.dataInterfaceProfile.ReculerInterface(false, false);
                        if (!VarG.carthage.HasDevirtCodes())
                        {
                            VarG.carthage.ObtainDevirtCodes(false, false);
                            GetA_SC<PrgTransition>(false).OnGettingDevirtCodes();
                            this.PrintSentence("devirtCodesObtained", MSGcolor.none, ReadmeCat.undefined);
                        }
                        return;
                    }
                    break;
                }
                // Fixed rate of 4 × fluxSpeed, ignoring the user multiplier: 0.1 × Time.deltaTime
                // per tick.
                case ActionInterface.InstallProtocol:
                {
                    this.graph.interfaceBar.fillBar.fillAmount += fluxSpeed * 4f * Time.deltaTime;
                    if (this.graph.interfaceBar.fillBar.fillAmount >= 1f)
                    {
                        this.graph.interfaceBar.fillBar.fillAmount = 1f;
                        this.T_DataInterval.Stop();
                        this.PrintWord("disconnected", this);
                        this.currentUser.dataInterfaceProfile.ReculerInterface(false, false);
                        return;
                    }
                    break;
                }
                // Fixed rate of 5 × fluxSpeed. On completion, the tower whose universe ID matches
                // the current data interface is destroyed through its territory, in the Lyoko
                // camp.
                case ActionInterface.ExplodeCpTower:
                {
                    graph.interfaceBar.fillBar.fillAmount += fluxSpeed * 5f * Time.deltaTime;
                    if (graph.interfaceBar.fillBar.fillAmount >= 1f)
                    {
                        graph.interfaceBar.fillBar.fillAmount = 1f;
                        this.T_DataInterval.Stop();
                        this.PrintWord("disconnected", this);
                        this.currentUser.dataInterfaceProfile.ReculerInterface(false, false);
                        Tour towerByUnivID = Tour.GetByUnivID(this.graph.dataAccess.currentDataInterface.inUniverseID, null, false, null);
                        towerByUnivID.GetTerritoire().Detruire(false, towerByUnivID, Camp.Lyoko, true);
                        return;
                    }
                    break;
                }
                case ActionInterface.DecypherDiary:
                {
                    // The journal-decrypt graph is fetched once and cached in journalDecrypt.
                    if (this.journalDecrypt == null)
                    {
                        this.journalDecrypt = GetA_SC<PrgJournalDecrypt>(false).graph;
                    }
                    // The bar follows the decryption percentage rather than fluxSpeed. For
                    // example, a rate of 50 gives a target of 0.5, and each tick Lerp moves the
                    // bar part of the way toward it, scaled by smoothingFactor.
                    float target = this.journalDecrypt.decryptageTaux / 100f;
                    float previousFill = this.graph.interfaceBar.fillBar.fillAmount;
                    this.graph.interfaceBar.fillBar.fillAmount = Mathf.Lerp(this.graph.interfaceBar.fillBar.fillAmount, target, Time.deltaTime * this.graph.smoothingFactor);
                    // Lerp only approaches its target. Once the target is 1, a tick that no longer
                    // changes the bar, or lands near 1, snaps it to exactly 1 so the completion
                    // test below fires.
                    if (target >= 1f && (this.graph.interfaceBar.fillBar.fillAmount == previousFill || Mathf.Approximately(this.graph.interfaceBar.fillBar.fillAmount, 1f)))
                    {
                        this.graph.interfaceBar.fillBar.fillAmount = 1f;
                    }
                    if (this.graph.interfaceBar.fillBar.fillAmount >= 1f)
                    {
                        Debug.Log("End DecypherDiary");
                        this.graph.interfaceBar.fillBar.fillAmount = 1f;
                        this.T_DataInterval.Stop();
                        this.PrintWord("disconnected", this);
                        this.currentUser.dataInterfaceProfile.ReculerInterface(false, false);
                        return;
                    }
                    break;
                }
                // Rate is 2 × the user multiplier. Completion resets the compilation time of all
                // three vehicles.
                case ActionInterface.UpdateVehicle:
                {
                    this.graph.interfaceBar.fillBar.fillAmount += fluxSpeed * 2f * num * Time.deltaTime;
                    if (this.graph.interfaceBar.fillBar.fillAmount >= 1f)
                    {
                        this.graph.interfaceBar.fillBar.fillAmount = 1f;
                        this.T_DataInterval.Stop();
                        this.PrintWord("disconnected", this);
                        this.currentUser.dataInterfaceProfile.ReculerInterface(false, false);
                        VarG.overbike.RazCompilationTime(true);
                        VarG.overboard.RazCompilationTime(true);
                        VarG.overwing.RazCompilationTime(true);
                        return;
                    }
                    break;
                }
                // Slowest scaled rate, 0.4 × the user multiplier. Completion marks PrgCodeEarth's
                // first load as done.
                case ActionInterface.CodeEarthFirstMain:
                {
                    this.graph.interfaceBar.fillBar.fillAmount += fluxSpeed * 0.4f * num * Time.deltaTime;
                    if (this.graph.interfaceBar.fillBar.fillAmount >= 1f)
                    {
                        Debug.Log("End CodeEarthFirstLoad");
                        this.graph.interfaceBar.fillBar.fillAmount = 1f;
                        this.T_DataInterval.Stop();
                        this.PrintWord("disconnected", this);
                        this.currentUser.dataInterfaceProfile.ReculerInterface(false, false);
                        GetA_SC<PrgCodeEarth>(false).SetFirstLoadCompleted(true);
                        return;
                    }
                    break;
                }
                // Any other action, NULL included, returns without moving the bar, while the timer
                // keeps running.
                default:
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Filled lazily by the DecypherDiary branch.
        /// </summary>
        public FJournalDecryptPrefab journalDecrypt;
        /// <summary>
        /// Explicit interface members expose the current user and forward pack additions to the
        /// graph.
        /// </summary>
        LyokoGuide IDataInterfaceView.currentUser => this.currentUser;
        void IDataInterfaceView.OnPackAdded()
        {
            graph.OnPackAdded();
        }
    }
}
