/*
 * Presents the virtual map window. It ties the map and locator raw images, a floating target
 * marker, two looping sounds, the shell-access banner and the upper toolbar to a PrgVirtualMap
 * logic object. PostInit has to run first: it finds the marker by name, caches the marker's
 * components and fills the static raycast mask that FixedUpdate depends on. Each FixedUpdate syncs
 * the sound loops and the button zone with the displayed territory. While the marker is shown,
 * FixedUpdate places it under the camera target and colours it blue or red according to whether
 * the spot is valid. Opening the window, sector changes and toolbar clicks refresh the buttons
 * through UpdateUpperBtn.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using EvdevoTools;
using IFSCL.UI;
using IFSCL.Skid;
using UnityEngine.Serialization;

namespace IFSCL.Programs
{
    public class FVirtualMapPrefab : FContentPrefab<PrgVirtualMap>
    {
        [FormerlySerializedAs("rawLocatorCanvasGroup")]
        public RawLocator rawLocator;

        public Animator filtreAnimator;
        public RawImage rawImageVmap;
        public RawImage rawImageLocator;
        public GameObject shellAccess;
        public TextMeshProUGUI shellAccessTXT;
        public TextMeshProUGUI shellAccessResultTXT;
        /// <summary>
        /// The marker's renderer and MiniCarteCrd are cached once in PostInit, so FixedUpdate can
        /// recolour the marker without searching its children on every step.
        /// </summary>
        MeshRenderer targetCrdRenderer;
        /// <summary>
        /// Together with targetCrd_isRed, this flag records which colour was last applied. It stays
        /// false until the first colour is set, which forces that first colour call to go through.
        /// </summary>
        bool targetCrdInit;
        bool targetCrd_isRed;
        public GameObject targetCrd;
        MiniCarteCrd targetCrdMCard;
        /// <summary>
        /// The mask is static, so every instance shares it and PostInit overwrites it.
        /// FixedUpdate's raycasts only hit layers included in this mask.
        /// </summary>
        public static LayerMask mask;
        public GameObject behindLockButton;
        public Image blImage;
        public Sprite blSprite_On;
        public Sprite blSprite_Off;
        public GameObject navWheelButton;
        public Image nwImage;
        public Sprite nwSprite_On;
        public Sprite nwSprite_Off;
        public GameObject buttonsZone;

        public Image locMenuImage;
        public Sprite locMenuSprite_On;
        public Sprite locMenuSprite_Off;

        public GameObject locMenu;
        /// <summary>
        /// OnLocMenuBtnClick toggles this flag, and UpdateUpperBtn reads it to pick the
        /// locator-menu sprite.
        /// </summary>
        public bool displayLocMenuAuthorized;

        public AudioSource audioSource_DestructionLoop;
        public AudioSource audioSource_LocateLoop;

        public GameObject vmapDbgTarget_Cache;
        public ChipReconnexionOverlay chipReconnexionOverlay;
        public Image locatingfillBar;

        public LearningInsideWindow_VMap deselectLearning;

        public TextMeshProUGUI dbgReplikaTemplateInfo;

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            targetCrd_isRed = false;
            targetCrdInit = false;
            // GameObject.Find only returns active objects, so the marker must be active when this
            // line runs. It is deactivated a few lines later, once its components are cached.
            targetCrd = UnityEngine.GameObject.Find("TargetCRD");
            targetCrdRenderer = targetCrd.GetComponentInChildren<MeshRenderer>(true);
            targetCrdMCard = targetCrd.GetComponentInChildren<MiniCarteCrd>(true);
            targetCrd.SetActive(false);
            mask = Database.LayerMaskParameterList.GetVmapTerritoireMask();
            buttonsZone.SetActive(false);
            locMenu.SetActive(false);
            vmapDbgTarget_Cache = GameScene.Instance.vmapDbgTarget;
            chipReconnexionOverlay.Hide(true);
            audioSource_LocateLoop.Stop();

            deselectLearning.Init(VmapCam.instance.rtsCam);
            // The learning panel starts with UNKNOWN because no territory is displayed yet;
            // OnSectorChange updates it later.
            deselectLearning.CheckDisplayedContent(TerritoireType.UNKNOWN);

            dbgReplikaTemplateInfo.text = "";
            dbgReplikaTemplateInfo.enabled = false;
        }

        public void OnChipChange()
        {
            // After a chip change, the reconnection overlay is shown and the locator's chip states
            // are refreshed.
            chipReconnexionOverlay.Show("vmaploc", false);
            rawLocator.UpdateChipStates();
        }

        public override void OnOpenStarted(bool direct)
        {
            chipReconnexionOverlay.OnOpenWin();
            UpdateUpperBtn();
        }

        public void PrintInfo()
        {
            Debug.Log("IsTransitioningTO_Raw = " + logicAction.IsTransitioningTO_Raw.ToString());
            Debug.Log("IsTransitioningFROM_Raw = " + logicAction.IsTransitioningFROM_Raw.ToString());
            Debug.Log("locateMode = " + logicAction.locateMode.ToString());
            Debug.Log("isLocating = " + logicAction.isLocating.ToString());
            Debug.Log("displayedTerritoire = " + logicAction.displayedTerritoire);
        }

        public override void SetRawImageTexture(RenderTexture _rt)
        {
            rawImageVmap.texture = _rt;
        }

        public IEnumerator AfterFramePointerCheck()
        {
            // Waits 0.1 s so the input module has processed the pointer before the code checks
            // what lies under it.
            yield return new WaitForSeconds(0.1f);

            if (EventSystem.current.currentInputModule.IsPointerOverGameObject(-1))
            {
                //Dans le cas ou j'ai l'impression de la rencontrer dans d'autre scripts, j'affiche un msg de debug
                if (StandaloneInputModuleCustom.instance.GetLastPointerEventDataPublic() == null)
                {
                    MSG.AffDebugInfo("weird issue, VMAP's StandaloneInputModuleCustom.instance.GetLastPointerEventDataPublic(-1) shouldn't return null");
                }
                //Si le le pointer est bien casté par le raw image, j'active le mode appuyé
                if (StandaloneInputModuleCustom.instance.GetLastPointerEventDataPublic() != null && StandaloneInputModuleCustom.instance.GetLastPointerEventDataPublic().pointerEnter == rawImageVmap.gameObject)
                {
                    // The content is marked as hovered only when the last pointer event entered
                    // the map raw image itself, not some other UI element over the window.
                    GetContentOverCheck().isOver = true;
                    GetContentOverCheck().OnPointerEnter();
                }
            }
        }

        public void SetText(string _texte)
        {
            rawLocator.targetNameTXT.text = _texte;
            DebugLogList.LogCarteVirtuelle("SET TEXT " + _texte);
        }
        public void OnSectorChange()
        {
            UpdateUpperBtn();
            locMenu.SetActive(false);
            deselectLearning.CheckDisplayedContent(logicAction.GetDisplayedTerritoireType());

            if (logicAction.GetDisplayedTerritoireType() == TerritoireType.REPLIKA)
            {
                var lTerritoireReplika = logicAction.displayedTerritoire as TerritoireReplika;
                // Strips the prefix and the clone suffix from the template object's name, so
                // "elementsTerritoire_Ruins(Clone)" becomes "Ruins".
                dbgReplikaTemplateInfo.text = lTerritoireReplika.elementTerritoires.name.Replace("elementsTerritoire_", "").Replace("(Clone)", "");

                // The label is switched on only while markers are visible; otherwise its enabled
                // state is left as it was.
                if (TargetMarker.areMarkersVisible == true)
                {
                    dbgReplikaTemplateInfo.enabled = true;
                }
            }
            else
            {
                dbgReplikaTemplateInfo.text = "";
                dbgReplikaTemplateInfo.enabled = false;
            }
        }

        public void FixedUpdate()
        {
            // Each local function returns early when the wanted colour is already applied, so the
            // material and card colours are written only when the colour actually changes.
            void TurnTargetToBlue()
            {
                if (targetCrd_isRed == false && targetCrdInit == true)
                {
                    return;
                }
                targetCrdRenderer.material.color = Color.white;
                targetCrdMCard.SetBgColor(ColorParameterList.instance.LGuideColorBlue);
                targetCrdMCard.SetLineColor(ColorParameterList.instance.LGuideColorBlue);
                targetCrd_isRed = false;
                targetCrdInit = true;
            }
            void TurnTargetToRed()
            {
                if (targetCrd_isRed == true && targetCrdInit == true)
                {
                    return;
                }
                targetCrdRenderer.material.color = Color.white;
                targetCrdMCard.SetBgColor(ColorParameterList.instance.LGuideColorRed);
                targetCrdMCard.SetLineColor(ColorParameterList.instance.LGuideColorRed);
                targetCrd_isRed = true;
                targetCrdInit = true;
            }
            if (logicAction.IsOpen(false) == true && logicAction.displayedTerritoire != null)
            {
                // The destruction loop plays only while the displayed territory is in either
                // overload status. It is started or stopped only when its state changes, so it is
                // not restarted on every step.
                if (logicAction.displayedTerritoire.GetStatus() == VirtualBuildStatus.OTHER_OVERLOAD || logicAction.displayedTerritoire.GetStatus() == VirtualBuildStatus.SELF_OVERLOAD)
                {
                    if (audioSource_DestructionLoop.isPlaying == false)
                    {
                        audioSource_DestructionLoop.Play();
                    }
                }
                else
                {
                    if (audioSource_DestructionLoop.isPlaying == true)
                    {
                        audioSource_DestructionLoop.Stop();
                    }
                }
                // The button zone is shown only for VarG.reseau. It is hidden whenever the window
                // is closed or no territory is displayed.
                if (logicAction.displayedTerritoire == VarG.reseau)
                {
                    buttonsZone.SetActive(true);
                }
                else
                {
                    buttonsZone.SetActive(false);
                }
            }
            else
            {
                if (audioSource_DestructionLoop.isPlaying == true)
                {
                    audioSource_DestructionLoop.Stop();
                }
                buttonsZone.SetActive(false);
            }
            // The locate loop runs only while a locate is in progress and no territory is
            // displayed yet. Its pitch follows the locating fill bar, from 0.8 when the bar is
            // empty to 1.5 when it is full.
            if (logicAction.IsOpen(false) == true && logicAction.displayedTerritoire == null && logicAction.isLocating == true)
            {
                if (audioSource_LocateLoop.isPlaying == false)
                {
                    audioSource_LocateLoop.Play();
                }
                audioSource_LocateLoop.pitch = logicAction.graph.locatingfillBar.fillAmount.Remap(0, 1, 0.8f, 1.5f);
            }
            else if (audioSource_LocateLoop.isPlaying == true)
            {
                audioSource_LocateLoop.Stop();
            }
            // Everything below concerns only the marker, which is left untouched while the window
            // is closed.
            if (logicAction.IsOpen(false) == false)
            {
                return;
            }
            if (targetCrd.activeSelf == true)
            {
                // On VarG.reseau the marker simply follows the camera target, stays blue and
                // clears both zone flags, with no raycast.
                if (logicAction.displayedTerritoire == VarG.reseau)
                {
                    targetCrd.transform.position = VmapCam.instance.rtsCam.CameraTarget.transform.position;
                    TurnTargetToBlue();
                    targetCrdMCard.SetVirtZoneWarning(false);
                    targetCrdMCard.SetVirtZoneAsUnknown(false);
                }
                else
                {
                    // The ray starts 500 units above the camera target and reaches 2000 units
                    // down, so it finds surfaces from 500 above to 1500 below the target.
                    if (Physics.Raycast(VmapCam.instance.rtsCam.CameraTarget.transform.position + Vector3.up * 500, Vector3.down, out RaycastHit hit, 2000, mask) == true)
                    {
                        //Si le target se trouve sur un rectangle de proba
                        if (NoVirtZone.IsInNoVirt(hit.point, logicAction.displayedTerritoire, NoVirtTowerFilter.WITH_SKIDBLADNIR_UNDETECTED) == true)
                        {
                            // Subtracting the hit distance from the ray's start height puts the
                            // marker on the hit point. For example, a camera target at y 10 starts
                            // the ray at 510; a hit at y -30 gives a distance of 540, and 10 - 540
                            // + 500 = -30.
                            targetCrd.transform.position = VmapCam.instance.rtsCam.CameraTarget.transform.position + Vector3.down * hit.distance + Vector3.up * 500;
                            targetCrdMCard.SetVirtZoneWarning(false);
                            // The WITH_SKIDBLADNIR_UNDETECTED test runs first, so a point that
                            // matches both filters shows as unknown rather than as a warning. Both
                            // cases turn the marker red and return early.
                            targetCrdMCard.SetVirtZoneAsUnknown(true);
                            TurnTargetToRed();
                            return;
                        }
                        else if (NoVirtZone.IsInNoVirt(hit.point, logicAction.displayedTerritoire, NoVirtTowerFilter.WITH_AND_WITHOUT_SKIDBLADNIR_DETECTED) == true)
                        {
                            targetCrd.transform.position = VmapCam.instance.rtsCam.CameraTarget.transform.position + Vector3.down * hit.distance + Vector3.up * 500;
                            targetCrdMCard.SetVirtZoneWarning(true);
                            targetCrdMCard.SetVirtZoneAsUnknown(false);
                            TurnTargetToRed();
                            return;
                        }
                    }

                    // Reached when the point lies outside every no-virt zone or the first cast
                    // missed, so both zone flags are cleared.
                    targetCrdMCard.SetVirtZoneWarning(false);
                    targetCrdMCard.SetVirtZoneAsUnknown(false);

                    // A hit puts the marker on the territory and turns it blue. A miss drops the
                    // marker 200 units below the camera target and turns it red, meaning the view
                    // needs recentring.
                    if(Physics.Raycast(VmapCam.instance.rtsCam.CameraTarget.transform.position + Vector3.up * 500, Vector3.down, out RaycastHit hit2, 2000, mask) == true)
                    {
                        // The debug line is drawn only when running in the editor.
                        if(Application.isEditor) Debug.DrawLine(VmapCam.instance.rtsCam.CameraTarget.transform.position + Vector3.up * 500 + Vector3.down, hit2.point, Color.grey);

                        //Si le collider du target s'affiche bien sur le territoire je le rends bleu
                        targetCrd.transform.position = VmapCam.instance.rtsCam.CameraTarget.transform.position + Vector3.down * hit2.distance + Vector3.up * 500;
                        TurnTargetToBlue();
                    }
                    else
                    {
                        //Sinon le background est rouge, faut tout recentrer
                        targetCrd.transform.position = VmapCam.instance.rtsCam.CameraTarget.transform.position + Vector3.down * 200;
                        TurnTargetToRed();
                    }
                }
            }
        }

        public void DisplayCRD()
        {
            // Toggles the marker on or off, while always forcing its card object and component on
            // so the card shows whenever the marker does.
            targetCrd.SetActive(!targetCrd.activeSelf);
            targetCrdMCard.gameObject.SetActive(true);
            targetCrdMCard.enabled = true;
        }
        public void PrintCRD()
        {
            // Prints the floored local x and z of the camera target. For example, x 12.7 and z
            // -3.2 print as 12 and -4, because FloorToInt rounds down.
            logicAction.PrintText(MSG.GetWord("crd") + " " + Mathf.FloorToInt(VmapCam.instance.rtsCam.CameraTarget.localPosition.x).ToString() + " " + Mathf.FloorToInt(VmapCam.instance.rtsCam.CameraTarget.localPosition.z).ToString(), MSGcolor.GREEN, ReadmeCat.MESSAGE);
            targetCrd.transform.position = VmapCam.instance.rtsCam.CameraTarget.position;

            // The effect is placed on the marker's LyokoElement after the marker has been moved to
            // the camera target.
            AbstractVirtualWorld.instance.fxTarget.FX_at (targetCrd.GetComponent<LyokoElement>());
        }

        public void ShowShellAccessGranted()
        {
            // The granted and refused banners share this sentence and differ only in the result
            // word; both make the banner visible.
            shellAccessTXT.text = MSG.GetSentence("virtualShellAccess");
            shellAccessResultTXT.text = MSG.GetWord("granted");
            shellAccess.SetActive(true);
        }
        public void ShowShellAccessRefused()
        {
            shellAccessTXT.text = MSG.GetSentence("virtualShellAccess");
            shellAccessResultTXT.text = MSG.GetWord("denied");
            shellAccess.SetActive(true);
        }

        public void HideShellAccess()
        {
            shellAccess.SetActive(false);
        }

        public void OnNavWheelClick()
        {
            // The nav wheel flag is static on SkidbladnirVmap. UpdateUpperBtn is called straight
            // after so the button sprite matches the new value.
            SkidbladnirVmap.SwapDisplayNavWheel();
            UpdateUpperBtn();

            logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.skidPanelClickDown);
        }

        public void OnBehindLockClick()
        {
            logicAction.SwapBehindLockCam();
            logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.skidPanelClickDown);
        }

        public void OnLocMenuBtnClick()
        {
            // Flips the stored permission and shows or hides the menu to match it.
            displayLocMenuAuthorized = !displayLocMenuAuthorized;
            locMenu.SetActive(displayLocMenuAuthorized);
        }

        public void UpdateUpperBtn()
        {
            // Both upper buttons appear only on VarG.reseau. The sprites below are updated even
            // while the buttons are hidden.
            behindLockButton.SetActive(logicAction.displayedTerritoire == VarG.reseau);
            navWheelButton.SetActive(logicAction.displayedTerritoire == VarG.reseau);

            // behindLockCam is read from the program returned by ProgramsF.GetA_SC, not from
            // logicAction.
            if (ProgramsF.GetA_SC<PrgVirtualMap>().behindLockCam == true)
            {
                blImage.sprite = blSprite_On;
            }
            else
            {
                blImage.sprite = blSprite_Off;
            }

            if (SkidbladnirVmap.displayWheelAuthorized == true)
            {
                nwImage.sprite = nwSprite_On;
            }
            else
            {
                nwImage.sprite = nwSprite_Off;
            }

            if(displayLocMenuAuthorized == true)
            {
                locMenuImage.sprite = locMenuSprite_On;
            }
            else
            {
                locMenuImage.sprite = locMenuSprite_Off;
            }
        }
    }
}
