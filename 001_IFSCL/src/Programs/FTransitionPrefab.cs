/*
 * Drives the display of the transition program: it animates panels, the scan card, the sector
 * miniature and the 3D character view, while the inherited logicAction holds the selection state
 * (selectedLwName, sectorDisplayed, dnaMode). OnInit wires audio and grabs the Lyoko map camera,
 * PostInit resets the memory and instability widgets, and OnOpenStarted clears per-opening state
 * and forces the default tab. After that, SetUpperTabTypeGraph switches tabs and chooses the base
 * animation. SetupTabContent fills non-character tabs and SetupLwTabContent fills a selected
 * character. The memory panel is kept in step with PrgVBrainAnalyzer through the baseAnim
 * "memorySelected" bool.
 */
using System;
using System.Collections;
using System.Linq;
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using IFSCL.AbstractWorld;
using IFSCL.VirtualWorld;
using JetBrains.Annotations;

namespace IFSCL.Programs 
{
    /// <summary>
    /// logicAction is not declared here, so it comes from FContentPrefab&lt;PrgTransition&gt;; this
    /// class only reads that state and forwards calls to it.
    /// </summary>
    public class FTransitionPrefab : FContentPrefab<PrgTransition>
    {
        /// <summary>
        /// Receives most per-tab and per-character notifications; its soloAudioSource is restarted
        /// on every sector change and joins audioSources in PostInit.
        /// </summary>
        public StayContent stayContent;
        public Animator baseAnim;
        public Animator casetextevirt;
        public Animator casetextebas;
        public Animator icperso;
        public Animator cbvert;
        public Animator icvert;
        public Animator barrecharggauche;
        public Animator aiguilles;
        public GameObject anomalie;
        public VirtFond virtFond;
        public GameObject virtLocker;
        public TransitionFrontiere transitionFrontier;
        public GameObject analysisDoneLight;
        public TextMeshProUGUI seaLevelTXT;
        public TableauTransJauges tableauxJauges;
        /// <summary>
        /// The FormerlySerializedAs attribute lets data serialized under the name tableauxBleus
        /// still load into this field.
        /// </summary>
        [FormerlySerializedAs("tableauxBleus")] public UiFuseArray uiFuseArray;
        public GameObject surlum;
        public RawImage rawFusion;
        public RawImage rawConfusion;
        public RawImage rawEchange;
        public RawImage rawLyokoMap;
        public RawImage rawTransLg;
        /// <summary>
        /// Hidden from the Inspector and assigned in OnInit from AbstractWorldStage, so it is null
        /// until OnInit has run.
        /// </summary>
        [HideInInspector] public GameObject camera_LyokoMap;
        public CountdownDisplay CU_Display;
        public AnalysisEnsemble analysisEnsemble;
        public GameObject analysisEnsembleObj;
        public GameObject memoryBtn;
        public GameObject memoryAnmObject;
        public UpperTabManager upperTabManager;
        /// <summary>
        /// Shown only when the selected character HasUnstableVirt; hidden in PostInit and whenever
        /// no character is selected.
        /// </summary>
        public GameObject instabilityStatus;

        /// <summary>
        /// The REVIRTUALISATION and carte tabs are exclusive: true shows revirtualisation and hides
        /// the map tab, false does the reverse.
        /// </summary>
        public void DisplayRevirtTab(bool onOff)
        {
            upperTabManager.GetTabByType(UpperTabType.REVIRTUALISATION).gameObject.SetActive(onOff);
            upperTabManager.GetTabByType(UpperTabType.carte).gameObject.SetActive(!onOff);
        }

        /// <summary>
        /// Must run before SetupTabContent or SetupLwTabContent, which call
        /// camera_LyokoMap.SetActive and would fail on a null reference. The Camera component is
        /// enabled but its GameObject is deactivated, so the map only renders once SetupTabContent
        /// activates the object.
        /// </summary>
        public void OnInit(AudioSource audioSourceFenetre)
        {
            // The frontier panel's carreauxSept plays through the window's audio source;
            // virtFond's own carreauxSept is wired separately in SetupTabContent.
            transitionFrontier.carreauxSept.relatedAudioSource = audioSourceFenetre;
            stayContent.OnInit();
            camera_LyokoMap = AbstractWorldStage.instance.RTCam_LyokoMap;
            camera_LyokoMap.GetComponent<Camera>().enabled = true;
            camera_LyokoMap.gameObject.SetActive(false);
        }

        #region animation called functions

        /// <summary>
        /// Called from an animation event (the attribute stops unused-member warnings); it only
        /// forwards the end of the devirt animation to the logic side.
        /// </summary>
        [UsedImplicitly]
        public void AnmEndAnimDevirt() => logicAction.OnEndAnimDevirt();

