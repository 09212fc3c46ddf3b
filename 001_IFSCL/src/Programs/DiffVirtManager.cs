/*
 * Runs the diffvirt procedure on the AEGN console. Commands open the procedure and its tab, set a
 * countdown of 10 to 180 seconds, and register warriors; registering a warrior reserves a scan
 * card and a scanner and puts the character in VarG.scanliste. Launching starts CU_Base. When it
 * completes, OnCountdownComplete starts T_diffVirtConfirm, and UpdateTimersFast, reached through
 * ProgramsBridge, scans one card per confirm-timer firing. Once every open card has finished its
 * scan, each scanned character is virtualised from the last recorded virt reference. All state is
 * static and shared: the timers and the two wait flags together make up IsRunning, and Raz tears
 * the procedure down while leaving waitAllCardsClosed in place.
 */
using System;
using System.Linq;
using DG.Tweening;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using UnityEngine;
using Object = System.Object;

namespace IFSCL.Programs
{
    public static class DiffVirtManager
    {
        /// <summary>
        /// Created by Initialisation with OnCountdownComplete as its completion callback; it stays
        /// null until then, which is why Raz checks it before stopping timers.
        /// </summary>
        public static CountdownUnit CU_Base;
        /// <summary>
        /// Display bound to CU_Base; OnCmd_Exe reads the chosen duration back from its unit timer
        /// rather than from the value passed to SetTimer.
        /// </summary>
        public static CountdownDisplay CU_Display;
        /// <summary>
        /// Drives the scanning phase after the countdown: each time TryDecrement succeeds in
        /// UpdateTimersFast, one more diffvirt card is scanned.
        /// </summary>
        public static MainTimer T_diffVirtConfirm = new MainTimer("T_diffVirtConfirm", 1);
        /// <summary>
        /// Set once a card starts scanning; cleared when every open diffvirt card reports
        /// scanEnded, which triggers the actual virtualisation.
        /// </summary>
        public static bool waitEndScanToVirt = false;
        /// <summary>
        /// Set just before the closing Raz so IsRunning stays true until every diffvirt card window
        /// is closed; UpdateTimersFast recomputes it on each tick.
        /// </summary>
        public static bool waitAllCardsClosed = false;

        /// <summary>
        /// Index into PrgScanCard.listeDiffvirt of the next card to scan; reset to 0 when the
        /// countdown completes and advanced once per confirm-timer firing, up to 2.
        /// </summary>
        private static int lastScanIndex = 0;

        /// <summary>
        /// Runs after assemblies load and before the first scene loads, so the bridge delegates are
        /// wired before other programs call through them.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.diffVirtUpdateTimersFast = () => UpdateTimersFast();
            ProgramsBridge.diffVirtOnScanographeBranchingChange = (_id) => OnScanographe_BranchingChange(_id);
            ProgramsBridge.diffVirtIsRunning = () => IsRunning();
        }

        /// <summary>
        /// Must run with the loaded transition graph before any path that uses CU_Base or
        /// CU_Display, since most of them do not null-check.
        /// </summary>
        public static void Initialisation(FTransitionPrefab loadedGraph)
        {
            CU_Display = loadedGraph.CU_Display;
            CU_Base = CountdownUnit.CreateNew("diffvirt", OnCountdownComplete);
            CU_Base.AddDynamicDisplay(CU_Display);
        }

