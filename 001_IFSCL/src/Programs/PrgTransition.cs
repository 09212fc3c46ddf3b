/*
 * Runs the window that moves characters between the real and virtual worlds: scanning,
 * virtualisation to a tower, character, vehicle, skid or coordinates, returns from the frontier
 * (revirt), devirtualisation, DNA views and sector display. Commands pick a target into the shared
 * GameScene.gVirtData and start the virt procedure. Virtualiser then plays the earth animation,
 * and OnEndAnimVirt creates a guide for each character in VarG.virtingliste. The static flags
 * virtInProgress, revirtInProgress and scanInProgress gate re-entry and tab changes, and
 * OnGraphCreated resets them. SetUpperTabType is the single path for changing the selected tab and
 * the selected character, so most event handlers end by calling it.
 */
using System;
using System.Linq;
using TMPro;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using IFSCL.Database;
using IFSCL.Save;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    /// <summary>
    /// Callbacks from scanners, guides, the DNA system and the transfer code reach this window
    /// through the public On* methods, and RegisterProgramsBridge exposes a subset as static
    /// delegates.
    /// </summary>
    public class PrgTransition : ProgramsF<FTransitionPrefab>, ITransitionView
    {
        /// <summary>
        /// Created on first access by the property below, so every caller shares one activity
        /// object.
        /// </summary>
        ProgramActivity _frontrevirtProc;
        public ProgramActivity frontrevirtProc
        {
            // The label is passed as a lambda, so the translated word is fetched when the activity
            // asks for it rather than at construction.
            get { return _frontrevirtProc ?? (_frontrevirtProc = new ProgramActivity(this, ActivityKind.procedure, () => MSG.GetWord("revirt"))); }
        }

        public AudioSource channel = new AudioSource();

        /// <summary>
        /// Sector shown in the Sector tab; null means none. OnSectorDestruction clears it when that
        /// sector is destroyed while shown.
        /// </summary>
        public Territoire sectorDisplayed;
        /// <summary>
        /// Charge from the previous UpdateFrontCharge call, used to play the charge sound only when
        /// the value moves.
        /// </summary>
        public float lastSavedCharge;

        /// <summary>
        /// Character whose tab is selected, or CharacterBase.NonDefini; SetUpperTabType rewrites it
        /// on every tab change.
        /// </summary>
        public CharacterBase selectedLw;

        /// <summary>
        /// Character and DNA mode from the last completed tab setup; SetUpperTabType compares
        /// against these to tell whether the displayed character changed.
        /// </summary>
        public CharacterBase lastLwDisplayed;
        public DnaModes lastDnaModeDisplayed;
        /// <summary>
        /// KillDna puts this back to NotDisplayed on open, close and whenever DNA is hidden.
        /// </summary>
        public DnaModes dnaMode = DnaModes.NotDisplayed;
        public bool isDnaCurrentlyDisplayed;

        /// <summary>
        /// Static, so these flags are shared by every window instance and survive until
        /// OnGraphCreated or the end-of-procedure methods clear them.
        /// </summary>
        public static bool revirtInProgress = false;
        public static bool virtInProgress = false;
        public static bool scanInProgress = false;

        /// <summary>
        /// Explicit interface members let the view layer read the DNA mode and forward translation
        /// status changes without seeing the rest of this class.
        /// </summary>
        DnaModes ITransitionView.dnaMode { get { return dnaMode; } }
        void ITransitionView.OnLgTranslatedStatusChange(LyokoGuerrier _lg) { graph.OnLgTranslatedStatusChange(_lg); }

        /// <summary>
        /// Unity runs this once after the first scene loads, filling ProgramsBridge's static
        /// delegates so code that cannot reference this class can still drive the window.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge()
        {
            // Each lambda looks the window up with GetA_SC at call time, so no instance is
            // captured and a recreated window is picked up automatically.
            ProgramsBridge.transitionSetRawFusionTextureSC = (Texture _t) => { GetA_SC<PrgTransition>().graph.rawFusion.texture = _t; };
            ProgramsBridge.transitionSetRawConfusionTextureSC = (Texture _t) => { GetA_SC<PrgTransition>().graph.rawConfusion.texture = _t; };
            ProgramsBridge.transitionSetRawEchangeTextureSC = (Texture _t) => { GetA_SC<PrgTransition>().graph.rawEchange.texture = _t; };
            ProgramsBridge.transitionSetRawTransLgTextureSC = (Texture _t) => { GetA_SC<PrgTransition>().graph.rawTransLg.texture = _t; };
            ProgramsBridge.transitionTerminerDevirtSC = (bool _bp) => { GetA_SC<PrgTransition>().Terminer_devirt(_bp); };
            // Reads the static flag directly, so it answers even when no window instance exists.
            ProgramsBridge.transitionScanInProgress = () => { return scanInProgress; };
            ProgramsBridge.transitionOnCutsceneInterruption = () => { GetA_SC<PrgTransition>().OnCutsceneInterruption(); };
            // True only when CheckUnstableVirt rates Carthage as VirtForbidden.
            ProgramsBridge.transitionCarthageIsSecuredBlock = () => { return PrgTransition.CheckUnstableVirt(VarG.carthage) == UnstableVirtType.VirtForbidden ; };
            ProgramsBridge.transitionOnLwEntersScanographe = (LyokoGuerrier _lg) => { GetA_SC<PrgTransition>().OnLwEntersScanographe(_lg); };
            ProgramsBridge.transitionOnScanographeChange = () => { GetA_SC<PrgTransition>().OnScanographe_Change(); };
            ProgramsBridge.transitionSelectedLwName = () => { return GetA_SC<PrgTransition>().selectedLwName; };
            ProgramsBridge.transitionHScanToScan = (LyokoGuerrier _lg) => { GetA_SC<PrgTransition>().HScanToScan(_lg); };
            ProgramsBridge.transitionUpdateCamCasesLG = () => { GetA_SC<PrgTransition>().graph.virtFond.UpdateCamCases_LG(); };
            ProgramsBridge.transitionUpdateScanographesGauges = () => { GetA_SC<PrgTransition>().graph.stayContent.UpdateScanographesGauges(); };
            ProgramsBridge.transitionOnEndAnimScan = () => { GetA_SC<PrgTransition>().OnEndAnimScan(); };
            ProgramsBridge.transitionScView = () => { return GetA_SC<PrgTransition>(); };
            ProgramsBridge.transitionCheckUnstableVirt = (Territoire _t) => { return PrgTransition.CheckUnstableVirt(_t); };
            // The lookup is made with true and followed by a null-conditional call, so the status
            // refresh is skipped when that lookup yields nothing.
            ProgramsBridge.transitionUpdateSectorStatusIfExists = () => { GetA_SC<PrgTransition>(true)?.UpdateSectorStatus(); };
            ProgramsBridge.transitionFrontierComplete7 = () => { GetA_SC<PrgTransition>().graph.transitionFrontier.carreauxSept.Complete(false); };
            ProgramsBridge.transitionFrontierSetChargeFill = (float _v) => { GetA_SC<PrgTransition>().graph.transitionFrontier.charge.fillAmount = _v; };
            ProgramsBridge.transitionFrontierChargesCrossFade = (string _anim, float _t) => { GetA_SC<PrgTransition>().graph.transitionFrontier.chargesV.CrossFade(_anim, _t); };
            // Re-applies the currently selected tab, forcing its contents to rebuild as if the
            // user had clicked it.
            ProgramsBridge.transitionSetUpperTabFromSelected = () => { var p = GetA_SC<PrgTransition>(); p.SetUpperTabType(p.graph.upperTabManager.GetSelected(), true); };
            // Maps a repair name onto one of the five DNA analysis sub-objects and plays the state
            // built from it; for "fusion" that is "analysis_fusion_repair". Any other string
            // leaves sub null and plays nothing.
            ProgramsBridge.transitionPlayAnalysisRepairAnim = (string _which) =>
            {
                var ens = GetA_SC<PrgTransition>().graph.analysisEnsemble;
                GameObject sub = null;
                switch (_which)
                {
                    case "exchange":      sub = ens.dnaExchange; break;
                    case "dissociation":  sub = ens.dnaDissociation; break;
                    case "fusion":        sub = ens.dnaFusion; break;
                    case "confusion":     sub = ens.dnaConfusion; break;
                    case "inversion":     sub = ens.dnaInversion; break;
                }
                if (sub != null) sub.GetComponent<Animator>().Play("analysis_" + _which + "_repair");
            };
            // Runs the anomaly query against this window on the Data OS, so the output appears in
            // the transition console.
            ProgramsBridge.transitionExecuteQueryFast = (AnomalyString _q, ReadmeCat _cat) => { PrgAnomaly.ExecuteQueryFast(_q, GetA_SC<PrgTransition>(), OSTarget.Data, _cat); };
        }
        /// <summary>
        /// Plain alias for selectedLw; both names read and write the same field.
        /// </summary>
        public CharacterBase selectedLwName { get => selectedLw; set { selectedLw = value; } }

        /// <summary>
        /// The graph refresh needs the window open, but the health check runs whenever a character
        /// is selected.
        /// </summary>
        public void OnScanographe_Change()
        {
            if (IsOpen()) graph.OnScanographe_Change();
            if (selectedLwName != CharacterBase.NonDefini) UpdateHealthIssue();
        }

        public bool IsDnaCurrentlyDisplayed { get => isDnaCurrentlyDisplayed; set { isDnaCurrentlyDisplayed = value; } }

        /// <summary>
        /// Runs each time the window graph is built, so every piece of per-graph state is set up
        /// again here.
        /// </summary>
        public override void OnGraphCreated()
        {
            // Clears the static flags so a procedure interrupted in an earlier graph cannot keep
            // the new one locked.
            revirtInProgress = false;
            virtInProgress = false;
            scanInProgress = false;

            graph.OnInit(audioSourceFenetre);
            sectorDisplayed = null;

            // Hands the background view three callbacks: the end of the devirt animation, the
            // moment to switch sectors, and the end of the start-sector animation.
            graph.virtFond.Init(OnEndAnimDevirt, () =>
            {
                graph.DoChangeSector();
            },
            () =>
            {
                graph.AnmEndStartSector();
            });

            AnalysisBasic3D.Instance.Hide(true);
            graph.analysisEnsembleObj.SetActive(false);
            // Removing before adding keeps exactly one subscription even when the graph is created
            // more than once.
            GestionnaireProcedures.virt.OnStateChangeDelegate -= OnVirtProcedureChanged;
            GestionnaireProcedures.virt.OnStateChangeDelegate += OnVirtProcedureChanged;

            DiffVirtManager.Initialisation(graph);
        }

        /// <summary>
        /// Closes the window when a cutscene starts while a virt or revirt is running or any
        /// character is being scanned or transferred; otherwise the window stays as it is.
        /// </summary>
        public void OnCutsceneInterruption()
        {
            if (virtInProgress || revirtInProgress)
            {
                InterruptProcedures();
            }
            else if (LyokoGuerrier.listeLG.Any(_LG => _LG.IsScan() || _LG.IsTransf()))
            {
                InterruptProcedures();
            }
        }

        /// <summary>
        /// Interruption is done by closing the window; OnCloseStarted and OnCloseFinished then end
        /// the virt, revirt and scan state.
        /// </summary>
        public void InterruptProcedures()
        {
            CloseWin(false);
        }

        public void OnTransferPrepared()
        {
            if (IsOpen()) graph.upperTabManager.UpdateCases();
        }

        public void OnRAZlists()
        {
            if (IsOpen()) graph.upperTabManager.UpdateCases();
        }

        public void OnRAZscanners()
        {
            if (IsOpen()) graph.upperTabManager.UpdateCases();
        }

        /// <summary>
        /// While the Replika transfer is in virtual mode the execute command only reports an
        /// anomaly and virtualises nothing.
        /// </summary>
        public override void OnCmd_Exe()
        {
            if (VarG.otherData.transferPtcModeVirtual)
            {
                CompAnomaly(AnomalyString.NoVirtWithReplikaTransfered, ReadmeCat.NULL);
            }
            else
            {
                Virtualiser();
            }
        }

        public override void OnCmd_Stop()
        {
            Terminer_virt();
        }

        /// <summary>
        /// DNA state is wiped before each opening so a DNA view from the previous session is not
        /// restored.
        /// </summary>
        public override void OnOpenCall()
        {
            KillDna();
            // Calls MoveTransfBar(true) only when the bar is currently up and the autoCloseTransf
            // setting is on.
            if(TransferBar.movedUp && Save.SavedSettingsOptions.autoCloseTransf.ToBool()) TransferBar.MoveTransfBar(true);
        }

        public void OnSectorDestruction(Territoire t)
        {
            if(IsOpen() && sectorDisplayed == t) DisplaySector(null);
        }

        /// <summary>
        /// The scan card is attached and its tabs refreshed before the opening tab is chosen,
        /// because the tab setup reads the card and the tab list.
        /// </summary>
        public override void OnOpenStarted(bool direct)
        {
            Holo3D.InstanceLinkWindow.SetTarget(HoloTargetType.Transition);

            graph.seaLevelTXT.text = "---";

            // The classic scan card is parented to this window so it opens, hides and closes
            // together with it.
            PrgScanCard.GetSpecific(CarteScannType.Classique).SetTheParent(fGameObject);
            graph.upperTabManager.UpdateCases();

            // If the opening tab names a character that is neither transferring nor about to, the
            // card opens marked as already scanned.
            var t2Open = LyokoGuerrier.GetByName(graph.upperTabManager.tabOnOpening.tabTXT.text);
            if (t2Open != null && !t2Open.IsTransf() && !t2Open.IsWanabeTransf())
                PrgScanCard.GetSpecific(CarteScannType.Classique).scannedWhenOpen = true;

            PrgScanCard.GetSpecific(CarteScannType.Classique).OpenWin(false);

            // Any target chosen in an earlier session is discarded, so a new virt always starts
            // from a cleared gVirtData.
            GameScene.gVirtData.raz();
            sectorDisplayed = null;

            graph.UpdateCases_TXT();
            if (graph.upperTabManager.tabOnOpening != null)
            {
                SetUpperTabType(graph.upperTabManager.tabOnOpening, false);
                // Opening directly on the Revirt tab also starts the frontier revirt procedure.
                if (graph.upperTabManager.tabOnOpening.tabType == UpperTabType.Revirt) StartRevirt();
            }

            // Syncs the virt lock overlay with the procedure state left over from before opening.
            OnVirtProcedureChanged();
        }

        public void OnGettingDevirtCodes()
        {
            graph.UpdateCases_TXT();
        }

        /// <summary>
        /// The requested tab is stored for the next opening only while the window is closed; when
        /// it is open the stored tab is set to the default.
        /// </summary>
        public void SetForceTransTab_OnOpening(UpperTabType _caseType, string lyokogNameTranslated = "")
        {
            graph.upperTabManager.UpdateCases();

            // IsOpen(true) counts the window as open for this choice; the argument is passed as it
            // stands.
            if (!IsOpen(true))
            {
                Debug.Log("set forceTransTabOpen to " + _caseType + " " + lyokogNameTranslated);
                graph.SetForceTransTabOpen(graph.upperTabManager.GetTabByType(_caseType, lyokogNameTranslated));
            }
            else // si en cours d'utilisation on l'écrase pas pour la prochaine
            {
                Debug.Log("set forceTransTabOpen to default");
                graph.SetForceTransTabOpen(graph.upperTabManager.GetDefaultTab());
            }
        }

        public override void OnOpenFinished(bool direct) {}

        /// <summary>
        /// Teardown order: close the card, reset any active diffvirt, end the virt procedure with a
        /// message, then drop DNA state.
        /// </summary>
        public override void OnCloseStarted(bool direct = false)
        {
            PrgScanCard.GetSpecific(CarteScannType.Classique).CloseWin(false);
            if(GestionnaireProcedures.diffvirt.IsActivated()) DiffVirtManager.Raz();
            GestionnaireProcedures.virt.Terminer(true);
            KillDna();
        }

        public override void OnMinimizedComplete()
        {
            PrgScanCard.GetSpecific(CarteScannType.Classique).HideComplete();
        }

        public override void OnMaximizedComplete()
        {
            PrgScanCard.GetSpecific(CarteScannType.Classique).ShowComplete();
            SetUpperTabType(graph.upperTabManager.GetSelected(), false);
        }

        /// <summary>
        /// Runs after the close animation, so the graph is reset to its idle look for the next
        /// opening.
        /// </summary>
        public override void OnCloseFinished()
        {
            scanInProgress = false;
            graph.surlum.SetActive(false);

            graph.casetextebas.speed = 1.5f;
            graph.casetextevirt.speed = 1.5f;

            // Ends the virt without a message; the message was already given by OnCloseStarted.
            Terminer_virt(false);
            // A revirt still in progress is cancelled, otherwise any running revirt procedure is
            // completed normally.
            if (revirtInProgress) CancelRevirt();
            else TerminerRevirt();
            graph.DisplayRevirtTab(false);

            DisplaySector(null);
            // Scanners are told the window closed and any scan in progress is emptied, so no
            // character stays half-scanned.
            Scanner.OnCloseTransition();
            Scanner.OnVirt_ViderEnScan();

            Holo3D.InstanceLinkWindow.Hide3D_Element();
            AbstractWorld.TransLg3D.Instance.Hide();
        }

        /// <summary>
        /// Toggles the DNA protocol view of a character. It requires a finished analysis; with
        /// _canAutoOpen it opens the window first. When already shown and _orClose is true it hides
        /// it; when _orClose is false and it is shown, nothing changes.
        /// </summary>
        public void ExecutDNA(CharacterBase _character2 = 0, bool _canAutoOpen = false, bool _orClose = true)
        {
            LyokoGuerrier _LG = LyokoGuerrier.GetByCharacter(_character2);
            // Without analysis the reply is an anomaly with the character's translated name
            // substituted for [LW].
            if (_LG.dnaProtocols.analyzed)
            {
                if (IsOpen() || _canAutoOpen)
                {
                    if (!IsOpen()) Execution(false);

                    var trt = graph.GetTransTab_ForLW(_LG.nomTraduit);
                    if (trt == null) return;

                    // Hiding goes through SetUpperTabType with true, so the tab rebuilds without
                    // the DNA panel.
                    if (_LG.dnaProtocols.displayed)
                    {
                        if (_orClose)
                        {
                            _LG.dnaProtocols.displayed = false;
                            SetUpperTabType(trt, true);
                        }
                    }
                    else if (_LG.IsFront() || _LG.IsVirt())
                    {
                        // Showing needs the character on the frontier or virtualised; in any other
                        // state the console prints the noVirt message.
                        _LG.dnaProtocols.displayed = true;
                        SetUpperTabType(trt, false);
                        graph.uiFuseArray.GetComponent<Animator>().Play("activTableauBleu");
                    }
                    else PrintText(_LG.nomTraduit + " " + MSG.GetWord("noVirt"), MSGcolor.Erreur, 0);
                }
                else
                {
                    PrintNotOpened();
                }
            }
            else CompAnomaly(MSG.GetWord("needsAnalysis").Replace("[LW]",_LG.nomTraduit));
        }

        /// <summary>
        /// Rebuilds the selected tab in place, and only when the window is open and a character is
        /// selected.
        /// </summary>
        public void ForceUpdateTransTab()
        {
            if (IsOpen() && selectedLwName != CharacterBase.NonDefini) SetUpperTabType(graph.upperTabManager.GetSelected(), false);
        }

        /// <summary>
        /// The TransitionBlocking story constant overrides every other check, and it shows its
        /// anomaly only when an error message is requested.
        /// </summary>
        public override bool CanExecute(bool _withErrorMsg = false)
        {
            if (StoryConstantREF.GetByEnum(StoryConstantType.TransitionBlocking).IsOn())
            {
                if (_withErrorMsg) PrgAnomaly.ExecuteComposite(AnomalyString.CannotAccessTransitionWindow, OSTarget.Data);
                return false;
            }
            return base.CanExecute(_withErrorMsg);
        }

        /// <summary>
        /// Refreshes the selected tab after a DNA exchange; with nothing selected the call does
        /// nothing.
        /// </summary>
        public void AffDnaExchange()
        {
            if (IsOpen())
            {
                if (selectedLwName != CharacterBase.NonDefini)
                {
                    SetUpperTabType(graph.upperTabManager.GetSelected(), false);
                }
            }
            else PrintNotOpened();
        }

        /// <summary>
        /// Returns a character from a health scan to a normal scan. Unlike ScanExecut it does not
        /// check the character's current state; it only checks that the character has a tab and
        /// that its scanner is plugged.
        /// </summary>
        public void HScanToScan(LyokoGuerrier _LG, bool canAutoOpen = false) // script sur bouton retour scanner en vert
        {
            if (IsOpen() || canAutoOpen)
            {
                if(!IsOpen()) Execution(false, false);

                var trt = graph.GetTransTab_ForLW(_LG.nomTraduit);

                if(trt == null)
                {
                    PrintText(MSG.GetWord("cannotBeScanned").Replace("[X]",_LG.nomTraduit.UppercaseFirst()), MSGcolor.Erreur, ReadmeCat.NULL);
                    return;
                }

                // Scanners are shown to players numbered from one, so id 0 appears as "1" in the
                // message.
                if (!Scanner.GetScannerByName(_LG.character).branchement)
                {
                    CompAnomaly(MSG.GetAnomaly("scannerUnavailable").Replace("[X]", (Scanner.GetScannerByName(_LG.character).id + 1).ToString())); return;
                }

                // The tab is selected before the state change, so the view is on the right
                // character when DoHScanToScan updates it.
                SetUpperTabType(trt, true);
                _LG.DoHScanToScan();

                TransLg3D.Instance.UpdateMaterials(_LG);

                graph.upperTabManager.UpdateCases();
                graph.stayContent.HideHealthIssue(true);
            }
            else PrintNotOpened();
        }

        /// <summary>
        /// Scans a character into the transition view. Refusals are checked in order: no tab, the
        /// character the player controls (silent), already scanned or on the frontier, already
        /// virtualised, scanner not plugged.
        /// </summary>
        public void ScanExecut(LyokoGuerrier _LG, bool canAutoOpen = false, bool hscan = false)
        {
            if (IsOpen() || canAutoOpen)
            {
                if(!IsOpen()) Execution(false, false);

                var trt = graph.GetTransTab_ForLW(_LG.nomTraduit);

                if(trt == null)
                {
                    PrintText(MSG.GetWord("cannotBeScanned").Replace("[X]",_LG.nomTraduit.UppercaseFirst()), MSGcolor.Erreur);
                    return;
                }

                // The character played by the real player returns here without any message.
                if (RealPlayer.instance.playedUnit.character == _LG.character) return;

                if (_LG.IsScan() || _LG.IsFront())
                {
                    PrintText(_LG.nomTraduit + " " + MSG.GetWord("dejaScan"), MSGcolor.Erreur); return;
                }
                if (_LG.IsVirt())
                {
                    PrintText(_LG.nomTraduit + " " + MSG.GetWord("dejaScanVirt"), MSGcolor.Erreur); return;
                }
                if (!Scanner.GetScannerByName(_LG.character).branchement)
                {
                    CompAnomaly(MSG.GetAnomaly("scannerUnavailable").Replace("[X]", (Scanner.GetScannerByName(_LG.character).id + 1).ToString())); return;
                }

                SetUpperTabType(trt, true);
                // Set before the card and animation start; OnEndAnimScan clears it, and
                // SetUpperTabType refuses tab changes until then.
                scanInProgress = true;

                graph.uiFuseArray.GetComponent<Animator>().Play("activTableauBleu");

                // The card, the 3D model and the character state are updated in this order, with
                // the model set to the character's Lyoko costume before the scan animation plays.
                PrgScanCard.GetSpecific(CarteScannType.Classique).Scanner(_LG);

                TransLg3D.Instance.lg3dSwap.SetCharacterModel(_LG.character, _LG.GetLyokoCostumeType());
                TransLg3D.Instance.animator.Play("TransLG_scan");
                TransLg3D.Instance.StartRotationNoRewind();
                // hscan is passed through so the character can record whether this scan came from
                // a health scan.
                _LG.DoScanner(hscan);
                
                TransLg3D.Instance.UpdateMaterials(_LG);

                graph.upperTabManager.UpdateCases();
            }
            else PrintNotOpened();
        }

        /// <summary>
        /// Starts the revirt animation. It needs the window open and frontrevirtProc running, and a
        /// second call while revirtInProgress is set only reports that it already started.
        /// </summary>
        public void ReVirtualiser()
        {
            if (!IsOpen(true)) { PrintNotOpened(); return; }
            if (!frontrevirtProc.RequireRunning(true)) return;

            if (revirtInProgress) { frontrevirtProc.MsgAlreadyStarted(); return; }

            Debug.Log("REVIRTUALISER - revirtlistCount: " + VarG.revirtliste.Count);

            // The revirt itself happens in OnEndAnimRevirt when this animation ends; until then
            // revirtInProgress keeps the virt lock shown.
            graph.virtFond.GetComponent<Animator>().Play("virtFondRevirt_anm");
            revirtInProgress = true;
            OnVirtProcedureChanged();
        }

        /// <summary>
        /// Turns the stability rating of the current virt territory into a go or no-go: only
        /// VirtForbidden returns false, and each case prints its own notice when asked.
        /// </summary>
        public bool CheckUnstableVirt_Continuity(bool printTransitionInfos = false)
        {
            switch (CheckUnstableVirt(GameScene.gVirtData.territoire))
            {
                case UnstableVirtType.VirtForbidden:
                    if(printTransitionInfos) CompAnomaly(AnomalyString.UnstableVirtForbidden, ReadmeCat.TECH_archetypFuites);
                    return false;
                case UnstableVirtType.VirtContainsBlockedPortalCase:
                    if(printTransitionInfos) PrintSentence("virtCodesBypassedWithSkid", MSGcolor.Erreur);
                    return true;
                case UnstableVirtType.VirtAllowed:
                    if(printTransitionInfos) CompAnomaly(AnomalyString.UnstableVirtAllowed, ReadmeCat.TECH_archetypFuites);
                    return true;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure returns: window open, virt procedure
        /// activated, no virt already running, a valid character target, Carthage shell, stability,
        /// a territory or skid, scanned characters, plugged scanners, the Carthage data interface,
        /// then story locks.
        /// </summary>
        public void Virtualiser()
        {
            if (!IsOpen(true)) { PrintNotOpened(); return; }

            if (!GestionnaireProcedures.virt.IsActivated()) { GestionnaireProcedures.virt.Msg_pas_init(); return; }

            if (virtInProgress) return;

            // A character target is accepted only while that character is virtualised and not
            // translated onto a Replika; its guide's territory then becomes the virt territory.
            if (GameScene.gVirtData.lg != null)
            {
                if (GameScene.gVirtData.lg.IsVirt() && !GameScene.gVirtData.lg.IsTranslatedOnReplika())
                {
                    GameScene.gVirtData.territoire = GameScene.gVirtData.lg.GetGuide(true).territoire;
                }
                else
                {
                    CompAnomalyText(MSG.GetAnomaly("virtToLwUnavailable").Replace("[X]", GameScene.gVirtData.lg.nomTraduit.UppercaseFirst()));
                    return;
                }
            }

            // Virtualising into Carthage needs the Lyoko supercomputer's shell connected.
            if (GameScene.gVirtData.territoire == VarG.carthage && !VarG.scLyoko.IsShellConnected()) { CompAnomalyString(AnomalyString.ShellOffline); return; }

            if (!CheckUnstableVirt_Continuity(true)) return;

            // The skid target carries no territory of its own, so a missing territory is allowed
            // only when skid is set.
            if (!GameScene.gVirtData.skid && GameScene.gVirtData.territoire == null) { PrintText(MSG.GetWord("virt") + " " + MSG.GetWord("indispo"), MSGcolor.Normal, 0); return; }

            Debug.Log("VIRTUALISER - scanlistCount (noHealth): " + LyokoGuerrierUtils.GetScanCountNoHealth());

            // Characters in health scan do not count, so a list holding only health scans is
            // treated as empty.
            if (LyokoGuerrierUtils.GetScanCountNoHealth() == 0)
            {
                PrintText(MSG.GetWord("virt") + " " + VarG.twoPointsIndispo + MSG.GetWord("noScann"), MSGcolor.Erreur);
                return;
            }

            // The loop body returns, so only the first scanned character whose scanner is neither
            // plugged nor in health-scan mode is reported.
            foreach(CharacterBase _lg in VarG.scanliste.Where(_lg => !(Scanner.GetScannerByName(_lg).branchement || Scanner.GetScannerByName(_lg).healthScanMode)))
            {
                CompAnomaly(MSG.GetAnomaly("scannerUnavailable").Replace("[X]", (Scanner.GetScannerByName(_lg).id + 1).ToString())); return;
            }

            // While the Carthage data interface is in use, the anomaly is printed through the Data
            // OS transition window.
            if (ProgramsF.GetAByOS<PrgCarthageDataInterface>(OSTarget.Data).IsInUse())
            {
                ProgramsF.GetAByOS<PrgTransition>(OSTarget.Data).CompAnomaly(MSG.GetWord("Mmater") + VarG.twoPoints + MSG.GetWord("indispo"), MSG.GetAnomaly("impoInterfaceUtilisation"));
                return;
            }

            // The virt list is rebuilt from the scan list each time, leaving out health-scan
            // scanners; OnEndAnimVirt walks this list.
            VarG.virtingliste.Clear();
            foreach(CharacterBase _lg in VarG.scanliste.Where(_lg => !Scanner.GetScannerByName(_lg).healthScanMode)) VarG.virtingliste.Add(_lg);

            // In Transformed mode a story-locked character cancels the whole virt with a thought
            // bubble naming that character.
            foreach(CharacterBase _lg in VarG.virtingliste.Where(_lg => LyokoGuerrier.GetByCharacter(_lg).storyLock_virt && VarG.gameMode == GameMode.Transformed))
            {
                BubbleThoughtManager.Call(BubbleT.SetupPterodWarning, "[NAME]", LyokoGuerrier.GetByCharacter(_lg).nomTraduit.UppercaseFirst());
                return;
            }

            // The loop breaks after its first pass, so the separation sound plays once, from the
            // first character's scanograph.
            foreach (CharacterBase _chr in VarG.virtingliste)
            {
                Scanner.GetScannerByName(_chr).scanographe.DoSeparateVirtSound();
                break;
            }

            // The flag is set only after every check passed; Virtualiser returns early while it is
            // set.
            graph.virtFond.GetComponent<Animator>().Play("virtFondEarthLyoko_anm");
            virtInProgress = true;
        }

        /// <summary>
        /// Clears the scan gate so tab changes work again, then plays the charge-bar and icon
        /// animations.
        /// </summary>
        public void OnEndAnimScan()
        {
            scanInProgress = false;

            graph.barrecharggauche.CrossFade("ChargeGaucheTransApparition", 0.2f);
            graph.icperso.Play("icPersoAnimOnScan");
            if(selectedLwName != CharacterBase.NonDefini) UpdateHealthIssue();
        }

        /// <summary>
        /// The health issue panel shows only when the selected character is in a health scan and
        /// its DNA has destabilized health; every other case hides it.
        /// </summary>
        public void UpdateHealthIssue()
        {
            if(LyokoGuerrier.GetByCharacter(selectedLwName).IsHealthScan() && LyokoGuerrier.GetByCharacter(selectedLwName).dnaProtocols.destabilizedHealth) graph.stayContent.DisplayHealthIssue();
            else graph.stayContent.HideHealthIssue(false);
        }

        /// <summary>
        /// Runs when the devirt animation ends: shrinks or grows the card, refreshes the camera
        /// boxes and refocuses on Earth only if the Devirt tab is selected.
        /// </summary>
        public void OnEndAnimDevirt()
        {
            PrgScanCard.GetSpecific(CarteScannType.Classique).TransitionWindowUpdate(graph.ShouldCardBeReduced());

            graph.virtFond.UpdateCamCases_LG();
            if(graph.upperTabManager.GetSelectedTabType() == UpperTabType.Devirt) graph.virtFond.RefocusEarthAfterDevirt();

            // The card shows the first remaining scanned character, or nothing when the scan list
            // is empty.
            if(VarG.scanliste.Count > 0) PrgScanCard.GetSpecific(CarteScannType.Classique).AffNotFilledBlue(LyokoGuerrier.GetByCharacter(VarG.scanliste[0]));
            else PrgScanCard.GetSpecific(CarteScannType.Classique).AffNotFilledBlue(null);

            // The transfer bar is moved with false here, whereas opening the window moves it with
            // true.
            if(TransferBar.movedUp) TransferBar.MoveTransfBar(false);
            if(Save.SavedSettingsOptions.autoCloseLink.ToBool()) graph.autoCloseGauge.Display();
        }

        /// <summary>
        /// Runs when the revirt animation ends and returns each character in VarG.revirtliste to a
        /// virtual world, then completes the procedure. A lost Replika link cancels the whole
        /// revirt instead.
        /// </summary>
        public void OnEndAnimRevirt()
        {
            // Creates the returning guide with origin ForceScan: on a Replika at the skid when it
            // is materialised, else at a random tower; on Carthage in the arena; elsewhere at a
            // random tower. The guide starts with 1 AP and 10 PV before ConfirmRevirt.
            void FrontRevirtToRandom(Territoire _t, CharacterBase _chara)
            {
                LyokoGuide _lgFront;
                // The character enum name is parsed as a Lex value; Enum.Parse throws if no Lex
                // member has that name.
                var _lex = (Lex)Enum.Parse(typeof(Lex), _chara.ToString());
                if (_t.GetSuperc().IsReplika())
                {
                    if (VarG.skidbladnir.IsMater()) _lgFront = LyokoGuide.Create(_lex, VirtOrigin.ForceScan, CRDManager.C(VarG.skidbladnir.GetGuide()), 0, true);
                    else _lgFront = LyokoGuide.Create(_lex, VirtOrigin.ForceScan, CRDManager.C(_t.GetRandomTower()), 0, true);
                }
                else if (_t == VarG.carthage) _lgFront = LyokoGuide.Create(_lex, VirtOrigin.ForceScan, CRDManager.C(_t, "arena"), 0, true);
                else _lgFront = LyokoGuide.Create(_lex, VirtOrigin.ForceScan, CRDManager.C(_t.GetRandomTower()), 0, true);
                _lgFront.battleProfile.AP = 1;
                _lgFront.PV = 10;
                VirtualProtocols.ConfirmRevirt(LyokoGuerrier.GetByCharacter(_chara));
            }

            // With the window closed nothing happens: the list is kept and the procedure is
            // neither completed nor cancelled.
            if (IsOpen(true))
            {
                Debug.Log("EndAnimRevirt called");
                for (int i = VarG.revirtliste.Count - 1; i >= 0; i--) // on fait l'inverse, pour que l'ordre de la liste soit préservé
                {
                    // A character with no recorded origin sector gets a critical info and is
                    // skipped, staying out of the revirt.
                    if (LyokoGuerrier.GetByCharacter(VarG.revirtliste[i]).frontiereProfil.sectorOrigin == null)
                    {
                        MSG.AffCriticalInfo(VarG.revirtliste[i].ToString() + " doesn't have last sector recorded", null, true);
                        continue;
                    }

                    // Characters already lost are skipped without a message.
                    if (LyokoGuerrier.GetByCharacter(VarG.revirtliste[i]).IsPerdu()) continue;

                    var supWorldOriginSector = LyokoGuerrier.GetByCharacter(VarG.revirtliste[i]).frontiereProfil.sectorOrigin;
                    // Returning to a Replika needs the skid materialised, registered in that same
                    // sector, and its guide neither devirting nor being destroyed; otherwise the
                    // whole revirt is cancelled and the return skips TerminerRevirt.
                    if (supWorldOriginSector.GetSuperc().IsReplika())
                    {
                        if (VarG.skidbladnir == null || !VarG.skidbladnir.IsMater() || VarG.skidbladnir.lastRegisteredSector != supWorldOriginSector || VarG.skidbladnir.GetGuide().lgTransition == LgTransitions.Devirt || VarG.skidbladnir.GetGuide().lgTransition == LgTransitions.Destruc)
                        {
                            CompAnomalyString(AnomalyString.FrontRevirtSupWorldLost);
                            CancelRevirt();
                            return;
                        }
                        else if (supWorldOriginSector.GetStatus() != VirtualBuildStatus.Destructed)
                        {
                            // A Replika success moves on to the next character in the list.
                            FrontRevirtToRandom(supWorldOriginSector, VarG.revirtliste[i]);
                            continue;
                        }
                    }

                    // Only a diagnostic: the character is still returned below, to Carthage when
                    // its sector is not Created.
                    if (supWorldOriginSector.GetSuperc().GetStatus() != VirtualBuildStatus.Created) MSG.AffCriticalInfo(VarG.revirtliste[i].ToString() + " should have been lost because virtual world '" + (supWorldOriginSector.GetSuperc() as VirtualBuild).nom + "' doesn't exist anymore");

                    // An origin sector that still exists receives the character; otherwise
                    // Carthage is the fallback, including for a Replika sector that was destroyed.
                    if (supWorldOriginSector.GetStatus() == VirtualBuildStatus.Created) FrontRevirtToRandom(supWorldOriginSector, VarG.revirtliste[i]);
                    else FrontRevirtToRandom(VarG.carthage, VarG.revirtliste[i]);
                }

                // Reached only when no Replika check cancelled the revirt; it completes the
                // procedure and clears the list.
                TerminerRevirt();
                if(Save.SavedSettingsOptions.autoCloseLink.ToBool()) graph.autoCloseGauge.Display();
            }
        }

        public void OnEndAnimVirt() // call fin anim monté terre
        {
             // si le secteur a disparu, de base ça n'arrive pas, mais vu que ma fonction peur être appellé par le joueur sur un secteur qui vient d'être detruit, on le gère
            if (IsOpen(true))
            {
                Debug.Log("EndAnimVirt START");
                var isAlreadyRandom = false;
                var randomReserved = false;

                // A null gVirtData stops the method before Terminer_virt, so the virt state stays
                // set.
                if (GameScene.gVirtData == null) { MSG.AffCriticalInfo("Error gvirtData = null"); return; }

                // Targets are resolved in priority order tower, character, vehicle, skid. A valid
                // one is turned into coordinates and a territory by SetAll; an invalid one is
                // cleared so the loop below falls back.
                if (GameScene.gVirtData.tour != null)
                {
                    Debug.Log("tourTerritoire " + GameScene.gVirtData.tour.GetTerritoire().GetNom());
                    GameScene.gVirtData.SetAll(GameScene.gVirtData.tour.crdUtils.GetPosToVirt(), GameScene.gVirtData.tour.GetTerritoire(), GameScene.gVirtData.tour);
                    Debug.Log("GameScene.gVirtData.territoire ==> " + GameScene.gVirtData.territoire.GetTranslatedName());
                }
                else if (GameScene.gVirtData.lg != null)
                {
                    Debug.Log("GameScene.gVirtData.lg ==> " + GameScene.gVirtData.lg.nomTraduit);
                    // The character may have been devirtualised or moved to a Replika during the
                    // animation; it is then dropped as a target.
                    if (GameScene.gVirtData.lg.IsVirt() && !GameScene.gVirtData.lg.IsTranslatedOnReplika())
                    {
                        GameScene.gVirtData.SetAll(GameScene.gVirtData.lg.GetGuide(true).GetPosToVirt(), GameScene.gVirtData.lg.GetGuide(true).GetTerritoire());
                    }
                    else
                    {
                        GameScene.gVirtData.lg = null;
                    }
                }
                else if (GameScene.gVirtData.overv != null)
                {
                    Debug.Log("GameScene.gVirtData.overv ==> " + GameScene.gVirtData.overv.nom);
                    if (GameScene.gVirtData.overv.IsMater())
                    {
                        GameScene.gVirtData.SetAll(GameScene.gVirtData.overv.GetGuide().GetPosToVirt(), GameScene.gVirtData.overv.GetGuide().GetTerritoire());
                    }
                    else
                    {
                        GameScene.gVirtData.overv = null;
                    }
                }
                else if (GameScene.gVirtData.skid)
                {
                    Debug.Log("GameScene.gVirtData.skid");
                    // The skid has no branch of its own in the loop; once SetAll copies its
                    // guide's position it is handled as a plain coordinate target.
                    if (VarG.skidbladnir.IsMater())
                    {
                        GameScene.gVirtData.SetAll(VarG.skidbladnir.GetGuide().GetPosToVirt(), VarG.skidbladnir.GetGuide().GetTerritoire(), null, true);
                    }
                    else
                    {
                        GameScene.gVirtData.skid = false;
                    }
                }

                // A missing or no-longer-created territory sends every eligible character to
                // IfSectorDisappeared instead.
                if (GameScene.gVirtData.territoire != null && GameScene.gVirtData.territoire.IsCreated())
                {
                    Debug.Log("EndAnimVirt Step 1/3 OK");

                    // Outside Carthage, a target inside a no-virt zone forces random placement for
                    // every character in this virt.
                    if (GameScene.gVirtData.territoire != VarG.carthage && !isAlreadyRandom && NoVirtZone.IsInNoVirt(GameScene.gVirtData.GetCrdWorld(), GameScene.gVirtData.territoire))
                    {
                        randomReserved = true;
                        Debug.Log("INSIDE NO VIRT ZONE, GO TO RANDOM");
                    }

                    Debug.Log("EndAnimVirt Step 2/3 OK");
                    // Starts at the CharacterBase value 0, so the first character handled is
                    // paired with that value in CheckDnaManip.
                    CharacterBase previousLG = 0;
                    // Only characters whose scanner is missing, or plugged and not in health scan,
                    // are created; the others are skipped silently.
                    for (int i = VarG.virtingliste.Count - 1; i >= 0; i--)
                    {
                        CharacterBase _lg  = VarG.virtingliste[i];
                        if (Scanner.GetScannerByName(_lg) == null || (Scanner.GetScannerByName(_lg).branchement && !Scanner.GetScannerByName(_lg).healthScanMode))
                        {
                            // Carthage always lands in the arena, whatever target was picked.
                            if (GameScene.gVirtData.territoire == VarG.carthage)
                            {
                                LyokoGuide.Create((Lex)Enum.Parse(typeof(Lex), _lg.ToString()), VirtOrigin.BtnLand, CRDManager.C("carthage", "arena"), 0, true);
                            }
                            else if (randomReserved)
                            {
                                // RandomVirt clears tour, lg and overv, so later characters in
                                // this loop fall through to the coordinate branch at the random
                                // point it chose.
                                RandomVirt(GameScene.gVirtData.territoire, _lg.ToString());
                                CompAnomaly(AnomalyString.NoVirtZoneVirt, ReadmeCat.NULL);
                            }
                            else if (GameScene.gVirtData.tour != null)
                            {
                                // A tower works when it is available and either its territory is
                                // Common or its supercomputer's shell is connected; otherwise the
                                // character lands randomly with an erreurCoord anomaly.
                                if (GameScene.gVirtData.tour.IsAvailable() && (GameScene.gVirtData.tour.GetTerritoire().tType == TerritoireType.Common || GameScene.gVirtData.tour.GetSuperc().IsShellConnected()))
                                {
                                    // Direct landings add to nbVirt here; random landings are
                                    // counted inside RandomVirt, so each character is counted
                                    // once.
                                    EndGameStats.localStats.nbVirt++;
                                    LyokoGuide.Create((Lex)Enum.Parse(typeof(Lex), _lg.ToString()), VirtOrigin.BtnLand, CRDManager.C(GameScene.gVirtData.tour), 0, true);
                                }
                                else
                                {
                                    RandomVirt(GameScene.gVirtData.territoire, _lg.ToString());
                                    CompAnomalyWord("erreurCoord");
                                }
                            }
                            else if (GameScene.gVirtData.lg != null)
                            {
                                if (GameScene.gVirtData.lg.IsVirt() && !GameScene.gVirtData.lg.IsTranslatedOnReplika())
                                {
                                    EndGameStats.localStats.nbVirt++;
                                    LyokoGuide.Create((Lex)Enum.Parse(typeof(Lex), _lg.ToString()), VirtOrigin.BtnLand, CRDManager.C(GameScene.gVirtData.lg), 0, true);
                                }
                                else
                                {
                                    RandomVirt(GameScene.gVirtData.territoire, _lg.ToString());
                                    CompAnomalyWord("erreurCoord");
                                }
                            }
                            else if (GameScene.gVirtData.overv != null)
                            {
                                if (GameScene.gVirtData.overv.IsMater())
                                {
                                    EndGameStats.localStats.nbVirt++;
                                    LyokoGuide.Create((Lex)Enum.Parse(typeof(Lex), _lg.ToString()), VirtOrigin.BtnLand, CRDManager.C(GameScene.gVirtData.overv.GetGuide()), 0, true);
                                }
                                else
                                {
                                    RandomVirt(GameScene.gVirtData.territoire, _lg.ToString());
                                    CompAnomalyWord("erreurCoord");
                                }
                            }
                            else
                            {
                                Debug.Log("TRANSITION WINDOW/ crd locales: " + GameScene.gVirtData.GetCrdLocal());
                                EndGameStats.localStats.nbVirt++;
                                // Casts down from 60 units above the target over 100 units against
                                // map and overfly layers; a hit replaces the target height with
                                // the ground height in territory-local space. Without a hit the
                                // raw coordinates are used.
                                if (Physics.Raycast(GameScene.gVirtData.territoire.transform.position + GameScene.gVirtData.GetCrdLocal() + Vector3.up * 60f, Vector3.down, out var _hitinfo, 100f, VirtualGroundMasks.VmapEtSurvol))
                                {
                                    Debug.Log("sol trouvé pour la virt par crd de " + _lg.ToString());
                                    // fix d'un problème dont je ne trouve pas l'origine. le seul moyen semble d'orienter le vertical via sol
                                    LyokoGuide.Create((Lex)Enum.Parse(typeof(Lex), _lg.ToString()), VirtOrigin.BtnLand,
                                        CRDManager.C(GameScene.gVirtData.territoire, new Vector3(GameScene.gVirtData.GetCrdLocal().x, GameScene.gVirtData.territoire.transform.InverseTransformPoint(_hitinfo.point).y, GameScene.gVirtData.GetCrdLocal().z)), 0, true);
                                }
                                else
                                {
                                    Debug.Log("sol non trouvé pour la virt par crd de " + _lg.ToString());
                                    LyokoGuide.Create((Lex)Enum.Parse(typeof(Lex), _lg.ToString()), VirtOrigin.BtnLand, CRDManager.C(GameScene.gVirtData.territoire, GameScene.gVirtData.GetCrdLocal()), 0, true);
                                }
                            }

                            // Each created character gets a chance of DNA manipulation, paired
                            // with the previous character handled.
                            CheckDnaManip(_lg, previousLG);
                            previousLG = _lg;
                        }
                    }

                    Debug.Log("EndAnimVirt Step 3/3 OK");
                }
                else IfSectorDisappeared();

                Debug.Log("TRANSITION WINDOW/ EndAnimVirt END");
                // Reached for every open-window path, so the virt flag and list are cleared even
                // when the sector vanished.
                Terminer_virt();

                // The camera returns to Lyoko only if the user is still on the Virt tab.
                if(graph.upperTabManager.GetSelectedTabType() == UpperTabType.Virt) graph.virtFond.RefocusLyokoAfterVirt();
            }

            if(TransferBar.movedUp) TransferBar.MoveTransfBar(false);
            if(Save.SavedSettingsOptions.autoCloseLink.ToBool()) graph.autoCloseGauge.Display();
        }

        /// <summary>
        /// Only Carthage without virt codes is rated unstable. A materialised skid inside Carthage
        /// gives VirtContainsBlockedPortalCase; otherwise the VirtCarthageSecuredAllowed story
        /// constant being on gives VirtForbidden, and off gives VirtAllowed. Every other territory,
        /// null included, is Secure.
        /// </summary>
        public static UnstableVirtType CheckUnstableVirt(Territoire _t)
        {
            // on check le skid
            if (_t == VarG.carthage && !VarG.carthage.HasVirtCodes())
            {
                if (VarG.skidbladnir.IsMater() && VarG.skidbladnir.GetGuide().GetTerritoire() == VarG.carthage)
                {
                    return UnstableVirtType.VirtContainsBlockedPortalCase;
                }
                else if(StoryConstantREF.GetByEnum(StoryConstantType.VirtCarthageSecuredAllowed).IsOn())
                {
                    return UnstableVirtType.VirtForbidden;
                }
                else
                {
                    return UnstableVirtType.VirtAllowed;
                }
            }
            else return UnstableVirtType.Secure;
        }

        /// <summary>
        /// Sends every character of the virt list whose scanner is missing, or plugged and not in
        /// health scan, into devirt with origin killProc.
        /// </summary>
        static void IfSectorDisappeared()
        {
            Debug.Log("EndAnimVirt Step Alternatif 1/2 OK");
            foreach (CharacterBase chara in VarG.virtingliste)
            {
                if (LyokoGuerrier.GetByCharacter(chara) == null) Debug.LogError("EndAnimVirt ERROR => LW Hasn't been found but should have");
                else if (Scanner.GetScannerByName(chara) == null || (Scanner.GetScannerByName(chara).branchement && !Scanner.GetScannerByName(chara).healthScanMode))
                {
                    LyokoGuerrier.GetByCharacter(chara).SetInDevirt(true, DematerOriginType.killProc);
                }
            }

            Debug.Log("EndAnimVirt Step Alternatif 2/2 OK");
        }

        /// <summary>
        /// Draws an integer from 0 to 8 and manipulates DNA when it is below twice the
        /// XanafieCorrectiveForce level. At level 2 the draw must be under 4, so 4 of 9 outcomes;
        /// at level 5 or more every draw qualifies; at level 0 it never runs.
        /// </summary>
        public static void CheckDnaManip(CharacterBase _LG, CharacterBase lastScan)
        {
            var _mancdna = UnityEngine.Random.Range(0, 9);
            if (LevelableOption.GetOp(GameOptionName.XanafieCorrectiveForce).currentValue > 0 && _mancdna < LevelableOption.GetOp(GameOptionName.XanafieCorrectiveForce).currentValue * 2)
            {
                XanaHiveMind.OnVirt_ManipDna(_LG, lastScan);
            }
        }

        /// <summary>
        /// Counts the landing in nbVirt or nbVirtDiff, then places the character in Carthage's
        /// arena or at a random point of the territory that is outside no-virt zones.
        /// </summary>
        public void RandomVirt(Territoire _territoire, string nomScan, bool isDiffvirt = false)
        {
            if (isDiffvirt) EndGameStats.localStats.nbVirtDiff++;
            else EndGameStats.localStats.nbVirt++;
            Debug.Log("RANDOMvirt");
            // TryParse leaves the default Lex value when the name does not match.
            Enum.TryParse(nomScan, out Lex _typeScan);
            if (_territoire == VarG.carthage)
            {
                GameScene.gVirtData.SetAll(Vector3.zero, _territoire, null);
                LyokoGuide.Create(_typeScan, VirtOrigin.BtnLand,
                    CRDManager.C("carthage", "arena"), 0, true);
            }
            else
            {
                // The other target kinds are cleared so the random coordinates become the only
                // target left in gVirtData.
                GameScene.gVirtData.lg = null;
                GameScene.gVirtData.overv = null;
                GameScene.gVirtData.tour = null;
                GameScene.gVirtData.territoire = _territoire;
                // Up to 1000 draws of X in −400..400 and Z in −250..250; if all fall in no-virt
                // zones, the last draw is kept.
                for (int tries = 0; tries < 1000; tries ++)
                {
                    GameScene.gVirtData.SetAll(new Vector3(Mathf.FloorToInt(UnityEngine.Random.Range(-400, 401)), 0, Mathf.FloorToInt(UnityEngine.Random.Range(-250, 251))), _territoire);

                    if(!NoVirtZone.IsInNoVirt(GameScene.gVirtData.GetCrdWorld(), _territoire))
                    {
                        Debug.Log("randomVirt found after " + tries + " attempts");
                        break;
                    }
                }
                // The height is raised to 100 before the final SetAll, reusing the X and Z left by
                // the last draw.
                GameScene.gVirtData.coordonneesY = 100;
                GameScene.gVirtData.SetAll(new Vector3(GameScene.gVirtData.coordonneesX, GameScene.gVirtData.coordonneesY, GameScene.gVirtData.coordonneesZ), _territoire);
                LyokoGuide.Create(_typeScan, VirtOrigin.BtnLand, CRDManager.C(GameScene.gVirtData.territoire, GameScene.gVirtData.GetCrdLocal()), 0, true);
            }
        }

        // Called from TransitionView 3D
        public void DisplaySector(Territoire _t)
        {
            // Any sector display first switches to the Sector tab, so the miniature is always
            // shown in its own tab.
            if (graph.upperTabManager.GetSelectedTabType() != UpperTabType.Sector) graph.upperTabManager.SelectUpperTab(graph.upperTabManager.GetTabByType(UpperTabType.Sector));

            // The field is updated before the graph call; both arguments passed to OnDisplaySector
            // carry the same sector.
            sectorDisplayed = _t;
            graph.OnDisplaySector(sectorDisplayed, _t);
        }

        /// <summary>
        /// Does nothing unless the window is open, the Sector tab is selected and a sector is
        /// displayed.
        /// </summary>
        public void UpdateSectorStatus()
        {
            if(!IsOpen()) return;
            if (graph.upperTabManager.GetSelectedTabType() != UpperTabType.Sector || sectorDisplayed == null) return;
            SectorMiniature3D.Instance.UpdateSectorStatus(sectorDisplayed);
        }

        /// <summary>
        /// Ends the virt step: clears the flag and the virt list, then finishes the virt procedure.
        /// If the procedure was never activated, a not-initialised message appears only when
        /// withMSG is true.
        /// </summary>
        public void Terminer_virt(bool withMSG = true)
        {
            virtInProgress = false;

            VarG.virtingliste.Clear();

            graph.upperTabManager.UpdateCases();
            // The camera boxes are refreshed only while some character remains scanned.
            if(VarG.scanliste.Count>0) graph.virtFond.UpdateCamCases_LG();

            if(GestionnaireProcedures.virt.IsActivated()) GestionnaireProcedures.virt.Terminer(withMSG);
            else if(withMSG) GestionnaireProcedures.virt.Msg_pas_init();
        }

        /// <summary>
        /// Opens the window through Execution(true, false) for a devirt by Earth codes, refused
        /// while a virt procedure is active or the virtual map is locating.
        /// </summary>
        public void DoEarthCodeDevirt()
        {
            // The open check is made on the instance returned by GetA_SC, not on this object.
            var _prgTrans = GetA_SC<PrgTransition>();
            if (!_prgTrans.IsOpen()) return;

            if (GestionnaireProcedures.virt.IsActivated()) { PrintText(MSG.GetSentence("devirtIndispo") + " - " + MSG.GetSentence("virtOngoing"), MSGcolor.Erreur); return; }
            if (ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.Data).isLocating) { PrintText(MSG.GetSentence("devirtIndispo") + " - " + MSG.GetWord("locOngoing"), MSGcolor.Erreur); return; }

            Execution(true, false);
            graph.UpdateCases_TXT();
        }

        public void Devirt_ajout(string n)
        {
            DevirtWaitEndConfirm(n);
        }

        /// <summary>
        /// Confirms one character for devirt on the scan card. In quick devirt mode both the
        /// not-open message and the confirmation text are silent.
        /// </summary>
        public void DevirtWaitEndConfirm(string nom)
        {
            if (!IsOpen(true))
            {
                if(!VarG.quickCT_DevirtMode) PrintNotOpened();
                return;
            }

            PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonConfirmSector);
            PrgScanCard.GetSpecific(CarteScannType.Classique).Devirt(nom);

            if (!VarG.quickCT_DevirtMode) PrintText("devirt : " + nom, MSGcolor.Normal);

            graph.virtFond.UpdateCamCases_LG();
            graph.upperTabManager.UpdateCases();
            graph.stayContent.UpdateScanographesGauges();
        }

        /// <summary>
        /// An empty tower string makes ChoixTourVirt clear the tower, and raz then wipes the rest
        /// of the target.
        /// </summary>
        public void ClearPreviousCRD()
        {
            ChoixTourVirt("");
            GameScene.gVirtData.raz();
        }

        /// <summary>
        /// Every target setter ends here: it initialises the virt procedure on this OS and jumps to
        /// the Virt tab.
        /// </summary>
        public void OnSetCRD()
        {
            graph.UpdateCases_TXT();
            GestionnaireProcedures.virt.Initialiser(osTarget);

            SetUpperTabType(graph.upperTabManager.GetTabByType(UpperTabType.Virt), true);
        }

        /// <summary>
        /// Starts the revirt procedure and shows its tab with the seven squares reset.
        /// </summary>
        public void StartRevirt()
        {
            frontrevirtProc.Start(true, osTarget);
            graph.transitionFrontier.carreauxSept.Raz(true);
            graph.DisplayRevirtTab(true);
        }

        /// <summary>
        /// Aborts the revirt: interrupts the procedure, hides its tab, clears the flag and list and
        /// refreshes the card and cameras. It does nothing when the procedure is not running.
        /// </summary>
        public void CancelRevirt()
        {
            if (!frontrevirtProc.IsRunning()) return;

            Debug.Log("CancelRevirt procedure call");
            frontrevirtProc.Interrupt(true);
            graph.DisplayRevirtTab(false);

            revirtInProgress = false;
            OnVirtProcedureChanged();

            VarG.revirtliste.Clear();
            PrgScanCard.GetSpecific(CarteScannType.Classique).TransitionWindowUpdate(graph.ShouldCardBeReduced());
            graph.virtFond.UpdateCamCases_LG();
        }

        /// <summary>
        /// Completes the revirt procedure; unlike CancelRevirt it leaves the revirt tab shown and
        /// also recharges and redraws the selected scan card. It does nothing when the procedure is
        /// not running.
        /// </summary>
        public void TerminerRevirt()
        {
            if (!frontrevirtProc.IsRunning()) return;

            Debug.Log("TerminerRevirt procedure call");
            frontrevirtProc.Complete(true);

            revirtInProgress = false;
            OnVirtProcedureChanged();

            VarG.revirtliste.Clear();
            PrgScanCard.GetSpecific(CarteScannType.Classique).TransitionWindowUpdate(graph.ShouldCardBeReduced());
            graph.virtFond.UpdateCamCases_LG();

            PrgScanCard.GetSpecific(CarteScannType.Classique).ChargeVirt(PrgScanCard.GetSpecific(CarteScannType.Classique).LGselect);
            PrgScanCard.GetSpecific(CarteScannType.Classique).AffNotFilledBlue();
        }

        /// <summary>
        /// Each SetVirtCRD_ method clears the previous target and keeps exactly one target kind set
        /// before calling OnSetCRD.
        /// </summary>
        public void SetVirtCRD_lyokoguerrier(string LG)
        {
            ClearPreviousCRD();

            var _LG = LyokoGuerrier.GetByName(LG);
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonConfirmSector);

            GameScene.gVirtData.lg = _LG;
            GameScene.gVirtData.tour = null;
            GameScene.gVirtData.overv = null;

            OnSetCRD();
        }

        public void SetVirtCRD_skid()
        {
            ClearPreviousCRD();
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonConfirmSector);

            GameScene.gVirtData.lg = null;
            GameScene.gVirtData.tour = null;
            GameScene.gVirtData.overv = null;
            GameScene.gVirtData.skid = true;

            OnSetCRD();
        }

        public void SetVirtCRD_overv(string overvS)
        {
            ClearPreviousCRD();

            var _ov = OverVehicle.GetByName(overvS);
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonConfirmSector);

            GameScene.gVirtData.lg = null;
            GameScene.gVirtData.tour = null;
            GameScene.gVirtData.overv = _ov;

            OnSetCRD();
        }

        /// <summary>
        /// OnSetCRD runs even when the sector is rejected, so the procedure starts with no
        /// territory and Virtualiser later refuses it.
        /// </summary>
        public void SetVirtCRD_secteurTour(string _sectorName, string tour, bool excludeReplikas)
        {
            Debug.Log($"SetVirtCRD_secteurTour: sectorName= {_sectorName} | tour={tour}");

            ClearPreviousCRD();

            GameScene.gVirtData.lg = null;
            GameScene.gVirtData.overv = null;
            if (SetVirtSector(_sectorName, excludeReplikas)) ChoixTourVirt(tour);
            else Debug.Log($"le territoire de virt n'a pas été défini => ({_sectorName}) Il a possiblement été détruit entre temps");

            OnSetCRD();
        }

        /// <summary>
        /// Unlike the tower variant, this returns false and skips OnSetCRD when the sector is
        /// rejected.
        /// </summary>
        public bool SetVirtCRD_secteurXYZ(string _sectorName, float crdX, float crdY, float crdZ, bool excludeReplikas = false)
        {
            ClearPreviousCRD();

            GameScene.gVirtData.lg = null;
            GameScene.gVirtData.overv = null;
            GameScene.gVirtData.tour = null;
            if (!SetVirtSector(_sectorName, excludeReplikas)) return false;

            ChoixXYZVirt(GameScene.gVirtData.territoire, new Vector3(crdX, crdY, crdZ));

            OnSetCRD();

            return true;
        }

        /// <summary>
        /// The name must be a known territory, with Replikas left out on request, that can be
        /// targeted for virt; failures print an anomaly and return false.
        /// </summary>
        bool SetVirtSector(string _sectorName, bool excludeReplikas)
        {
            if (Territoire.IsATerritoire(_sectorName, true, excludeReplikas))
            {
                if (Territoire.GetByName(_sectorName).CanBeTargetedForVirt())
                {
                    GameScene.gVirtData.territoire = Territoire.GetByName(_sectorName);
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonConfirmSector);
                    PrintText(MSG.GetWord("territoire") + " " + _sectorName + " " + MSG.GetWord("selected"), MSGcolor.Normal, 0);
                    return true;
                }
                else CompAnomaly(Territoire.GetByName(_sectorName).GetTranslatedName(), MSG.GetWord("virt") + VarG.twoPoints + MSG.GetWord("indispo"));
            }
            else
            {
                Debug.LogWarning("le territoire de virt n'a pas été reconnu => (" + _sectorName + ")");
                CompAnomalyWord("indispo");
            }
            return false;
        }

        /// <summary>
        /// Selects a tower by its one-based number: "3" picks towerList[2]. An empty string clears
        /// the tower, and anything out of range or not a number prints erreurCoord.
        /// </summary>
        void ChoixTourVirt(string a)
        {
            var isIntA = int.TryParse(a, out var intA);
            // For Carthage the upper bound checks against the global Tour.liste count; elsewhere the
            // number must lie within the territory's own list.
            if (String.IsNullOrEmpty(a) || isIntA == true && (GameScene.gVirtData.territoire == VarG.carthage ? intA < Tour.liste.Count : intA >= 1 && intA <= GameScene.gVirtData.territoire.towerList.Count()))
            {
                if (GameScene.gVirtData.territoire == VarG.carthage)
                {
                    if (String.IsNullOrEmpty(a)) GameScene.gVirtData.tour = null;
                    else
                    {
                        // On Carthage a number is answered with the InvalidCRD anomaly, and the
                        // tower then set is Carthage's first one.
                        CompAnomalyString(AnomalyString.InvalidCRD);
                        GameScene.gVirtData.tour = VarG.carthage.towerList[0];
                        PrintText(MSG.GetWord("tour") + " " + a + " " + MSG.GetWord("selected"), MSGcolor.Normal);
                    }
                }
                else
                {
                    // A null string does not reach here, because String.IsNullOrEmpty already
                    // accepted it and this branch only handles the empty case.
                    if (a == "") GameScene.gVirtData.tour = null;
                    else if(a != null)
                    {
                        GameScene.gVirtData.tour = GameScene.gVirtData.territoire.towerList[int.Parse(a) - 1];
                        PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonConfirmSector);
                        PrintText(MSG.GetWord("tour") + " " + a + " " + MSG.GetWord("selected"), MSGcolor.Normal);
                    }
                }
            }
            else PrintWord("erreurCoord", MSGcolor.Normal);
        }

        /// <summary>
        /// Coordinate targets clear the tower; the confirmation shows X and Z only.
        /// </summary>
        void ChoixXYZVirt(Territoire gVirtDataTerritoire, Vector3 crdXYZ)
        {
            GameScene.gVirtData.tour = null;
            GameScene.gVirtData.SetAll(crdXYZ, gVirtDataTerritoire, null);
            PrintText(MSG.GetWord("crd") + " " + GameScene.gVirtData.coordonneesX + " " + GameScene.gVirtData.coordonneesZ + " " + MSG.GetWord("selected"), MSGcolor.Normal);
        }

        /// <summary>
        /// Removes the characters listed in VarG.devirtliste from the scanners. Unless bypassed, it
        /// reports unplugged scanners of devirting characters and goes on only if such a scanner is
        /// plugged or some listed character has no scanner of its own.
        /// </summary>
        public void Terminer_devirt(bool _bypassScannerIssues) // enleve tous les persos renvoyés en monde réel (vérifie dans la liste devirtingliste, qui a été rempli avant d'envoyer en devirt)
        {
            if(!_bypassScannerIssues)
            {
                // Check si des scanners devraient être debranchés
                var scanAtten = false;
                // Pairs each scanner with every character that matches its id and is in devirt;
                // the pair keeps only the scanner.
                foreach(var _sc in Scanner.liste.SelectMany(_scanner => LyokoGuerrier.listeLG.Where(_lg => _scanner.id_int == _lg.character && _lg.IsInDevirt()), (_scanner, _) => _scanner))
                {
                    if (!_sc.branchement) CompAnomaly(MSG.GetAnomaly("scannerUnavailable").Replace("[X]", (_sc.id + 1).ToString()));
                    else scanAtten = true;
                }

                // True when some character in the devirt list has no scanner with its id.
                var allScDebranched = VarG.devirtliste.Any(cb => Scanner.liste.All(sc => !(sc.id_int == cb)));

                if(!scanAtten && !allScDebranched) return;
            }

            if(VarG.devirtliste.Count > 0)
            {
                graph.virtFond.OnDevirtEnd();
                Scanner.Vider_PossibleDevirt();
            }

            // With nothing left to devirt, the card redraws empty if the Devirt tab is shown.
            if (VarG.devirtliste.Count == 0 && graph.upperTabManager.GetSelectedTabType() == UpperTabType.Devirt) PrgScanCard.GetSpecific(CarteScannType.Classique).AffNotFilledBlue();

            if(TransferBar.movedUp) TransferBar.MoveTransfBar(false);
            if(Save.SavedSettingsOptions.autoCloseLink.ToBool()) graph.autoCloseGauge.Display();
        }

        /// <summary>
        /// The card only refreshes when the changed character is the one selected in an open
        /// window.
        /// </summary>
        public void OnXanafieChange(CharacterBase _LG)
        {
            if (IsOpen() && selectedLwName == _LG) PrgScanCard.GetSpecific(CarteScannType.Classique).UpdateCurrentCard();
        }

        /// <summary>
        /// Drives the frontier dissolve shader from erasure progress, a percentage: 40 gives 0.4.
        /// Off the frontier it is set to 0.
        /// </summary>
        public void MajEffacement(CharacterBase _LG)
        {
            if (selectedLwName == _LG)
            {
                var _lg = LyokoGuerrier.GetByCharacter(selectedLwName);
                if(!_lg.IsFront())
                {
                    TransLg3D.Instance.LGModel.GetComponent<MeshRenderer>().material.SetFloat("_DissolveFrontiere", 0f);
                    return;
                }

                TransLg3D.Instance.LGModel.GetComponent<MeshRenderer>().material.SetFloat("_DissolveFrontiere", _lg.frontiereProfil.progressionEffacement / 100f);
            }
        }

        /// <summary>
        /// Per-tick timers run only with the window open and a character selected.
        /// </summary>
        public override void UpdateTimersFast()
        {
            if (!IsOpen() || selectedLwName == CharacterBase.NonDefini) return;
            graph.UpdateTimersFast(dnaMode, selectedLwName);
        }

        /// <summary>
        /// Updates the frontier charge gauge of the selected character when it is on the frontier.
        /// </summary>
        public void UpdateFrontCharge()
        {
            if (selectedLwName != CharacterBase.NonDefini)
                if (LyokoGuerrier.GetByCharacter(selectedLwName).IsFront())
                {
                    graph.transitionFrontier.charge.fillAmount = LyokoGuerrier.GetByCharacter(selectedLwName).frontiereProfil.GetChargeTotale();
                    // The charge sound plays only when the total moved since the last call, is not
                    // zero, and the window's audio source is idle.
                    if (lastSavedCharge != LyokoGuerrier.GetByCharacter(selectedLwName).frontiereProfil.GetChargeTotale() &&
                        LyokoGuerrier.GetByCharacter(selectedLwName).frontiereProfil.GetChargeTotale() != 0 &&
                        !audioSourceFenetre.isPlaying)
                        ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonFrontiereCharge);
                    lastSavedCharge = LyokoGuerrier.GetByCharacter(selectedLwName).frontiereProfil.GetChargeTotale();

                    // The total is scaled by 1000, floored and multiplied by 9.999, so a full
                    // charge of 1 shows as 9999 with at least four digits.
                    graph.transitionFrontier.chargeTXT.text = String.Format("{0:0000}", Mathf.FloorToInt(LyokoGuerrier.GetByCharacter(selectedLwName).frontiereProfil.GetChargeTotale() * 1000) * 9.999f);
                }
        }

        /// <summary>
        /// Selects the first tab whose label resolves to this character; if none does, nothing
        /// changes.
        /// </summary>
        public void SelectFromCommand(LyokoGuerrier LG)
        {
            foreach (UpperTab tabC in graph.upperTabManager.tabs)
            {
                if (LyokoGuerrier.GetByName(tabC.tabTXT.text) == LG)
                {
                    SetUpperTabType(tabC, true);
                    return;
                }
            }
        }

        /// <summary>
        /// The lock overlay covers the window while the virt procedure is activated or a revirt is
        /// in progress.
        /// </summary>
        public void OnVirtProcedureChanged()
        {
            if(IsOpen()) graph.virtLocker.SetActive(GestionnaireProcedures.virt.IsActivated() || revirtInProgress);
        }

        /// <summary>
        /// Central tab switch: it validates the move against running procedures, updates the
        /// selected character, plays a sound when the tab changes, builds either DNA or standard
        /// contents and records what was shown. A null tab falls back to the default one.
        /// </summary>
        public void SetUpperTabType(UpperTab _tc, bool boutonouauto = false)
        {
            if(_tc == null)
            {
                Debug.Log("fallback to default transTab");
                _tc = graph.upperTabManager.GetDefaultTab();
            }

            // The Virt tab is refused while a diffvirt procedure is activated.
            if (_tc.tabType == UpperTabType.Virt && GestionnaireProcedures.diffvirt.IsActivated())
            {
                MSG.PrintText(GestionnaireProcedures.diffvirt.StringEnCours(), Pupitre.GetCurrentlyUsedOS(), MSGcolor.Erreur);
                return;
            }

            // Leaving the Virt tab while the virt procedure is activated is refused during the
            // animation; before it starts, the procedure is stopped instead.
            if (_tc.tabType != UpperTabType.Virt && GestionnaireProcedures.virt.IsActivated())
            {
                if (virtInProgress)
                {
                    MSG.PrintText(GestionnaireProcedures.virt.StringEnCours(), Pupitre.GetCurrentlyUsedOS(), MSGcolor.Normal);
                    return;
                }
                else GestionnaireProcedures.virt.Stopper(true);
            }

            Debug.Log("<color=orange>---------SET-casevirt " + _tc.num + "(" + _tc.tabTXT.text + ")---------</color>");
            // The previous character is kept so the graph can animate from it to the new one.
            CharacterBase lastTranslatedLg = selectedLwName;
            LyokoGuerrier _lgTranslated = null;
            selectedLwName = CharacterBase.NonDefini;

            // Only tabs labelled with a character name select that character; other tabs leave
            // NonDefini.
            if (LyokoGuerrier.IsLyokoGuerrier(_tc.tabTXT.text))
            {
                _lgTranslated = LyokoGuerrier.GetByName(_tc.tabTXT.text);
                selectedLwName = _lgTranslated.character;
            }

            // During a scan or a running diffvirt the contents are not rebuilt and an
            // "unavailable" message is printed.
            if (!scanInProgress && !DiffVirtManager.IsRunning())
            {
                // Clicking the tab that is already selected rebuilds its contents without a sound.
                if (graph.upperTabManager.GetSelected() != _tc)
                {
                    switch (_tc.tabType)
                    {
                        case UpperTabType.Dna:
                        {
                            PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonCategoryChoiceLG);
                            break;
                        }
                        case UpperTabType.Revirt:
                            PlayOneShot(Singleton<BanqueSonore>.Instance.data.frontRevirtSelect);
                            break;
                        default:
                            PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonCategoryChoice);
                            break;
                    }
                }

                // Tab chrome is set first; then DNA tabs build their character panel, and every
                // other tab hides the 3D model and DNA before building its own contents.
                graph.SetUpperTabTypeGraph(_tc, lastTranslatedLg, selectedLwName, _lgTranslated);

                if(_tc.tabType == UpperTabType.Dna)
                {
                    graph.SetupLwTabContent(_lgTranslated, selectedLwName, lastTranslatedLg, boutonouauto);
                }
                else
                {
                    TransLg3D.Instance.Hide();
                    Debug.Log("STEP 5/6/7/8/9");

                    DesaffAdn();
                    graph.SetupTabContent(_tc, sectorDisplayed);
                }

                // Every tab type may need a different card size, so the card is resized after each
                // setup.
                PrgScanCard.GetSpecific(CarteScannType.Classique).TransitionWindowUpdate(graph.ShouldCardBeReduced());

                bool hasLwChanged = false;

                // A change is reported only when both the previous and the new character are known
                // and differ; from or to no character counts as unchanged.
                if (lastLwDisplayed != CharacterBase.NonDefini && _lgTranslated != null)
                {
                    hasLwChanged = (!(lastLwDisplayed == _lgTranslated.character));
                }

                // Recorded after the build so the next call compares against what is actually
                // displayed.
                lastDnaModeDisplayed = dnaMode;
                lastLwDisplayed = _lgTranslated != null ? _lgTranslated.character : CharacterBase.NonDefini;

                graph.UpdateMemoryButtonDisplay(lastLwDisplayed);
                graph.UpdateMemoryDisplay(hasLwChanged, false);
            }
            else PrintText(MSG.GetWord("selection") + " " + MSG.GetWord("indispo"), MSGcolor.Erreur);
        }

        /// <summary>
        /// Refreshes the tabs and, if the lost character is selected, rebuilds its tab to show the
        /// new state.
        /// </summary>
        public void OnFrontier_OrNavskidLost_GameOver(CharacterBase _LG)
        {
            graph.upperTabManager.UpdateCases();
            if (selectedLwName == _LG)
            {
                SetUpperTabType(graph.upperTabManager.GetSelected(), false);
            }
        }

        /// <summary>
        /// Same refresh as the frontier case, and the scan card is also reset when it was showing
        /// that character.
        /// </summary>
        public void OnScannerLost_GameOver(CharacterBase _LG)
        {
            graph.upperTabManager.UpdateCases();
            if (selectedLwName == _LG)
                SetUpperTabType(graph.upperTabManager.GetSelected(), false);

            if (PrgScanCard.GetSpecific(CarteScannType.Classique).LGselect == LyokoGuerrier.GetByCharacter(_LG))
                PrgScanCard.GetSpecific(CarteScannType.Classique).Raz_FromRestart();
        }

        /// <summary>
        /// The selected character's tab is looked up again by name, because the refreshed list may
        /// no longer contain the old tab object.
        /// </summary>
        public void OnLwGuideDestroyed(LyokoGuerrier _LW)
        {
            if(_LW.character == selectedLwName)
            {
                graph.upperTabManager.UpdateCases();
                SetUpperTabType(GetA_SC<PrgTransition>().graph.GetTransTab_ForLW(_LW.nomTraduit), true);
            }
            else graph.upperTabManager.UpdateCases();
        }

        /// <summary>
        /// The tab is rebuilt only when the new guide belongs to the selected tab; an unknown
        /// character passes a null name to the lookup.
        /// </summary>
        public void OnLwGuideCreated(CharacterBase chara)
        {
            if(!IsOpen()) return;

            graph.upperTabManager.UpdateCases();

            // The null-conditional access passes a null name when no character matches.
            var _tb = graph.GetTransTab_ForLW(LyokoGuerrier.GetByCharacter(chara)?.nomTraduit);
            if(_tb != null && _tb == graph.upperTabManager.GetSelected()) SetUpperTabType(_tb);
        }

        public void OnLwEntersScanographe(LyokoGuerrier _lg)
        {
            // The tab list is refreshed even while the window is closed, before the open check.
            graph.upperTabManager.UpdateCases();

            if (!GetA_SC<PrgTransition>().IsOpen()) return;

            // When the selected character's tab is no longer the selected tab, selection moves to
            // the entering character.
            if (selectedLw != CharacterBase.NonDefini && graph.GetTransTab_ForLW(LyokoGuerrier.GetByCharacter(selectedLw).nomTraduit, true) != graph.upperTabManager.GetSelected())
            {
                Debug.Log("fix opening selection");
                SelectFromCommand(_lg);
                return;
            }

            // Any exception from this second selection check is logged and swallowed, so the
            // scanograph entry still finishes.
            try
            {
                if (selectedLw == CharacterBase.NonDefini && _lg != null && graph.GetTransTab_ForLW(_lg.nomTraduit, true) == graph.upperTabManager.GetSelected())
                {
                    Debug.Log("fix opening selection2");
                    SelectFromCommand(_lg);
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Exception " + e);
            }
        }

        /// <summary>
        /// A lost selected character forces a rebuild; any other character only refreshes the tabs
        /// if it has a DNA tab.
        /// </summary>
        public void OnLwLost(CharacterBase _LG)
        {
            if(!IsOpen()) return;

            Debug.Log("OnLwLost" + _LG.ToString());
            if (_LG == selectedLwName)
            {
                Debug.Log("OnLwLostFollowup" + _LG.ToString());
                graph.upperTabManager.UpdateCases();
                ForceUpdateTransTab();
            }
            else
            {
                if (graph.upperTabManager.GetTabByType(UpperTabType.Dna, _LG.ToString(), true) != null) graph.upperTabManager.UpdateCases();
            }
        }

        /// <summary>
        /// A manual devirt opens the window, switches to the Devirt tab and adds the character; an
        /// automatic one only refreshes views of an open window.
        /// </summary>
        public void OnLwDevirtConfirmed(string _nom, bool devirtManuelle)
        {
            if (devirtManuelle)
            {
                Execution(false, false);
                if (graph.upperTabManager.GetSelectedTabType() != UpperTabType.Devirt) SetUpperTabType(graph.upperTabManager.GetTabByType(UpperTabType.Devirt));
                Devirt_ajout(_nom);
            }
            else
            {
                // Automatic devirts do not open the window; they refresh only an already open one.
                if(IsOpen())
                {
                    graph.virtFond.UpdateCamCases_LG();
                    graph.upperTabManager.UpdateCases();
                    graph.stayContent.UpdateScanographesGauges();
                }
            }
        }

        public void OnLwMemorySelected(bool fromPreMemoryOpening)
        {
            graph.UpdateMemoryDisplay(false, fromPreMemoryOpening);
        }

        /// <summary>
        /// Rebuilds the tab when the character that lost a DNA fusion is the one selected.
        /// </summary>
        public void OnDna_fusionGameOver(CharacterBase _LG)
        {
            if (selectedLwName == _LG)
            {
                graph.upperTabManager.UpdateCases();
                SetUpperTabType(graph.upperTabManager.GetSelected(), false);
            }
        }

        /// <summary>
        /// Resets only this window's DNA bookkeeping; the graph and the character's own displayed
        /// flag are untouched.
        /// </summary>
        public void KillDna()
        {
            dnaMode = DnaModes.NotDisplayed;

            lastDnaModeDisplayed = DnaModes.NotDisplayed;
            lastLwDisplayed = CharacterBase.NonDefini;
            IsDnaCurrentlyDisplayed = false;
        }

        /// <summary>
        /// Hides the DNA panel; when a character is given, its displayed flag is cleared too so
        /// ExecutDNA will show it again next time.
        /// </summary>
        public void DesaffAdn(LyokoGuerrier andDisableOnCurrentLG = null)
        {
            if (andDisableOnCurrentLG != null)
            {
                andDisableOnCurrentLG.dnaProtocols.displayed = false;
            }

            graph.OnDnaHidden();
            KillDna();
        }

        /// <summary>
        /// Restores the saved tab only when the window is already open; a null save does nothing.
        /// </summary>
        public override void Load_Param_FromSavegame(ProgramsFData data)
        {
            if (data == null) return;
            if (IsOpen())
            {
                SetUpperTabType(graph.upperTabManager.GetTabById(data.linkTabSelected), true);
            }
        }

        /// <summary>
        /// Either side of a cancelled exchange may be selected, so both are checked; a shown DNA
        /// view is closed through ExecutDNA, otherwise the tab is just rebuilt.
        /// </summary>
        public void OnDnaExchangeCancelled(CharacterBase _character, CharacterBase _counterpartCharacter)
        {
            if(!IsOpen()) return;

            if (selectedLwName == _character)
            {
                if (isDnaCurrentlyDisplayed)
                {
                    ExecutDNA(_character, false, true);
                }
                else
                {
                    SetUpperTabType(graph.upperTabManager.GetSelected(), true);
                }
            }

            if (selectedLwName == _counterpartCharacter)
            {
                if (isDnaCurrentlyDisplayed)
                {
                    ExecutDNA(_counterpartCharacter, false, true);
                }
                else
                {
                    SetUpperTabType(graph.upperTabManager.GetSelected(), true);
                }
            }
        }

        /// <summary>
        /// New codes only affect the open Sector tab, whose texts are redrawn for the displayed
        /// sector.
        /// </summary>
        public void OnCodesUpdated()
        {
            if(!IsOpen()) return;

            if(graph.upperTabManager.GetSelectedTabType() == UpperTabType.Sector)
                graph.virtFond.UpdateTXT(sectorDisplayed, UpperTabType.Sector);
        }
    }
}
