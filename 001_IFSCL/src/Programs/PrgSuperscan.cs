/*
 * Runs the Superscan window, which finds one tower in the virtual world, shows it and keeps its
 * information up to date. An optional auto mode picks an active tower by camp priority. Opening
 * either starts a research animation for an already chosen tower or lets ChooseTowerAutomatically
 * pick one. OnEndScan then checks the result and either calls Confirmer, which fixes
 * IDUniv_tour_aff and colours the 3D tower, or closes the window. Once a tower is confirmed,
 * Terminer_animchiffres writes its coordinates and starts the info timer that drives MAJ_info.
 * Other systems reach this program through delegates placed on ProgramsBridge after the scene
 * loads, and closing stops both timers and resets the shown tower to -1.
 */
using LyokoAPI.Events;
using System;
using UnityEngine;
using UnityEngine.UI;
using IFSCL.VirtualWorld;
using DG.Tweening;
using IFSCL.AbstractWorld;
using EvdevoTools;
using IFSCL.Save;
using JetBrains.Annotations;
using LyokoAPI.VirtualStructures;

namespace IFSCL.Programs
{
    /// <summary>
    /// The shown tower lives in the inherited IDUniv_tour_aff, where -1 means no tower, so most
    /// methods test it before calling GetScannedTower(false).
    /// </summary>
    public class PrgSuperscan : Generic_PrgTowerscan<FSuperscanPrefab>, IProgramResearch
    {
        #region variables 
        /// <summary>
        /// Backing field for research, created on first access so the ProgramActivity is bound to
        /// this instance.
        /// </summary>
        ProgramActivity _research;

        /// <summary>
        /// Lie à l'auto-superscan.
        /// </summary>
        public ProgramActivity research { get { return _research ?? (_research = new ProgramActivity(this, ActivityKind.research)); } }

        #region timers
        /// <summary>
        /// Drives the digit-scramble effect in UpdateTimersFast while isResearching is true;
        /// LaunchResearch starts it, and Terminer_animchiffres and closing stop it.
        /// </summary>
        private readonly MainTimer T_SpsDigit = new MainTimer("T_SpsDigit", 0.02f);
        /// <summary>
        /// Drives MAJ_info from UpdateTimers; 1 / 20f is computed in floating point as 0.05,
        /// whereas 1 / 20 would be integer 0.
        /// </summary>
        public MainTimer T_SpsInfoMaj = new MainTimer("T_SpsInfoMaj", 1 / 20f);
        #endregion

        /// <summary>
        /// Changed only through SetupSuiteAutoSuperscan, which reserves energy when enabling and
        /// gives it back when disabling.
        /// </summary>
        public bool autoSuperscanEnabled;

        /// <summary>
        /// True until a research animation has been played for the current display; while true,
        /// CheckSkidDockingStatus hides the dock indicator and OnDesaffEnd goes straight to
        /// EndSwitch.
        /// </summary>
        public bool animVoid = true;


        /// <summary>
        /// Set by OnEndScan; it gates the HP text, the take-control animations and the deactivation
        /// alert so they wait for a finished scan.
        /// </summary>
        [HideInInspector]
        private bool animEnded;
        #endregion

