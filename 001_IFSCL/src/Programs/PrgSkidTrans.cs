/*
 * Runs a master-OS program window that moves virtualised warriors (LyokoGuerrier) in and out of
 * the Skidbladnir and its navskids in four modes: embarquement, debarquement, translation and
 * detranslation. Execution opens the window only while the Skidbladnir is materialised and docked,
 * and opening resets the mode to embarquement. The user picks warriors into per-mode selection
 * lists, and OnCmd_Exe asks the graph to animate the transfer. OnAnimationComplete then receives
 * the confirmed warriors and hands each one to the matching Lancer* method. The mode field and the
 * three lists are shared state, also read through ISkidTransView and the ProgramsBridge delegates.
 */
using UnityEngine;
using System.Collections.Generic;
using IFSCL.Skid;
using System.Linq;
using IFSCL.AbstractWorld;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    /// <summary>
    /// FSkidTransPrefab is the graph type that every graph call below reaches. Those calls run the
    /// animations, buttons, frames and circles, and this class keeps only the mode and the
    /// selections.
    /// </summary>
    public class PrgSkidTrans : ProgramsF<FSkidTransPrefab>, ISkidTransView
    {
        /// <summary>
        /// Each ISkidTransView call is forwarded straight to the graph, so a caller holding the
        /// interface can refresh the view without knowing the prefab type.
        /// </summary>
        void ISkidTransView.OnDriversUpdate() { graph.OnDriversUpdate(); }
        void ISkidTransView.UpdateNavskidButtonsStatus() { graph.UpdateNavskidButtonsStatus(); }
        void ISkidTransView.OnLwDevirted() { graph.OnLwDevirted(); }

        /// <summary>
        /// These read the field on every access, so a caller gets the current list even after
        /// DeselectLW has replaced the field with a rebuilt list.
        /// </summary>
        List<LyokoGuerrier> ISkidTransView.dbqSelection => dbqSelection;
        List<LyokoGuerrier> ISkidTransView.tslSelection => tslSelection;
        List<LyokoGuerrier> ISkidTransView.dtlSelection => dtlSelection;

        /// <summary>
        /// Unity runs this once after assemblies load and before any scene loads, so the bridge
        /// delegates exist before other code asks for them.
        /// </summary>
        [UnityEngine.RuntimeInitializeOnLoadMethod(UnityEngine.RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge()
        {
            // The instance is looked up on every call rather than cached, so the delegate always
            // targets the current master-OS program.
            ProgramsBridge.skidTransScView = () => ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.master);
            ProgramsBridge.skidTransDbgSelectionsSC = () =>
            {
                var sc = ProgramsF.GetAByOS<PrgSkidTrans>(OSTarget.master);
                // Callers get null while the window is closed and must check for it. When the
                // window is open the array order is fixed as debarquement, translation,
                // detranslation.
                if (!sc.IsOpen(false)) return null;
                return new List<LyokoGuerrier>[] { sc.dbqSelection, sc.tslSelection, sc.dtlSelection };
            };
        }

        /// <summary>
        /// Holds the debarquement selection. Embarquement keeps no list in this class: in that mode
        /// SelectLw only refreshes the graph.
        /// </summary>
        public List<LyokoGuerrier> dbqSelection = new List<LyokoGuerrier>();
        public List<LyokoGuerrier> tslSelection = new List<LyokoGuerrier>();
        public List<LyokoGuerrier> dtlSelection = new List<LyokoGuerrier>();
        /// <summary>
        /// Starts as the enum default and changes only through SetMode. The nothing value marks the
        /// closed state set by OnCloseFinished.
        /// </summary>
        public SkidTransMode skidTransMode;

        /// <summary>
        /// Opens only from the closed state. If the window is already open, the only result is the
        /// "already opened" message.
        /// </summary>
        public override void Execution(bool _withErrorMessage = true, bool _direct = false)
        {
            if (etat == OpenCloseStatus.close)
            {
                // The Skidbladnir must be materialised and also docked. When it is materialised
                // but not docked, an anomaly is raised instead of opening.
                if (VarG.skidbladnir.IsMater())
                {
                    if (VarG.skidbladnir.IsDocked()) OpenWin(_withErrorMessage, _direct);
                    else CompAnomaly(AnomalyString.noDockSkTrans);
                }
                else
                {
                    // Fills the [X] placeholder of the localised sentence with the Skidbladnir's
                    // translated name.
                    MSG.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("cannotFoundTargetX").Replace("[X]", VarG.skidbladnir.GetTranslatedName()), OSTarget.master);
                }
            }
            else PrintAlreadyOpened(MSGcolor.green);
        }

        #region Methodes specifiques
        /// <summary>
        /// Opening always tries to start in embarquement mode without printing a message. SetMode
        /// is skipped silently when already in that mode, and it refuses with a message while the
        /// graph is animating.
        /// </summary>
        public override void OnOpenStarted(bool direct)
        {
            SetMode(SkidTransMode.embarquement, false);
            // Runs after SetMode, so it acts on the new mode. In embarquement this only refreshes
            // the graph, because there is no list to clear.
            UnSelectAll();
            // Both 3D views stay shown while the window is open, and OnCloseFinished hides them
            // again.
            SkidEmbarking3D.Instance.Show(true);
            GarageSkid3D.Instance.Show(true);
            // These frame, circle and mission refreshes read state that SetMode has just changed,
            // so they must run after it.
            graph.UpdateCadresStatus();
            graph.UpdateCircleColors();
            graph.CheckMissionBloc();
        }

        public void OnMissionStateChanged()
        {
            graph.CheckMissionBloc();
        }

        /// <summary>
        /// The last argument to Animator.Play is normalized time 0, which restarts the pilot-change
        /// state from its beginning even if it is already playing.
        /// </summary>
        public void OnNewPilotSet()
        {
            ASF_PlayOneShot(BanqueSonore.Instance.data.skTransSelect, 1f);
            graph.UpdateCircleVisuals();
            graph.animator.Play("skidTransMode_ChangePilot", graph.animator.GetLayerIndex("Base Layer"), 0f);
        }

        public override void OnOpenFinished(bool direct)
        {
            graph.AnmOnSetModeComplete();
        }

        /// <summary>
        /// Closing hides the 3D views and empties all three lists, whatever the mode. It then sets
        /// the mode to nothing, which SetMode never announces even with withMSG true.
        /// </summary>
        public override void OnCloseFinished()
        {
            SkidEmbarking3D.Instance.Hide(false);
            GarageSkid3D.Instance.Hide(false);
            dbqSelection.Clear(); dtlSelection.Clear(); tslSelection.Clear();
            SetMode(SkidTransMode.nothing, true);
        }

        /// <summary>
        /// Chooses warriors by mode and adds each one through SelectLw, so every added warrior also
        /// plays a select sound and refreshes the buttons. Three eligible warriors give three
        /// sounds.
        /// </summary>
        public void SelectAll()
        {
            Debug.Log("trySelectAll");
            switch (skidTransMode)
            {
                case SkidTransMode.debarquement:
                case SkidTransMode.translation:
                    // SelectLw still drops any warrior that has no button in graph.btnSkidLw, so
                    // this filter alone does not guarantee selection.
                    foreach (var lgg in LyokoGuerrier.listeLG.Where(lgg => lgg.IsVirt() && lgg.IsInSkidbladnirOrNavskid(false)))
                        SelectLw(lgg);
                    // Refreshes translation once more after the loop, so the graph updates even
                    // when no warrior qualified.
                    if (skidTransMode == SkidTransMode.translation) graph.OnLwSetForTSL(); break;
                case SkidTransMode.embarquement:
                    foreach(var lgg in LyokoGuerrier.listeLG.Where(lgg => lgg.IsVirt() && LyokoGuideUtilities.CanEmbark(lgg)))
                    {
                        // On OCEAN territory a warrior counts only when standing on a pod. The
                        // continue skips the skid-proximity test that applies everywhere else.
                        if (lgg.GetGuide().territoire.tType == TerritoireType.OCEAN)
                        {
                            if (lgg.GetGuide().skidPodProfile.IsOnAnyPod()) SelectLw(lgg);
                            continue;
                        }
                        if (lgg.GetGuide().HasSkidProximity()) SelectLw(lgg);
                    }
                    graph.OnLwSetForEBQ(); break;
                case SkidTransMode.detranslation:
                    // Only warriors translated on the Replika and under olympe control qualify.
                    // Others are skipped even if they are translated.
                    foreach (var lgg in LyokoGuerrier.listeLG.Where(lgg => lgg.IsVirt() && lgg.IsTranslatedOnReplika() && lgg.controle == XanaControlStatus.olympe))
                        SelectLw(lgg);
                    graph.OnLwSetForDTL();
                    break;
            }
        }

        /// <summary>
        /// Returns false in embarquement and nothing modes, because neither has a selection list
        /// here.
        /// </summary>
        public bool IsLwSelected(LyokoGuerrier _lg)
        {
            switch (skidTransMode)
            {
                case SkidTransMode.debarquement: return dbqSelection.Contains(_lg);
                case SkidTransMode.detranslation: return dtlSelection.Contains(_lg);
                case SkidTransMode.translation: return tslSelection.Contains(_lg);
            }
            return false;
        }

        /// <summary>
        /// Adds a warrior to the current mode's list without duplicates, then refreshes the buttons
        /// and plays a sound. The sound plays even when nothing was added.
        /// </summary>
        public void SelectLw(LyokoGuerrier _lg)
        {
            if (_lg != null) EvdevoTools.DebugLogList.LogSkTrans("_lg: " + _lg.nomTraduit);

            switch (skidTransMode)
            {
                case SkidTransMode.debarquement:
                    // For debarquement and translation a warrior is added only if some skid button
                    // references it. Detranslation has no such check.
                    if (graph.btnSkidLw.Any(skidBtn => skidBtn.lgREF == _lg))
                        if (!dbqSelection.Contains(_lg)) 
                            dbqSelection.Add(_lg); break;
                case SkidTransMode.translation:
                    if (graph.btnSkidLw.Any(skidBtn => skidBtn.lgREF == _lg))
                        if (!tslSelection.Contains(_lg)) 
                            tslSelection.Add(_lg);
                    graph.OnLwSetForTSL(); break;
                // Embarquement stores nothing and only refreshes the graph.
                case SkidTransMode.embarquement:
                    graph.OnLwSetForEBQ(); break;
                case SkidTransMode.detranslation:
                    if (!dtlSelection.Contains(_lg)) dtlSelection.Add(_lg);
                    graph.OnLwSetForDTL(); break;
            }
            graph.UpdateUserButtonsOnly();
            PlayOneShot(BanqueSonore.Instance.data.skTransSelect);
        }

        /// <summary>
        /// Removes the first occurrence, then rebuilds the list without nulls. Rebuilding replaces
        /// the list instance, so an earlier reference to the old list no longer matches the field.
        /// </summary>
        public void DeselectLW(LyokoGuerrier _lg)
        {
            PlayOneShot(BanqueSonore.Instance.data.skTransClearSelection);

            switch (skidTransMode)
            {
                // Embarquement and nothing have no branch, so in those modes only the two sounds
                // play and the buttons refresh.
                case SkidTransMode.translation:
                    tslSelection.Remove(_lg);
                    tslSelection = tslSelection.Where(x => x!=null).ToList();
                    graph.OnLwSetForTSL(); break;
                case SkidTransMode.debarquement:
                    dbqSelection.Remove(_lg);
                    dbqSelection = dbqSelection.Where(x => x != null).ToList();
                    graph.OnLwSetForEBQ(); break;
                case SkidTransMode.detranslation:
                    dtlSelection.Remove(_lg);
                    dtlSelection = dtlSelection.Where(x => x != null).ToList();
                    graph.OnLwSetForDTL(); break;
            }
            graph.UpdateUserButtonsOnly();
            PlayOneShot(BanqueSonore.Instance.data.skTransSelect);
        }

        /// <summary>
        /// Debarquement clears its list without a graph refresh call, and embarquement only
        /// refreshes because it has no list. The button refresh at the end runs in every mode.
        /// </summary>
        public void UnSelectAll()
        {
            PlayOneShot(BanqueSonore.Instance.data.skTransClearSelection);

            if (skidTransMode == SkidTransMode.debarquement) dbqSelection.Clear();
            else if (skidTransMode == SkidTransMode.translation) { tslSelection.Clear(); graph.OnLwSetForTSL(); }
            else if (skidTransMode == SkidTransMode.embarquement) graph.OnLwSetForEBQ();
            else if (skidTransMode == SkidTransMode.detranslation) { dtlSelection.Clear(); graph.OnLwSetForDTL(); }
            graph.UpdateUserButtonsOnly();
        }

        /// <summary>
        /// Does nothing when the requested mode equals the current one, so the sound and the graph
        /// update happen only on a real change.
        /// </summary>
        public void SetMode(SkidTransMode _skidTransMode, bool withMSG = true)
        {
            if (skidTransMode != _skidTransMode)
            {
                // Returns before assigning, so while the graph animates the mode and the graph
                // stay unchanged and only a yellow notice is printed.
                if (graph.IsAnimating) { PrintSentence("alreadyChangingMode", MSGcolor.yellow); return; }

                PlayOneShot(BanqueSonore.Instance.data.skTransModeChange);
                skidTransMode = _skidTransMode;
                graph.SetTransMode(skidTransMode);
                // The printed label is the enum name passed through MSG.GetWord. For example,
                // translation prints "skid mode => " followed by the word found for "translation".
                if (withMSG && _skidTransMode != SkidTransMode.nothing) PrintText("skid mode => " + MSG.GetWord(skidTransMode.ToString()), MSGcolor.green);
            }
        }

        /// <summary>
        /// Checks run in order: the instance exists and is materialised, then it is not drained,
        /// then the graph agrees to animate. The transfer itself happens later, in
        /// OnAnimationComplete.
        /// </summary>
        public override void OnCmd_Exe() 
        {
            if (Skidbladnir.instance == null || !Skidbladnir.instance.IsMater())
            {
                EvdevoTools.DebugLogList.LogSkTrans("skid instance cannot be found");
                return;
            }

            if (Skidbladnir.instance.IsSkidbladnirDrained())
            {
                CompAnomaly(AnomalyString.skidAlmostDrained);
                return;
            }

            // A true result means the graph started a transfer animation. Only a false result
            // reaches the "no warrior found" message.
            if (graph.AnimerTransfert()) 
            {
                // Nothing mode is only logged and does not stop the method. The switch below then
                // plays no send sound.
                if (skidTransMode == SkidTransMode.nothing) EvdevoTools.DebugLogList.LogSkTrans("skidTransMode IS NONE"); 

                switch(skidTransMode)
                {
                    case SkidTransMode.embarquement: ASF_PlayOneShot(BanqueSonore.Instance.data.skTransEbqSend, 1f); break;
                    case SkidTransMode.debarquement: ASF_PlayOneShot(BanqueSonore.Instance.data.skTransDbqSend, 1f); break;
                    case SkidTransMode.translation: ASF_PlayOneShot(BanqueSonore.Instance.data.skTransTslSend, 1f); break;
                    case SkidTransMode.detranslation: ASF_PlayOneShot(BanqueSonore.Instance.data.skTransDtrSend, 1f); break;
                }
                return; 
            }
            PrintSentence("noLgFoundToDoSkidTransfer", MSGcolor.yellow);
        }

        /// <summary>
        /// Applies the transfer to each confirmed warrior that is still virtualised. Warriors that
        /// fail a check stay in their selection list, except in translation mode, which is cleared
        /// afterwards.
        /// </summary>
        public void OnAnimationComplete(List<LyokoGuerrier> confirmedLW)
        {
            foreach (var _lg in confirmedLW.Where(_lg => _lg.IsVirt()))
            {
                switch (skidTransMode)
                {
                    case SkidTransMode.debarquement:
                        // Debarquement requires the warrior to be untranslated, inside a skid or
                        // navskid and still selected. It is removed from the list only once its
                        // exit is launched.
                        if (!_lg.IsTranslatedOnReplika() && _lg.IsInSkidbladnirOrNavskid(true) && dbqSelection.Contains(_lg)) { LancerDebarquement(_lg); dbqSelection.Remove(_lg); } break;
                    case SkidTransMode.embarquement:
                        // Embarquement checks the docked status twice, through GetStatus and
                        // IsDocked, and needs a current pod. It checks no selection, and the bool
                        // returned by LancerEmbarquement is ignored.
                        if (Skidbladnir.instance.GetStatus() == VirtualBuildStatus.docked && Skidbladnir.instance.IsDocked() && _lg.GetGuide().skidPodProfile.HasCurrentPod()) 
                            LancerEmbarquement(_lg); 
                        break;
                    case SkidTransMode.translation:
                        if (Skidbladnir.instance.GetStatus() == VirtualBuildStatus.docked && Skidbladnir.instance.IsDockedToTower())
                        {
                            // The docked tower is looked up again for every warrior. When the
                            // tower is not active for the player or an ally, only a warning is
                            // logged and nobody is translated.
                            bool tourActive = Tour.GetByUnivID(Skidbladnir.instance.GetDockedTower(), null, false, null).IsActivatedByPlayerOrAlly();
                            if (tourActive)
                            {
                                if (!_lg.IsTranslatedOnReplika() && _lg.IsInSkidbladnirOrNavskid(true) && tslSelection.Contains(_lg))
                                {
                                    // Blocks are checked in a fixed order: active DNA mode, then
                                    // unconscious or supersmoke, then a translation already made
                                    // this time unit. Only the first matching anomaly is raised.
                                    if (_lg.dnaProtocols.state != DnaModes.none) CompAnomaly(AnomalyString.dnaModeStillContinue);
                                    else if (_lg.IsUnconscious() || _lg.GetGuide().supersmokeProfile.IsIt()) CompAnomaly(AnomalyString.concienceEffect);
                                    else if (_lg.virtualProtocols.translatedOnceDuringTimeUnit) CompAnomaly(AnomalyString.multitranslationProtocolEffect);
                                    else { LancerTranslation(_lg); tslSelection.Remove(_lg); }
                                }
                            }
                            else UnityEngine.Debug.LogWarning("tower not activated !");
                        }
                        break;
                    case SkidTransMode.detranslation:
                        // Detranslation always uses the normal type and removes the warrior only
                        // after it is launched.
                        if (_lg.IsTranslatedOnReplika() && dtlSelection.Contains(_lg)) { LancerDetranslation(_lg, DetranslationType.normal); dtlSelection.Remove(_lg); } break;
                }
            }

            // Translation empties its whole selection afterwards, including warriors blocked by an
            // anomaly, so they must be picked again.
            if (skidTransMode == SkidTransMode.translation) UnSelectAll();
            
            // The receive sound plays in every transfer mode even when no warrior actually moved.
            switch (skidTransMode)
            {
                case SkidTransMode.embarquement: ASF_PlayOneShot(BanqueSonore.Instance.data.skTransEbqReceive, 1f); break;
                case SkidTransMode.debarquement: ASF_PlayOneShot(BanqueSonore.Instance.data.skTransDbqReceive, 1f); break;
                case SkidTransMode.translation: ASF_PlayOneShot(BanqueSonore.Instance.data.skTransTslReceive, 1f); break;
                case SkidTransMode.detranslation: ASF_PlayOneShot(BanqueSonore.Instance.data.skTransDtrReceive, 1f); break;
            }
            graph.UpdateNavskidButtonsStatus();
        }

        /// <summary>
        /// The gendockT and hangarD dock types reopen through Execution with error messages off,
        /// and every other dock type closes the window. When the window is already open, Execution
        /// only prints the already-opened notice.
        /// </summary>
        public void OnDockingStatusChange(SeaVehicleDockType dockType)
        {
            if (dockType == SeaVehicleDockType.gendockT || dockType == SeaVehicleDockType.hangarD) { Execution(false); return; }
            CloseWin(false);
        }

        /// <summary>
        /// The navskid handlers refresh the graph only while the window is open. The virtual-status
        /// variant also refreshes the navskid buttons.
        /// </summary>
        public void OnNavskid_VirtualStatusChanged()
        {
            if (!IsOpen(false)) return;
            graph.UpdateCadresStatus();
            graph.UpdateCircleColors();
            graph.UpdateNavskidButtonsStatus();
        }

        public void OnNavskid_DockingStatusChanged()
        {
            if (!IsOpen(false)) return;
            graph.UpdateCadresStatus();
            graph.UpdateCircleColors();
        }

        public void OnPodLwTransition()
        {
            if (IsOpen(false)) graph.OnPodLwTransition();
        }

        /// <summary>
        /// Appel automatique, ne pas appeler manuellement. 
        /// </summary>
        public override void OnSkidDemater(DematerOriginType dematerOriginType)
        {
            // Closing here leads on to OnCloseFinished, which clears the selections and the mode.
            CloseWin(false);
        }
        #endregion

        /// <summary>
        /// Returns false silently when power is off, when there is no current pod, or when the
        /// warrior's territory differs from the Skidbladnir's. Later refusals show an anomaly
        /// naming the warrior before returning false.
        /// </summary>
        public bool LancerEmbarquement(LyokoGuerrier LGuerrier)
        {
            if (Skidbladnir.instance.rawPowerState != RawPowerState.on) return false;

            LyokoElement pod = LGuerrier.GetGuide().skidPodProfile.GetCurrentPod();
            if (pod == null) return false;

            if(Skidbladnir.instance.GetGuide().territoire != LGuerrier.GetGuide().territoire) return false;

            // Each vehicle matches both its embarking pod and its tower pod. The Skidbladnir
            // refuses only when it has a sea driver.
            if (pod == VarG.carthageParam.embarkingPod_skidbladnir || pod == SkidbladnirVmap.instance.towerPod_skid)
                if (Skidbladnir.instance.seaDriver != null) 
                { PrgAnomaly.ExecuteDetailled(OSTarget.master, MSG.GetSentence("skidCannotEmbarkLW").Replace("[X]", LGuerrier.nomTraduit), ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.master), true); return false; }
            
            // A navskid refuses when it has a sea driver or is not materialised. The P, R, Y and S
            // checks below repeat this pattern.
            if (pod == VarG.carthageParam.embarkingPod_navskidP || pod == SkidbladnirVmap.instance.towerPod_navskidP)
                if (VarG.navskidP.seaDriver != null || !VarG.navskidP.IsMater()) 
                { PrgAnomaly.ExecuteDetailled(OSTarget.master, MSG.GetSentence("skidCannotEmbarkLW").Replace("[X]", LGuerrier.nomTraduit), ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.master), true); return false; }

            if (pod == VarG.carthageParam.embarkingPod_navskidR || pod == SkidbladnirVmap.instance.towerPod_navskidR)
                if (VarG.navskidR.seaDriver != null || !VarG.navskidR.IsMater()) 
                { PrgAnomaly.ExecuteDetailled(OSTarget.master, MSG.GetSentence("skidCannotEmbarkLW").Replace("[X]", LGuerrier.nomTraduit), ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.master), true); return false; }

            if (pod == VarG.carthageParam.embarkingPod_navskidY || pod == SkidbladnirVmap.instance.towerPod_navskidY)
                if (VarG.navskidY.seaDriver != null || !VarG.navskidY.IsMater())
                { PrgAnomaly.ExecuteDetailled(OSTarget.master, MSG.GetSentence("skidCannotEmbarkLW").Replace("[X]", LGuerrier.nomTraduit), ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.master), true); return false; }

            if (pod == VarG.carthageParam.embarkingPod_navskidS || pod == SkidbladnirVmap.instance.towerPod_navskidS)
                if (VarG.navskidS.seaDriver != null || !VarG.navskidS.IsMater())
                { PrgAnomaly.ExecuteDetailled(OSTarget.master, MSG.GetSentence("skidCannotEmbarkLW").Replace("[X]", LGuerrier.nomTraduit), ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.master), true); return false; }

            // Runs CanEmbark again with false as its second argument, after the per-vehicle driver
            // checks.
            if (!LyokoGuideUtilities.CanEmbark(LGuerrier, false))
            { PrgAnomaly.ExecuteDetailled(OSTarget.master, MSG.GetSentence("skidCannotEmbarkLW").Replace("[X]", LGuerrier.nomTraduit), ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.master), true); return false; }

            // Picks the first vehicle in list order whose nom occurs in the pod's name as a
            // substring. It returns false when no vehicle name matches.
            foreach (SeaVehicle seaVeh in SeaVehicle.listeSeaVehicles)
            {
                if (seaVeh == null) UnityEngine.Debug.LogError("seaVehicle is null");
                if (pod.name.Contains(seaVeh.nom))
                {
                    LGuerrier.GetGuide().vehicleProfile.GetIn_SkidbladnirOrNavskid(LGuerrier, seaVeh);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Needs only raw power. The warrior leaves the vehicle named by its own vehicle profile's
        /// build.
        /// </summary>
        public void LancerDebarquement(LyokoGuerrier LGuerrier)
        {
            if (Skidbladnir.instance.rawPowerState != RawPowerState.on) return;
            
            LGuerrier.GetGuide().vehicleProfile.GetOut_SeaVehicle(false, false, LGuerrier.GetGuide().vehicleProfile.build.nom);
        }

        public void LancerTranslation(LyokoGuerrier LGuerrier)
        {
            Debug.Log("LancerTranslation " + Skidbladnir.instance.rawPowerState);
            // Skips silently when power is off or the warrior is already translated.
            if (Skidbladnir.instance.rawPowerState != RawPowerState.on || LGuerrier.IsTranslatedOnReplika())
                return;

            LGuerrier.Translater();
        }

        /// <summary>
        /// Unlike embarking, only the embarking pods are compared here, not the tower pods. The
        /// same driver and materialisation rules decide the refusal.
        /// </summary>
        public bool LancerDetranslation(LyokoGuerrier LGuerrier, DetranslationType _dType)
        {
            if (Skidbladnir.instance.rawPowerState != RawPowerState.on) return false;
            Debug.Log("Lancer detranslation " + LGuerrier.nomTraduit);

            // The as cast gives null when the current pod is not a CarthageElement.
            CarthageElement pod = LGuerrier.GetGuide().skidPodProfile.GetCurrentPod() as CarthageElement;

            if (pod == VarG.carthageParam.embarkingPod_skidbladnir)
                if (Skidbladnir.instance.seaDriver != null) 
                { PrgAnomaly.ExecuteDetailled(OSTarget.master, MSG.GetSentence("skidCannotDetranslateLW").Replace("[X]", LGuerrier.nomTraduit), ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.master), true); return false; }

            if (pod == VarG.carthageParam.embarkingPod_navskidP)
                if (VarG.navskidP.seaDriver != null || !VarG.navskidP.IsMater()) 
                { PrgAnomaly.ExecuteDetailled(OSTarget.master, MSG.GetSentence("skidCannotDetranslateLW").Replace("[X]", LGuerrier.nomTraduit), ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.master), true); return false; }

            if (pod == VarG.carthageParam.embarkingPod_navskidR)
                if (VarG.navskidR.seaDriver != null || !VarG.navskidR.IsMater()) 
                { PrgAnomaly.ExecuteDetailled(OSTarget.master, MSG.GetSentence("skidCannotDetranslateLW").Replace("[X]", LGuerrier.nomTraduit), ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.master), true); return false; }

            if (pod == VarG.carthageParam.embarkingPod_navskidY)
                if (VarG.navskidY.seaDriver != null || !VarG.navskidY.IsMater()) 
                { PrgAnomaly.ExecuteDetailled(OSTarget.master, MSG.GetSentence("skidCannotDetranslateLW").Replace("[X]", LGuerrier.nomTraduit), ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.master), true); return false; }

            if (pod == VarG.carthageParam.embarkingPod_navskidS)
                if (VarG.navskidS.seaDriver != null || !VarG.navskidS.IsMater()) 
                { PrgAnomaly.ExecuteDetailled(OSTarget.master, MSG.GetSentence("skidCannotDetranslateLW").Replace("[X]", LGuerrier.nomTraduit), ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.master), true); return false; }
            
            // Reached only when no pod check refused. The caller's DetranslationType is passed
            // through unchanged.
            LGuerrier.Detranslater(_dType);
            return true;
        }
    }
}
