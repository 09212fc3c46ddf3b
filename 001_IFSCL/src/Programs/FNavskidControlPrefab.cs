/*
 * Updates the navskid control window from the vehicle it is linked to through logicAction.navlink:
 * pilot cards, docking lock, sonar, torpedoes, adrift warnings, recon hints and the live camera
 * image. Handlers such as OnDriverUpdate, OnDockingStatusChange, OnSectorChanged and
 * OnAdriftUpdate each refresh the parts they affect. Several of them share UpdateRawImage,
 * UpdateSonarStatus and UpdateReconInfo. Some handlers return early while the window is closed,
 * and a sector or shell change closes the window when CanBeOpened fails. The
 * adriftContainerDisappearing flag keeps the adrift fade-out animation from restarting on every
 * update.
 */
using IFSCL.AbstractWorld;
using IFSCL.Skid;
using IFSCL.VirtualWorld;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using IFSCL.Database;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    //****************************************************************//
    public class FNavskidControlPrefab : FContentPrefab<PrgNavskidControl>
    {
        //***********************************************//
        //***********************************************//
        [HideInInspector]
        public Animator animator;
       
        public BtnSkidLw btnSkidLw;
        public TorpedoDisplay torpedoDisplay;
        
        public Image[] torpedosDisplay;
        public Image[] torpedosLoaderDisplay;
        
        public SonarDisplay sonarDisplay;
        public ShieldHullDisplay shieldHullDisplay;
        public TextMeshProUGUI adriftDistanceTXT;

        public Image adriftGauge;
        public GameObject adriftContainer;
        public Image dockingLock;
        public RawImage rawImage;
        public TextMeshProUGUI voiceTXT;

        public Image voiceBar;
        public Image torpedoStillDisplay;
        public TextMeshProUGUI adriftTXT;
        public TextMeshProUGUI lostSignalTXT;
        public TextMeshProUGUI reconDataRequiredTXT;
        public TextMeshProUGUI reconDataAcquiredTXT;

        public GameObject[] darkenParts;

        public TextMeshProUGUI timerRandom_TXT;
        public TextMeshProUGUI navskidLetterTXT;
        /// <summary>
        /// Last random value drawn by LateUpdate for the timer text.
        /// </summary>
        public float blueSec;

        public SkidPilotStateCard stateCardTranslated;
        public SkidPilotStateCard stateCardUnconscious;

        /// <summary>
        /// True once the adrift container's disappear animation has been started; OnAdriftUpdate
        /// clears it when it finds the container inactive.
        /// </summary>
        bool adriftContainerDisappearing = false;
        
        public void UpdatePilotStateCards(LyokoGuerrier driver)
        {
            // A null driver passes false to both cards; otherwise each card follows one condition
            // of the driver.
            stateCardTranslated.Display(driver != null && driver.IsTranslatedOnReplika(), driver);
            stateCardUnconscious.Display(driver != null && driver.IsUnconscious(), driver);
        }
        
        //***********************************************//
        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            //***********************************************//
            animator = GetComponent<Animator>();
            // Empty text also moves the voice bar to its upper position.
            SetVoiceTXT("");
            adriftContainer.gameObject.SetActive(false);

            adriftTXT.text=MSG.GetSentence("adrift");
            lostSignalTXT.text = MSG.GetSentence("signalLost");
            reconDataRequiredTXT.text = MSG.GetSentence("reconDataRequired");
            reconDataAcquiredTXT.text = MSG.GetSentence("reconDataAcquired");

            // Runs the adrift refresh once; it does nothing unless the window is already open.
            OnAdriftUpdate(-1f);
        }

        public void SetVoiceTXT(string _a)
        {
            voiceTXT.text = _a;
            // With no text the voice bar sits at y 165.64, and with a line shown it drops to
            // 158.9; x stays at -113.97.
            if (_a == "")
            {
                voiceBar.transform.localPosition=new Vector3(-113.97f, 165.64f);
                return;
            }
            voiceBar.transform.localPosition=new Vector3(-113.97f, 158.9f);
        }
        
        public void SetBarColor()
        {
            var navskidType= logicAction.navlink.nom;
            // Each of the four known navskid names sets a bar color and letter; any other name
            // leaves both as they were.
            switch (navskidType)
            {
                case "navskidP":
                    voiceBar.color = new Color32(255, 0, 200, 255);
                    navskidLetterTXT.text = "P";
                    break;
                case "navskidR":
                    voiceBar.color = new Color32(255, 0, 0, 255);
                    navskidLetterTXT.text = "R";
                    break;
                case "navskidY":
                    voiceBar.color = new Color32(255, 215, 0, 255);
                    navskidLetterTXT.text = "Y";
                    break;
                case "navskidS":
                    voiceBar.color = new Color32(200, 255, 255, 255);
                    navskidLetterTXT.text = "S";
                    break;
                default:
                    break;
            }
        }
       
        public void OnDriverUpdate(LyokoGuerrier _newLG)
        {
            Debug.Log("OnDriverUpdate");
            btnSkidLw.SetLw(_newLG);
            
            UpdatePilotStateCards(_newLG);
            
            logicAction.UpdateName();
            // The window ID follows the driver's translated name and is cleared when no one
            // drives.
            if (_newLG != null)
            {
                logicAction.SetID(_newLG.nomTraduit);
            }
            else
            {
                logicAction.SetID("");
            }
        }
        public void DisplayDockingLock(bool _onOff)
        {
            // Kills any fill tween still running, so an older tween cannot override this request.
            dockingLock.DOKill();
            
            // Locking empties the image (fill 0) and unlocking fills it (fill 1), each over 1 s;
            // no tween starts when the fill is already at its target.
            if (_onOff)
            {
                if (dockingLock.fillAmount != 0)
                {
                    dockingLock.DOFillAmount(0, 1f);
                }
            }
            else
            {
                if (dockingLock.fillAmount != 1)
                {
                    dockingLock.DOFillAmount(1, 1f);
                }
            }
        }
        public void OnDockingStatusChange(SeaVehicleDockType _dockedType)
        {
            shieldHullDisplay.UpdateEnergyGaugeColor(_dockedType, logicAction.navlink.lastRegisteredSector.tType);
            UpdateSonarStatus(false);
            // Propulsion is animated only while undocked; any other dock type turns it off.
            animator.SetBool("propulsionEnabled", _dockedType == SeaVehicleDockType.undocked);
            UpdateRawImage();
        }
        public void OnSectorChanged(Territoire t)
        {
            if (!logicAction.IsOpen())
            {
                return;
            }
            // Passes true for every territory other than VarG.reseau and false for VarG.reseau.
            DisplayDockingLock(t != VarG.reseau);
            // A sector that can be viewed only needs its energy gauge recolored for the new sector
            // type.
            if (CanBeOpened())
            {
                shieldHullDisplay.UpdateEnergyGaugeColor(logicAction.navlink.dockedType, logicAction.navlink.lastRegisteredSector.tType);
                return;
            }

            logicAction.CloseWin(); //ferme la fenêtre en cas de navskid virtuel mais sans sc
        }
        public void OnShellDisconnected()
        {
            if (!logicAction.IsOpen())
            {
                return;
            }
            if (!CanBeOpened())
            {
                logicAction.CloseWin(); //ferme la fenêtre en cas de navskid virtuel mais sans sc
            }
        }
        public bool CanBeOpened()
        {
            // Non-core sectors can always be viewed; a core sector needs its superc's shell to be
            // connected. For example, a core sector with a disconnected shell returns false, and
            // OnSectorChanged or OnShellDisconnected then close the window.
            return (!logicAction.navlink.lastRegisteredSector.isCoreSector ||
                    logicAction.navlink.lastRegisteredSector.GetSuperc().IsShellConnected());
        }
        public void UpdateSonarStatus(bool direct)
        {
            // The direct flag is passed on to the sonar's battle display.
            sonarDisplay.SetBattleInProgress(logicAction.navlink.GetGuide().battleProfile.inBattle, direct);
            // Sonar is usable only when undocked and not lost in the sea.
            sonarDisplay.SetAvailable(!logicAction.navlink.IsDocked() && logicAction.navlink.adriftStatus != AdriftStatus.lostInSea);
        }
        public void SetDock(bool _onOff)
        {
            if (!_onOff)
            {
                animator.Play("navskidDockingOff");
            }
            else
            {
                animator.Play("navskidDockingOn");
            }
        }
        public void OnPortraitClick()
        {
            var t_nsc = logicAction;
            // With a driver, the portrait opens the replika factory map if the driver is
            // translated on a replika, or otherwise starts a virtual map search on the driver's
            // guide. Without a driver, the search uses the navskid's own guide.
            if (t_nsc.navlink.seaDriver != null)
            {
                if (t_nsc.navlink.seaDriver.IsTranslatedOnReplika())
                {
                    ProgramsF.GetAByOS<PrgReplikaFactoryMap>(OSTarget.below).Execution();
                }
                else
                {
                    ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.below).StartResearch(CRDManager.C(t_nsc.navlink.seaDriver.GetGuide()));

                }
            }
            else
            {
                ProgramsF.GetAByOS<PrgVirtualMap>(OSTarget.below).StartResearch(CRDManager.C(t_nsc.navlink.GetGuide()));
            }
        }

        public void LateUpdate()
        {
            if (timerRandom_TXT.gameObject.activeInHierarchy)
            {
                // Random.Range with ints excludes the upper bound, so the value runs from 100000
                // to 400000 and always has six digits. The text shows the first four digits, a dot
                // and the sixth digit; for example, 123456 becomes "1234.6".
                blueSec = Random.Range(100000, 400001);
                timerRandom_TXT.text = blueSec.ToString().Substring(0, 4) + "." + blueSec.ToString().Substring(5, 1);
            }
        }
        
        public void OnTorpedoUpdate(int _torpedos, bool direct=false)
        {
            
            // An empty magazine tints the still icon red; any nonzero count tints it cyan.
            if (_torpedos == 0)
            {
                torpedoStillDisplay.color = Color.red;
            }
            else
            {
                torpedoStillDisplay.color = Color.cyan;
            }
            torpedoDisplay.OnTorpedoUpdate(_torpedos, direct);
        }
        public void OnAdriftUpdate(float timeInSeconds = -1f)
        {
            if (!logicAction.IsOpen())
            {
                return;
            }

            // Refreshed before the navlink check because UpdateRawImage handles a missing navlink
            // itself.
            UpdateRawImage();
            if (logicAction.navlink == null)
            {
                return;
            }
            //***********************************************//
            if (!adriftContainer.activeSelf)
            {
                adriftContainerDisappearing = false;
            }
            switch (logicAction.navlink.adriftStatus)
            {
                case AdriftStatus.lostInSea:
                    // The disappear animation starts once while the container is visible; later
                    // updates with the same status skip it until the container becomes inactive.
                    if (adriftContainer.activeSelf && !adriftContainerDisappearing)
                    {
                        adriftContainerDisappearing = true;
                        adriftContainer.GetComponent<Animator>().Play("adriftDisappear");
                    }

                    lostSignalTXT.gameObject.SetActive(true);
                    break;
                case AdriftStatus.lost:
                    // Within this case the status is lost, so the container is activated.
                    adriftContainer.SetActive(logicAction.navlink.adriftStatus != AdriftStatus.onTheGo);
                    lostSignalTXT.gameObject.SetActive(false);
                    break;
                case AdriftStatus.onTheGo:
                    if (adriftContainer.activeSelf && !adriftContainerDisappearing)
                    {
                        adriftContainerDisappearing = true;
                        adriftContainer.GetComponent<Animator>().Play("adriftDisappear");
                    }

                    lostSignalTXT.gameObject.SetActive(false);
                    break;
                default:
                    break;
            }
            UpdateReconInfo();
            // Dark overlays show only while the navskid is lost in the sea.
            foreach (GameObject g in darkenParts)
            {
                g.SetActive(logicAction.navlink.adriftStatus == AdriftStatus.lostInSea);
            }

            UpdateSonarStatus(false);
        }

        public void UpdateRawImage()
        {

            // An open window without a navlink clears the image and skips the camera update.
            if (logicAction.IsOpen() && logicAction.navlink == null)
            {
                MSG.AffDebugInfo("reopening navskid window, nto assigned to a navskid, likely because we're doing a gamesave load with navskid that isn't yet coded to reload");
                rawImage.texture =null;
                return;
            }

            // Because || stops early, navlink is not read when the window is closed. Closed
            // windows, and statuses other than enabled or diffictulToAccess, get no image.
            if (!logicAction.IsOpen() || (logicAction.navlink.GetStatus() != VirtualBuildStatus.enabled &&
                logicAction.navlink.GetStatus() != VirtualBuildStatus.diffictulToAccess))
            {
                rawImage.texture = null;
            }
            else
            {
                // Order of checks: difficult access first (grey texture, red tint), then docked
                // (grey, blue tint), then the adrift status. onTheGo shows the colored texture in
                // white; lost and lostInSea use grey with a purple or dark blue tint.
                if (logicAction.navlink.GetStatus() == VirtualBuildStatus.diffictulToAccess)
                {
                    rawImage.texture = OptimizationManager.instance.rTex_navskidGrey;
                    rawImage.color = new Color32(255, 0, 0, 255);
                }
                else
                {
                    if (logicAction.navlink.IsDocked())
                    {
                        rawImage.texture = OptimizationManager.instance.rTex_navskidGrey;
                        rawImage.color = new Color32(80, 180, 255, 255);
                    }
                    else
                    {
                        // Any other adrift status leaves the previous texture and tint unchanged.
                        switch (logicAction.navlink.adriftStatus)
                        {
                            case AdriftStatus.onTheGo:
                                rawImage.texture = OptimizationManager.instance.rTex_navskid;
                                rawImage.color = Color.white;
                                break;
                            case AdriftStatus.lost:
                                rawImage.texture = OptimizationManager.instance.rTex_navskidGrey;
                                rawImage.color = new Color32(100, 30, 150, 255);
                                break;
                            case AdriftStatus.lostInSea:
                                rawImage.texture = OptimizationManager.instance.rTex_navskidGrey;
                                rawImage.color = new Color32(12, 26, 77, 255);
                                break;
                        }
                    }
                }
            }
            // Reached on every path except the missing-navlink one.
            Navskid3D.UpdateCams();
        }

        public void OnReconZoneDiscovered()
        {
            UpdateReconInfo();
        }
        
        public void UpdateReconInfo()
        {
            // Recon hints appear only when lost in the sea. The acquired text shows when the recon
            // zone's location is discovered; the required text shows when it is not, or when there
            // is no recon zone.
            switch (logicAction.navlink.adriftStatus)
            {
                case AdriftStatus.onTheGo:
                    case AdriftStatus.lost:
                        reconDataRequiredTXT.gameObject.SetActive(false);
                        reconDataAcquiredTXT.gameObject.SetActive(false);
                    break;
                case AdriftStatus.lostInSea:
                    if (logicAction.navlink.reconZone!=null)
                    {
                        if (logicAction.navlink.reconZone.locationDiscovered)
                        {
                            reconDataRequiredTXT.gameObject.SetActive(false);
                            reconDataAcquiredTXT.gameObject.SetActive(true);
                        }
                        else
                        {
                            reconDataRequiredTXT.gameObject.SetActive(true);
                            reconDataAcquiredTXT.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        reconDataRequiredTXT.gameObject.SetActive(true);
                        reconDataAcquiredTXT.gameObject.SetActive(false);
                    }

                    break;
            }
        }
    }
}
