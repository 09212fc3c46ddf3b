/*
 * Drives the energy transmission window, which sends Jeremie's energy to towers or to the
 * Skidbladnir, combines it, and withdraws it. Two fields steer everything. The target type fixes
 * the transmit mode: skid forces combine and tower forces solo. The mode decides whether
 * selection, execution and shutdown act on the single latestSoloTower or on the combine blocks
 * held by the graph. Outside code reaches the supercomputer-side instance through delegates
 * registered on ProgramsBridge at load. Most actions end in UpdateTxtCiblage, which refreshes the
 * target and sector labels and rebuilds the matching tower blocks, and most do nothing while the
 * window is closed.
 */
using UnityEngine;
using DG.Tweening;
using IFSCL;
using System.Linq;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;

using Debug = IFSCL.Debug;
using IFSCL.Programs.SkidContent;

namespace IFSCL.Programs
{
    public class PrgEnergyTransm : ProgramsF<FEnergyTransmPrefab>
    {

        /// <summary>
        /// Tower currently targeted. Solo selection sets it, and so does each tower added in
        /// combine mode. Opening, closing, extraction and shutdown clear it. UpdateSoloTowersInfos
        /// shows it in the first solo slot while Jeremie has not yet activated it.
        /// </summary>
        public Tour latestSoloTower;
        public EnergyTargetType energyTargetType = EnergyTargetType.tower;
        public EnergyTransmitMode energyTransmitMode = EnergyTransmitMode.solo;
        /// <summary>
        /// Only CombineExe's result writes this, and only in combine mode. It is reset to false on
        /// graph creation and on close. CanTimeSkip reads it to block time skips while a combined
        /// send is running.
        /// </summary>
        public bool isTransmitting;

        /// <summary>
        /// Runs once after assemblies load, before any instance exists. Each lambda therefore looks
        /// up the supercomputer-side instance at call time instead of capturing one. Other code can
        /// then call into this program through ProgramsBridge without referencing this type.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.energyTransmSetMaxESC = (_v) => { GetAByOS<PrgEnergyTransm>(OSTarget.SC, false).maxE = _v; };
            ProgramsBridge.energyTransmCanTimeSkipSC = () => { return GetA_SC<PrgEnergyTransm>(false).CanTimeSkip(); };
            ProgramsBridge.energyTransmOnShellDisconnectedSC = (_v) => { GetAByOS<PrgEnergyTransm>(OSTarget.SC, false).OnShellDisconnected(_v); };
            ProgramsBridge.energyTransmOnAnyTowerDeactivatedSC = () => { GetAByOS<PrgEnergyTransm>(OSTarget.SC, false).OnAnyTowerDeactivated(); };
            ProgramsBridge.energyTransmOnAnyTowerDestroyedSC = () => { GetAByOS<PrgEnergyTransm>(OSTarget.SC, false).OnAnyTowerDestroyed(); };
            ProgramsBridge.energyTransmScOnSkidUndock = (_t) => { GetAByOS<PrgEnergyTransm>(OSTarget.SC, false).OnSkidUndock(_t); };
            ProgramsBridge.energyTransmScExtraire = () => { GetA_SC<PrgEnergyTransm>(false).Extraire(); };
            ProgramsBridge.energyTransmScSendEnergy = (_tourId) => { GetA_SC<PrgEnergyTransm>(false).SendEnergy(_tourId); };
            ProgramsBridge.energyTransmScAnomalyNotEnoughEnergy = () => { GetA_SC<PrgEnergyTransm>(false).CompAnomaly(MSG.GetWord("notEnoughEnergy"), "", ReadmeCat.COMMUNICATION); };
        }

        /// <summary>
        /// Scale for the green energy bar: fill = Jeremie's current rate / maxE. A rate of 2500
        /// fills a quarter of the bar. The rate is cast to float before dividing so the ratio is
        /// not truncated to 0. The energyTransmSetMaxESC bridge delegate can replace the value.
        /// </summary>
        public int maxE = 10000;

        public override void OnGraphCreated()
        {
            isTransmitting = false;
        }