        /// <summary>
        /// Runs after the scene loads and fills every ProgramsBridge hook, so other code can query
        /// or drive the scanners without this type. Most lambdas look up the instance with GetA_SC
        /// at call time rather than capturing it.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.superscanSetRawImageTextureSC = (_t) => ProgramsF.GetA_SC<PrgSuperscan>().graph.rawImage.texture = _t;
            // Superscan and Ultrascan are checked independently, and each opens only if installed
            // and not already open.
            ProgramsBridge.superUltraScanOpenIfInstalledSC = () =>
            {
                if (ProgramsF.GetA_SC<PrgSuperscan>().installed && !ProgramsF.GetA_SC<PrgSuperscan>().IsOpen())
                    ProgramsF.GetA_SC<PrgSuperscan>().Execution();

                if (ProgramsF.GetA_SC<PrgUltrascan>().installed && !ProgramsF.GetA_SC<PrgUltrascan>().IsOpen())
                    ProgramsF.GetA_SC<PrgUltrascan>().Execution();
            };
            ProgramsBridge.superscanInstalledSC = () => ProgramsF.GetA_SC<PrgSuperscan>().installed;
            ProgramsBridge.superscanAutoEnabledSC = () => ProgramsF.GetA_SC<PrgSuperscan>().autoSuperscanEnabled;
            ProgramsBridge.superscanCanTimeSkipSC = () => ProgramsF.GetA_SC<PrgSuperscan>().CanTimeSkip();
            ProgramsBridge.superscanCheckSkidDockingStatusSC = () => ProgramsF.GetA_SC<PrgSuperscan>().CheckSkidDockingStatus();
            ProgramsBridge.superscanOnTowerDestroyedSC = (_id) => ProgramsF.GetA_SC<PrgSuperscan>().OnTowerDestroyed(_id);
            ProgramsBridge.superscanAlerteDesactivationSC = (_id, _camp) => ProgramsF.GetA_SC<PrgSuperscan>().AlerteDesactivation(_id, _camp);
            // Refreshes a tower's display only when auto mode is on or that tower is the one being
            // scanned.
            ProgramsBridge.superscanDisplayTowerIfActiveSC = (_id, _tour) =>
            {
                PrgSuperscan _superscan = ProgramsF.GetA_SC<PrgSuperscan>();
                if (_superscan.installed && (_superscan.autoSuperscanEnabled || _superscan.GetScannedTower() == _tour))
                    _superscan.DisplayTower(_id, false);
            };
            ProgramsBridge.superscanCallBoxSC = (_lg, _goUp) => ProgramsF.GetA_SC<PrgSuperscan>().graph.callBox(_lg, _goUp);
            // True only when installed, open and scanning exactly that Tour object.
            ProgramsBridge.superscanIsScanningTowerSC = (_t) =>
            {
                PrgSuperscan _superscan = ProgramsF.GetA_SC<PrgSuperscan>();
                return _superscan.installed && _superscan.IsOpen() && _superscan.GetScannedTower() == _t;
            };
            ProgramsBridge.superscanInstalledAndAutoSC = () =>
            {
                PrgSuperscan _superscan = ProgramsF.GetA_SC<PrgSuperscan>();
                return _superscan.installed && _superscan.autoSuperscanEnabled;
            };
            ProgramsBridge.superscanCheckInstallAndAutoSC = () => ProgramsF.CheckInstall<PrgSuperscan>(OSTarget.scOs) && ProgramsF.GetA_SC<PrgSuperscan>().autoSuperscanEnabled;
            // For each scanner installed on the OS closest to the console: highlight it if open,
            // redisplay when the tower differs or the window is closed, then bring it to the
            // front. For example, with Superscan open on tower 5, a click on 5 only highlights it,
            // while a click on 7 displays 7.
            ProgramsBridge.towerScanClickTower = (_univId) =>
            {
                void _showTower(Generic_PrgTowerscan _prg)
                {
                    if (_prg.IsOpen())
                        _prg.DoHighlightBorder();
                    if (_univId != _prg.IDUniv_tour_aff || !_prg.IsOpen())
                        _prg.DisplayTower(_univId, false);
                    _prg.PushFront(false);
                }

                if (ProgramsF.CheckInstall<PrgMonoscan>(RealWorld.Pupitre.GetClosestOs()))
                    _showTower(ProgramsF.GetAByClosestOS<PrgMonoscan>());
                if (ProgramsF.CheckInstall<PrgSuperscan>(RealWorld.Pupitre.GetClosestOs()))
                    _showTower(ProgramsF.GetAByClosestOS<PrgSuperscan>());
                if (ProgramsF.CheckInstall<PrgUltrascan>(RealWorld.Pupitre.GetClosestOs()))
                    _showTower(ProgramsF.GetAByClosestOS<PrgUltrascan>());
            };
            // Maps a terminal command to the tower shown by the matching installed scanner; an
            // unknown command or an uninstalled program gives -1, the same value as "no tower".
            ProgramsBridge.towerScanIdUnivForCommand = (_cmd) =>
            {
                foreach ((Generic_PrgTowerscan _prg, string _cmd2) in new (Generic_PrgTowerscan, string)[]
                {
                    (ProgramsF.GetA_SC<PrgSuperscan>(), "tsuperscan"),
                    (ProgramsF.GetA_SC<PrgMonoscan>(), "tmonoscan"),
                    (ProgramsF.GetA_SC<PrgUltrascan>(), "tultrascan")
                })
                    if (_prg.installed && _cmd == _cmd2)
                        return _prg.IDUniv_tour_aff;
                return -1;
            };
            // Startup path: enables auto mode without a message for the given OS.
            ProgramsBridge.superscanSetupAutoScanOnStartup =
                _os => SetupAutoScan(true, false, _os);
            ProgramsBridge.superscanScannedTowerIsKo = () => ProgramsF.GetA_SC<PrgSuperscan>().GetScannedTower().IsKo();
            ProgramsBridge.superscanPlayOneShot = _ac => ProgramsF.GetA_SC<PrgSuperscan>().PlayOneShot(_ac, 1);
            ProgramsBridge.superscanHasScannedTower = () => ProgramsF.GetA_SC<PrgSuperscan>().GetScannedTower() != null;
            ProgramsBridge.superscanScannedTowerCampMineur = () => ProgramsF.GetA_SC<PrgSuperscan>().GetScannedTower(false).energyProfile.GetCampMineur_name();
            ProgramsBridge.superscanRemplissageImmediatHP = _f => ProgramsF.GetA_SC<PrgSuperscan>().RemplissageImmediatHP(_f);
            ProgramsBridge.superscanMajInfo = () => ProgramsF.GetA_SC<PrgSuperscan>().MAJ_info();
        }