        /// <summary>
        /// Animation event run when the displayed sector changes. It requires
        /// logicAction.sectorDisplayed to be non-null, because GetNom is called on it with no
        /// check.
        /// </summary>
        [UsedImplicitly]
        public void DoChangeSector() 
        {
            // Stop before Play restarts the sound from its start even if it is still playing.
            stayContent.soloAudioSource.Stop();
            stayContent.soloAudioSource.Play();
            virtFond.FadeSectorSetCam();
            // The two miniature objects use opposite tests on the same name comparison, so exactly
            // one is active: sectorCarthage for the carthage name, separatedSector for any other.
            SectorMiniature3D.Instance.separatedSector.SetActive(logicAction.sectorDisplayed.GetNom() != Lex.carthage.ToString());
            SectorMiniature3D.Instance.sectorCarthage.SetActive(logicAction.sectorDisplayed.GetNom() == Lex.carthage.ToString());
            SectorMiniature3D.Instance.SetTerritoire(logicAction.sectorDisplayed.GetNom());
            logicAction.graph.UpdateCases_TXT();
            logicAction.UpdateSectorStatus();
        }
        
        /// <summary>
        /// With no sector displayed the virtFond animator is left as it is; otherwise it plays the
        /// sector-set animation.
        /// </summary>
        [UsedImplicitly]
        public void AnmEndStartSector() 
        {
            if (logicAction.sectorDisplayed != null) {
                virtFond.GetComponent<Animator>().Play("virtFondLyokoSectorSet_anm");
            }
        }
        #endregion

        #region inherited shit

        /// <summary>
        /// Calls the base first, then resets memory and instability widgets. memorySelected false
        /// matches memoryAnmObject being inactive, so the memory animation layer starts from the
        /// hidden state.
        /// </summary>
        public override void PostInit(ProgramsF f) 
        {
            base.PostInit(f);
            instabilityStatus.SetActive(false);
            memoryBtn.SetActive(false);
            memoryAnmObject.SetActive(false);
            baseAnim.SetBool("memorySelected", false);
            virtLocker.SetActive(false);
            stayContent.HideHealthIssue(false);
            // Adds the solo source to the inherited audioSources collection alongside the others
            // it holds.
            audioSources.Add(stayContent.soloAudioSource);
        }

        #endregion

        #region UpperTab

        /// <summary>
        /// True if either the currently selected tab or the tab forced for the next opening is
        /// secteur, CHRONO or carte. For example, selected analyse with tabOnOpening carte gives
        /// true. tabOnOpening is dereferenced directly, so it must be set, which OnOpenStarted
        /// does.
        /// </summary>
        public bool ShouldCardBeReduced() 
        {
            return upperTabManager.GetSelectedTabType() == UpperTabType.secteur ||
                   upperTabManager.GetSelectedTabType() == UpperTabType.CHRONO ||
                   upperTabManager.GetSelectedTabType() == UpperTabType.carte ||
                   upperTabManager.tabOnOpening.tabType == UpperTabType.secteur ||
                   upperTabManager.tabOnOpening.tabType == UpperTabType.CHRONO ||
                   upperTabManager.tabOnOpening.tabType == UpperTabType.carte;
        }

        /// <summary>
        /// Stores the tab to use on the next opening; ShouldCardBeReduced also reads it, and
        /// OnOpenStarted resets it to the default tab.
        /// </summary>
        public void SetForceTransTabOpen(UpperTab _tc)
        {
            Debug.Log("SetForceTransTabOpen to " + _tc);
            upperTabManager.tabOnOpening = _tc;
        }

        /// <summary>
        /// Only the currently selected warrior has its 3D materials refreshed; status changes for
        /// other warriors are ignored here.
        /// </summary>
        public void OnLgTranslatedStatusChange(LyokoGuerrier LG) 
        {
            if (logicAction.selectedLwName == LG.character) {
                TransLg3D.Instance.UpdateMaterials(LG);
            }
        }