        /// <summary>
        /// Runs the window's main command. Combine mode hands off to CombineExe and returns early,
        /// storing whether the send started in isTransmitting. Solo mode asks Jeremie's camp to
        /// activate the selected tower as a counter attack, unless fog of war covers it. It then
        /// rebuilds the solo blocks so the change shows.
        /// </summary>
        public override void OnCmd_Exe()
        {


            if (energyTransmitMode == EnergyTransmitMode.combine)
            {
                isTransmitting = CombineExe();
                return;
            }
            else
            {
                if (latestSoloTower != null)
                {
                    // Fog of war on the tower blocks activation; only an anomaly is raised and the
                    // tower stays selected.
                    if (latestSoloTower.fow.IsFowEnabled())
                    {
                        CompAnomalyQueryFast(AnomalyString.SMALL_FOW_DETECTED, null, ReadmeCat.STATUT);
                    }
                    else
                        ((Camps)Camps.jeremie).ActiverTour(latestSoloTower.GetComponent<Tour>().inUniverseID, true, TowerAttackType.COUNTER, this);
                }
                else
                {
                    UnityEngine.Debug.Log("latestSoloTower is null");
                }
            }

            UpdateSoloTowersInfos();
        }

        /// <summary>
        /// Second stage of a combined send. Megascan on the supercomputer receives the target type
        /// and every tower in the combine blocks. This window closes only if Megascan accepts; on
        /// refusal it stays open with its selection intact.
        /// </summary>
        public void ContinueCombine()
        {
            if (GetAByOS<PrgMegascan>(OSTarget.SC, false).TryExecute(energyTargetType, graph.GetCombineEnabledTowers()))
            {
                CloseWin(false);
            }
        }

        /// <summary>
        /// Resets state once closing finishes, so the next open starts with no selection and
        /// CanTimeSkip stops blocking time skips.
        /// </summary>
        public override void OnCloseFinished()
        {
            latestSoloTower = null;
            graph.mainAnm.SetBool("initialized", false);
            isTransmitting = false;
        }

        /// <summary>
        /// Clears the display to a neutral state: no selection, empty combine blocks, "---" labels
        /// and the idle tower animation. It then selects the tower target without messages, which
        /// also switches to solo mode. Through SetEnergyTransmitMode that sets "initialized" back
        /// to true and asks for a label refresh.
        /// </summary>
        public override void OnOpenStarted(bool direct)
        {
            graph.mainAnm.SetBool("initialized", false);
            graph.mainAnm.SetInteger("enumCombine", 0);
            graph.toileCanvas.alpha = 0;

            foreach (EnergyCombineTourBloc truc in graph.listeEnergyCombineTourBloc)
            {
                truc.Clear(false);
            }

            graph.TXTsector.text = "---";
            graph.TXTcible.text = "---";

            latestSoloTower = null;
            graph.fondTour.Play("energieTourIdle", -1, 0);
            SetEnergyTargetType(EnergyTargetType.tower, false);
        }


        /// <summary>
        /// Does nothing while the window is closed.
        /// </summary>
        public void UpdateBarreEnergie()
        {
            if (IsOpen()) graph.barreVerte.fillAmount = (float)((Camps)Camps.jeremie).energyProvider.tauxACTUEL / maxE;
        }

        /// <summary>
        /// When the skid dematerializes while it is the combine target, the target falls back to
        /// towers, which also returns the mode to solo. Every other state is left alone.
        /// </summary>
        public override void OnSkidDemater(DematerOriginType dematerOriginType)
        {
            if (energyTransmitMode == EnergyTransmitMode.combine && energyTargetType == EnergyTargetType.skidbladnir)
            {
                SetEnergyTargetType(EnergyTargetType.tower, false);
            }
        }

