/*
 * Shows a 3D view from a character's guide in the virtual world and switches it on or off on every
 * fast tick, depending on whether viewing conditions hold. UpdateTimersFast calls CanOpen, which
 * refreshes linkedGuide, picks the message for the unstable box and sets the camera culling mask.
 * The result then drives SetVisual, and the window closes once the character is no longer virtual.
 * SetVisual uses actif so that each on or off transition plays its effects once, while
 * lastSectorName limits background changes to sector changes. The static towerState selects
 * between the tower interior and territory masks, and setTowerInterior updates it from
 * UpdateTimerFromLG, which is reached through the bridge.
 */
using DG.Tweening;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.VirtualWorld;
using UnityEngine;
using UnityEngine.Serialization;
using IFSCL.Database;

namespace IFSCL.Programs
{
    public class PrgVisuelAelita : ProgramsF<FVisuelAelitaPrefab>
    {
        /// <summary>
        /// These run after assemblies load, so the bridge delegates exist before any caller uses
        /// them. Each delegate looks up the main OS instance at the moment it is invoked, not at
        /// registration.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.visuelAelitaUpdateTimerFromLGSC = () => GetAByOS<PrgVisuelAelita>(OSTarget.MainOS).UpdateTimerFromLG();
            ProgramsBridge.visuelAelitaSetVisualSC = (_on, _d, _close) => GetAByOS<PrgVisuelAelita>(OSTarget.MainOS).SetVisual(_on, _d, _close);
        }

        #region OS var
        public int avancement;
        public bool appel_1_fois_par_virt;
        /// <summary>
        /// True while the 3D view is shown. SetVisual only runs its on or off effects when this
        /// flag actually changes.
        /// </summary>
        public bool actif;
        /// <summary>
        /// Captured from the image container's y scale when the graph is created. It defaults to 1.
        /// </summary>
        public float originalYScale = 1;
        /// <summary>
        /// The territory whose background colour was last applied to the camera. It is reset to
        /// null when the view turns off.
        /// </summary>
        public string lastSectorName;

        private CarteGraph cg;
        /// <summary>
        /// Builds the window in its hidden state: the 3D view is hidden, the mask is instantly at
        /// 0.85 alpha, and the annex is inactive.
        /// </summary>
        public override void OnGraphCreated()
        {
            graph.transitionFader.gameObject.SetActive(false);
            originalYScale = graph.rawImageContainer.transform.localScale.y;
            cg = graph.AddCG();

            //GET MEDIUM ELEMENTS
            graph.scanLineJitterAnm = VisuelAelita3D.Instance.camVisuel.GetComponent<Animator>();

            VisuelAelita3D.Instance.Hide(true);
            graph.maskComplet.gameObject.SetActive(true);
            graph.maskComplet.DOFade(0.85f, 0f);
            // At this point actif is false, so only the unstable-box part of SetVisual runs. The
            // lines below then leave the box inactive at alpha 0, with its texts preset.
            SetVisual(false, true, false);
            graph.annexe.gameObject.SetActive(false);

            graph.unstableBox.SetActive(false);
            graph.unstableBox.GetComponent<CanvasGroup>().alpha = 0;
            graph.unstableBoxTXT.text = MSG.GetWord("connexionEchec");
            graph.unstableBoxTXT2.text = MSG.GetAnomaly("visual_needsAlone");
            graph.unstableBoxTXT3.text = "";
        }
        #endregion
        #region Core function
        /// <summary>
        /// A lock request only affects camera control while the view is active. While it is off,
        /// the request is ignored.
        /// </summary>
        public override void LockCamControl(bool a)
        {
            if (actif)
                graph.camControl.enabled = !a;
        }
        #endregion



        #region Interactions
        /// <summary>
        /// The checks run in order. A revealed invasion opens an anomaly instead, then an open
        /// window prints a notice, and only after that is CanOpen consulted. CanOpen also updates
        /// linkedGuide and the culling mask as side effects.
        /// </summary>
        public void tryToOpen()
        {
            if (StoryConstantREF.GetByEnum(StoryConstantType.invasionRevealed, null).IsOn())
                PrgAnomaly.ExecuteComposite(AnomalyString.xanaRejeton, OSTarget.MainOS);
            else if (IsOpen(false))
                PrintAlreadyOpened();
            else if (CanOpen())
                Execution(true);
            else
                CompAnomalyWord("visuelAelitaImpo");
        }