        /// <summary>
        /// Selects the tab and refreshes the texts and cases, then picks one base animation. CHRONO
        /// stops the gauges and plays transReduceChrono; a character on the front plays
        /// transReduceFrontiere; anything else returns to transIdle. After the branch, a common set
        /// of panels is hidden whatever path was taken.
        /// </summary>
        public void SetUpperTabTypeGraph(UpperTab _tc, CharacterBase olderNom, CharacterBase _LgChosenName, LyokoGuerrier _LG = null) 
        {
            upperTabManager.SelectUpperTab(_tc);
            UpdateCases_TXT();
            upperTabManager.UpdateCases();
            if (_tc.tabType == UpperTabType.CHRONO) 
            {
                tableauxJauges.Stop();
                baseAnim.CrossFade("transReduceChrono", 0.7f);
            } else if (_LG != null) 
            {
                // KillDna runs before the frontier reduction animation starts.
                if (_LG.IsFront()) 
                {
                    logicAction.KillDna();
                    Debug.Log("<color=cyan>----------transReduceFrontiere------------</color>");
                    baseAnim.CrossFade("transReduceFrontiere", 0.7f);
                    // Erasing replays the frontier charges, resets carreauxSept and sets the red
                    // anomaly sprite. Otherwise the sprite becomes the green plus, and the
                    // completion animation plays only when the chosen character differs from
                    // olderNom, so reselecting the same character does not replay it.
                    if (_LG.frontiereProfil.IsErasing()) 
                    {
                        transitionFrontier.chargesV.Play("frontiereCharges");
                        transitionFrontier.carreauxSept.Raz(true);
                        anomalie.GetComponent<Image>().sprite = GameSceneData.instance.iconRedAnomaly;
                    }
                    else 
                    {
                        anomalie.GetComponent<Image>().sprite = GameSceneData.instance.iconGreenPlus;
                        if (olderNom != _LgChosenName) 
                        {
                            transitionFrontier.chargesV.CrossFade("frontiereChargesComplete", 0.5f);
                            transitionFrontier.carreauxSept.Complete(true);
                        }
                    }
                }
                else 
                {
                    baseAnim.CrossFade("transIdle", 0.8f);
                }
            }
            else 
            {
                baseAnim.CrossFade("transIdle", 0.8f);
            }
            // From here on the steps run on every path; anomalie is deactivated at the end even
            // though its sprite was just chosen, and SetupLwTabContent activates it again for
            // front characters.
            icvert.gameObject.SetActive(false);
            // With a character, the health indicator is left for SetupLwTabContent to decide.
            if (_LG == null) {
                stayContent.HideHealthIssue(false);
            }

            tableauxJauges.gameObject.SetActive(false);
            uiFuseArray.gameObject.SetActive(false);
            stayContent.OnSetUpperTabType(_tc.tabType);
            casetextevirt.gameObject.SetActive(false);
            aiguilles.Play("aiguillesOff", -1, 0);
            anomalie.SetActive(false);
            // 1.5 is the speed for tab-level display; SetupLwTabContent raises it to 2, then to 3
            // for characters that are not transferring.
            casetextebas.speed = 1.5f;
            casetextevirt.speed = 1.5f;
            
            stayContent.UpdateScanographesGauges();
            virtFond.UpdateCamCasesVisibility(_tc.tabType);
        }

        /// <summary>
        /// Refreshes everything that depends on scanographe state; the 3D materials are only
        /// refreshed while a character is selected.
        /// </summary>
        public void OnScanographe_Change()
        { 
            virtFond.UpdateCamCases_LG();
            stayContent.UpdateScanographesGauges();
            upperTabManager.UpdateCases();
            if (logicAction.selectedLwName != CharacterBase.NULL)
            {
                TransLg3D.Instance.UpdateMaterials(LyokoGuerrier.GetByCharacter(logicAction.selectedLwName));
            }
        }

        #endregion

        /// <summary>
        /// Resets visual state at the start of an opening. Clearing sharedMesh leaves the separated
        /// sector miniature empty until a mesh is assigned again. The forced tab goes back to the
        /// default, which ShouldCardBeReduced then reads.
        /// </summary>
        public override void OnOpenStarted(bool direct) 
        {
            cbvert.Play("cbVertanimOff");
            stayContent .OnPrefabOpenStarted();
            uiFuseArray.gameObject.SetActive(true);
            tableauxJauges.Kill();
            anomalie.SetActive(false);
            SectorMiniature3D.Instance.separatedSector_MF.sharedMesh = null;
            surlum.SetActive(true);
            SetForceTransTabOpen(upperTabManager.GetDefaultTab());
        }

        /// <summary>
        /// The memory panel is selected only when the call comes from a pre-memory opening or the
        /// analyzer is open, and the transition's selected character is the analyzer's selectedLW.
        /// Otherwise an active panel is hidden. For example, with the analyzer on A and this window
        /// on B, the test fails and the panel is hidden.
        /// </summary>
        public void UpdateMemoryDisplay(bool direct, bool fromPreMemoryOpening) 
        {
            if (fromPreMemoryOpening || ProgramsF.GetAByOS<PrgVBrainAnalyzer>(OSTarget.VIRT).IsOpen(false)) {
                if (logicAction.selectedLw != CharacterBase.NULL && LyokoGuerrier.GetByCharacter(logicAction.selectedLw) == ProgramsF.GetAByOS<PrgVBrainAnalyzer>(OSTarget.VIRT).selectedLW) {
                    SelectMemory(direct);
                    return;
                }
            }
            if (memoryAnmObject.activeSelf) {
                HideMemory(direct);
            }
        }
        