        /// <summary>
        /// Sets what the energy is aimed at and derives the mode from it: skid implies combine,
        /// tower implies solo. A switch to skid is refused with a "skidNotReady" anomaly unless the
        /// skid is AVAILABLE, and then target and mode stay unchanged. Messages need withMsg and an
        /// open window. The skid message also needs a real change, but the tower message prints
        /// even if tower was already the target. The nested mode call passes withMsg false, so only
        /// one sentence appears.
        /// </summary>
        public void SetEnergyTargetType(EnergyTargetType _energyTargetType, bool withMsg = true)
        {
            if (_energyTargetType == EnergyTargetType.skidbladnir)
            {
                if (VarG.skidbladnir.GetStatus() != VirtualBuildStatus.AVAILABLE)
                {
                    CompAnomalySentence("skidNotReady");
                    return;
                }

                if (withMsg && IsOpen() && energyTargetType != _energyTargetType) PrintSentence("combineTowerModeToSkid");
                SkidModelManager.UpdateAllModels();
            }
            else
            {
                if (withMsg && IsOpen()) PrintSentence("combineTowerModeToNone");
            }

            // Written after the message checks above so they still compare against the previous
            // target.
            energyTargetType = _energyTargetType;
            if (energyTargetType == EnergyTargetType.skidbladnir)
            {
                SetEnergyTransmitMode(EnergyTransmitMode.combine, false);
            }
            else
            {
                SetEnergyTransmitMode(EnergyTransmitMode.solo, false);
            }
            graph.DisplaySkid(energyTargetType == EnergyTargetType.skidbladnir);
        }

        /// <summary>
        /// Switches the animator between the solo layout (enumCombine 0) and the combine layout
        /// (enumCombine 1) and marks it initialized. The mode field is written only after the
        /// switch. The message and sound checks therefore compare against the old mode, and calling
        /// this with the current mode reapplies the animator settings silently.
        /// </summary>
        public void SetEnergyTransmitMode(EnergyTransmitMode _energyTransmitMode, bool withMsg = true)
        {
            switch (_energyTransmitMode)
            {
                case EnergyTransmitMode.solo:
                    if (withMsg && IsOpen() && energyTransmitMode != _energyTransmitMode) MSG.PrintText_OnCurrent("separatedTowerModeEngaged", MSGcolor.WHITE, default(OSTarget));
                    graph.mainAnm.SetBool("initialized", true);
                    graph.mainAnm.SetInteger("enumCombine", 0);
                    break;
                case EnergyTransmitMode.combine:
                    if (withMsg && IsOpen() && energyTransmitMode != _energyTransmitMode) PrintSentence("combinedTowerModeEngaged");

                    // The appear sound plays only on a real switch into combine mode, even when
                    // withMsg is false.
                    if (energyTransmitMode != _energyTransmitMode) PlayOneShot(Singleton<BanqueSonore>.Instance.data.energyCombineAppear, 1f);

                    graph.mainAnm.SetBool("initialized", true);
                    graph.mainAnm.SetInteger("enumCombine", 1);

                    break;
            }
            energyTransmitMode = _energyTransmitMode;
            graph.DisplaySkid(energyTargetType == EnergyTargetType.skidbladnir);
            UpdateTxtCiblage();
        }


        /// <summary>
        /// Shuts down every tower fed in the current mode. Solo targets each tower in Tour.liste on
        /// which Jeremie has a positive energy rate; combine targets the towers in the combine
        /// blocks. Each ShutdownTower call skips its own label refresh (withUpdate false), and one
        /// refresh runs at the end. Called with fromCmd false while closed, it returns before
        /// printing anything.
        /// </summary>
        public void ShutdownAll(bool fromCmd = true)
        {
            if (!fromCmd && !IsOpen()) return;

            EnergyTransmitMode oldStateCombine = energyTransmitMode;
            switch (oldStateCombine)
            {
                case EnergyTransmitMode.solo:
                    PrintSentence("shuttingSoloTower");
                    foreach (Tour tour in Tour.liste.Where(_t => _t.energyProfile.GetTauxByName(Camps.jeremie) > 0))
                    {
                        ShutdownTower(tour, false, fromCmd);
                    }

                    latestSoloTower = null;
                    break;

                case EnergyTransmitMode.combine:
                    PrintSentence("shuttingCombinedTower");
                    foreach (Tour item in graph.GetCombineEnabledTowers())
                    {
                        ShutdownTower(item, false, fromCmd);
                    }
                    break;
            }

            UpdateTxtCiblage();
        }