        public override void OnOpenStarted(bool direct)
        {
            VirtualWorld.AbstractVirtualWorld.instance.directionalLightUHD.SetActive(true);
            // towerState is forced to true so that setTowerInterior(false) sees a change and
            // stores false. If linkedGuide is null, that call does nothing and towerState stays
            // true.
            towerState = true;
            setTowerInterior(false);

            VisuelAelita3D.Instance.Show(true);
            graph.maskComplet.DOFade(0.85f, 0f);
            audioSourceFenetre.loop = false;
            // Playing at normalized time 1 puts the annex animation straight on its last frame.
            graph.annexe.anim.Play("annexeCarteEmpty", 0, 1f);
        }
        public override void OnOpenFinished(bool direct)
        {
            graph.annexe.gameObject.SetActive(false);
            graph.annexe.transform.localScale = new Vector3(1, 1, 1);
            graph.carteanim.SetLGref(VarG.aelita);
        }
        /// <summary>
        /// This field is static, so all instances share it. The shown code only clears it, on close
        /// and when the view turns on.
        /// </summary>
        public static bool rotateUp;
        /// <summary>
        /// The annex close animation plays only if the annex was open. The view is then turned off
        /// without andClose, so the mask fades to 0.85 and the culling mask is zeroed, instead of
        /// CloseWin being called again.
        /// </summary>
        public override void OnCloseStarted(bool direct = false)
        {
            if (!annexeClose)
            {
                annexeClose = true;
                graph.annexe.anim.Play("annexeCarteClose");
            }
            SetVisual(false, false, false);
            rotateUp = false;
        }
        /// <summary>
        /// Clears actif directly, so a later SetVisual(true) runs the full start sequence again.
        /// </summary>
        public override void OnCloseFinished()
        {
            actif = false;
            VirtualWorld.AbstractVirtualWorld.instance.directionalLightUHD.SetActive(false);
            graph.annexe.gameObject.SetActive(false);
            VisuelAelita3D.Instance.Hide(true);
        }