        /// <summary>
        /// Starts DNA analysis for the selected character; does nothing when none is selected.
        /// </summary>
        public void clickToADN() 
        {
            if (logicAction.selectedLwName != CharacterBase.NULL) {
                LyokoGuerrier.GetByCharacter(logicAction.selectedLwName).dnaProtocols.DoAnalyze();
            }
        }

        public void ClickToScanners()
        {
           ProgramsF.GetA_SC< PrgScanners>().Execution(false, false);
        }
        
        /// <summary>
        /// The button appears only for a character that IsVirt or IsFront; CharacterBase.NULL hides
        /// it.
        /// </summary>
        public void UpdateMemoryButtonDisplay(CharacterBase _chara) 
        {
            if (_chara != CharacterBase.NULL) {
                DisplayMemoryBtn(LyokoGuerrier.GetByCharacter(_chara).IsVirt() || LyokoGuerrier.GetByCharacter(_chara).IsFront());
            }
            else {
                DisplayMemoryBtn(false);
            }
        }

        public void DisplayMemoryBtn(bool _onOff) 
        {
            memoryBtn.SetActive(_onOff);
        }

        /// <summary>
        /// Acts as a toggle on memoryAnmObject's active state. When the panel is inactive it
        /// selects memory with animation, beeps and opens the analyzer after a delay. When the
        /// panel is active it only closes the analyzer if that is open; the panel itself is not
        /// hidden here.
        /// </summary>
        public void OnMemoryBtnClick() 
        {
            if (!memoryAnmObject.activeSelf) {
                if (logicAction.selectedLw == CharacterBase.NULL) // this can happen if console virt shows LW in memory, but transLw is not ready yet
                {
                    MSG.AffCriticalInfo("onMemoryBtnClick cannot display LW, shouldn't be visible in the first place if there's no LW");
                    return;
                }
                SelectMemory(false);
                logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.bipReseauElectrique, 1f);
                StartCoroutine(OpenMemoryDelayed());
            }
            else {
                if (ProgramsF.GetAByOS<PrgVBrainAnalyzer>(OSTarget.VIRT).IsOpen(true)) {
                    ProgramsF.GetAByOS<PrgVBrainAnalyzer>(OSTarget.VIRT).CloseWin(false);
                }
            }
        }

        /// <summary>
        /// After the 0.5 s wait both checks are made again, because the window may have closed or
        /// the selection changed in between.
        /// </summary>
        public IEnumerator OpenMemoryDelayed() 
        {
            yield return new WaitForSeconds(0.5f);
            if (logicAction.IsOpen(true) && logicAction.selectedLw != CharacterBase.NULL)
            {
                ProgramsF.GetAByOS<PrgVBrainAnalyzer>(OSTarget.VIRT).ExecuteFor(LyokoGuerrier.GetByCharacter(logicAction.selectedLw));
            }
            // If the analyzer did not end up open, the memory selection made before the wait is
            // rolled back without animation skipping.
            if (logicAction.IsOpen(true) && !ProgramsF.GetAByOS<PrgVBrainAnalyzer>(OSTarget.VIRT).IsOpen(false)) {
                HideMemory(false);
            }
        }

        /// <summary>
        /// Setting the bool lets the Animator transition; with direct, the Memory layer jumps to
        /// the end (normalized time 1) of transSelectMemory, so no animation is seen.
        /// </summary>
        public void SelectMemory(bool direct) {
            Debug.Log("SelectMemory " + direct);
            baseAnim.SetBool("memorySelected", true);
            if (direct) 
            {
                baseAnim.Play("transSelectMemory", baseAnim.GetLayerIndex("Memory"), 1);
            }
        }