        /// <summary>
        /// Reacts to a skid undock reported with a tower. Surface towers are ignored. Any solo or
        /// combine block showing this tower has it shut down, and fromCmd false means this only
        /// takes effect while the window is open.
        /// </summary>
        public void OnSkidUndock(Tour _tour)
        {
            if (_tour.territoire.tType == TerritoireType.SURFACE) return;

            foreach (EnergySoloTourBloc item in graph.listeEnergySoloTourBloc)
            {
                if(item != null && item.tour != null && item.tour == _tour)
                    ShutdownTower(item.tour, true, false);
            }
            foreach (EnergyCombineTourBloc item in graph.listeEnergyCombineTourBloc)
            {
                if(item != null && item.tour != null && item.tour == _tour)
                    ShutdownTower(item.tour, true, false);
            }
        }

        /// <summary>
        /// On a shell disconnect, each non-surface tower of that supercomputer shown in a solo or
        /// combine block is shut down, again only while the window is open. Surface towers are left
        /// running.
        /// </summary>
        public void OnShellDisconnected(Supercalculateur _world)
        {
            foreach (EnergySoloTourBloc item in graph.listeEnergySoloTourBloc)
            {
                if (item != null && item.tour != null && item.tour.GetSuperc() == _world && item.tour.GetTerritoire().tType != TerritoireType.SURFACE)
                    ShutdownTower(item.tour, true, false);
            }
            foreach (EnergyCombineTourBloc item in graph.listeEnergyCombineTourBloc)
            {
                if (item != null && item.tour != null && item.tour.GetSuperc() == _world && item.tour.GetTerritoire().tType != TerritoireType.SURFACE)
                    ShutdownTower(item.tour, true, false);
            }
        }