        /// <summary>
        /// Runs once the window graphics exist: binds the shared single-tower 3D view and creates
        /// the energy profile that auto mode later reserves from and gives back to.
        /// </summary>
        public override void OnGraphCreated()
        {
            base.OnGraphCreated();
            manager3D = TourSuperscan3D.instance;
            energyProfile = new EnergieNeeder(DepensesEnergetiques.metascan, 0, "superscan (auto)");
        }

        /// <summary>
        /// During research null is passed, so the energy block does not describe a tower that is
        /// not confirmed yet.
        /// </summary>
        public override void UpdateEnergyzeBloc()
        {
            if (IsOpen())
            {
                graph.energyzeBlocManager.CheckDisplay(isResearching ? null : GetScannedTower());
            }
        }

        /// <summary>
        /// The dock indicator shows only if a tower is set, no research runs, animVoid is false,
        /// and the Skidbladnir is docked to that same tower.
        /// </summary>
        public void CheckSkidDockingStatus()
        {
            if (IsOpen())
            {
                Debug.Log("CheckSkidDockingStatus");
                if (IDUniv_tour_aff == -1 || isResearching || animVoid)
                    graph.etatTourDock.gameObject.SetActive(false);
                else
                    graph.etatTourDock
                        .gameObject.SetActive(VarG.skidbladnir.IsDockedToTower() && VarG.skidbladnir.GetDockedTower() == IDUniv_tour_aff);
            }
        }

        /// <summary>
        /// Clears the window only if the destroyed tower is the one shown; other towers are
        /// ignored.
        /// </summary>
        public void OnTowerDestroyed(int towerID)
        {
            if(IDUniv_tour_aff == towerID)
                DisplayEmpty();
        }

        /// <summary>
        /// Mid-switch, the info timer is stopped so MAJ_info does not refresh the old tower while
        /// the display changes.
        /// </summary>
        protected override void OnMiddleOfSwitch()
        {
            graph.OnTowerSwitch();
            T_SpsInfoMaj.Stop();

            SuperscanTowerField3D.instance.OnCallingTowerSwitch();
        }