        /// <summary>
        /// Entry command. An already active procedure only brings its tab forward. Otherwise the
        /// AEGN Lyoko connection must be active; diffvirt state is reset, and the launch is refused
        /// while a virt is still in progress or a revirt runs.
        /// </summary>
        public static void Call()
        {
            PrgTransition prgTrans = ProgramsF.GetA_SC<PrgTransition>();
            
            if (GestionnaireProcedures.diffvirt.IsActivated())
            {
                prgTrans.SetUpperTabType(prgTrans.graph.upperTabManager.GetTabByType(UpperTabType.diffVirt), false);
                return;
            }

            if (ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.AEGN).GetStatus() == ConnexionStatus.active)
            {
                Raz();

                // can't launch the procedure if the virt isn't done yet or if another procedure is running
                if (GestionnaireProcedures.virt.IsActivated() && PrgTransition.virtInProgress)
                    MSG.PrintText(VarG.twoPointsIndispo + MSG.GetWord("virt") + " " + MSG.GetWord("procedure") + " " + MSG.GetWord("init"),
                                 OSTarget.AEGN, MSGcolor.normal);
                else if (PrgTransition.revirtInProgress)
                    MSG.PrintText(VarG.twoPointsIndispo + MSG.GetWord("revirt") + " " + MSG.GetWord("procedure") + " " + MSG.GetWord("init"),
                                 OSTarget.AEGN, MSGcolor.normal);
                else
                {
                    // A virt procedure that is activated but no longer in progress is ended so
                    // that diffvirt can take its place.
                    if (GestionnaireProcedures.virt.IsActivated() && !PrgTransition.virtInProgress)
                        GestionnaireProcedures.virt.Terminer();

                    GestionnaireProcedures.diffvirt.Initialiser(OSTarget.AEGN);

                    // If the transition program is open, the tab is switched at once; if it is
                    // closed, the tab is queued for when it opens and the program is then opened.
                    if (prgTrans.IsOpen())
                        prgTrans.SetUpperTabType(prgTrans.graph.upperTabManager.GetTabByType(UpperTabType.diffVirt), false);
                    else
                    {
                        prgTrans.SetForceTransTab_OnOpening(UpperTabType.diffVirt);
                        prgTrans.Execution();
                    }
                }
            }
            else
                MSG.PrintText(VarG.twoPointsIndispo + MSG.GetWord("connexionLyoko") + " " + MSG.GetWord("disabled"), OSTarget.AEGN);
        }

        /// <summary>
        /// Accepted when the procedure is active or the user is on the diffVirt tab, and in the
        /// second case the procedure is initialised first. Calls are ignored silently while
        /// IsRunning. The bounds are inclusive: 10 and 180 set the timer, while 9 or 181 print the
        /// range message.
        /// </summary>
        public static void SetTimer(int sec)
        {
            if (GestionnaireProcedures.diffvirt.IsActivated() 
                || (ProgramsF.GetA_SC<PrgTransition>().IsOpen() 
                    && ProgramsF.GetA_SC<PrgTransition>().graph.upperTabManager.GetSelectedTabType() == UpperTabType.diffVirt))
            {
                if (!GestionnaireProcedures.diffvirt.IsActivated())
                    GestionnaireProcedures.diffvirt.Initialiser(OSTarget.AEGN);

                if (!IsRunning())
                {
                    if (sec >= 10 && sec <= 180)
                    {
                        CU_Display.Setup(ProgramsF.GetA_SC<PrgTransition>());
                        CU_Base.SetTimer(sec, msgToEtat: false);
    
                        // play sound only once the hour is validated
                        if (sec != 0)
                            ProgramsF.GetA_SC<PrgTransition>().PlayOneShot(
                                Singleton<BanqueSonore>.Instance.data.sonConfirmSector
                                );
                    }
                    else
                        MSG.PrintText(MSG.GetWord("countdownDiffVirtImpo") + " 10 & 180 " + MSG.GetWord("secondes"),OSTarget.AEGN);
                }
            }
            else
                GestionnaireProcedures.diffvirt.Msg_pas_init();
        }

        /// <summary>
        /// Abort path for interruptions: reports the anomaly in the transition program, then resets
        /// everything through Raz.
        /// </summary>
        public static void AnnulationError()
        {
            PrgAnomaly.ExecuteDetailled(OSTarget.AEGN, "diffVirtInterrupted", ProgramsF.GetA_SC<PrgTransition>());
            Raz();
        }

        public static void OnCmd_Stop()
        {
            Raz();
        }


        /// <summary>
        /// Launch command. It is refused while the Carthage or tower data interface is in use, and
        /// nothing at all happens when no warrior has been added and scanliste is empty.
        /// </summary>
        public static void OnCmd_Exe()
        {
            if (GestionnaireProcedures.diffvirt.IsActivated())
            {
                if(ProgramsF.GetAByOS<PrgCarthageDataInterface>(OSTarget.AEGN).IsInUse()
                   || ProgramsF.GetAByOS<PrgTowerDataInterface>(OSTarget.AEGN).IsInUse())
                {
                    ProgramsF.GetAByOS<PrgTransition>(OSTarget.AEGN).CompAnomaly(MSG.GetWord("Mmater") + VarG.twoPoints + MSG.GetWord("indispo"), MSG.GetAnomaly("impoInterfaceUtilisation"));
                    return;
                }
                if (IsRunning())
                    GestionnaireProcedures.diffvirt.Msg_deja_init();
                else if (VarG.scanliste.Count > 0)
                {
                    // The virtual transfer-protocol mode blocks launching first. The duration is
                    // then re-checked from the display timer, with x counted as minutes (times 60)
                    // plus y seconds: x=2, y=30 gives 150 and launches; x=3, y=1 gives 181 and is
                    // refused.
                    if (VarG.otherData.transferPtcModeVirtual)
                        ProgramsF.GetAByOS<PrgTransition>(OSTarget.AEGN).CompAnomaly(AnomalyString.protocolsActive);
                    else if (CU_Display.unit.timer.y + CU_Display.unit.timer.x * 60 >= 10
                             && CU_Display.unit.timer.y + CU_Display.unit.timer.x * 60 <= 180)
                    {
                        CU_Base.Launch();
                        ProgramsF.GetAByOS<PrgTransition>(OSTarget.AEGN).PushFront(false);
                    }
                    else
                        MSG.PrintText(MSG.GetWord("countdownDiffVirtImpo") + " 10 & 180 " + MSG.GetWord("secondes"),OSTarget.AEGN);   
                }
            }
            else
                GestionnaireProcedures.diffvirt.Msg_pas_init();
        }

        /// <summary>
        /// True during any phase: the countdown, the confirm-timer scans, waiting for the scans to
        /// end, or waiting for the cards to close. It short-circuits to false before all programs
        /// are loaded, so CU_Base is not read then.
        /// </summary>
        public static bool IsRunning()
        {
            return  ProgramsBridge.allPrgLoaded && (CU_Base.IsRunning()
                    || T_diffVirtConfirm.IsRunning()
                    || waitAllCardsClosed
                    || waitEndScanToVirt);
        }

        /// <summary>
        /// Timers are stopped only once CU_Base exists. waitAllCardsClosed is not touched here, so
        /// the close wait set by UpdateTimersFast survives this call. Card and scanner cleanup runs
        /// only while the procedure is activated.
        /// </summary>
        public static void Raz()
        {
            if (CU_Base != null)
            {
                CU_Base.Stop();
                T_diffVirtConfirm.Stop();
            }

            waitEndScanToVirt = false;

            if (GestionnaireProcedures.diffvirt.IsActivated())
            {
                Debug.Log("CLOSE ALL DIFFVIRT SCANCARDS WINDOWS");
                // Closes the generic card and the blue and red scanner cards before the procedure
                // is ended.
                PrgScanCard.GetSpecific(CarteScannType.avecCarte).CloseWin();
                PrgScanCard.GetSpecific(CarteScannType.avecCarte, (int) ScannerColor.blue).CloseWin();
                PrgScanCard.GetSpecific(CarteScannType.avecCarte, (int) ScannerColor.red).CloseWin();

                GestionnaireProcedures.diffvirt.Terminer();

                // Empties scanners still scanning and resets transfer state after the procedure
                // ends.
                Scanner.OnVirt_ViderEnScan();
                RAZ.Transferts();

                if (SavedSettingsOptions.autoCloseLink.ToBool())
                    ProgramsF.GetA_SC<PrgTransition>().graph.autoCloseGauge.Display();
            }
        }


        /// <summary>
        /// Registers one warrior. It is refused while the procedure is busy, and outside the
        /// procedure only the diffVirt tab initialises it. At least one recorded virt reference is
        /// required, and this is checked before the null check, so a null call only reports a
        /// missing reference.
        /// </summary>
        public static void AddLG(LyokoGuerrier LG)
        {
            if (LG != null) Debug.Log("Diffvirt AddLG " + LG.nomTraduit);
            if (IsRunning())
            {
                GestionnaireProcedures.diffvirt.Msg_deja_init();
                return;
            }


            if (GestionnaireProcedures.diffvirt.IsActivated() 
                || (ProgramsF.GetA_SC<PrgTransition>().IsOpen() 
                    && ProgramsF.GetA_SC<PrgTransition>().graph.upperTabManager.GetSelectedTabType() == UpperTabType.diffVirt))
            {
                if (!GestionnaireProcedures.diffvirt.IsActivated())
                    GestionnaireProcedures.diffvirt.Initialiser(OSTarget.AEGN);

                if (LyokoGuide.diffVirtInfo_lastVirt.Count < 1)
                {
                    Debug.Log("LyokoGuide.diffVirtInfo_lastVirt.Count " + LyokoGuide.diffVirtInfo_lastVirt.Count);
                    MSG.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("diffVirtNoRef"),OSTarget.AEGN, MSGcolor.important);
                    return;
                }
        
                if (LG == null)
                    return;
                

                // Conditions if not assigned to LYOKO
                bool prologueCondition = (LG == VarG.jeremie && VarG.gameMode == GameMode.tutorial
                                                             && ChapterManager.currentChapter.id == 8);
        
                // Team membership is waived only for Jeremie in the tutorial at chapter 8.
                if (!LG.IsInTeam() && !prologueCondition)
                { 
                    PrgAnomaly.ExecuteComposite(LG.nomTraduit, VarG.twoPointsIndispo + MSG.GetSentence("unknownIdentifier"));
                    return;
                }
                // Each of these checks rejects with its own anomaly and returns, in this order: in
                // front, in transfer, wanting a transfer, in scan, virtualised.
                if(LG.IsFront())
                { 
                    PrgAnomaly.ExecuteComposite(LG.nomTraduit, VarG.twoPointsIndispo + MSG.GetWord("infront"));
                    return;
                }
                if(LG.IsTransf())
                {
                    PrgAnomaly.ExecuteComposite(LG.nomTraduit, VarG.twoPointsIndispo + MSG.GetWord("transferV"));
                    return;
                }
                if (LG.IsWanabeTransf())
                {
                    PrgAnomaly.ExecuteComposite(LG.nomTraduit, VarG.twoPointsIndispo + MSG.GetWord("wanabeTransf"));
                    return;
                }
                if (LG.IsScan())
                {
                    PrgAnomaly.ExecuteComposite(LG.nomTraduit, VarG.twoPointsIndispo + MSG.GetWord("scanV"));
                    return;
                }
                if (LG.IsVirt())
                {
                    PrgAnomaly.ExecuteComposite(LG.nomTraduit, VarG.twoPointsIndispo + MSG.GetWord("virtV"));
                    return;
                }
                // The remaining checks each report and stop: inside a scanner, story lock,
                // fatigue, not at a scanner location (unless the warrior is the player),
                // unconscious. Only after all of them is a scanograph required.
                if (LG.IsInScanner())
                    PrgAnomaly.ExecuteComposite(LG.nomTraduit, VarG.twoPointsIndispo + MSG.GetWord("insideScanner"));
                else if (LG.storyLock_diffvirt)
                    BubbleThoughtManager.Call(BubbleT.diffVirt_forbidden_storyNotFinished);
                else if (!LG.CanVirt_ConsideringFatigue())
                    PrgAnomaly.ExecuteDetailled(OSTarget.AEGN, LG.nomTraduit + VarG.twoPoints + MSG.GetWord("cannotRevirtYet"), ProgramsF.GetA_SC<PrgTransition>());
                else if (LG.GetLocation() != LocationProperty.scannersNeeded && !LG.isPlayer)
                    PrgAnomaly.ExecuteDetailled(OSTarget.AEGN, LG.nomTraduit + VarG.twoPoints + MSG.GetWord("isIndispoFactoryScanners"), ProgramsF.GetA_SC<PrgTransition>());
                else if (LG.IsUnconscious())
                    BubbleThoughtManager.Call(BubbleT.conscious_condition);
                else if (Scanner.GetScanographeAndCheck(LG.character))
                {
                    // Takes the first closed diffvirt card that is not the dimension card type;
                    // the break limits each call to one card, and if no card qualifies the warrior
                    // is not registered.
                    foreach (PrgScanCard card in PrgScanCard.listeDiffvirt.Where(action => action.carteType != CarteScannType.avecCarteEtDimension && !action.IsOpen()))
                    {
                        card.LGselect = LG;
                        card.Execution();
                        if (!card.IsOpen()) Debug.LogWarning("window " + card.GetFenetre_OriginalName() + " didn't open as it should have");
                        PrgTelephone.OnTransferEvent(LG);
                        card.ChargeVirt(LG);

                        // The warrior's own scanner is preferred, with -1 meaning none; otherwise
                        // the first usable scanner is taken. A result of 99 leaves the warrior
                        // without a scanner and out of scanliste.
                        if(ProgramsF.GetA_SC<PrgScanners>().Return_scannerid(LG.character) != -1) 
                        {
                            VarG.wanabeTransfListe.Add(LG.character.ToString());
                            Scanner.GetScanner(ProgramsF.GetA_SC<PrgScanners>().Return_scannerid(LG.character)).ConfirmWanabeTransf(LG.character);
                            VarG.scanliste.AddMany(LG.character); // scanliste stocke la liste des persos à qui un wanabe transf est en cours
                        } 
                        else // si pas de scanner à lui, le première dispo sera choisi
                        {
                            int scannerId = ProgramsF.GetA_SC<PrgScanners>().Return_ScannerUtilisable();
                            if (scannerId != 99)
                            {
                                VarG.wanabeTransfListe.Add(LG.character.ToString());
                                Scanner.GetScanner(scannerId).ConfirmWanabeTransf(LG.character);
                                VarG.scanliste.AddMany(LG.character); // scanliste stocke la liste des persos à qui un wanabe transf est en cours
                            }
                        }

                        if(LG.realGuide)
                            LG.realGuide.GetIn_scanographe(false);
                        break;
                    }
                    
                    // Gauges refresh even when no card was opened.
                    ProgramsF.GetA_SC<PrgTransition>().graph.stayContent.UpdateScanographesGauges();
                }
                else
                    Debug.Log("no GetScanographeAndCheck");
            }
            else
                GestionnaireProcedures.diffvirt.Msg_pas_init();
        }
        
        /// <summary>
        /// Bridge callback for a scanner's branching change: it aborts during the countdown, or
        /// when that scanner's card is open and its scan has not ended.
        /// </summary>
        public static void OnScanographe_BranchingChange(int scannerID)
        {
            if (CU_Base.IsRunning() || (!PrgScanCard.GetSpecific(CarteScannType.avecCarte, scannerID).scanEnded
                                        && PrgScanCard.GetSpecific(CarteScannType.avecCarte, scannerID).IsOpen()))
                AnnulationError();
        }

        /// <summary>
        /// Called every fast tick through the bridge. The steps run in order: confirm-timer
        /// scanning, countdown guards, end-of-scan virtualisation, then the close wait.
        /// </summary>
        public static void UpdateTimersFast()
        {
            // Virtualises every character in scanliste from the one saved reference, so all of
            // them target that reference's territory.
            void PrepareDV(LyokoGuide saveDiffVirtInfo)
            {
                bool virtAnomaly = false;
                
                for (int index = VarG.scanliste.Count - 1; index >= 0; index--)
                {
                    Debug.Log("scanList= (" + index + ")");
                    Debug.Log("scanList[index] content: " + VarG.scanliste[index]);
                
                    CharacterBase lg = VarG.scanliste[index];
                    Scanner scanner = Scanner.GetScannerByName(lg);
                    // Only scanners with branchement set virtualise their character, but every
                    // scanner is still emptied below.
                    if (scanner.branchement)
                    {
                        // copy ans sauve info de aDiffVirtInfo_lastVirt.informations dans le virtualData
                        GameScene.gVirtData.SetAll_FromLG(saveDiffVirtInfo);

                        // La cible ne peut jamais aller initialement dans une zone spéciale, sinon ne pas en tenir compte
                        if (LyokoGuerrier.GetByName(saveDiffVirtInfo.nom).CanBeDiffVirtTarget())
                        {
                            // Valid targets need a created territory. Carthage always resolves to
                            // the arena, and other territories to the saved coordinates; each
                            // success adds one virt to the stats.
                            if ((saveDiffVirtInfo.GetTerritoire().IsCreated()))
                            {
                                // être sur que diffvirt vas DE nouveau sur TOON1 - Carthage
                                if ((saveDiffVirtInfo.GetTerritoire() == VarG.carthage))
                                {
                                    LyokoGuide.Create((Lex) System.Enum.Parse(typeof(Lex), lg.ToString()), VirtOrigin.eaggycast,
                                        CRDManager.C("carthage", "arena"));

                                    // nb virt = nb virt + 1
                                    EndGameStats.localStats.nbVirt += 1;
                                }
                                else
                                {
                                    LyokoGuide.Create((Lex) System.Enum.Parse(typeof(Lex), lg.ToString()), VirtOrigin.eaggycast,
                                        CRDManager.C(saveDiffVirtInfo));

                                    // nb virt = nb virt + 1
                                    EndGameStats.localStats.nbVirt += 1;
                                }
                            }
                            else
                            {
                                FailDiffVirt(AnomalyString.genericDiffVirtFail);

                                // diffvirt :  /!\ /!\ pas de virt : zone terr inconnu
                                virtAnomaly = true;
                            }
                        }
                        else // si la cible est unreal, ne gere pas le random dans territoire_random
                        {
                            // si la cible est unreal en carthage, truc bizarre a proceder
                            if ((saveDiffVirtInfo.GetTerritoire() == VarG.carthage))
                            {
                                // A non-target reference in Carthage goes to a random territory
                                // instead, which needs at least one existing surface sector; with
                                // zero sectors the diffvirt fails.
                                if ((VarG.scLyoko.GetExistingSurfaceSector().Count == 0))
                                {
                                    FailDiffVirt(AnomalyString.genericDiffVirtFail);
                                    // /!\ /!\ pas de virt : zone terr inconnu
                                    virtAnomaly = true;
                                }
                                else
                                {
                                    // surface objectives available
                                    ProgramsF.GetA_SC<PrgTransition>().RandomVirt(Territoire.GetRandomTerritoire(),
                                        lg.ToString());
                                }
                            }
                            else
                            {
                                // End of diffvirt for the guerrier
                                ProgramsF.GetA_SC<PrgTransition>().RandomVirt(saveDiffVirtInfo.GetTerritoire(), lg.ToString());
                            }
                        }
                    }

                    // virtAnomaly is declared outside the loop, so once one character fails, every
                    // scanner handled after it (the lower indexes) is also emptied with
                    // AnnulAndSend.
                    if (virtAnomaly)
                        scanner.Vider(ScannerEnergyAction.AnnulAndSend);
                    else
                        scanner.Vider();
                }
            }

            // On each confirm-timer firing, an unexpected devirt aborts, as does having no
            // recorded reference, or any card whose selected warrior is the player.
            if (T_diffVirtConfirm.TryDecrement())
            {
                if (!LyokoGuerrierUtils.IsThereInDevirt())
                {
                    if (LyokoGuide.diffVirtInfo_lastVirt.Count >= 1)
                    {
                        if (PrgScanCard.listeDiffvirt.Any(x => x.LGselect != null && x.LGselect.IsPlayer()))
                        {
                            AnnulationError();
                            return;
                        }

                        // One card per firing at lastScanIndex 0, 1 and 2. Closed cards and
                        // dimension cards are skipped but still use up a firing. At index 2 the
                        // timer stops, so three firings cover the list.
                        PrgScanCard card = PrgScanCard.listeDiffvirt[lastScanIndex];
                        if (card.carteType != CarteScannType.avecCarteEtDimension && card.IsOpen())
                        {
                            card.LGselect.DoScanner(false);
                            card.Scanner(card.LGselect);

                            waitEndScanToVirt = true;
                        }
                        
                        if (lastScanIndex == 2)
                        {                        
                            T_diffVirtConfirm.Stop();
                            return;
                        }

                        lastScanIndex++;
                    }
                    else
                    {
                        // peut en fait etre causé par un IA qui diffvirt alors que le joueur a@ jamais diffvirt
                        MSG.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("diffVirtNoRef"),
                            OSTarget.AEGN, MSGcolor.important);
                        Raz();
                    }
                }
                else
                {
                    Debug.Log("DIFFVIRT ANNULATION - devirt inattendue");
                    AnnulationError();
                }
            }

            // During the countdown, an unexpected devirt or a switch of transfer protocols to
            // virtual aborts the procedure.
            if (CU_Base.IsRunning())
            {
                if(LyokoGuerrierUtils.IsThereInDevirt())
                {
                    Debug.Log("DIFFVIRT ANNULATION - devirt inattendue");
                    AnnulationError();
                }

                if (VarG.otherData.transferPtcModeVirtual)
                {
                    Debug.Log("DIFFVIRT ANNULATION - protocolsChanged");
                    AnnulationError();
                    return;
                }
            }

            // Compares open cards with ended ones. Two open and one ended keeps waiting; no open
            // cards gives 0 == 0, which also proceeds.
            if (waitEndScanToVirt)
            {
                int nbOpen = 0;
                int nbEnded = 0;
                foreach (PrgScanCard card in PrgScanCard.listeDiffvirt.Where(action => action.IsOpen()))
                {
                    nbOpen++;
                    if (card.scanEnded)
                        nbEnded++;
                }

                if (nbEnded == nbOpen)
                {
                    T_diffVirtConfirm.Stop();
                    waitEndScanToVirt = false;
                    // Uses the most recent virt reference; a null last entry fails the diffvirt
                    // instead.
                    if (LyokoGuide.diffVirtInfo_lastVirt.Count > 0
                        && LyokoGuide.diffVirtInfo_lastVirt[LyokoGuide.diffVirtInfo_lastVirt.Count - 1] != null)
                    {
                        PrepareDV(LyokoGuide.diffVirtInfo_lastVirt[LyokoGuide.diffVirtInfo_lastVirt.Count - 1]);
                        ProgramsF.GetA_SC<PrgTransition>().graph.stayContent.UpdateScanographesGauges();
                    }
                    else
                        FailDiffVirt(AnomalyString.diffVirtDidntWork);

                    // Set before Raz so IsRunning stays true until the cards are closed.
                    waitAllCardsClosed = true;
                    Raz();
                }
            }

            // Cleared once no diffvirt card is in any state other than closed.
            if (waitAllCardsClosed)
                waitAllCardsClosed = PrgScanCard.listeDiffvirt.Any(action => action.etat != OpenCloseStatus.closed);
        }
    

        /// <summary>
        /// Countdown callback. It resets lastScanIndex so scanning starts at the first card, ends
        /// the display, plays the end feedback, and notifies the scanners of characters in the
        /// transfer list. Only then does it start the confirm timer that UpdateTimersFast consumes.
        /// </summary>
        public static void OnCountdownComplete()
        {
            lastScanIndex = 0;

            CU_Display.unit.EndAll(true,true);
            # region FeedbackEndOfVirt
            // /!\ CUSTOM : Du coup le feedback juste ici
            MSG.PrintWord("upVcalibrage", OSTarget.AEGN);
            BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.diffVirtEnd);
            #endregion
	    
            for (int index = VarG.transfertliste.Count - 1; index >= 0; index--)
            {
                CharacterBase lg = VarG.transfertliste[index];
                if (Scanner.GetScannerByName(lg) != null) Scanner.GetScannerByName(lg).OnDiffvirtTimerEnded();
            }


            // un peu long a se lancer ?
            T_diffVirtConfirm.Launch();
        }
    
        /// <summary>
        /// Shows the anomaly, then puts every character in scanliste into devirt with the
        /// diffVirtFail origin.
        /// </summary>
        private static void FailDiffVirt(AnomalyString ans)
        {
            PrgAnomaly.ExecuteComposite(ans);
            foreach (CharacterBase lwname in VarG.scanliste)
                LyokoGuerrier.GetByCharacter(lwname).SetInDevirt(true, DematerOriginType.diffVirtFail);
        }
    }
}