        /// <summary>
        /// With direct, the Memory layer jumps to the end of transIdleMemoryHidden and
        /// memoryAnmObject is deactivated at once. Without direct, only the bool changes and the
        /// inverted beep plays (if the window is open); memoryAnmObject is not deactivated on that
        /// path here.
        /// </summary>
        public void HideMemory(bool direct) {
            Debug.Log("HideMemory " + direct);
            baseAnim.SetBool("memorySelected", false);
            if (direct) 
            {
                baseAnim.Play("transIdleMemoryHidden", baseAnim.GetLayerIndex("Memory"), 1);
                memoryAnmObject.SetActive(false);
            }
            else {
                if (logicAction.IsOpen(false)) {
                    logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.bipReseauElectriqueInvert, 1f);
                }
            }
        }

        #region analysis behaviour

        /// <summary>
        /// Forwards to analysisEnsemble; the next method does the same with the mode and character.
        /// </summary>
        public void OnDnaHidden() 
        {
            analysisEnsemble.OnDnaHidden();
        }

        public void UpdateTimersFast(DnaModes DnaMode, CharacterBase _chosenLG) 
        {
            analysisEnsemble.DoUpdate(DnaMode, _chosenLG);
        }

        #endregion

        /// <summary>
        /// Does nothing while the window is closed, so closed windows never refresh their texts.
        /// </summary>
        public void UpdateCases_TXT() 
        {
            if (!logicAction.IsOpen(false)) {
                return;
            }
            virtFond.UpdateTXT(logicAction.sectorDisplayed, upperTabManager.GetSelectedTabType());
        }

        /// <summary>
        /// Returns null in two cases: while a scan is in progress (optionally printing the
        /// unavailable message) or when no tab label text equals _nomTraduit. Otherwise it returns
        /// the first tab with a matching label, so callers must handle null.
        /// </summary>
        public UpperTab GetTransTab_ForLW(string _nomTraduit, bool withMessage = true) 
        {
            if (!PrgTransition.scanInProgress) {
                return upperTabManager.tabs.FirstOrDefault(tc => tc.tabTXT.text == _nomTraduit);
            }
            if (withMessage) {
                logicAction.PrintText(MSG.GetWord("scanIndispo") + "- " + MSG.GetWord("autreScan"), MSGcolor.ERREUR, prg:ReadmeCat.TRANSITION);
            }
            return null;
        }

        /// <summary>
        /// Tears down the character display; the reverse crossfade mirrors
        /// ChargeGaucheTransApparition, which is used when a character or tab is shown.
        /// </summary>
        public void HideLW() 
        { 
            stayContent.OnHideLw();
            rawTransLg.enabled = false;
            casetextebas.enabled = false;
            icperso.Play("icPersoAnimOff");
            cbvert.Play("cbVertanimOff");
            barrecharggauche.CrossFade("ChargeGaucheTransApparitionReverse", 0.2f);
        }
        
        /// <summary>
        /// With a selected character the correction bar is shown, and Interversion gives the
        /// problem sound with red animations while every other mode gives the OK sound with green
        /// ones. With no character the analysis objects and the 3D analysis are hidden instead.
        /// </summary>
        public void EndAnalysis() 
        {
            if (logicAction.selectedLwName != CharacterBase.NULL) 
            {
                analysisEnsemble.correctionBar.Show();
                if (logicAction.dnaMode == DnaModes.Interversion) {
                    logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaAnalysisEnd_prb, 1f);
                    analysisEnsemble.abase.GetComponent<Animator>().Play("dnaAnalysisProblem");
                    analysisEnsemble.dnaInversionBase.Play("adnRedAnim");
                }
                else {
                    logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaAnalysisEnd_ok, 1f);
                    analysisEnsemble.abase.GetComponent<Animator>().Play("dnaAnalysisOk", 0, -1);
                    analysisEnsemble.dnaInversionBase.Play("adnGreenAnim");
                }
            }
            else 
            {
                analysisEnsembleObj.SetActive(false);
                analysisEnsemble.abase.SetActive(false);
                AnalysisBasic3D.Instance.Hide(true);
            }
        }

        /// <summary>
        /// t.GetStatus() is evaluated only when sectorDisplayed is non-null, and t must then be
        /// non-null. The SetupTabContent call at the end runs in both branches.
        /// </summary>
        public void OnDisplaySector(Territoire sectorDisplayed, Territoire t) 
        {
            if (sectorDisplayed != null && t.GetStatus() != VirtualBuildStatus.INDECTABLE) 
            {
                if (sectorDisplayed == VarG.carthage) {
                    // Carthage adds carthageAdditionalSeaValue before negating. For example, a
                    // level of 3 with an additional 2 shows "-5", while another sector at 3 shows
                    // "-3". InvariantCulture keeps the decimal separator a dot whatever the system
                    // locale.
                    seaLevelTXT.text = ((t.GetDigitalSeaLevel(false) + Territoire.carthageAdditionalSeaValue) * -1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                else {
                    seaLevelTXT.text = (t.GetDigitalSeaLevel(false) * -1).ToString(System.Globalization.CultureInfo.InvariantCulture);
                }
                virtFond.FadeInSectorCam();
                transitionFrontier.carreauxSept.Complete(true);
            }
            else 
            {
                // A null sector or INDECTABLE status shows "---", fades the sector camera out and
                // resets carreauxSept.
                seaLevelTXT.text = "---";
                virtFond.FadeOutSectorCam();
                transitionFrontier.carreauxSept.Raz(true);
            }
            SetupTabContent(upperTabManager.GetTabByType(UpperTabType.secteur), sectorDisplayed);
        }

        /// <summary>
        /// The qualite tab returns before anything changes. Every other tab resets the character
        /// view, restarts the gauges, activates the map camera and resets the scan card before the
        /// tab-specific steps.
        /// </summary>
        public void SetupTabContent(UpperTab _tt, Territoire _sectorDisplayed) 
        {
            if (_tt.tabType == UpperTabType.qualite) {
                return;
            }
            rawTransLg.enabled = false;
            casetextebas.enabled = true;
            tableauxJauges.Restart();
            icperso.Play("icPersoAnimOff");
            stayContent.OnSetUpperTabType(_tt.tabType);
            TransLg3D.Instance.StartRotationNoRewind();
            camera_LyokoMap.SetActive(true);
            PrgScanCard.GetSpecific(CarteScannType.transition).Raz_FromRestart();
            cbvert.CrossFade("cbVertanim", 0.1f);
            casetextevirt.gameObject.SetActive(true);
            aiguilles.Play("aiguillesOn", -1, 0);
            barrecharggauche.CrossFade("ChargeGaucheTransApparition", 0.2f);
            
            // virtFond's carreauxSept is pointed at the window audio source each time, before
            // UpdateFor runs.
            virtFond.carreauxSept.relatedAudioSource = logicAction.audioSourceFenetre;
            virtFond.UpdateFor(_tt.tabType, _sectorDisplayed);

            // The sector miniature shows only on the secteur tab with a sector present; every
            // other case hides it.
            if (_tt.tabType == UpperTabType.secteur) {
                if (_sectorDisplayed == null) {
                    SectorMiniature3D.Instance.Hide();
                }
                else {
                    SectorMiniature3D.Instance.Show();
                }
                UpdateCases_TXT();
            }
            else {
                SectorMiniature3D.Instance.Hide();
            }
            
            if (_tt.tabType == UpperTabType.REVIRTUALISATION) 
            {
                PrgScanCard.GetSpecific(CarteScannType.transition).Raz_FromRestart();
                // s stays empty when revirtliste is empty, which selects the blank card. Otherwise
                // the last element is loaded. For example, with [A, B], B is loaded and shown as
                // already scanned.
                var s = "";
                if (VarG.revirtliste.Count > 0) {
                    s = VarG.revirtliste[VarG.revirtliste.Count - 1].ToString();
                }
                if (s != "") {
                    PrgScanCard.GetSpecific(CarteScannType.transition).ChargeVirt(LyokoGuerrier.GetByName(s));
                    PrgScanCard.GetSpecific(CarteScannType.transition).AffAlreadyScanned();
                }
                else {
                    PrgScanCard.GetSpecific(CarteScannType.transition).ChargeVirt(null);
                    PrgScanCard.GetSpecific(CarteScannType.transition).AffNotFilledBlue();
                }
            }
            if (_tt.tabType == UpperTabType.analyse) 
            { 
                PrgScanCard.GetSpecific(CarteScannType.transition).Raz_FromRestart();
                var s = "";
                // Scanners with a NULL id are skipped, and s is overwritten on each match, so with
                // several devirtualising characters the last one in Scanner.liste order is shown.
                foreach (var LG3 in Scanner.liste.Where(sc => sc.id_int != CharacterBase.NULL).Select(sc => LyokoGuerrier.GetByCharacter(sc.id_int)).Where(LG3 => LG3.IsInDevirt())) {
                    s = LG3.character.ToString();
                }
                if (s != "") 
                {
                    PrgScanCard.GetSpecific(CarteScannType.transition).AffNotFilledBlue(LyokoGuerrier.GetByName(s));
                }
            }
            virtFond.UpdateCamCases_LG();
        }

        /// <summary>
        /// With a null LG it clears the DNA, the 3D model and the character view and returns.
        /// Otherwise it sets particle colour, health, scan card and 3D model, then branches on
        /// transfer versus other states. Exceptions in that part are reported through
        /// AffCriticalInfo and logged instead of propagating, so the display can be left partly
        /// updated.
        /// </summary>
        public void SetupLwTabContent(LyokoGuerrier LG, CharacterBase NomLG_choisi, CharacterBase olderNom, bool boutonouauto) 
        {
            PrgScanCard.GetSpecific(CarteScannType.transition).Raz_FromRestart();
            camera_LyokoMap.SetActive(false);
            SectorMiniature3D.Instance.separatedSector.SetActive(false);
            virtFond.gameObject.SetActive(false);
            uiFuseArray.gameObject.SetActive(true);
            // Normalized time 1 jumps straight to the end state of desactivTableauBleu;
            // non-transfer characters later jump to activTableauBleu the same way.
            uiFuseArray.GetComponent<Animator>().Play("desactivTableauBleu", -1, 1);
            if (LG == null) 
            {
                instabilityStatus.SetActive(false);
                Debug.Log("isNotLG");
                logicAction.DesaffAdn(null);
                TransLg3D.Instance.Hide();
                HideLW();
                PrgScanCard.GetSpecific(CarteScannType.transition).Raz_FromRestart();
                return;
            }
            instabilityStatus.SetActive(LG.HasUnstableVirt());
            Debug.Log("SetupLwTabContent " + LG.nomTraduit);
            casetextebas.enabled = true;
            aiguilles.Play("aiguillesOn", -1, 0);
            icvert.gameObject.SetActive(true);
            // The light stays hidden until the character is analyzed; it plays the progress
            // animation during Dchirement or repair, and idle otherwise.
            if (LG.dnaProtocols.analyzed) {
                analysisDoneLight.SetActive(true);
                if (LG.dnaProtocols.GetState() == DnaModes.Dchirement || LG.dnaProtocols.isRepairing) {
                    analysisDoneLight.GetComponent<Animator>().Play("analysisLight_progress");
                }
                else {
                    analysisDoneLight.GetComponent<Animator>().Play("analysisLight_idle");
                }
            }
            else {
                analysisDoneLight.SetActive(false);
            }
            stayContent.OnSetupNoNull_LwTabContent(LG.revirtStatus, LG.character.ToString());
            casetextevirt.gameObject.SetActive(true);
            casetextebas.speed = 2;
            casetextevirt.speed = 2;
            TransLg3D.Instance.lg3dSwap.SetCharacterModel(LG.character, LG.GetLyokoCostumeType(), null, null);
            Debug.Log("STEP DIFFERENT FROM 5/6/7/8 (PART2)");
            try 
            {
                // && binds tighter than ||, so the second test is IsFront and IsErasing together.
                // Either problem gives purple for Echange and red otherwise; without a problem,
                // Dchirement gives yellow and any other state gives green.
                if (LG.dnaProtocols.StillDnaProblem() || LG.IsFront() && LG.frontiereProfil.IsErasing()) {
                    if (LG.dnaProtocols.GetState() == DnaModes.Echange) {
                        stayContent.SetParticle("purple");
                    }
                    else {
                        stayContent.SetParticle("red");
                    }
                }
                else 
                {
                    if (LG.dnaProtocols.GetState() == DnaModes.Dchirement) {
                        stayContent.SetParticle("yellow");
                    }
                    else {
                        stayContent.SetParticle("green");
                    }
                }
                if (LG.IsHealthScan() && LG.dnaProtocols.destabilizedHealth) {
                    stayContent.DisplayHealthIssue();
                }
                else {
                    stayContent.HideHealthIssue(false);
                }
                logicAction.MajEffacement(NomLG_choisi);
                PrgScanCard.GetSpecific(CarteScannType.transition).ChargeVirt(LG);
                TransLg3D.Instance.Display(LG);
                rawTransLg.enabled = true;
                // A transferring character has its DNA display cleared via DesaffAdn(LG), plays
                // the transfer animation and receives the blank card.
                if (LG.IsTransf()) {
                    logicAction.DesaffAdn(LG);
                    Debug.Log(LG.nomTraduit + " isTransf");
                    TransLg3D.Instance.animator.Play("TransLG_transf", -1, 0);
                    TransLg3D.Instance.StartRotationNoRewind();
                    icperso.Play("icPersoAnimOff");
                    cbvert.Play("cbVertanimOff");
                    stayContent.OnTransfLG_Selected();
                    barrecharggauche.CrossFade("ChargeGaucheTransApparitionReverse", 0.2f);
                    PrgScanCard.GetSpecific(CarteScannType.transition).AffNotFilledBlue();
                    if (boutonouauto) {
                        logicAction.PrintText(
                            MSG.GetWord("selection") + VarG.twoPoints + NomLG_choisi + " (" + MSG.GetWord("transferV") +
                            ")", MSGcolor.NORMALMSG, prg:ReadmeCat.TRANSITION);
                    }
                    stayContent.OnSetNotFrontLw();
                }
                else {
                    casetextebas.speed = 3;
                    casetextevirt.speed = 3;
                    barrecharggauche.CrossFade("ChargeGaucheTransApparition", 0.2f);
                    // The already-scanned card is shown only when the selection changed from
                    // olderNom.
                    if (olderNom != NomLG_choisi) {
                        PrgScanCard.GetSpecific(CarteScannType.transition).AffAlreadyScanned();
                    }
                    uiFuseArray.GetComponent<Animator>().Play("activTableauBleu", -1, 1);
                    stayContent.OnNOTTransfLG_Selected();
                    logicAction.DesaffAdn(null);
                    // For displayed DNA the character's state is copied into logicAction.dnaMode.
                    // The grey overlay is faded from 0 to 0.5 over 0.5 s only when the ensemble
                    // was not already visible, which avoids restarting the fade.
                    if (LG.dnaProtocols.displayed) {
                        logicAction.IsDnaCurrentlyDisplayed = true;
                        logicAction.dnaMode = LG.dnaProtocols.GetState();
                        if (!analysisEnsembleObj.activeInHierarchy) 
                        {
                            analysisEnsembleObj.SetActive(true);
                            analysisEnsemble.grey.GetComponent<Image>().DOFade(0, 0);
                            analysisEnsemble.grey.SetActive(true);
                            analysisEnsemble.grey.GetComponent<Image>().DOFade(0.5f, 0.5f);
                        }

                        // Setup and intro sound run only when the mode or character differs from
                        // the last displayed one; reselecting the same character in the same mode
                        // replays nothing.
                        if (logicAction.lastDnaModeDisplayed != logicAction.dnaMode || logicAction.lastLwDisplayed != LG.character) {
                            analysisEnsemble.AutoSetup(LG.character, LG.dnaProtocols.GetCounterpartName(), logicAction.dnaMode);
                            // Fusion and Interversion share the analysis intro, QLY, Dchirement
                            // and Echange the special intro, Confusion and Replace the confusion
                            // intro; modes not listed play no sound.
                            switch (logicAction.dnaMode) {
                                case DnaModes.Fusion:
                                case DnaModes.Interversion:
                                    logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaAnalysisIntro, 1f);
                                    break;
                                case DnaModes.QLY:
                                case DnaModes.Dchirement:
                                    logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaSpecialIntro, 1f);
                                    break;
                                case DnaModes.Confusion:
                                    logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaConfusionIntro, 1f);
                                    break;
                                case DnaModes.Echange:
                                    logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaSpecialIntro, 1f);
                                    break;
                                case DnaModes.Replace:
                                    logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.dnaConfusionIntro, 1f);
                                    break;
                            }
                        }
                    }
                    else {
                        logicAction.DesaffAdn(LG);
                    }
                    Debug.Log("STEP DIFFERENT FROM 5/6/7/8 (PART3)");
                    // Scan and non-scan set the icon and particle style; the IsVirt and IsFront
                    // checks after this are separate ifs, so each applies on its own whenever it
                    // is true.
                    if (LG.IsScan()) {
                        icperso.Play("icPersoAnimOnScan");
                        cbvert.Play("cbVertanimOff");
                        stayContent.DisableParticleSquareColor();
                        TransLg3D.Instance.animator.Play("TransLG_scanIdle");
                        TransLg3D.Instance.StartRotationNoRewind();
                        if (boutonouauto) {
                            logicAction.PrintText(
                                MSG.GetWord("selection") + VarG.twoPoints + NomLG_choisi + " (" +
                                MSG.GetWord("scanV") + ")", MSGcolor.NORMALMSG, prg:ReadmeCat.TRANSITION);
                        }
                    }
                    else {
                        icperso.Play("icPersoAnimOn", -1, 0);
                        stayContent.EnableParticleSquareColor();
                        cbvert.CrossFade("cbVertanim", 0.1f);
                    }
                    if (LG.IsVirt()) {
                        PrgScanCard.GetSpecific(CarteScannType.transition).AffAlreadyScanned();
                        TransLg3D.Instance.animator.Play("TransLG_scanIdle");
                        TransLg3D.Instance.StartRotationNoRewind();
                        if (boutonouauto) {
                            logicAction.PrintText(
                                MSG.GetWord("selection") + VarG.twoPoints + NomLG_choisi + " (" +
                                MSG.GetWord("virtV") + ")", MSGcolor.NORMALMSG, prg:ReadmeCat.TRANSITION);
                        }
                    }
                    if (LG.IsFront()) {
                        if (boutonouauto) {
                            logicAction.PrintText(
                                MSG.GetWord("selection") + VarG.twoPoints + NomLG_choisi + " (" +
                                MSG.GetWord("infront") + ")", MSGcolor.NORMALMSG, prg:ReadmeCat.TRANSITION);
                        }
                        icperso.Play("icPersoAnimOn_front", -1, 0);
                        TransLg3D.Instance.animator.Play("TransLG_scanIdle");
                        TransLg3D.Instance.StartRotationNoRewind();
                        anomalie.SetActive(true);
                        // A missing origin is logged and replaced by VarG.carthage, written back
                        // to the profile so later selections read the same value.
                        if (LG.frontiereProfil.sectorOrigin == null) {
                            Debug.LogError("sector origin of " + LG.character + " hasn't been set properly when previously sent to front");
                            LG.frontiereProfil.sectorOrigin = VarG.carthage;
                        }
                        // The frontier panel is set up from the name of the origin sector's
                        // superc, not from the sector itself.
                        transitionFrontier.SetupForLG(LG.frontiereProfil.sectorOrigin.superc.GetNom());
                        logicAction.UpdateFrontCharge();
                        logicAction.MajEffacement(NomLG_choisi);
                        stayContent.OnSetFrontLw();
                    }
                    else {
                        anomalie.SetActive(false);
                        stayContent.OnSetNotFrontLw();
                    }
                }
            }
            catch (Exception e) {
                MSG.AffCriticalInfo("SetUpperTabType (step2) " + e);
                Debug.LogException(e);
            }
        }
    }
}
