/*
 * Runs the sea map program's on-screen panel. It passes hover, select, exit and raw-image pointer
 * events on to the SMap3D singleton, and it shows the current target's identifier and coordinates
 * in the info fields. currentTarget and currentHovered are state shared across the handlers: a
 * selected target hides the free coordinate pointer overlays, and both a selection and a hover
 * stop the continuous pointer from following clicks. Zoom callbacks switch the clamp animation and
 * clear the info fields, and route callbacks fill or reset the toile. While the window is open,
 * each frame refreshes the counters and the danger bar, once PostInit has set the labels and
 * default hidden states.
 */
using IFSCL;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using IFSCL.VirtualWorld;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.AddressableAssets;
using IFSCL.Skid;
using TMPro;
using IFSCL.UI;

namespace IFSCL.Programs
{
    public class FSeaMapPrefab : FContentPrefab<PrgSeaMap>
    {
        /// <summary>
        /// Object selected on the map, or null when nothing is selected. Null is what lets the
        /// coordinate pointer overlays follow the cursor in OnRawOver.
        /// </summary>
        public GameObject currentTarget;
        /// <summary>
        /// Set by OnOverObject and cleared by OnExitObject. While it is non-null, OnRawHit leaves
        /// the continuous pointer alone.
        /// </summary>
        public GameObject currentHovered;

        /// <summary>
        /// Supercomputer whose discovery Sync_HyperscanInfoComplete confirms. It is cleared after
        /// use, so a second sync without a new injection reports the anomaly instead.
        /// </summary>
        public Supercalculateur injectHyperscanInfo;
        /// <summary>
        /// Build whose name is used to find the navskid and recon zone that
        /// Sync_SupersonarInfoComplete confirms. It is cleared after a successful confirm.
        /// </summary>
        public VirtualBuild injectSupersonarInfo;

        public Animator animator;
        public CanvasGroup clampsCanvas;

        public TextMeshProUGUI scNumTXT;
        public TextMeshProUGUI hubNumTXT;

        public Text detectedReplikasList_TXT;
        public Text destroyedReplikasList_TXT;

        public Text detectedReplikasTitle_TXT;
        public Text destroyedReplikasTitle_TXT;

        public Image fill;

        public Toile toile;
        public TextMeshProUGUI idTitleTXT;
        public TextMeshProUGUI crdTitleTXT;
        public TextMeshProUGUI idTXT;
        public TextMeshProUGUI crdTXT;

        public GameObject recap;
        /// <summary>
        /// Flipped by DisplayHubsInfos. It chooses between the hub count and the supercomputer
        /// count, and it is passed to the miniature calls on SMap3D.
        /// </summary>
        public bool displaysHubsInfo = false;
        public RectTransform crdPointerRT;
        public RectTransform crdPointerX;
        public RectTransform crdPointerZ;

        public RawImage rawImage;
        /// <summary>
        /// Together with substract, maps a raw texture coordinate to an anchored position as crd *
        /// texMultiplier - substract. For example, 0.2 * 450 - 0.5 = 89.5.
        /// </summary>
        public float texMultiplier = 450;
        public float substract = 0.5f;

        [Header("skid out of bounds")]
        public GameObject skidOutOfBoundsWarning;

        /// <summary>
        /// Hashed once so that every SetBool and GetBool on the recap flag avoids a string lookup.
        /// </summary>
        private static readonly int RecapPanelsVisible = Animator.StringToHash("recapPanelsVisible");

        [Space]
        [Header("Zoom Incrementae")]
        public GameObject zoomBtnGroup;
        public GameObject unzoomBtn;

        [Space]
        [Header("Danger content bar")]
        public DangerContentBar dangerContentBar;

        #region INITIALISATION

        /// <summary>
        /// Fills the localized labels, then sets the default state: recap closed, supercomputer
        /// count shown instead of hub count, and the pointer overlays and out-of-bounds warning
        /// hidden.
        /// </summary>
        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);

            detectedReplikasTitle_TXT.text = MSG.GetWord("detectedReplikas");
            destroyedReplikasTitle_TXT.text = MSG.GetWord("destroyedReplikas");
            skidOutOfBoundsWarning.GetComponent<TMPro.TextMeshProUGUI>().text = "! " + MSG.GetSentence("skidOutOfBounds") + " !";