        /// <summary>
        /// When turning on, the first call runs the start effects, and every call checks whether
        /// the sector changed. When turning off, the stop effects run only if the view was on,
        /// while the unstable box is faded in whenever it is not already active.
        /// </summary>
        public void SetVisual(bool toON, bool direct = false, bool andClose = false)
        {
            //actif sert a ne rappeller que SetVisual: la logique est exécutée a chaque update par CanOpen

            if (toON)
            {
                //ON
                if (!actif)
                {
                    actif = true;
                    VisuelAelita3D.Instance.Show(true);
                    // Parenting the 3D rig under the guide makes it follow the guide. The
                    // positions set in UpdateTimersFast are relative to this parent.
                    VisuelAelita3D.Instance.transform.SetParent(linkedGuide.transform);
                    VisuelAelita3D.Instance.transform.DORotate(Vector3.zero, 0.01f);
                    rotateUp = false;
                    graph.scanLineJitterAnm.Play("visuelUHD_in", -1, 0);
                    // Killing any running mask tween first stops an earlier fade from fighting
                    // this one. The same is done before the off fades.
                    graph.maskComplet.DOKill();
                    graph.maskComplet.DOFade(0f, 3f).SetDelay(0.5f);
                    ASF_PlayOneShot(BanqueSonore.Instance.data.visuelStartEnd);
                    audioSourceFenetre.loop = true;
                    audioSourceFenetre.clip = BanqueSonore.Instance.data.visuelIdle;
                    audioSourceFenetre.Play();
                    graph.unstableBox.SetActive(true);
                    // The box is activated and faded from its current alpha to 0 over 0.2 seconds,
                    // then deactivated when the fade completes.
                    graph.unstableBox.GetComponent<CanvasGroup>().DOFade(0, 0.2f).OnComplete(() => graph.unstableBox.SetActive(false));
                }

                // Sectors are compared by name, so the background colour is reassigned only when
                // the guide moves to a different territory.
                if (lastSectorName != linkedGuide.GetTerritoire().GetNom())
                {
                    VisuelAelita3D.Instance.camVisuel.backgroundColor = linkedGuide.GetTerritoire().BgVisuelColor;
                    lastSectorName = linkedGuide.GetTerritoire().GetNom();
                }
            }
            else
            {
                //OFF
                if (actif)
                {
                    actif = false;
                    graph.scanLineJitterAnm.Play("visuelUHD_out", -1, 0);
                    audioSourceFenetre.loop = false;
                    audioSourceFenetre.Stop();
                    ASF_PlayOneShot(BanqueSonore.Instance.data.visuelStartEnd);
                    graph.maskComplet.DOKill();
                    // With andClose, the mask goes fully opaque and then closes the window.
                    // Otherwise it settles at 0.85 and the camera stops rendering any layer.
                    if (andClose)
                        graph.maskComplet.DOFade(1f, 0.1f).OnComplete(() => CloseWin(false));
                    else
                        graph.maskComplet.DOFade(0.85f, 0.1f).OnComplete(() => CullingToZero());
                    // The rig is returned to the stage so it no longer follows the guide while the
                    // view is off.
                    VisuelAelita3D.Instance.transform.SetParent(AbstractWorldStage.instance.transform);
                }
                // Because this runs on every failing tick, the fade-in starts only when the box is
                // inactive. An already visible box is not restarted from 0.
                if (!graph.unstableBox.activeSelf)
                {
                    graph.unstableBox.GetComponent<CanvasGroup>().alpha = 0;
                    graph.unstableBox.SetActive(true);
                    graph.unstableBox.GetComponent<CanvasGroup>().DOFade(1f, 0.2f);
                }
                // Clearing the name makes the next switch on reapply the background colour, even
                // in the same sector.
                lastSectorName = null;
            }
        }
        void CullingToZero()
        {
            VisuelAelita3D.Instance.camVisuel.cullingMask = 0;
        }
        /// <summary>
        /// call UpdateFast.
        /// must : virtual, conscious, stable sector, guide not in transition or fall, alone on sector or in tower, vehicle not in transition or fall.
        /// hide : on transition.
        /// </summary>
        /// <returns></returns>
        bool CanOpen()
        {
            if (!VarG.aelita.IsVirt())
                return false;

            // linkedGuide is reassigned on every call while the character is virtual, so other
            // methods always see the current guide.
            linkedGuide = VarG.aelita.GetGuide(true);
            if (VarG.aelita.IsUnconscious() || linkedGuide.supersmokeProfile.IsIt())
            {
                VisuelAelita3D.Instance.camVisuel.cullingMask = graph.nothing;
                graph.unstableBoxTXT2.text = MSG.GetAnomaly("visual_unstableUnconscious");
                return false;
            }
            else if (linkedGuide.GetSuperc() != VarG.scLyoko)
            {
                graph.unstableBoxTXT2.text = MSG.GetAnomaly("visual_notThroughSea");
                return false;
            }
            else if (linkedGuide.GetTerritoire() == VarG.carthage)
            {
                graph.unstableBoxTXT2.text = MSG.GetAnomaly("visual_notOnCarthage");
                return false;
            }
            else if (linkedGuide.GetTerritoire() == VarG.mountain)
            {
                graph.unstableBoxTXT2.text = MSG.GetPopupSentence("indispoVersion");
                return false;
            }
            else if (VarG.aelita.controle == XanaControlStatus.msg_GoToLgPos || (linkedGuide.IsNested() && linkedGuide.nestedIN.IsNamed(Lex.TransporteurUnivers)))
            {
                VisuelAelita3D.Instance.camVisuel.cullingMask = graph.nothing;
                graph.unstableBoxTXT2.text = MSG.GetAnomaly("visual_unstableMovement");
                return false;
            }
            else if (linkedGuide.GetTerritoire().GetStatus() != VirtualBuildStatus.GuideProcessable)
            {
                VisuelAelita3D.Instance.camVisuel.cullingMask = graph.nothing;
                graph.unstableBoxTXT2.text = MSG.GetAnomaly("visual_unstableSector");
                return false;
            }
            else if (linkedGuide.lgTransition == LgTransitions.ChuteDansCyberSea ||
                linkedGuide.lgTransition == LgTransitions.EntreeVortexFinTimeSkip ||
                linkedGuide.lgTransition == LgTransitions.Teleportation ||
                linkedGuide.lgTransition == LgTransitions.EntreeVortexGlisser ||
                linkedGuide.lgTransition == LgTransitions.EntreeVortexChute)
            {
                VisuelAelita3D.Instance.camVisuel.cullingMask = graph.nothing;
                graph.unstableBoxTXT2.text = MSG.GetAnomaly("visual_unstableMovement");
                return false;
            }
            else if (linkedGuide.lgTransition == LgTransitions.OnChute ||
                linkedGuide.lgTransition == LgTransitions.ChuteDansCyberSea ||
                linkedGuide.lgTransition == LgTransitions.EntreeVortexFinTimeSkip ||
                linkedGuide.lgTransition == LgTransitions.EntreeVortexChute ||
                linkedGuide.lgTransition == LgTransitions.EntreeVortexGlisser ||
                linkedGuide.lgTransition == LgTransitions.Teleportation ||
                VarG.aelita.IsInTransporteur() ||
                linkedGuide.status != VirtualBuildStatus.GuideProcessable ||
                linkedGuide.T_Chute.IsRunning() ||
                (!linkedGuide.inTour && !VarG.aelita.IsAloneOnSector(false, true)) ||
                (linkedGuide.inTour && !VarG.aelita.IsAloneInTower(false)) ||
                (Skid.Skidbladnir.instance.IsMater() && Skid.Skidbladnir.instance.linkedLGuide.GetTerritoire() == linkedGuide.GetTerritoire()))
            {
                graph.unstableBoxTXT2.text = MSG.GetAnomaly("visual_needsAlone");
                return false;
            }

            // A vehicle the guide rides is checked the same way. On Carthage outside a tower, the
            // method returns before the mask is touched. In every other failing case the camera is
            // blanked first.
            if (linkedGuide.vehicleProfile.current)
            {
                if (linkedGuide.vehicleProfile.current.lgTransition == LgTransitions.ChuteDansCyberSea ||
                    linkedGuide.vehicleProfile.current.lgTransition == LgTransitions.EntreeVortexChute ||
                    linkedGuide.vehicleProfile.current.lgTransition == LgTransitions.EntreeVortexGlisser ||
                    linkedGuide.vehicleProfile.current.T_Chute.IsRunning() ||
                    linkedGuide.vehicleProfile.current.GetTerritoire() == VarG.carthage)
                {
                    //carthage ou en transition vortex ou en mer :unsable
                    if (linkedGuide.vehicleProfile.current.GetTerritoire() == VarG.carthage && !linkedGuide.vehicleProfile.current.inTour)
                    {
                        graph.unstableBoxTXT2.text = MSG.GetPopupSentence("indispoVersion");
                        return false;
                    }

                    VisuelAelita3D.Instance.camVisuel.cullingMask = graph.nothing;
                    if (linkedGuide.vehicleProfile.current.lgTransition == LgTransitions.ChuteDansCyberSea ||
                        linkedGuide.vehicleProfile.current.lgTransition == LgTransitions.EntreeVortexChute ||
                        linkedGuide.vehicleProfile.current.lgTransition == LgTransitions.EntreeVortexGlisser)
                    {
                        graph.unstableBoxTXT2.text = MSG.GetAnomaly("visual_unstableMovement");
                        return false;
                    }
                    else if (linkedGuide.vehicleProfile.current.T_Chute.IsRunning())
                    {
                        graph.unstableBoxTXT2.text = MSG.GetAnomaly("visual_unstableMovement");
                        return false;
                    }
                    else
                    {
                        // This is reached when the vehicle is on Carthage inside a tower and is
                        // neither in a vortex or sea transition nor falling.
                        graph.unstableBoxTXT2.text = MSG.GetWord("visuelAelitaImpo");
                        return false;
                    }
                }
            }

            //visuel aelita valide
            if (towerState)
            {
                if (linkedGuide.vehicleProfile.current)
                    TowerInterior3D.SetTo(Tour.GetByUnivID(linkedGuide.vehicleProfile.current.UnivIDAccessibleTower));
                else
                    TowerInterior3D.SetTo(Tour.GetByUnivID(linkedGuide.UnivIDAccessibleTower));
                //check vehicle puis linkedGuide transitionner
                if ((linkedGuide.vehicleProfile.current && linkedGuide.vehicleProfile.current.lgTransition == LgTransitions.Default) || (linkedGuide.vehicleProfile.current == null && linkedGuide.lgTransition == LgTransitions.Default))
                    VisuelAelita3D.Instance.camVisuel.cullingMask = graph.towerInteriorUHD;
            }
            else
            {
                //check vehicle puis linkedGuide transitionner
                if ((linkedGuide.vehicleProfile.current && linkedGuide.vehicleProfile.current.lgTransition == LgTransitions.Default) || (linkedGuide.vehicleProfile.current == null && linkedGuide.lgTransition == LgTransitions.Default))
                    VisuelAelita3D.Instance.camVisuel.cullingMask = graph.territoireUHD;
            }
            return true;
        }