        #region affichage initial
        /// <summary>
        /// Swaps the single-tower view for the tower field, unzoomed when no tower is chosen. It
        /// also resets research state so the open sequence starts clean.
        /// </summary>
        public override void OnOpenCall()
        {
            DebugLogList.LogTowerscan("superscanOpenCalled - is multiScanIsOpen:" + ProgramsF.GetAByOS<PrgMegascan>().IsOpen().ToString());

            manager3D.Show(false);
            SuperscanTowerField3D.instance.Show(true);

            if (IDUniv_tour_aff == -1)
                SuperscanTowerField3D.SetTowerZoomedMode(false, false);

            animVoid = true;

            isResearching = false;
            research.ResetSilently();
            DebugLogList.LogTowerscan("recherche_en_cours TO false");
        }

        public override void OnOpenStarted(bool direct)
        {
            graph.energyzeBlocManager.CheckDisplay(null);

            CheckSkidDockingStatus();
        }

        /// <summary>
        /// With a preset tower, the first pass plays the search animation, zooms in and launches
        /// research, and animVoid keeps this to once per open. Without one,
        /// ChooseTowerAutomatically may pick a tower, but only in auto mode.
        /// </summary>
        public override void OnOpenFinished(bool direct)
        {
            if (IDUniv_tour_aff == -1)
                SuperscanTowerField3D.SetTowerZoomedMode(false, false);

            if (IDUniv_tour_aff != -1)
            {
                if (animVoid)
                {
                    animVoid = false;
                    graph.anim.Play("superscanChercheTour", -1, 0);
                    SuperscanTowerField3D.SetTowerZoomedMode(true, false);
                    LaunchResearch();
                }

                graph.tauxHpTXT.DOFade(1, 1);
                graph.etatTour.DOFade(0.45f, 0);
                graph.etatTourCadre.DOFade(0.45f, 0);
            }
            else
                ChooseTowerAutomatically();
            graph.StartBlipTest();
        }
        #endregion

        /// <summary>
        /// True while an HP fill tween runs, so UpdateTauxHpTXT follows the bar;
        /// RemplissageImmediatHP sets it and its tween callback clears it.
        /// </summary>
        public bool fastUpdateHPtext = false;

        #region UpdateTimers
        /// <summary>
        /// The HP text updates on every fast tick while open, while the digit scramble advances
        /// only when T_SpsDigit fires during research.
        /// </summary>
        public override void UpdateTimersFast()
        {
            if (!IsOpen()) return;

            graph.UpdateTauxHpTXT(fastUpdateHPtext, animEnded, IDUniv_tour_aff);
            if (T_SpsDigit.TryDecrement() && IsOpen() && isResearching)
            {
                graph.Changerchiffres();
            }
        }

        /// <summary> Fonction d'update de processus lents </summary>
        public override void UpdateTimers()
        {
            if (!IsOpen()) return;

            if (T_SpsInfoMaj.TryDecrement())
            {
                MAJ_info();
            }
        }

        #endregion

        #region Callers
        /// <summary>
        /// Closes the inhibitors program, stops both timers and interrupts research so it never
        /// completes after close. Desaff(true) then starts hiding the tower, which ends in
        /// OnDesaffEnd.
        /// </summary>
        public override void OnCloseStarted(bool direct = false)
        {
            ProgramsF.GetAByOS<PrgInhibitors>().CloseIfPossible();

            T_SpsInfoMaj.Stop();
            graph.xanaSigle.Hide(false);
            T_SpsDigit.Stop();
            research.Interrupt();
            isResearching = false;
            DebugLogList.LogTowerscan("recherche_en_cours TO false");
            Desaff(true);
        }

        /// <summary>
        /// Once the tower display is hidden, a played animation is undone by graph.OnDesaff, while
        /// with animVoid still true EndSwitch starts a new research directly.
        /// </summary>
        public override void OnDesaffEnd()
        {
            CheckSkidDockingStatus();
            base.OnDesaffEnd();
            if (!animVoid)
                graph.OnDesaff();
            else
                EndSwitch();
        }