            animator.SetBool(RecapPanelsVisible, false);
            recap.SetActive(false);


            idTitleTXT.text = MSG.GetWord("identifiant").ToUpper() + ":";
            crdTitleTXT.text = MSG.GetWord("crd").ToUpper() + ":";
            displaysHubsInfo = false;

            hubNumTXT.gameObject.SetActive(false);
            scNumTXT.gameObject.SetActive(true);

            crdPointerRT.gameObject.SetActive(false);
            crdPointerX.gameObject.SetActive(false);
            crdPointerZ.gameObject.SetActive(false);

            skidOutOfBoundsWarning.SetActive(false);

            dangerContentBar.Init("seaDanger");
        }
        #endregion

        public void OnClickManualZoom(Button btn)
        {
            SMap3D.Instance.OnClickManualZoom(btn.GetComponent<RectTransform>());
            PlayOneShot(BanqueSonore.Instance.data.smapZoomInSimple);
        }

        public void OnClickManualUnzoom()
        {
            SMap3D.Instance.OnClickManualUnzoom();
            PlayOneShot(BanqueSonore.Instance.data.smapZoomOut);
        }

        /// <summary>
        /// While the camera moves, both zoom controls are hidden. Otherwise the zoom group shows
        /// only at manualZoomId 0 and the unzoom button only at any other id, so exactly one of
        /// them is visible.
        /// </summary>
        public void UpdateZoomBtn()
        {
            if(SMap3D.Instance.isCameraMoving)
            {
                zoomBtnGroup.SetActive(false);
                unzoomBtn.SetActive(false);
                return;
            }    
            
            zoomBtnGroup.SetActive(SMap3D.Instance.manualZoomId == 0);
            unzoomBtn.SetActive(SMap3D.Instance.manualZoomId != 0);
            unzoomBtn.SetActive(SMap3D.Instance.manualZoomId != 0);
        }

        public void OnRouteCalculationSucceded()
        {
            OnCalculateRoute();
        }

        public void OnOverObject(GameObject gb)
        {
            SMap3D.Instance.OnOverObject_FromActions(gb);
            currentHovered = gb;

            UpdateCurrentTargetInfo(gb);
        }

        /// <summary>
        /// Clicking the current target again deselects it on both SMap3D and this panel. Any other
        /// click removes a placed coordinate pointer first, checked before SetCurrentTarget
        /// overwrites currentTarget, and then selects the new object.
        /// </summary>
        public void OnSelectObject(GameObject gb)
        {
            if (currentTarget == gb && currentTarget != null)
            {
                SMap3D.Instance.OnDeselectObject();

                OnDeselectObject();
            }
            else
            {
                if (currentTarget == SMap3D.Instance.crdPointer)
                    SMap3D.Instance.KillCrdPointer();

                SetCurrentTarget(gb);
                SMap3D.Instance.OnSelectObject_FromActions(gb);

                UpdateCurrentTargetInfo(gb);
            }
        }

        /// <summary>
        /// After the hover ends, the fields show the selected target again, or go blank when
        /// nothing is selected.
        /// </summary>
        public void OnExitObject(GameObject gb)
        {
            SMap3D.Instance.OnExitObject_FromActions(gb);

            currentHovered = null;
            UpdateCurrentTargetInfo(currentTarget);
        }

        public void DisplayOutOfBounds(bool onOff)
        {
            skidOutOfBoundsWarning.SetActive(onOff);
        }

        /// <summary>
        /// Plays the deselect sound itself and passes withSound false, so SetCurrentTarget does not
        /// also play the pointer sound.
        /// </summary>
        public void OnDeselectObject()
        {
            PlayOneShot(BanqueSonore.Instance.data.smapDeselect);

            SetCurrentTarget(null, false);
            UpdateCurrentTargetInfo();
        }

        /// <summary>
        /// The three pointer overlays are visible only when there is no target. With sound on, a
        /// null target plays the coordinate pointer sound and any other target plays the select
        /// sound.
        /// </summary>
        public void SetCurrentTarget(GameObject t, bool withSound = true)
        {
            Debug.Log("setCurrentTarget: " + t);

            currentTarget = t;
            
            crdPointerRT.gameObject.SetActive(currentTarget == null);
            crdPointerX.gameObject.SetActive(currentTarget == null);
            crdPointerZ.gameObject.SetActive(currentTarget == null);

            if (withSound)
            {
                if (currentTarget == null)
                {
                    PlayOneShot(BanqueSonore.Instance.data.smapSetCrdPointer);
                }
                else
                {
                    PlayOneShot(BanqueSonore.Instance.data.smapSelect);
                }
            }
        }

        /// <summary>
        /// Blanks both fields for null. The component checks are separate ifs, so when several are
        /// present the last match wins: pointer over world over hub. A hub identifier of 42 shows
        /// as "000042".
        /// </summary>
        public void UpdateCurrentTargetInfo(GameObject gb = null)
        {
            if (gb == null)
            {
                idTXT.text = "";
                crdTXT.text = "";
                return;
            }
            
            if (gb.GetComponent<SMapHub>())
            {
                idTXT.text = string.Format("{0:000000}", gb.GetComponent<SMapHub>().sh.identifier);
                crdTXT.text = string.Format("{0:0000}.{1:0000}", gb.GetComponent<SMapHub>().sh.coordinatesVmap.x, gb.GetComponent<SMapHub>().sh.coordinatesVmap.z);
            }
            if (gb.GetComponent<SMapWorld>())
            {
                idTXT.text = string.Format("{0:000000}", gb.GetComponent<SMapWorld>().sc.worldIdentifier);
                crdTXT.text = string.Format("{0:0000}.{1:0000}", gb.GetComponent<SMapWorld>().sc.coordinatesVmap.x, gb.GetComponent<SMapWorld>().sc.coordinatesVmap.z);
            }
            if (gb.GetComponent<SmapCrdPointer>())
            {
                // A string argument ignores the numeric pattern, so the field shows just "-".
                idTXT.text = string.Format("{0:000000}", "-");
                // Local position is scaled by 1000. x 0.25 and z 0.5 give "0250.0500".
                crdTXT.text = string.Format("{0:0000}.{1:0000}", gb.transform.localPosition.x * 1000, gb.transform.localPosition.z * 1000);
            }
        }

        public void UpdateCurrentTargetInfo(Vector2 v2)
        {
            idTXT.text = string.Format("{0:000000}", "-");
            crdTXT.text = string.Format("{0:0000}.{1:0000}", v2.x, v2.y);
        }

        /// <summary>
        /// Only x is bounds-checked. With texMultiplier 450 and substract 0.5, x 0.5 gives 224.5,
        /// which is above 221, so this acts as an exit and hides the overlays.
        /// </summary>
        public void OnRawOver(Vector2 textureCrd, Vector3 rayOrigin)
        {
            if (textureCrd.x * texMultiplier - substract > 221 || textureCrd.x * texMultiplier - substract < -221)
            {
                OnRawExit();
                return;
            }

            crdPointerRT.gameObject.SetActive(currentTarget == null );
            crdPointerX.gameObject.SetActive(currentTarget == null);
            crdPointerZ.gameObject.SetActive(currentTarget == null);

            // With a target selected, the overlays stay hidden and their positions are not
            // updated.
            if (currentTarget != null)
                return;

            crdPointerRT.anchoredPosition = new Vector2(textureCrd.x * texMultiplier - substract, textureCrd.y * texMultiplier - substract);

            // The X guide follows only the horizontal position and the Z guide only the vertical
            // one, each keeping its other axis.
            crdPointerX.anchoredPosition = new Vector2(crdPointerRT.anchoredPosition.x, crdPointerX.anchoredPosition.y);
            crdPointerZ.anchoredPosition = new Vector2(crdPointerZ.anchoredPosition.x, crdPointerRT.anchoredPosition.y);
        }

        /// <summary>
        /// A press places the coordinate pointer at the ray origin and selects it through
        /// OnSelectObject. After that, only when nothing is selected or hovered does the continuous
        /// pointer move, with its coordinates shown scaled by 1000.
        /// </summary>
        public void OnRawHit(bool downClick, Vector3 rayOrigin)
        {
            if (downClick)
                OnSelectObject(SMap3D.Instance.SetCrdPointer(rayOrigin));

            if (currentTarget != null)
                return;

            if (currentHovered != null)
                return;

            SMap3D.Instance.SetContinuousPointer(rayOrigin);
            UpdateCurrentTargetInfo(new Vector2(SMap3D.Instance.continuousPointer.localPosition.x * 1000, SMap3D.Instance.continuousPointer.localPosition.z * 1000));
        }

        public void OnRawExit()
        {
            crdPointerRT.gameObject.SetActive(false);
            crdPointerX.gameObject.SetActive(false);
            crdPointerZ.gameObject.SetActive(false);
        }

        /// <summary>
        /// Does nothing until GameScene.initEnd is set, and refreshes only while the window is
        /// open.
        /// </summary>
        public void Update()
        {
            if (!GameScene.initEnd)
                return;

            if (logicAction.IsOpen(false))
            {
                if(!GetContentOverCheck().isOver)
                {
                    OnRawExit();
                }

                // The TextMeshPro mspace tag gives digits a fixed width, so the counts don't shift
                // sideways as they change.
                scNumTXT.text = "<mspace=.47em>" + Supercalculateur.GetTotalDiscovered_And_NotDestroyed() + "</mspace>";
                hubNumTXT.text = "<mspace=.47em>" + SupercalculateurHub.GetTotalDiscovered() + "</mspace>";

                if (!logicAction.IsOpen(false))
                    return;

                UpdateDangerContent();
            }
        }

        public void UpdateDangerContent()
        {
            if (!logicAction.IsOpen(false))
                return;

            // The bar is shown only when the skid IsMater and its last registered sector is an
            // sWorld. The null check comes first so that tType is never read from a missing
            // sector.
            bool display = VarG.skidbladnir.IsMater() && VarG.skidbladnir.lastRegisteredSector != null && VarG.skidbladnir.lastRegisteredSector.tType == TerritoireType.sWorld;

            dangerContentBar.UpdateDisplay(display, DangerLevelAlgorithm_SMap.instance.GetDefconLerp(), DangerLevelAlgorithm_SMap.instance.minimumCap);
        }

        /// <summary>
        /// Without an injected supercomputer, the SEA_NO_SCROLL_DURING_DISCOVER anomaly is raised
        /// instead of confirming anything.
        /// </summary>
        public void Sync_HyperscanInfoComplete()
        {
            if (injectHyperscanInfo == null)
            {
                PrgAnomaly.ExecuteComposite(AnomalyString.SEA_NO_SCROLL_DURING_DISCOVER, OSTarget.AOATERMINAL, ReadmeCat.ANOMALIES);
                return;
            }
            injectHyperscanInfo.ConfirmScDiscovery();
            injectHyperscanInfo = null;
        }

        /// <summary>
        /// Reports the anomaly when there is no injection, no navskid matches the name, or that
        /// navskid has no recon zone. Otherwise it confirms the zone's discovery.
        /// </summary>
        public void Sync_SupersonarInfoComplete()
        {
            if (injectSupersonarInfo == null || Navskid.GetNavskidByName(injectSupersonarInfo.nom, true) == null || Navskid.GetNavskidByName(injectSupersonarInfo.nom, false).reconZone == null)
            {
                PrgAnomaly.ExecuteComposite(AnomalyString.SEA_NO_SCROLL_DURING_SUPERSONAR, OSTarget.AOATERMINAL, ReadmeCat.ANOMALIES);
                return;
            }
            Navskid.GetNavskidByName(injectSupersonarInfo.nom, false).reconZone.ConfirmDiscovery();
            injectSupersonarInfo = null;
        }

        public void OnZoomStarted()
        {
            PlayOneShot(BanqueSonore.Instance.data.smapZoomIn);
        }

        /// <summary>
        /// Clamps are hidden by animation here, while OnUnZoomCompleted hides the canvas at once.
        /// </summary>
        public void OnUnZoomStarted()
        {
            HideClamps(false);
            idTXT.text = "";
            crdTXT.text = "";

            PlayOneShot(BanqueSonore.Instance.data.smapZoomOut);
        }

        public void OnZoomCompleted()
        {
            Debug.Log("rmap onZoomCompleted");

            DisplayClamps();
            UpdateCurrentTargetInfo();
        }

        public void OnUnZoomCompleted()
        {

            idTXT.text = "";
            crdTXT.text = "";

            HideClamps(true);
        }

        /// <summary>
        /// The toile is reset only when it is not already filled, so a drawn route survives the
        /// window reopening.
        /// </summary>
        public override void OnOpenStarted(bool direct)
        {
            if (toile.IsAlreadyFilled() == false)
            {

                toile.Raz(true);
            }

            HideClamps(true);
        }

        /// <summary>
        /// Toggles the recap flag, and the lists are rebuilt only when the panels are being shown.
        /// </summary>
        public void DisplayRecapInfos()
        {
            animator.SetBool(RecapPanelsVisible, ! animator.GetBool(RecapPanelsVisible));
            if (animator.GetBool(RecapPanelsVisible))
            {
                PlayOneShot(BanqueSonore.Instance.data.sonPhoneDisplayList);
                UpdateLists();
            }
            else
            {
                PlayOneShot(BanqueSonore.Instance.data.sonPhoneHideList);
            }
        }

        /// <summary>
        /// Lists each discovered replika supercomputer as "COUNTRY - id". Antarctica and Space use
        /// fixed keys, and every other continent uses its country enum string plus "_UN". Destroyed
        /// ones go to the second list.
        /// </summary>
        public void UpdateLists()
        {
            detectedReplikasList_TXT.text = "";
            destroyedReplikasList_TXT.text = "";

            foreach (Supercalculateur sc in Supercalculateur.listeSc.Where(sc => sc.IsDiscovered() && sc.IsReplika()))
            {
                string country;

                if (sc.continent == Continent.Antarctica) country = MSG.GetCountry("antarctica_UN");
                else if (sc.continent == Continent.Space) country = MSG.GetCountry("space_UN");
                else country = MSG.GetCountry(sc.GetCountryEnumString() + "_UN");

                if (sc.GetStatus() != VirtualBuildStatus.Destroyed)
                    detectedReplikasList_TXT.text += country.ToUpper() + " - " + sc.worldIdentifier + "\n";
                else
                    destroyedReplikasList_TXT.text += country.ToUpper() + " - " + sc.worldIdentifier + "\n";
            }
        }

        /// <summary>
        /// Flips the flag first, then passes the new value to SMap3D and swaps which counter is
        /// visible.
        /// </summary>
        public void DisplayHubsInfos()
        {
            displaysHubsInfo = !displaysHubsInfo;

            SMap3D.Instance.UpdateMiniatureModel(displaysHubsInfo);

            hubNumTXT.gameObject.SetActive(displaysHubsInfo);
            scNumTXT.gameObject.SetActive(!displaysHubsInfo);

            PlayOneShot(BanqueSonore.Instance.data.smapSwapInfos);
        }

        public void OnMiniatureEnter()
        {
            SMap3D.Instance.OnMiniatureEnter(displaysHubsInfo);
        }

        public void OnMiniatureExit()
        {
            SMap3D.Instance.OnMiniatureExit(displaysHubsInfo);
        }

        /// <summary>
        /// Also reached from OnRouteCalculationSucceded, and completes the toile.
        /// </summary>
        public void OnCalculateRoute()
        {
            toile.Complete(true);

            PlayOneShot(BanqueSonore.Instance.data.smapRouteCalculationStarted);
        }

        /// <summary>
        /// When the route is replaced by a new one, nothing is reset or played.
        /// </summary>
        public void OnDismissRoute(bool replacedWithNewRoute)
        {
            if (!replacedWithNewRoute)
            {
                toile.Raz(false);

                PlayOneShot(BanqueSonore.Instance.data.smapRouteDismissed);

                SMap3D.Instance.HideVagueTarget(false);
            }
        }

        #region ANIMS
        public void DisplayClamps()
        {
            clampsCanvas.gameObject.SetActive(true);
            animator.SetBool("clapsLeft", true);
        }

        /// <summary>
        /// Direct hides the canvas immediately. Otherwise only the animator flag is cleared, and
        /// the canvas stays active.
        /// </summary>
        public void HideClamps(bool direct)
        {
            if (direct == true)
            {
                clampsCanvas.gameObject.SetActive(false);
                return;
            }

            animator.SetBool("clapsLeft", false);
        }
        #endregion
    }
}