        /// <summary>
        /// This field is static and shared by all instances. It is true when the tower interior,
        /// not the territory, should be rendered.
        /// </summary>
        static bool towerState;

        public VirtualWorld.LyokoGuide linkedGuide;
        /// <summary>
        /// With a guide, the tower state follows the vehicle's inTour if the guide rides one, and
        /// the guide's own inTour otherwise. Without a guide, the call only picks up a guide, or
        /// stays null if the character is not virtual. The tower state then waits for the next
        /// call.
        /// </summary>
        public void UpdateTimerFromLG()
        {
            if (linkedGuide && linkedGuide != null)
            {
                if (linkedGuide.vehicleProfile.current)
                {
                    if (linkedGuide.vehicleProfile.current.inTour) setTowerInterior(true);
                    else setTowerInterior(false);
                }
                else
                {
                    if (linkedGuide.inTour) setTowerInterior(true);
                    else setTowerInterior(false);
                }
            }
            else
            {
                if (VarG.aelita.IsVirt())
                {
                    linkedGuide = VarG.aelita.GetGuide(true);
                }
                else
                {
                    linkedGuide = null;
                }
            }
        }

        /// <summary>
        /// Acts when the requested value differs from towerState, or when the mask is neither the
        /// tower nor the territory mask, for example after CullingToZero or graph.nothing. For
        /// true, it picks the upper or lower interior from upTour. For false it only stores the
        /// value, and CanOpen applies the territory mask.
        /// </summary>
        public void setTowerInterior(bool onOff)
        {
            if (linkedGuide)
            {
                // && binds tighter than ||, so this reads: changed, or (mask is not the tower mask
                // and mask is not the territory mask).
                if (onOff != towerState || VisuelAelita3D.Instance.camVisuel.cullingMask != graph.towerInteriorUHD && VisuelAelita3D.Instance.camVisuel.cullingMask != graph.territoireUHD)
                {
                    towerState = onOff;
                    if (towerState)
                    {
                        if (linkedGuide.vehicleProfile.current)
                        {
                            if (linkedGuide.vehicleProfile.current.upTour)
                            {
                                TowerInterior3D.SetUp(false);
                            }
                            else
                            {
                                TowerInterior3D.SetDown(false);
                            }
                        }
                        else
                        {
                            if (linkedGuide.upTour)
                            {
                                TowerInterior3D.SetUp(false);
                            }
                            else
                            {
                                TowerInterior3D.SetDown(false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True means the annex is treated as closed. It starts true, so the first open-annex
        /// request plays its animation.
        /// </summary>
        bool annexeClose = true;
        #endregion

        #region update

        /// <summary>update fast les animations seulement. La visibilité est mise a jour dans CanOpen()</summary>
        public override void UpdateTimersFast()
        {
            // When the checks pass and the window is open, the view is kept on. The annex is
            // toggled only once the window is fully Opened and only on a state change: it closes
            // when the guide has a com card and opens when it has none.
            if (CanOpen())
            {
                if (IsOpen(false))
                {
                    if (linkedGuide != null)
                    {
                        SetVisual(true);

                        if (etat == OpenCloseStatus.Opened)
                        {
                            if (linkedGuide.HasComCard())
                            {
                                if (!annexeClose)
                                {
                                    annexeClose = true;
                                    graph.annexe.anim.Play("annexeCarteClose");
                                }
                            }
                            else
                            {
                                if (annexeClose)
                                {
                                    annexeClose = false;
                                    if (!graph.annexe.gameObject.activeSelf)
                                        graph.annexe.gameObject.SetActive(true);
                                    graph.annexe.anim.Play("annexeCarteOpen");
                                }
                            }
                        }

                        //overbikes
                        if (linkedGuide.vehicleProfile.current)
                        {
                            // The rig is placed at height 1.4 for an overwing or overbike and at
                            // 1.5 otherwise, both 0.5 behind the guide.
                            if (linkedGuide.vehicleProfile.current.nom == "overwing" || linkedGuide.vehicleProfile.current.nom == "overbike")
                            {
                                VisuelAelita3D.Instance.transform.localPosition = new Vector3(0, 1.4f, -0.5f);
                                // Returning here keeps the default height below from overwriting
                                // the vehicle height.
                                return;
                            }
                        }
                        VisuelAelita3D.Instance.transform.localPosition = new Vector3(0, 1.5f, -0.5f); //on met level eyes
                    }
                }
            }
            else
            {
                // A failing check turns the view off on every tick. The window closes only when
                // the character is no longer virtual; otherwise it stays open and shows the
                // unstable box.
                SetVisual(false);
                if (!VarG.aelita.IsVirt())
                {
                    linkedGuide = null;
                    CloseWin(false);
                }
            }
        }
        #endregion
    }
}