        /// <summary>
        /// Final reset: with IDUniv_tour_aff at -1, the next open shows no tower unless one is set
        /// before it.
        /// </summary>
        public override void OnCloseFinished()
        {
            fastUpdateHPtext = false;
            T_SpsInfoMaj.Stop();
            T_SpsDigit.Stop();
            IDUniv_tour_aff = -1;
            manager3D.Raz();
            manager3D.Hide(false);
            SuperscanTowerField3D.instance.Hide(true);
        }

        /// <summary>
        /// Tower fog-of-war is recomputed because the install state just changed; Uninstall does
        /// the same.
        /// </summary>
        public override void Install(bool direct = false)
        {
            base.Install(direct);
            TourFOW.UpdateFows();
        }

        public override void Uninstall(bool direct = false)
        {
            base.Uninstall(direct);
            TourFOW.UpdateFows();
        }


        #region auto superscan

        /// <summary>
        /// For OSTarget.current the scene instance's installed flag decides; for another OS the
        /// record from GetP_FRP_ByOS must exist and be installed. In both cases the change is
        /// applied to the GetA_SC instance.
        /// </summary>
        public static void SetupAutoScan(bool _activer = false, bool _withMessage = false, OSTarget _osTarget = default(OSTarget))
        {
            var _a = ProgramsFRP.GetP_FRP_ByOS<PrgSuperscan>(_osTarget);
            if ((_osTarget == OSTarget.current && ProgramsF.GetA_SC<PrgSuperscan>().installed) ||
                (_osTarget != OSTarget.current && _a != null && _a.installed))
            {
                DebugLogList.LogTowerscan("DO AUTOSUPERSCAN " + _activer);
                ProgramsF.GetA_SC<PrgSuperscan>().SetupSuiteAutoSuperscan(_activer, _withMessage);
            }
        }

        /// <summary>
        /// Repeating the current state changes nothing except the fog update; for example, enabling
        /// twice reserves energy only once. Enabling also fails silently when AskForEnergyAndSEND
        /// returns false.
        /// </summary>
        private void SetupSuiteAutoSuperscan(bool _activer = false, bool _withMessage = false)
        {
            if (_activer && !autoSuperscanEnabled) //Si Auto_Superscan demandé et que l'auto_superscan n'est pas déjà actif
            {
                if (AskForEnergyAndSEND(_withMessage)) //Si assez d'éne ou écrasement d'un ancien processus
                {
                    if (_withMessage)
                        PrintText("auto" + MSG.GetWord("autosps") + " on");
                    autoSuperscanEnabled = true;
                }
            }
            else if (!_activer && autoSuperscanEnabled)
            {
                energyProfile.GiveBackEnergy();
                if (_withMessage)
                    PrintText("auto" + MSG.GetWord("autosps") + " off");
                autoSuperscanEnabled = false;
            }
            TourFOW.UpdateFows();
        }

        public void DoAutoSuperscanOnConnect()
        {
            ChooseTowerAutomatically();
        }

        /// <summary>
        /// Cherche la première tour valide dans l'ordre de priorité Xana -> Virus -> Hisashi
        /// </summary>
        void ChooseTowerAutomatically() //Gère les priorités
        {
            // Nothing is chosen while Megascan is open. Only the first active tower of each camp
            // is tested, so if Xana's first tower is not scan-detectable but a virus tower is, the
            // virus tower is shown.
            if (ProgramsF.GetAByOS<PrgMegascan>().IsOpen())
                return;

            if (installed && autoSuperscanEnabled)
            {
                foreach (var camp in new Camp[] { Camp.xana, Camp.virus, Camp.player })
                {
                    if (Tour.IsThereActiveAnywhere(camp) && Tour.ReturnActiveTowers(camp)[0].IsScanDetectable())
                    {
                        DisplayTowerCamp(camp);
                        PlayOneShot(BanqueSonore.Instance.data.superscanRechercheStart);
                        return;//Sortie de fonction dès que une tour valide a été trouvée
                    }
                }
            }
        }
        #endregion