        /// <summary>
        /// Stops energy to one tower and reports whether anything was stopped. Calls not coming
        /// from a command return false at once while the window is closed. In solo mode the tower
        /// must hold Jeremie energy. The request is refused (anomaly, false) when it is the tower
        /// XANA regularly sends energy to on that supercomputer. Otherwise Jeremie's energy is
        /// returned and a Jeremie activation is undone. In combine mode the first block holding the
        /// tower is cleared, and the result is true even if no block held it. Successful paths then
        /// reverse the case animations and, if withUpdate, refresh labels.
        /// </summary>
        public bool ShutdownTower(Tour _t, bool withUpdate = true, bool fromCmd = true)
        {
            if (!fromCmd && !IsOpen()) return false;

            PushFront(false);

            EnergyTransmitMode engState = energyTransmitMode;
            switch (engState)
            {
                #region solo
                case EnergyTransmitMode.solo:

                    if (_t.energyProfile.GetTauxByName(Camps.jeremie) > 0)
                    {
                        if (Camps.xana.utils.GetSendEnergyRegularlyTo(_t.GetSuperc()) == _t)
                        {
                            CompAnomaly(AnomalyString.TOUR_NOT_RECOGNIZED);
                            PlayOneShot(Singleton<BanqueSonore>.Instance.data.skTransClearSelection, 1f);
                            return false;
                        }
                        graph.fondTour.Play("energieTourExtract", -1, 0);
                        graph.toile.Raz(false);
                        _t.energyProfile.RendreEnergieCamp(Camps.jeremie);
                        if (_t.IsActivatedBy(Camps.jeremie))
                            _t.Desactiver(Camps.xana);
                        ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.energySoloTowerShutdown, 1f);
                    }
                    else
                    {
                        PlayOneShot(Singleton<BanqueSonore>.Instance.data.skTransClearSelection, 1f);
                        return false;
                    }

                    latestSoloTower = null;
                    break;
                #endregion                  

                #region combine
                case EnergyTransmitMode.combine:
                    foreach (EnergyCombineTourBloc item in graph.listeEnergyCombineTourBloc)
                    {
                        // Only the first matching block is cleared. A tower is expected in at most
                        // one block, which the duplicate check in SelectCombineTower keeps true.
                        if (item.tour == _t)
                        {
                            item.Clear(false);
                            latestSoloTower = null;
                            break;
                        }
                    }
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.energyCombineTowerShutdown, 1f);
                    break;
                    #endregion
            }

            //STOPPE L'EXTRACTION
            graph.case1.Play("energieCase1AnmReverse", 0, 1f);
            graph.case2.Play("energieCase2AnmReverse", 0, 1f);

            if (withUpdate) UpdateTxtCiblage();
            return true;
        }


        /// <summary>
        /// Routes a tower pick to the handler for the current mode.
        /// </summary>
        public void SelectSoloOrCombineTower(Tour _t)
        {
            if (energyTransmitMode == EnergyTransmitMode.solo)
            {
                SelectSoloTower(_t);
            }
            else
            {
                SelectCombineTower(_t);
            }
        }

        /// <summary>
        /// Needs an open window; otherwise only a not-opened message prints. The zoom sound plays
        /// only on the first selection after the animator was reset. Highlighting runs after
        /// UpdateTxtCiblage because that call rebuilds the solo blocks. Blocks showing this tower
        /// are then selected and all others deselected.
        /// </summary>
        public void SelectSoloTower(Tour _t)
        {
            if (IsOpen())
            {

                if (!graph.mainAnm.GetBool("initialized")) PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonEnergyTransfertZoom, 1f);
                graph.mainAnm.SetBool("initialized", true);

                latestSoloTower = _t;

                PrintText(MSG.GetWord("configTransfertTour") + " " + latestSoloTower.GetComponent<Tour>().GetDisplayableID_perSector());
                UpdateTxtCiblage();

                PlayOneShot(Singleton<BanqueSonore>.Instance.data.skTransSelect, 1f);
                foreach (EnergySoloTourBloc item in graph.listeEnergySoloTourBloc)
                {
                    if (item.tour == _t)
                    {
                        item.Select();
                    }
                    else
                    {
                        item.Deselect();
                    }
                }
            }
            else
            {
                PrintNotOpened();
            }



        }

        /// <summary>
        /// Adds a tower to the combine set after three checks in order. Availability comes first,
        /// and each failure raises its own anomaly. Then duplicates ("alreadyAdded"), then a silent
        /// cap of four towers. The tower goes into the first block with no tower. If none is free
        /// it is not stored, yet it still becomes latestSoloTower and the message prints.
        /// </summary>
        public void SelectCombineTower(Tour _tour)
        {
            if (IsOpen())
            {
                if(IsTowerUnavailableForCombine(new Tour[] { _tour }))
                {
                    return;
                }

                foreach (var item in graph.GetCombineEnabledTowers())
                {
                    if (item == _tour)
                    {
                        CompAnomalyWord("alreadyAdded", this);
                        return;
                    }
                }

                if (graph.GetCombineEnabledTowers().Length == 4) return;

                if (!graph.mainAnm.GetBool("initialized")) PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonEnergyTransfertZoom, 1f);
                graph.mainAnm.SetBool("initialized", true);

                PlayOneShot(Singleton<BanqueSonore>.Instance.data.energyCombineTowerLoad, 1f);
                latestSoloTower = _tour;
                UpdateTxtCiblage();

                EnergyCombineTourBloc emptyCombineBloc = null;
                foreach (EnergyCombineTourBloc item in graph.listeEnergyCombineTourBloc)
                {
                    if (item.tour == null)
                    {
                        emptyCombineBloc = item;
                        break;
                    }
                }

                if (emptyCombineBloc != null)
                    emptyCombineBloc.SetTowerData(_tour);

                PrintText(MSG.GetWord("configTransfertTourC") + " - " + latestSoloTower.GetComponent<Tour>().GetTerritoire().GetTranslatedName() + " " + latestSoloTower.GetComponent<Tour>().GetDisplayableID_perSector());

            }
            else
            {
                PrintNotOpened();
            }
        }

        /// <summary>
        /// Refreshes the labels and tower blocks; does nothing while closed. With a tower target
        /// the label reads "replika" only when the selected tower belongs to a Replika
        /// supercomputer. It reads "lyoko" otherwise, including when nothing is selected, and
        /// "skid" for a skid target. The sector label names the mode, and the matching block set is
        /// rebuilt.
        /// </summary>
        public void UpdateTxtCiblage()
        {
            if (IsOpen())
            {
                UnityEngine.Debug.Log("TRANSM/ UpdateTxtCiblage | " + energyTargetType + " | " + energyTransmitMode);
                if (energyTargetType == EnergyTargetType.tower)
                {
                    if (latestSoloTower != null && latestSoloTower.GetSuperc().IsReplika())
                    {
                        graph.TXTcible.text = "replika";
                    }
                    else
                    {
                        graph.TXTcible.text = "lyoko";
                    }
                }
                else
                {
                    graph.TXTcible.text = "skid";
                }
                switch (energyTransmitMode)
                {
                    case EnergyTransmitMode.solo:
                        graph.TXTsector.text = "solo";
                        UpdateSoloTowersInfos();
                        break;
                    case EnergyTransmitMode.combine:
                        graph.TXTsector.text = "combined";
                        graph.UpdateCombineTowersInfos();
                        break;
                }
            }
        }

        /// <summary>
        /// Bridge hook for tower state changes. It and OnAnyTowerDeactivated only refresh labels
        /// and blocks so the display reflects the new tower states.
        /// </summary>
        public void OnAnyTowerDestroyed()
        {
            UpdateTxtCiblage();
        }

        public void OnAnyTowerDeactivated()
        {
            UpdateTxtCiblage();
        }


        /// <summary>
        /// Fills the solo blocks in order, with val at -1 until the first slot is decided. If the
        /// selected tower is not yet activated by Jeremie, the first block shows it and the
        /// activated towers follow from index 0. Otherwise the blocks show activated towers from
        /// the first. Example with three blocks, selection T not activated and activated [A, B]:
        /// blocks show T, A, B. With no selection they show A, B and an empty block. Extra
        /// activated towers beyond the block count are not shown.
        /// </summary>
        void UpdateSoloTowersInfos()
        {
            int val = -1;
            Tour[] currentTowersJ = ((Camps)Camps.jeremie).GetActivatedTowers();
            UnityEngine.Debug.Log("TRANSM/ UpdateSoloTowersInfos - ToursJ=" + currentTowersJ.Length);
            foreach (EnergySoloTourBloc item in graph.listeEnergySoloTourBloc)
            {
                item.Clear(false);

                if (latestSoloTower != null && !latestSoloTower.IsActivatedBy(Camps.jeremie) && val == -1)
                {
                    item.SetTower(latestSoloTower, 0);
                    val++;
                }
                else
                {
                    // if no tower specified, show the one for the first slot
                    if (val == -1) val = 0;

                    if (currentTowersJ.Length > val)
                    {
                        item.SetTower(currentTowersJ[val], 0);
                        val++;
                    }
                }
            }
        }

        #region Extraction
        /// <summary>
        /// Visually withdraws the solo selection, only with an open window in solo mode. It plays
        /// the extraction animations and sound, resets the toile and drops latestSoloTower. Unlike
        /// ShutdownTower, it leaves the tower's energy profile and activation untouched. Labels
        /// refresh even when nothing was selected.
        /// </summary>
        public void Extraire()
        {
            if (IsOpen())
            {
                if (energyTransmitMode != EnergyTransmitMode.solo) return;

                if (latestSoloTower != null)
                {
                    
                    PushFront(false);
                    graph.fondTour.Play("energieTourExtract", -1, 0);
                    graph.case1.Play("energieCase1AnmReverse", 0, 1f);
                    graph.case2.Play("energieCase2AnmReverse", 0, 1f);
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.energySoloTowerShutdown, 1f);
                    graph.toile.Raz(false);
                    latestSoloTower = null;
                }
                UpdateTxtCiblage();
            }

        }
        #endregion

        #region COMBINE
        /// <summary>
        /// Validates every tower in the combine blocks. If one fails, its anomaly shows and false
        /// is returned. Otherwise it plays the send sound and animation, starts the graph's
        /// ContinueCombineDelayed coroutine and returns true, which OnCmd_Exe stores as
        /// isTransmitting. An empty combine set passes validation.
        /// </summary>
        public bool CombineExe()
        {
            if(IsTowerUnavailableForCombine(graph.GetCombineEnabledTowers()))
            {
                return false;
            }

            ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.energyCombineSend, 1f);
            graph.fondTour.Play("energieTourSend4", -1, 0);

            graph.StartCoroutine(graph.ContinueCombineDelayed());
            return true;
        }

        /// <summary>
        /// Checks towers in array order and stops at the first failure, raising one anomaly and
        /// returning true. A tower fails when it is not on a surface territory, not activated by
        /// XANA, IsKo() is true, its status is not AVAILABLE, or fog of war covers it. An empty
        /// array returns false.
        /// </summary>
        public bool IsTowerUnavailableForCombine(Tour[] tours)
        {
            foreach (Tour item in tours)
            {
                if(item.GetTerritoire().tType != TerritoireType.SURFACE)
                {
                    CompAnomalySentence("surfaceTowerNotRecognized");
                    return true;
                }
                if(!item.IsActivatedBy(Camps.xana) || item.IsKo() || item.status != VirtualBuildStatus.AVAILABLE)
                {
                    CompAnomalySentence("towerIsntAvailable");
                    return true;
                }
                if(item.fow.IsFowEnabled())
                {
                    CompAnomalyQueryFast(AnomalyString.SMALL_FOW_DETECTED, null, ReadmeCat.STATUT);
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region transm
        /// <summary>
        /// Sends energy to the solo tower; ignored while closed or in combine mode. With no
        /// selection, the tower is first looked up by universe ID and selected; -1 only logs an
        /// error before the lookup runs. If the selection's element type is TOUR, it plays the send
        /// animations, sound and a green ENERGY_TRANSM effect parented to the tower. It then
        /// returns without a label refresh. Otherwise the selection is dropped and labels refresh.
        /// </summary>
        public void SendEnergy(int tourIDuniv = -1)
        {
            if (IsOpen())
            {
                //TRANSMISSION

                //TOUR SOLO
                if (energyTransmitMode == EnergyTransmitMode.combine)
                {
                    return;
                }
                else
                {
                    if (latestSoloTower == null)
                    {
                        if(tourIDuniv == -1)
                        {
                            UnityEngine.Debug.LogError("cannot fix soloTower IDuniv missing, ID provided is -1");
                        }
                        SelectSoloTower(Tour.GetByUnivID(tourIDuniv));
                    }
                    if (latestSoloTower.elementType == ElementTypes.TOUR)
                    {
                        PushFront(false);
                        graph.fondTour.Play("energieTourSend", -1, 0);
                        graph.case1.Play("energieCase1Anm", -1, 0);
                        graph.case2.Play("energieCase2Anm", -1, 0);
                        PlayOneShot(Singleton<BanqueSonore>.Instance.data.energySoloTowerSend, 1f);

                        graph.toile.Complete(true, true, false);
                        VmapVfx.Create(FxType.ENERGY_TRANSM, latestSoloTower.transform.position, latestSoloTower.GetTerritoire(), latestSoloTower.gameObject.layer,
                            parent: latestSoloTower.gameObject, "Green").SetRotation(latestSoloTower.transform.rotation);
                        return;
                    }
                    else
                    {
                        latestSoloTower = null;
                    }

                }
                UpdateTxtCiblage();

            }
        }
        #endregion

        /// <summary>
        /// Time skips are allowed while the window is closed, or while it is open with no combined
        /// send in progress.
        /// </summary>
        public bool CanTimeSkip()
        {
            return (!IsOpen() || (IsOpen() && !isTransmitting));
        }

    }
}
