/*
 * Runs the CD player window for one OS target. Launch looks at the inserted disc and then does one
 * of three things: starts a timed program install, runs a loop program with an animated 3D
 * preview, or shows a terminal command and prints a failure. Install and burn share one cdAction
 * state and one coroutine handle. CheckCdActionEnds polls each second until the game-time timer
 * stops running. It then completes the install or, for a burn, hands off to cbr, which
 * asynchronously puts the newly made disc in the player. UpdateVisual reads cdAction to show or
 * hide the action banner and to tint the icon.
 */
using DG.Tweening;
using IFSCL;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using System;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FCdPlayerPrefab : FGenericDevicePlayerPrefab<PrgCdPlayer>
    {
        public Color installCdColor;
        public Color burnCdColor;
        public Color installGUIColor;
        public Color burnGUIColor;
        public GameObject cdActionContainer;
        public Animator cdActionAnimator;
        public InfiniteWaitBar infiniteWaitBar;
        public TextMeshProUGUI cdActionTXT;
        /// <summary>
        /// Handle of the polling coroutine. StartBurning and StartInstall stop the previous one
        /// before starting another, so burn and install never poll at the same time.
        /// </summary>
        public Coroutine checkCdActionEndsCC;
        /// <summary>
        /// Game-time deadlines for install and burn. They are created in PostInit and stay
        /// deactivated until StartInstall or StartBurning sets them. The poll loop treats a timer
        /// that is not running as expired.
        /// </summary>
        public TimeUnitDateManager time_InstallEnds;
        public TimeUnitDateManager time_BurnEnds;
        /// <summary>
        /// Disc type being burned. Its value is none when no burn is pending. CancelBurning acts
        /// only when it is set, and cbr clears it after the new disc is placed.
        /// </summary>
        public CdContentType burningCdTarget;
        public RawImage rawImg;
        /// <summary>
        /// Used only by UpdateVisual in the idle states: any value other than none keeps the icon
        /// fully opaque.
        /// </summary>
        public CdContentType selectedType;
        public GameObject cdBlocBleu;
        public GameObject loadBar;
        public GameObject cdOnde;
        public ReadySyncTooltip syncReadyTooltip;
        public TerminalCmdContainer cmdContainer;
        /// <summary>
        /// Program that the current install will mark as installed. StopInstall and CompleteInstall
        /// clear it.
        /// </summary>
        public ProgramsF prgBeingInstalled;

        /// <summary>
        /// Builds both timers before anything else reads them, then resets to idle: banner hidden,
        /// no action, timers deactivated, 3D preview hidden.
        /// </summary>
        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);

            time_InstallEnds = new TimeUnitDateManager(RttpResponse.accepted);
            time_BurnEnds = new TimeUnitDateManager(RttpResponse.accepted);

            cdActionContainer.SetActive(false);
            cdAction = CdAction.nothing;
            time_InstallEnds.DESACTIVER();
            time_BurnEnds.DESACTIVER();

            rawImg.enabled = false;

            cmdContainer.Init();
        }

        public override void Deactivation(bool andCancelLaunch = true)
        {
            base.Deactivation(andCancelLaunch);

            // Only the blocks are hidden here, and only when this object itself is active. The
            // multi-agent case of Launch turns the blue block and load bar on.
            if (gameObject.activeSelf)
            {
                cdBlocBleu.SetActive(false);
                cdOnde.SetActive(false);
                loadBar.SetActive(false);
            }
        }

        /// <summary>
        /// Install and burn show the action banner with their own icon tint. Idle and loop states
        /// play the hide animation only when the banner is really visible, then reset the icon to
        /// white.
        /// </summary>
        public override void UpdateVisual()
        {
            switch (cdAction)
            {
                case CdAction.install:
                    cdActionContainer.SetActive(true);
                    cdActionAnimator.Play("DisplayActionContainer");
                    icon.color = installCdColor;
                    break;

                case CdAction.burn:
                    cdActionContainer.SetActive(true);
                    cdActionAnimator.Play("DisplayActionContainer");
                    icon.color = burnCdColor;
                    break;

                case CdAction.nothing:
                case CdAction.loopRun:
                    if ((cdActionContainer.activeSelf) && (cdActionContainer.activeInHierarchy))
                        cdActionAnimator.Play("HideActionContainer");
                    icon.color = Color.white;

                    // A running loop program or a selected disc shows the icon fully opaque.
                    // Otherwise the icon is dimmed to 0.35 opacity.
                    if ((cdAction == CdAction.loopRun) || (selectedType != CdContentType.none))
                        icon.SetTransparency(1f);
                    else
                        icon.SetTransparency(0.35f);

                    break;
            }
        }

        /// <summary>
        /// Starts a burn of the given disc type. A type of none is rejected with an error before
        /// any state changes. Otherwise it sets the burn state, label and colours, arms the burn
        /// timer with 1 and restarts the poll coroutine.
        /// </summary>
        public void StartBurning(CdContentType discType)
        {
            burningCdTarget = discType;
            if (burningCdTarget == CdContentType.none)
            {
                Debug.LogError("cannot burnCD NULL item");
                return;
            }

            cdAction = CdAction.burn;
            programmeNomTXT.text = discType.ToString();
            cdActionTXT.text = MSG.GetWord("burnAcederom");
            cdActionTXT.color = burnGUIColor;
            infiniteWaitBar.SetFillColorByCode(burnGUIColor);
            MSG.PrintText(MSG.GetWord("burning") + VarG.twoPoints + MSG.GetWord("started"), osTarget);
            time_BurnEnds.Set(1, AgendaTimeMarkerType.cdBurn);
            // Stopping the old coroutine first leaves a single poller, so two loops cannot react
            // to the same timer.
            if (checkCdActionEndsCC != null)
                StopCoroutine(checkCdActionEndsCC);
            checkCdActionEndsCC = StartCoroutine(CheckCdActionEnds());
        }

        /// <summary>
        /// Acts only while a burn target is set. It calls the player's CallOpen(false), reports the
        /// cancellation and stops polling. It returns to idle only if the state is still burn, so
        /// an install state is left alone.
        /// </summary>
        public void CancelBurning()
        {
            Debug.Log("CancelBurning");

            // CheckCdActionEnds calls this when the target is none. Because of the guard, that
            // call changes nothing here.
            if (burningCdTarget != CdContentType.none)
            {
                Pupitre.GetByOS(osTarget).cdPlayer.CallOpen(false);
                MSG.PrintText(MSG.GetWord("burning") + VarG.twoPoints + MSG.GetWord("cancelled"), osTarget, MSGcolor.red);

                if (checkCdActionEndsCC != null)
                    StopCoroutine(checkCdActionEndsCC);

                burningCdTarget = CdContentType.none;
                if (cdAction == CdAction.burn)
                    cdAction = CdAction.nothing;
                UpdateVisual();
            }
        }

        /// <summary>
        /// Acts only while installing. Passing direct suppresses the red cancel message.
        /// SetInstallingStatus(false) moves the state to nothing and refreshes the visual.
        /// </summary>
        public void StopInstall(OSTarget _osTarget, bool direct = false)
        {
            if (cdAction == CdAction.install)
            {
                if (!direct) MSG.PrintText(MSG.GetWord("install") + VarG.twoPoints + MSG.GetWord("cancelled"), _osTarget, MSGcolor.red);

                if (checkCdActionEndsCC != null)
                    StopCoroutine(checkCdActionEndsCC);

                SetInstallingStatus(false);

                prgBeingInstalled = null;
            }
        }

        /// <summary>
        /// Returns true when an install begins. It refuses when an install is already running, when
        /// the disc type maps to no program (only the remote-launch, Monoscan and Superscan discs
        /// do), or when the mapped program is already installed.
        /// </summary>
        private bool StartInstall(CdContentType discType, OSTarget _osTarget)
        {
            if (cdAction == CdAction.install)
            {
                MSG.PrintText(MSG.GetWord("install") + VarG.twoPoints + MSG.GetWord("alreadyInProgress"), _osTarget, MSGcolor.red);
                return false;
            }
            else
            {
                switch (discType)
                {
                    case CdContentType.ms_LaunchAppRemote:
                        prgBeingInstalled = ProgramsF.GetAByOS<PrgRemoteStatus>(_osTarget);
                        break;
                    case CdContentType.progMonoscan:
                        prgBeingInstalled = ProgramsF.GetAByOS<PrgMonoscan>(_osTarget);
                        break;
                    case CdContentType.progSuperscan:
                        prgBeingInstalled = ProgramsF.GetAByOS<PrgSuperscan>(_osTarget);
                        break;

                    default:
                        prgBeingInstalled = null;
                        return false;
                }

                // The already-installed case is reported through an anomaly sentence rather than
                // the red message line.
                if (prgBeingInstalled.installed)
                {
                    PrgAnomaly.ExecuteSentence("alreadyInstalledProgram", true, _osTarget);
                    return false;
                }

                programmeNomTXT.text = (prgBeingInstalled.GetFenetre_TranslatedName());
                cdAction = CdAction.install;
                cdActionTXT.text = MSG.GetWord("installAProgram");
                cdActionTXT.color = installGUIColor;

                infiniteWaitBar.SetFillColorByCode(installGUIColor);

                MSG.PrintText(MSG.GetWord("install") + VarG.twoPoints + MSG.GetWord("started"), _osTarget);
                // Arms the install timer with 2. The poll loop then watches it.
                time_InstallEnds.Set(2, AgendaTimeMarkerType.cdInstall);

                Debug.Log("time_InstallEnds DATE = " + time_InstallEnds.timeUnitDate.dateTime.ToString());
                Debug.Log("time_InstallEnds UNIT = " + time_InstallEnds.timeUnitDate.GetCurrentUnit().ToString());

                if (checkCdActionEndsCC != null)
                    StopCoroutine(checkCdActionEndsCC);

                // The target program is passed in so the loop can finish as soon as the program
                // reads as installed, even before the timer ends.
                checkCdActionEndsCC = StartCoroutine(CheckCdActionEnds(prgBeingInstalled));
                return true;
            }
        }

        /// <summary>
        /// Switching off changes the state only while installing, so it never overwrites a burn or
        /// loop state. Both paths refresh the visual.
        /// </summary>
        public void SetInstallingStatus(bool _onOff)
        {
            if (_onOff)
            {
                cdAction = CdAction.install;
                Debug.Log("SetInstalling: true");
            }
            else
            {
                if (cdAction == CdAction.install)
                {
                    Debug.Log("SetInstalling: false");
                    cdAction = CdAction.nothing;
                }
            }

            UpdateVisual();
        }

        /// <summary>
        /// Poll coroutine started right after StartBurning or StartInstall sets cdAction. The
        /// branch it takes depends on cdAction at that moment. Whichever branch runs, the coroutine
        /// ends by refreshing the visual and stopping the wait bar. Stopping the coroutine from
        /// outside skips that ending.
        /// </summary>
        public IEnumerator CheckCdActionEnds(ProgramsF _action = null)
        {
            Debug.Log("CheckCdActionEnds => End | currentCdAction = " + cdAction.ToString());
            switch (cdAction)
            {
                case CdAction.burn:

                    UpdateVisual();

                    infiniteWaitBar.StartTimerAnm();

                    // The loop checks once a second; an expired timer ends the loop, either through
                    // CancelBurning or by handing the rest of the burn to cbr.
                    while (cdAction == CdAction.burn)
                    {
                        if (!time_BurnEnds.IsRUNNING())
                        {
                            if (burningCdTarget == CdContentType.none)
                            {
                                CancelBurning();
                                break;
                            }
                            else
                            {
                                // cbr is async and sets cdAction itself once the disc is created,
                                // so the loop exits right after starting it.
                                cbr();
                                break;
                            }
                        }
                        else
                        {
                            yield return new WaitForSeconds(1f);
                        }
                    }
                    break;

                case CdAction.install:
                    // cdAction is already install here. This call re-asserts it and refreshes the
                    // visual before the bar starts.
                    SetInstallingStatus(true);

                    UpdateVisual();

                    infiniteWaitBar.StartTimerAnm();

                    while (cdAction == CdAction.install)
                    {
                        // With no target program, the loop only waits. It ends when other code
                        // changes cdAction or stops the coroutine.
                        if (_action == null)
                        {
                            yield return new WaitForSeconds(1f);
                        }
                        else
                        {
                            // Finishes when the timer has expired or the program already reads as
                            // installed. CompleteInstall sets cdAction to nothing, which ends the
                            // loop without another wait.
                            if ((!time_InstallEnds.IsRUNNING()) || (_action.installed))
                            {
                                CompleteInstall();
                            }
                            else
                            {
                                yield return new WaitForSeconds(1f);
                            }
                        }
                    }
                    // The completion message prints only when the program reads as installed after
                    // the loop.
                    if (_action != null)
                    {
                        if (_action.installed)
                        {
                            MSG.PrintText(MSG.GetWord("install") + VarG.twoPoints + MSG.GetWord("completed"), osTarget);
                            cdAction = CdAction.nothing;
                            UpdateVisual();
                        }
                    }
                    break;
            }

            UpdateVisual();
            Debug.Log("CheckCdActionEnds => Ended");
            infiniteWaitBar.EndAll();
        }

        /// <summary>
        /// Returns false only when the base launch refuses. Every later path returns true, failures
        /// included. The state and the playing program are reset and the preview is hidden before
        /// the disc is examined, so a previous disc's loop state does not carry over.
        /// </summary>
        public override bool Launch(CdContentType pt)
        {
            if (!base.Launch(pt))
                return false;

            cdAction = CdAction.nothing;
            playingProgram = null;

            Hide3D_Image();
            // A program disk takes the install path and returns early, skipping the switch below.
            // A failed StartInstall prints a failure but still returns true.
            if (InventoryManager.GetCd_FromSoftware(pt) != null)
            {
                if (InventoryManager.GetCd_FromSoftware(pt).programPortability == ProgramPortability.programDisk)
                {
                    cmdContainer.Hide();
                    if (StartInstall(pt, osTarget))
                    {
                        contentTXT.text = FGenericDevicePlayerPrefab.separation + "START INSTALLATION" + "\n" + contentTXT.text;
                    }
                    else
                    {
                        PrintFailure();
                    }
                    return true;
                }
            }

            // Discs that IsMaterCd accepts go into loop mode with a preview before the switch. The
            // switch below can then set the playing program again for the same disc.
            if (InventoryUtils.IsMaterCd(pt))
            {
                cdAction = CdAction.loopRun;
                contentTXT.text = FGenericDevicePlayerPrefab.separation + "LOOP_RUN" + "\n" + contentTXT.text;
                Display3D_Image(pt);
                playingProgram = logicAction;
            }

            switch (pt)
            {
                // Ejecting the disc restores the default background once, closes each open program
                // flagged closeWhenNoCd, and cancels a running install.
                case CdContentType.none:
                    cmdContainer.Hide();
                    if (fondAppli.GetComponent<Image>().sprite != fond1)
                    {
                        contentTXT.text = FGenericDevicePlayerPrefab.separation + "UNLOAD PROGRAMS" + "\n" + contentTXT.text;
                        fondAppli.GetComponent<Image>().sprite = fond1;
                    }

                    foreach (ProgramsF p in Pupitre.GetByOS(osTarget).programs)
                    {
                        if (p.closeWhenNoCd)
                        {
                            if (p.IsOpen(false))
                            {
                                p.CloseWin(false);
                            }
                        }
                    }

                    // StopInstall does nothing unless an install is running, so ejecting while
                    // idle prints no cancel message.
                    StopInstall(osTarget);

                    break;

                case CdContentType.cd_s2pLoop:
                    cmdContainer.Hide();
                    break;

                case CdContentType.cd_terreLoop:
                case CdContentType.cd_tunnelTerre:
                    // The command name follows the game language: French gets codeterre, every
                    // other language gets codeearth.
                    if (VarG.langage == "fr")
                        cmdContainer.Show("codeterre");
                    else
                        cmdContainer.Show("codeearth");
                    break;

                case CdContentType.cd_videoPlayer:
                    cmdContainer.Show("video");
                    playingProgram = ProgramsF.GetAByOS<PrgVideoWebmPlayer>(osTarget, true);
                    break;

                case CdContentType.cd_fexpress:
                    cmdContainer.Show("fexpress");
                    Display3D_Image(pt);
                    break;

                case CdContentType.progTerminalLiberator:
                    cmdContainer.Show("liberator");
                    break;

                case CdContentType.progHopper:
                    cmdContainer.Show("hopper");
                    break;

                case CdContentType.card_WriterMateria:
                case CdContentType.cd_WriterMateria:
                    cmdContainer.Show("supersonar");
                    // Succeeds only when the vehicle reports IsMater. Otherwise it prints a
                    // failure plus an anomaly query with the vehicle's translated name put in
                    // place of [X].
                    if (VarG.skidbladnir.IsMater())
                    {
                        cdAction = CdAction.loopRun;
                        contentTXT.text = FGenericDevicePlayerPrefab.separation + "SUCCESS" + "\n" + contentTXT.text;
                        Display3D_Image(pt);
                        playingProgram = ProgramsF.GetAByOS<PrgSupersonar>(osTarget, true);
                    }
                    else
                    {
                        PrintFailure();
                        PrgAnomaly.ExecuteComposite(MSG.GetAnomaly("query_VehicleX_Wo").Replace("[X]", VarG.skidbladnir.GetTranslatedName()), "", OSTarget.masterc);
                    }
                    break;

                case CdContentType.progReboot:
                    cmdContainer.Show("reboot");
                    // Reboot runs only when the Fenleren program can attack and its procedure is
                    // not activated. Otherwise the procedure-unavailable line is printed.
                    if ((ProgramsF.GetA_SC<PrgFenleren>().CanAttack(false, false)) && (!GestionnaireProcedures.fenleren.IsActivated()))
                    {
                        cdAction = CdAction.loopRun;
                        contentTXT.text = FGenericDevicePlayerPrefab.separation + "SUCCESS" + "\n" + contentTXT.text;
                        Display3D_Image(CdContentType.progReboot);
                        playingProgram = ProgramsF.GetAByOS<PrgReboot>(OSTarget.masterc, false);
                    }
                    else
                    {
                        PrintFailure();
                        MSG.PrintText(VarG.twoPointsIndispo + MSG.GetWord("procedure") + " " + MSG.GetWindowTitleName(ProgramConfigName.progGestionProceduresWeb)+ " " + MSG.GetWord("init"), osTarget);
                    }
                    break;

                case CdContentType.masterCode_solver:
                case CdContentType.card_masterCode_solver_f:
                    cmdContainer.Show("masterc");
                    if (!GestionnaireProcedures.fenleren.IsActivated())
                    {
                        cdAction = CdAction.loopRun;
                        contentTXT.text = FGenericDevicePlayerPrefab.separation + "SUCCESS" + "\n" + contentTXT.text;
                        // The masterc instance is prepared with the blue action before this OS's
                        // window becomes the playing program.
                        ProgramsF.GetAByOS<PrgMasterCodeSolver>(OSTarget.masterc).SetupBeforeAnyExecute(PrgMasterCodeSolver.MasterCodeAction.blue);
                        playingProgram = ProgramsF.GetAByOS<PrgMasterCodeSolver>(osTarget, true);
                    }
                    else
                    {
                        PrintFailure();
                        MSG.PrintText(VarG.twoPointsIndispo + MSG.GetWord("procedure") + " " + MSG.GetWindowTitleName(ProgramConfigName.progGestionProceduresWeb) + " " + MSG.GetWord("init"), osTarget);
                    }
                    break;

                case CdContentType.cd_MultiagentWEU:
                case CdContentType.cd_MultiagentSpy:
                case CdContentType.cd_MultiagentXANA:
                case CdContentType.MultiagentRecruteRewind:
                    cmdContainer.Show("magent");
                    cdAction = CdAction.loopRun;
                    contentTXT.text = FGenericDevicePlayerPrefab.separation + "SUCCESS" + "\n" + contentTXT.text;
                    Display3D_Image(pt);
                    cdBlocBleu.SetActive(true);
                    loadBar.SetActive(true);
                    // The multi-agent source is set on the masterc instance for every OS, and the
                    // window opened is this OS's own.
                    ProgramsF.GetAByOS<PrgMultiagent>(OSTarget.masterc).SetMultiAgentSource(pt);
                    playingProgram = ProgramsF.GetAByOS<PrgMultiagent>(osTarget, true);
                    break;

                // These discs reach this point only when the early install path did not return,
                // and nothing more is done.
                case CdContentType.ms_LaunchAppRemote:
                case CdContentType.progMonoscan:
                case CdContentType.progSuperscan:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Mater discs and the listed master-only discs need the masterc OS. The remote-launch disc
        /// needs any other OS. Every other type, none included, fits any OS.
        /// </summary>
        public override bool IsCompatibleWithOs(CdContentType pt)
        {
            if (InventoryUtils.IsMaterCd(pt))
            {
                return (osTarget == OSTarget.masterc);
            }

            switch (pt)
            {
                case CdContentType.progReboot:
                case CdContentType.masterCode_solver:
                case CdContentType.card_masterCode_solver_f:
                case CdContentType.card_WriterMateria:
                case CdContentType.cd_WriterMateria:
                case CdContentType.progMonoscan:
                case CdContentType.progSuperscan:
                    return (osTarget == OSTarget.masterc);

                case CdContentType.ms_LaunchAppRemote:
                    return (osTarget != OSTarget.masterc);

                case CdContentType.none:
                    return true;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Points the image at this OS's 3D player render texture, then grows it from zero over 1
        /// second with a blue tint. It then flashes to white over 0.5 seconds and settles to light
        /// grey over another 0.5 seconds. DOKill first stops a pending hide scale, whose completion
        /// would otherwise disable the image.
        /// </summary>
        private void Display3D_Image(CdContentType _standaloneProgram)
        {
            rawImg.texture = AbstractWorld.CdPlayer3D.GetByOS(osTarget).renderTexture;
            AbstractWorld.CdPlayer3D.GetByOS(osTarget).SetProgramVisual(_standaloneProgram);
            rawImg.enabled = true;
            rawImg.transform.DOKill();
            rawImg.transform.localScale = Vector3.zero;
            rawImg.color = new Color32(0, 150, 255, 255);
            rawImg.transform.DOScale(Vector3.one, 1f)
                .OnComplete(() =>
                {
                    rawImg.DOColor(Color.white, 0.5f)
                    .OnComplete(() => { rawImg.DOColor(new Color32(190, 190, 190, 255), 0.5f); });
                });
        }

        /// <summary>
        /// Runs only while the preview is shown. It tints the image blue and shrinks it to zero,
        /// then disables it when the scale tween completes.
        /// </summary>
        private void Hide3D_Image()
        {
            if (rawImg.enabled)
            {
                rawImg.transform.DOKill();
                rawImg.DOColor(new Color32(0, 150, 255, 255), 0.5f);
                rawImg.transform.DOScale(Vector3.zero, 1f).OnComplete(() => { rawImg.enabled = false; });
            }
        }

        /// <summary>
        /// Clears the install state first, which also ends the poll loop, then installs the target
        /// program and drops the reference. With no target, it only clears the state.
        /// </summary>
        public void CompleteInstall()
        {
            Debug.Log("CompleteInstall");
            SetInstallingStatus(false);
            if (prgBeingInstalled != null)
                prgBeingInstalled.Install(true);
            prgBeingInstalled = null;
        }

        /// <summary>
        /// Async void started from the burn loop. It awaits placing a newly created item in the
        /// player, named cd_ plus the target's name (progHopper gives cd_progHopper). It then
        /// clears the target, calls CallOpen(false), reports completion and returns to idle.
        /// cdAction stays burn until the await finishes.
        /// </summary>
        private async void cbr()
        {
            await Pupitre.GetByOS(osTarget).cdPlayer.SetItem(InventoryItemInstance.CreateNew(ScriptableItem.GetByName("cd_" + burningCdTarget.ToString(), false), false), true, false, false);
            burningCdTarget = CdContentType.none;
            Pupitre.GetByOS(osTarget).cdPlayer.CallOpen(false);

            MSG.PrintText(MSG.GetWord("burning") + VarG.twoPoints + MSG.GetWord("completed"), osTarget);

            cdAction = CdAction.nothing;
            UpdateVisual();
        }
    }
}