        #endregion

        #region recherche de la tour

        /// <summary>
        /// Clears the 3D tower and restarts the search animation and research for the newly
        /// switched tower.
        /// </summary>
        public override void EndSwitch()
        {
            manager3D.Raz();

            DebugLogList.LogTowerscan("SUPERSCAN/ End Switch - isResearching : " + isResearching.ToString());
            animVoid = false;
            graph.anim.Play("superscanChercheTour", -1, 0);
            LaunchResearch();
        }

        /// <summary>
        /// A result counts only if the tower exists, its status is neither displayError nor
        /// desactive, and a core-sector tower has its shell connected. Otherwise the window closes
        /// with "noResultFound" and no tower; either way research is marked finished and animEnded
        /// is set.
        /// </summary>
        public override void OnEndScan()
        {
            research.Complete();

            Tour _t = Tour.GetByUnivID(IDUniv_tour_aff, GetType(), true);

            bool _b = IDUniv_tour_aff != -1 && _t != null &&
                       _t.status != VirtualBuildStatus.displayError && _t.status != VirtualBuildStatus.desactive;

            if (_b && _t.GetTerritoire().isCoreSector && (!_t.GetSuperc().IsShellConnected()))
                _b = false;

            if (_b)
                Confirmer(Tour.GetByUnivID(IDUniv_tour_aff));
            else
            {
                PrintState("noResultFound", MSGcolor.erreur);
                IDUniv_tour_aff = -1;
                CloseWin(false);
            }
            DebugLogList.LogTowerscan("OnEndScan");
            isResearching = false;
            animEnded = true;
        }


        /// <summary>
        /// Sets the upcoming 3D colour from the dominant camp before the activation animation. It
        /// then raises the LyokoAPI TowerActivationEvent with the tower's supercalculator name,
        /// sector name and per-sector ID.
        /// </summary>
        public void Confirmer(Tour _t)
        {
            animVoid = false;
            Terminer_animchiffres();
            isResearching = false;
            DebugLogList.LogTowerscan("isResearching TO false");
            TourSuperscan3D.instance.contourCligne();
            IDUniv_tour_aff = _t.inUniverseID;
            _t.fow.DoAnalyze();
            DebugLogList.LogTowerscan("Superscan - Set IDUniv_tour_aff " + IDUniv_tour_aff.ToString());

            TourSuperscan3D.instance.SetUpcomingColor(GetCampDominant());
            TourSuperscan3D.instance.animActivation();

            graph.OnConfirm(GetScannedTower(false).activation);
            CheckSkidDockingStatus();

            if (GetScannedTower() != null)
                TowerActivationEvent.Call(new APITower(GetScannedTower(false).GetSuperc().GetNom(), GetScannedTower(false).GetTerritoire().nom, GetScannedTower(false).GetDisplayableID_perSector_INT()),
                    ApiGetActivatorFromCamp(GetScannedTower(false).activation));

            DebugLogList.LogTowerscan($"superscan: ID_de_secteur {_t.inUniverseID}| ID Univ {GetScannedTower(false).inTerritoireID}| Camp Dominant {GetCampDominant().nom}");
        }

        /// <summary>
        /// Marks research running, starts the research activity, and starts the digit timer that
        /// UpdateTimersFast reads.
        /// </summary>
        public void LaunchResearch()
        {
            isResearching = true;

            research.Start();
            DebugLogList.LogTowerscan("isResearching TO true");
            T_SpsDigit.Launch();
        }

        /// <summary>
        /// Both camp lookups go by the names stored in the scanned tower's energy profile, so they
        /// need a tower to be set.
        /// </summary>
        public Camps GetCampMineur() => Camps.GetByName(GetScannedTower(false).energyProfile.GetCampMineur_name());

        public Camps GetCampDominant() => Camps.GetByName(GetScannedTower(false).energyProfile.GetCampDominant_name());

