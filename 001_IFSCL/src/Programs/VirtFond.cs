/*
 * Drives the animated background of the transition screen. It plays clips on its own Animator,
 * shows or hides the globe, map and bar objects for the selected upper tab, colours the three
 * scanner camera frames, and fills the two coordinate text fields. Init must run first: it enables
 * the Animator, hides the inner sector cams and stores three callbacks. The methods in the
 * ANIM_EVENTS region only forward to those callbacks, to the carreaux or to PrgTransition.
 * UpdateFor, UpdateTXT, UpdateCamCasesVisibility and UpdateCamCases_LG each take or read the tab
 * type and branch on it.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;

namespace IFSCL.Programs
{
    public class VirtFond : MonoBehaviour
    {
        /// <summary>
        /// Arrow object; nothing in this class reads or changes it.
        /// </summary>
        public GameObject fleche;
        /// <summary>
        /// Label half of the coordinate line, written by UpdateTXT; nomCrd2TXT holds the value
        /// half.
        /// </summary>
        public TextMeshProUGUI nomCrdTXT;
        public TextMeshProUGUI nomCrd2TXT;

        public GameObject lyokosphere;
        public Image earthBlue;
        public Image earthWhite;
        public GameObject carthageMiniBleu;
        public GameObject lyokomapSector, lyokomapSectorBG;
        public Animator barretteVerteSector;
        public CarreauxSept carreauxSept;
        public Animator sideVerticalBar;
        public GameObject scipioCircles;


        /// <summary>
        /// Scanner camera frames indexed 0 to 2. UpdateCamCases_LG and OnDevirtEnd index it
        /// directly, so it needs at least three entries, each with an Animator and an Image.
        /// </summary>
        public List<GameObject> camListe;
        /// <summary>
        /// Outer sector cam objects, switched active or inactive as a whole by
        /// UpdateCamCasesVisibility.
        /// </summary>
        public List<GameObject> camSectorListe;
        /// <summary>
        /// Inner sector cam images. Each entry must carry a RawImage, because every fade and colour
        /// reset here goes through that component.
        /// </summary>
        public List<GameObject> camSectorInsideListe;

        #region Color_Frames_XSL
        /// <summary>
        /// Frame tints applied by SetupCamsFromList, one for each ScanCamColor value.
        /// </summary>
        public Color color_scannerGold;
        public Color color_scannerBlue;
        public Color color_scannerGreen;
        public Color color_scannerUnavailable;
        public Color color_scannerRed; // failed doesn't find traces
        #endregion

        /// <summary>
        /// Callbacks stored by Init and fired by the matching Anm methods. The null-conditional
        /// invokes make an event that arrives before Init do nothing.
        /// </summary>
        public UnityAction OnEndAnimDevirt;
        public UnityAction DoChangeSector;
        public UnityAction EndStartSector;

        /// <summary>
        /// Must run before the animation events can reach the caller, since it stores the three
        /// callbacks those events invoke.
        /// </summary>
        public void Init(UnityAction _OnEndAnimDevirt, UnityAction _DoChangeSector, UnityAction _EndStartSector)
        {
            // The Animator is enabled here so that the clips played by the other methods can run.
            if (!GetComponent<Animator>().enabled)
                GetComponent<Animator>().enabled = true;
            // Inner sector cams start as whiteTransparent and only become visible once
            // FadeSectorSetCam fades them in.
            foreach (var obj in camSectorInsideListe)
                obj.GetComponent<RawImage>().color = ColorParameterList.instance.whiteTransparent;

            // A zero-duration fade sets alpha to 0 at once, so the green bar starts invisible and
            // AnmEndChangeSector later fades it in from zero.
            barretteVerteSector.GetComponent<Image>().DOFade(0, 0);

            OnEndAnimDevirt = _OnEndAnimDevirt;
            DoChangeSector = _DoChangeSector;
            EndStartSector = _EndStartSector;
        }

        #region ANIM_EVENTS

        [UsedImplicitly]
        public void AnmCompleteCarreau(int index)
        {
            // If carreauxSept is not assigned, the event is ignored rather than throwing.
            carreauxSept?.CompleteCarreau(index);
        }

        [UsedImplicitly]
        public void AnmEndAnimDevirt()
        {
            OnEndAnimDevirt?.Invoke();
        }

        [UsedImplicitly]
        public void AnmChangeSector()
        {
            DoChangeSector?.Invoke();
        }

        [UsedImplicitly] // When the change of sector is over
        public void AnmEndStartSector()
        {
            EndStartSector?.Invoke();
        }

        [UsedImplicitly] // In transition to anim bar to define appearance of vertical bar
        public void AnmEndChangeSector()
        {
            // If the bar is already showing, this returns, so repeated events do not restart its
            // fade-in.
            if (barretteVerteSector.gameObject.activeSelf) return;
            // Alpha is reset to 0 before the object is activated, so the bar cannot appear at its
            // old alpha. It then fades to full over one second.
            barretteVerteSector.GetComponent<Image>().DOFade(0, 0);
            barretteVerteSector.gameObject.SetActive(true);
            barretteVerteSector.GetComponent<Image>().DOFade(1, 1);
        }

        [UsedImplicitly]
        public void AnmEndOnVirt()
        {
            // Events that fire before GameScene.initEnd is set are dropped, so PrgTransition is
            // only notified once the scene has finished initialising.
            if (GameScene.initEnd)
                ProgramsF.GetA_SC<PrgTransition>().OnEndAnimVirt();
        }
        #endregion

        public void CallVirtIllumination() // Scan Cams illumination
        {
            // Only scanners whose healthScanMode is false light up. The camListe slot comes from
            // PrgScanners.Return_scannerid for that user, not from the user's position in
            // scanliste.
            foreach (var user in VarG.scanliste.Where(_user => !Scanner.GetScannerByName(_user).healthScanMode))
                camListe[ProgramsF.GetA_SC<PrgScanners>().Return_scannerid(user)].GetComponent<Animator>().Play("scanCamIlluminer");
            PrgScanCard.GetSpecific(CarteScannType.green).graph.DoReverseAnim(); // Setup status light
        }

        public void AnmOnRevirtEnd()
        {
            if (GameScene.initEnd)
                ProgramsF.GetA_SC<PrgTransition>().OnEndAnimRevirt();
        }

        public void OnDevirtEnd()
        {
            // indexDevirt counts up from 0 whatever x is, so the backwards loop only sets how many
            // passes run. For example, with five entries cams 0, 1 and 2 light up and the last two
            // passes do nothing.
            var indexDevirt = 0;
            for (var x = VarG.devirtliste.Count - 1; x >= 0; x--)
            {
                if (indexDevirt < 3) // normal, display only up to 3 colors, even if there is more than 3 LGs.
                    camListe[indexDevirt].GetComponent<Animator>().Play("scanCamIlluminer");
                indexDevirt++;
            }

            // After the cams are lit, the background switches to the Lyoko-to-Earth clip.
            GetComponent<Animator>().Play("virtFondLyokoEarth_anm");
        }

        public void RefocusEarthAfterDevirt()
        {
            // Layer -1 with normalized time 1 jumps straight to the last frame of the reverse
            // clip, so the view snaps into place with no visible playback. RefocusLyokoAfterVirt
            // does the same with the other clip.
            GetComponent<Animator>().Play("virtFondLyokoEarthReverse_anm", -1, 1);
        }

        public void RefocusLyokoAfterVirt()
        {
            GetComponent<Animator>().Play("virtFondEarthLyokoReverse_anm", -1, 1);
        }

        public void FadeSectorSetCam()
        {
            // Plays the sector-set clip and fades every inner sector cam to full alpha over 1.2 s.
            GetComponent<Animator>().Play("virtFondLyokoSectorSet_anm");
            foreach (var obj in camSectorInsideListe)
            {
                obj.GetComponent<RawImage>().DOKill(); // Kill the fade REVERSE for PROCESS 'LOYOKO'
                obj.GetComponent<RawImage>().DOFade(1, 1.2f);
            }
        }
        /// <summary>
        /// Chooses which colour field SetupCamsFromList applies to a frame.
        /// </summary>
        private enum ScanCamColor {gold, blue, green, scannerUnavailable, red}
        /// <summary>
        /// On the sector tab, it activates the outer sector cams and resets the inner ones to
        /// whiteTransparent. On any other tab, it starts a one-second fade-out on the visible inner
        /// cams and then deactivates the outer ones.
        /// </summary>
        public void UpdateCamCasesVisibility(UpperTabType _tt)
        {
            if (_tt == UpperTabType.sector)
            {
                foreach (var obj in camSectorListe)
                {
                    if (obj.activeSelf) continue;
                    obj.SetActive(true);
                }

                foreach (var obj in camSectorInsideListe)
                    obj.GetComponent<RawImage>().color = ColorParameterList.instance.whiteTransparent;
            }
            else
            {
                foreach (var obj in camSectorInsideListe)
                {
                    // Only inner cams that are active in the hierarchy get the fade; the next loop
                    // switches the outer objects off.
                    if (!obj.activeInHierarchy) continue;
                    obj.GetComponent<RawImage>().DOFade(0, 1f);
                }

                foreach (var obj in camSectorListe)
                {
                    if (!obj.activeSelf) continue;
                    obj.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Tints the three scanner frames and sets their portraits according to the selected tab
        /// and each scanner's state. It does nothing while the transition program is closed.
        /// </summary>
        public void UpdateCamCases_LG() // Trans-scan CAM color
        {
            // For slot f, a non-zero entry in list shows the portrait named "sps_scanPortraits_"
            // plus that entry. A missing or zero entry shows the "none" portrait. Either way, the
            // frame then takes the colour for scanCamColor.
            void SetupCamsFromList(List<CharacterBase> list, int f, ScanCamColor scanCamColor)
            {
                // The f < list.Count test lets a list shorter than three fall through to the
                // "none" portrait instead of going out of range.
                if (f < list.Count && list[f] != 0)
                {
                    // Normalized time 1 jumps to the end of the alpha clip, which leaves the frame
                    // in that clip's final state.
                    camListe[f].GetComponent<Animator>().Play("scanCamAlphaAnim", -1, 1);
                    camListe[f].GetComponent<Image>().sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.camScanPortraits_sp, "sps_scanPortraits_" + list[f]);
                }
                else
                {
                    camListe[f].GetComponent<Image>().sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.camScanPortraits_sp, "sps_scanPortraits_none");
                    if (camListe[f].activeInHierarchy)
                        camListe[f].GetComponent<Animator>().Play("scanCamAlphaAnim", -1, 1);
                    camListe[f].GetComponent<Image>().sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.camScanPortraits_sp, "sps_scanPortraits_none");
                }

                switch (scanCamColor)
                {
                    case ScanCamColor.gold: // Map System Loaded
                        camListe[f].GetComponent<Image>().color = color_scannerGold;
                        break;
                    case ScanCamColor.green: // Checksum OK
                        camListe[f].GetComponent<Image>().color = color_scannerGreen;
                        break;
                    case ScanCamColor.blue: // ERROR BEFORE
                        camListe[f].GetComponent<Image>().color = color_scannerBlue;
                        break;
                    case ScanCamColor.red: // FAILED DOESN'T FIND TRACES
                        camListe[f].GetComponent<Image>().color = color_scannerRed;
                        break;
                    case ScanCamColor.scannerUnavailable:
                        camListe[f].GetComponent<Image>().color = color_scannerUnavailable;
                        break;
                }
            }
            // The selected tab is read from the transition program's upper tab manager; the open
            // check on the next line then stops all work if that program is closed.
            var transitionTabType = ProgramsF.GetA_SC<PrgTransition>().graph.upperTabManager.GetSelected().tabType;
            if (!ProgramsF.GetA_SC<PrgTransition>().IsOpen(false)) return;

            Debug.Log("TRANSITION/ UpdateCamCases_LG");
            int f;
            switch (transitionTabType)
            {
                // On the map and virtCodes tabs, the frames are left as they are.
                case UpperTabType.map: // no cams to displays in map
                case UpperTabType.virtCodes:
                    break;
                case UpperTabType.revirt:
                    // Fills slots 0 to 2 from revirtliste, all in green. For example, with one
                    // entry, slot 0 shows that portrait and slots 1 and 2 show "none", all tinted
                    // green.
                    for (f = 0; f < 3; f++)
                       SetupCamsFromList(VarG.revirtliste, f, ScanCamColor.green);
                break;
                default: // Used without variable for other cases, like true as sector cause sector cams are separated from the VirtFond one.
                    // The list starts as three zeros and is then filled with the id_int of
                    // scanners 0, 1 and 2, so each slot matches its scanner index.
                    var liste = new List<CharacterBase> {0, 0, 0};
                    liste[0] = Scanner.GetScanner(0).id_int;
                    liste[1] = Scanner.GetScanner(1).id_int;
                    liste[2] = Scanner.GetScanner(2).id_int;

                    for (var index = 0; index < 3; index++)
                    {
                        var handledScanner = Scanner.GetScanner(index);
                        // An unplugged scanner is tinted red on every tab this branch handles,
                        // before its character is checked.
                        if (!handledScanner.branchement) // If KO
                            SetupCamsFromList(liste, index, ScanCamColor.red);
                        else if (liste[index] != 0)
                        {
                            switch (transitionTabType)
                            {
                                case UpperTabType.augmsim:
                                    // On the augmsim tab, a character that is scanning under
                                    // health scan gets the unavailable tint. Any other character
                                    // gets blue.
                                    if (((LyokoGuerrier)LyokoGuerrier.GetByCharacter(liste[index])).IsScan()) // in case of scan
                                    {
                                        if (((LyokoGuerrier)LyokoGuerrier.GetByCharacter(liste[index])).IsHealthScan()) // Scanner is not avail in this case
                                            SetupCamsFromList(liste, index, ScanCamColor.scannerUnavailable);
                                        else
                                            SetupCamsFromList(liste, index, ScanCamColor.blue);
                                    }
                                    else
                                        SetupCamsFromList(liste, index, ScanCamColor.blue);
                                    break;
                                case UpperTabType.devirt:
                                    // On the devirt tab, green marks a character in devirt and the
                                    // unavailable tint marks one that is not.
                                    if (((LyokoGuerrier) LyokoGuerrier.GetByCharacter(liste[index])).IsInDevirt())
                                        SetupCamsFromList(liste, index, ScanCamColor.green);
                                    else
                                        SetupCamsFromList(liste, index, ScanCamColor.scannerUnavailable);
                                    break;
                                default: // default color.
                                    SetupCamsFromList(liste, index, ScanCamColor.blue);
                                    break;

                            }
                        }
                        else
                            SetupCamsFromList(liste, index, ScanCamColor.blue);

                        // Every frame active in the hierarchy then replays the alpha clip with no
                        // time argument. This replaces the jump to the end done inside
                        // SetupCamsFromList.
                        if (camListe[index].activeInHierarchy)
                            camListe[index].GetComponent<Animator>().Play("scanCamAlphaAnim");
                    }
                    break;
            }
        }
        public void FadeInSectorCam()
        {
            // Plays the sector-set clip in reverse and fades every inner sector cam to alpha 0
            // over 1.2 s.
            GetComponent<Animator>().Play("virtFondLyokoSectorSetReverse_anm");
            foreach (var obj in camSectorInsideListe)
                obj.GetComponent<RawImage>().DOFade(0, 1.2f);
        }

        public void FadeOutSectorCam()
        {
            // Inner cams are reset instantly; the start clip only replays from frame 0 while this
            // object is active in the hierarchy.
            ClearSectorCam();
            if (gameObject.activeInHierarchy)
                GetComponent<Animator>().Play("virtFondLyokoSectorStart_anm", -1, 0);
        }

        public void ClearSectorCam() // RESTORE SECTOR CAM
        {
            foreach (var obj in camSectorInsideListe)
                obj.GetComponent<RawImage>().color = ColorParameterList.instance.whiteTransparent;
        }

        /// <summary>
        /// First resets the background for any non-sector tab: blue earth on, Carthage and sector
        /// map off, and the green bar hidden at zero alpha. Then it sets visibility and plays the
        /// clip for the given tab.
        /// </summary>
        public void UpdateFor(UpperTabType _tabType, Territoire _sectorDisplayed)
        {
            if (_tabType != UpperTabType.sector)
            {
                earthBlue.gameObject.SetActive(true);
                carthageMiniBleu.SetActive(false);
                lyokomapSector.SetActive(false);
                lyokomapSectorBG.SetActive(false);
                if (barretteVerteSector.gameObject.activeSelf)
                {
                    barretteVerteSector.GetComponent<Image>().DOFade(0, 0);
                    barretteVerteSector.gameObject.SetActive(false);
                }
            }
            // On virtCodes the whole background is deactivated. Other tabs activate it, and on map
            // its current active state is kept.
            if (_tabType != UpperTabType.map) // Flow tab
                gameObject.SetActive(_tabType != UpperTabType.virtCodes); // must stay enable for anim purposes.
            // The scipio circles appear only on the revirt tab.
            scipioCircles.SetActive(_tabType == UpperTabType.revirt);

            switch (_tabType)
            {
                case UpperTabType.revirt:
                    sideVerticalBar.gameObject.SetActive(false);
                    // Revirt jumps to the end of its reverse clip and then hides the blue earth
                    // that the first block had just shown.
                    GetComponent<Animator>().Play("virtFondRevirtReverse_anm", -1, 1);
                    earthBlue.gameObject.SetActive(false);
                    carthageMiniBleu.SetActive(true);
                    lyokomapSector.SetActive(true);
                    lyokomapSectorBG.SetActive(true);
                    break;
                case UpperTabType.sector:
                    sideVerticalBar.gameObject.SetActive(true);
                    sideVerticalBar.Play("transBarreAlphaInOut");
                    // With a sector displayed, the sector-set clip plays from its first frame;
                    // with none, the background snaps to the end of the start-reverse clip.
                    if (_sectorDisplayed != null)
                        GetComponent<Animator>().Play("virtFondLyokoSectorSet_anm", -1, 0);
                    else
                        GetComponent<Animator>().Play("virtFondLyokoSectorStartReverse_anm", -1, 1);
                    earthBlue.gameObject.SetActive(false);
                    carthageMiniBleu.SetActive(true);
                    lyokomapSector.SetActive(true);
                    lyokomapSectorBG.SetActive(true);
                    // A visible green bar is hidden with alpha 0, so that AnmEndChangeSector can
                    // fade it in again from zero.
                    if (!barretteVerteSector.gameObject.activeSelf) break;
                    barretteVerteSector.GetComponent<Image>().DOFade(0, 0);
                    barretteVerteSector.gameObject.SetActive(false);
                    break;
                case UpperTabType.devirt:
                    sideVerticalBar.gameObject.SetActive(true);
                    sideVerticalBar.Play("transBarreFillReverse");
                    GetComponent<Animator>().Play("virtFondLyokoEarthReverse_anm", -1, 1);
                    // Devirt sets the _Speed shader property to 1 on both earth materials, while
                    // augmsim sets it to -1, so the two tabs use opposite signs.
                    earthWhite.material.SetFloat("_Speed", 1);
                    earthBlue.material.SetFloat("_Speed", 1);
                    break;
                case UpperTabType.augmsim:
                    sideVerticalBar.gameObject.SetActive(true);
                    sideVerticalBar.Play("transBarreFill");
                    GetComponent<Animator>().Play("virtFondEarthLyokoReverse_anm", -1, 1);
                    earthWhite.material.SetFloat("_Speed", -1);
                    earthBlue.material.SetFloat("_Speed", -1);
                    break;
            }
        }

        /// <summary>
        /// Sets the holo window target first and then the coordinate texts. Only augmsim picks its
        /// holo target from gVirtData, checking skid, then Carthage, then the character, before
        /// falling back to the monitor.
        /// </summary>
        public void UpdateTXT(Territoire sectorDisplayed, UpperTabType _caseType)
        {
            if (_caseType == UpperTabType.augmsim)
            {
                if (GameScene.gVirtData.skid)
                    Holo3D.InstanceLinkWindow.SetTarget(HoloTargetType.skidbladnirHololyoko);
                else if (GameScene.gVirtData.territoire != null && GameScene.gVirtData.territoire == VarG.carthage)
                    Holo3D.InstanceLinkWindow.SetTarget(HoloTargetType.transcarthageHololyoko);
                else if (GameScene.gVirtData.lg != null) // LG
                {
                    Holo3D.InstanceLinkWindow.SetTarget(HoloTargetType.lgs);
                    Holo3D.InstanceLinkWindow.SetLG(GameScene.gVirtData.lg);
                }
                else
                    Holo3D.InstanceLinkWindow.SetTarget(HoloTargetType.monitorHololyoko);
            }
            else
                Holo3D.InstanceLinkWindow.SetTarget(HoloTargetType.monitorHololyoko);
            
            switch (_caseType)
            {
                // Tabs not listed here, such as map, leave both text fields unchanged.
                default:
                    break;
                case UpperTabType.revirt: // NO CRD
                    nomCrdTXT.text = "";
                    nomCrd2TXT.text = "";
                    break;
                case UpperTabType.sector:
                    // The value reads virt state, then devirt state. For example, a sector with
                    // virt codes but no devirt codes shows "on/off".
                    nomCrdTXT.text = MSG.GetWord("virtdevirtCodes") + VarG.twoPoints;
                    if (sectorDisplayed != null)
                    {
                        var secteurvirtcodesone = sectorDisplayed.HasVirtCodes() ? "on" : "off";
                        var secteurdevirtcodesone = sectorDisplayed.HasDevirtCodes() ? "on" : "off";
                        nomCrd2TXT.text = secteurvirtcodesone + "/" + secteurdevirtcodesone;
                    }
                    else
                        nomCrd2TXT.text = "";
                    break;
                case UpperTabType.devirt: // CRD Scientifique
                    nomCrdTXT.text = MSG.GetWord("crd") + " :";
                    nomCrd2TXT.text = MSG.GetName("scFrance2");
                    break;
                case UpperTabType.augmsim: // FROM CODE
                case UpperTabType.virtCodes:
                    nomCrdTXT.text = MSG.GetWord("crd") + " :";
                    // Sources are checked in a fixed order: skid, then territoire, then lg, then
                    // overv. With a territoire that is not Carthage and no tour, the value is the
                    // territoire's translated name followed by X and Z, such as the name plus " 12
                    // 40".
                    if (GameScene.gVirtData.skid)
                        nomCrd2TXT.text = VarG.skidbladnir.GetTranslatedName();
                    else if (GameScene.gVirtData.territoire != null)
                    {
                        if (GameScene.gVirtData.territoire == VarG.carthage)
                            nomCrd2TXT.text = MSG.GetName("carthage") + " " + MSG.GetWord("arena");
                        else if (GameScene.gVirtData.tour != null)
                            nomCrd2TXT.text = ((VirtualBuild) GameScene.gVirtData.territoire).GetTranslatedName() + " " + MSG.GetWord("tour") + " " + GameScene.gVirtData.tour.GetDisplayableID_perSector();
                        else
                            nomCrd2TXT.text = ((VirtualBuild) GameScene.gVirtData.territoire).GetTranslatedName() + " " + GameScene.gVirtData.coordonneesX + " " + GameScene.gVirtData.coordonneesZ;
                    }
                    else if (GameScene.gVirtData.lg != null)
                        nomCrd2TXT.text = ((LyokoGuerrier) GameScene.gVirtData.lg).character.ToString();
                    else if (GameScene.gVirtData.overv != null)
                        nomCrd2TXT.text = GameScene.gVirtData.overv.nom;
                    else
                        nomCrd2TXT.text = "";
                    break;
            }
        }
    }
}