        #region terminer anim chiffres
        /// <summary>
        /// Casts a ray from one unit above the tower straight down, up to 30 units. The shown
        /// coordinates are the floored local x and the hit point's z; for example, local x 12.7
        /// shows 12, and a missed ray leaves z at 0.
        /// </summary>
        public void Terminer_animchiffres()
        {
            T_SpsDigit.Stop();

            if (IDUniv_tour_aff != -1)
            {
                RaycastHit _hit;
                Physics.Raycast(GetScannedTower(false).transform.position + Vector3.up, Vector3.down, out _hit, 30);
                graph.SetCrdTXT(Mathf.FloorToInt(GetScannedTower(false).transform.localPosition.x), Mathf.FloorToInt(_hit.point.z));
                graph.SetWorldTXT(GetScannedTower(false).GetTerritoire().sectorID, GetScannedTower(false).GetDisplayableID_perSector_INT(), GetScannedTower(false).GetSuperc().listID);
                // Xana, player and virus share one sentence with the camp's translated name filled
                // in, neutral has its own, and any other value prints nothing.
                switch (GetScannedTower(false).activation)
                {
                    case Camp.xana:
                    case Camp.player:
                    case Camp.virus:
                        PrintText(MSG.GetSentence("towerActivatedByXDetected")
                            .Replace("[X]", Camps.GetByName(GetScannedTower(false).activation).nomTraduit));
                        break;
                    case Camp.neutre:
                        PrintSentence("towerNeutralDetected");
                        break;
                }

                if (!T_SpsInfoMaj.IsRunning())
                    T_SpsInfoMaj.Launch();
            }
            else
            {
                graph.SetCrdTXT(0, 0);
            }

            graph.energyzeBlocManager.CheckDisplay(GetScannedTower());
            graph.DisplayComputingPowerBoost(true, GetScannedTower(false).HasComputingBoost());

            CheckSkidDockingStatus();
        }
        #endregion

        #region maj info
        /// <summary>
        /// Refreshes only when open, not researching, not paused and with the info text active;
        /// with no tower, the info is cleared and the regeneration effect is turned off.
        /// </summary>
        public void MAJ_info()
        {
            if (IsOpen(true) && !isResearching && !VarG.modePause && graph.infoTourTXT.IsActive()) // Si Superscan #1 est affichiée et qu'il n'y a pas d'animation de recherche en cours
            {
                if (IDUniv_tour_aff != -1) // Si l'utilisateur a choisi une tour
                {
                    Tour _tour = GetScannedTower(false);
                    graph.OnNewInfoString(Helpers.TowerScanInfo.GetInfo(_tour, false));
                    graph.UpdateTauxHpTXT(fastUpdateHPtext, animEnded, IDUniv_tour_aff);
                    TourSuperscan3D.instance.UpdateRegen(_tour.isRegenerating, GetCampDominant());
                    graph.DisplayComputingPowerBoost(true, _tour.HasComputingBoost());
                }
                else
                {
                    graph.ClearInfo();
                    TourSuperscan3D.instance.UpdateRegen(false, GetCampDominant());
                }
            }
        }
        #endregion

        #region Remplissage anim
        /// <summary>
        /// The frame reaches the tower's hp 0.2 s before the main bar; for example, duration 1
        /// gives the frame 0.8 s and the bar 1 s, and fastUpdateHPtext clears when the bar
        /// finishes.
        /// </summary>
        public void RemplissageImmediatHP(float duration)
        {
            fastUpdateHPtext = true;
            graph.etatTourCadre.DOFillAmount(GetScannedTower(false).hp, duration - 0.2f);
            graph.etatTour.DOFillAmount(GetScannedTower(false).hp, duration).OnComplete(() => fastUpdateHPtext = false);
        }
        #endregion

        #region Appel prise de controle
        /// <summary>
        /// When closed, the window opens with a pre-alarm instead. When open, the colour is the
        /// dominant camp if it differs from the activation camp, and otherwise the minor camp; for
        /// example, a Xana-activated tower with virus dominance shows virus.
        /// </summary>
        public void CallAnimPriseControleON()
        {
            DebugLogList.LogTowerscan("callAnimPriseControleON");
            if (IsOpen())
            {
                if (!IsVisible()
                   || GetScannedTower() == null
                    || isResearching
                    || !animEnded
                    || !GetScannedTower(false).takingControlBlipVFX)
                return; //empêche la function d'être executeé si on est pas dans l'UI

                if (GetScannedTower(false).energyProfile.GetCampDominant_name() != GetScannedTower(false).activation)
                {
                    TourSuperscan3D.instance.SetUpcomingColor(GetCampDominant());
                }
                else
                {
                    TourSuperscan3D.instance.SetUpcomingColor(GetCampMineur());
                }

                TourSuperscan3D.instance.animActivation();
            }
            else
            {
                ExecuteWithPreAlarm(); //alerte avant de prendre le control si le superscan n'est pas lancé
            }
        }
        /// <summary>
        /// Returns the 3D tower to its activation camp's colour, under the same conditions as the
        /// ON call.
        /// </summary>
        public void CallAnimPriseControleOFF()
        {
            if (IsVisible() && IDUniv_tour_aff != -1 && !isResearching && GetScannedTower(false).takingControlBlipVFX && animEnded)
            {
                TourSuperscan3D.instance.SetUpcomingColor(Camps.GetByName(GetScannedTower(false).activation));
                TourSuperscan3D.instance.animDesactivation();
            }
        }
        public void CallSonPriseControle()
        {

            if (IDUniv_tour_aff != -1 && GetScannedTower(false).takingControlBlipVFX)
                PlayOneShot(BanqueSonore.Instance.data.tourPriseDeControleAdverse);
        }


        #endregion

        #region Appel son et anim quand la tour se desactive
        public void AlerteDesactivation(int IDtour_se_desactivant, Camp previousCamp)
        {
            DoAlertDeactivation(IDtour_se_desactivant, previousCamp);
        }

        /// <summary>
        /// Acts only for the displayed tower, after a finished scan, with no research and the
        /// window not closed. TowerHijackEvent is raised only on the OS closest to the console and
        /// carries the camp before and after.
        /// </summary>
        private void DoAlertDeactivation(int IDtour_se_desactivant, Camp previousCamp)
        {
            if (etat != OpenCloseStatus.Closed && IDUniv_tour_aff == IDtour_se_desactivant && !isResearching && animEnded)
            {
                graph.xanaSigle.Hide(false);

                TourSuperscan3D.instance.SetUpcomingColor(Camps.GetByName(GetScannedTower(false).activation));
                TourSuperscan3D.instance.animDesactivation();
                PlayOneShot(BanqueSonore.Instance.data.tourDesactivation);

                if (RealWorld.Pupitre.GetClosestOs() == osTarget && IDtour_se_desactivant != -1)
                {
                    Tour _t = Tour.GetByUnivID(IDtour_se_desactivant, GetType(), false);
                    APIActivator _prev = ApiGetActivatorFromCamp(previousCamp);
                    APIActivator _new = ApiGetActivatorFromCamp(_t.activation);

                    TowerHijackEvent.Call(new APITower(_t.GetSuperc().GetNom(), _t.GetTerritoire().nom, _t.GetDisplayableID_perSector_INT()), _prev, _new);
                }
            }
        }
        #endregion

        #region Timeskip handling
        /// <summary>
        /// Time skip is blocked only while the window is open and researching.
        /// </summary>
        public bool CanTimeSkip()
        {
            return !isResearching || !IsOpen();
        }
        #endregion

        /// <summary>
        /// Null data or a saved value of -1 restores nothing; otherwise the saved tower is shown
        /// with its current activation camp.
        /// </summary>
        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data == null || data.superscanDisplayedTower == -1)
                return;

            DisplayTower(Tour.GetByUnivID(data.superscanDisplayedTower), false, Tour.GetByUnivID(data.superscanDisplayedTower).activation);
        }
    }
    #endregion

}
