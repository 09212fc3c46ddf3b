/*
 * Runs the virtual map window, which shows either a flat raw locator overlay or a 3D view of one
 * sector, and drives the locate procedure between the two. StartResearch stores the target in
 * CRDLOC_Extract, picks skid mode and the label text, then either finishes at once or plays the
 * locator animation through rawLocator.ConfirmLoc. When that animation ends, OnLocBarAnimEnded
 * calls CompleteResearch, which either reports a failure anomaly or fades the locator out,
 * displays the target's sector, centres the camera and opens related control windows.
 * ClearResearch then resets the shared state. The shared state is displayedTerritoire,
 * CRDLOC_Extract, locateMode, the two transition flags and skidMode, and the lab hologram target
 * is recomputed from them after each sector or skid-mode change. Static ProgramsBridge delegates
 * registered after scene load let other code reach the instance by lookup.
 */
using System;
using System.Linq;
using DG.Tweening;
using IFSCL.AbstractWorld;
using IFSCL.Save;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;
using EvdevoTools;
using RTSCam;
using UnityEngine;
using IFSCL.Database;
using IFSCL.Skid;
using TMPro;
using UnityEngine.Assertions;

namespace IFSCL.Programs
{
	/// <summary>
	/// Window program for the virtual map. The explicit IVirtualMapView properties below expose
	/// several public fields read-only to interface callers.
	/// </summary>
	public class PrgVirtualMap: ProgramsF<FVirtualMapPrefab>, IVirtualMapView
	{
		/// <summary>
		/// True while the raw locator overlay is the active view. OnRawLocatorShowCompleted sets it
		/// and OnRawLocatorHideCompleted clears it. While it is true, LockCamControl leaves the
		/// mouse alone and StartResearch never takes the immediate-completion path.
		/// </summary>
		public bool locateMode = true;
		/// <summary>
		/// Sector shown in 3D; null means the global raw view. Only DisplaySector assigns it, apart
		/// from the reset in OnCloseFinished.
		/// </summary>
		public VirtualWorld.Territoire displayedTerritoire;
        public CibleOver cibleOver;
        /// <summary>
        /// Warriors queued by StartResearch whose control windows CompleteResearch opens after a
        /// successful locate. ClearResearch empties it after every outcome.
        /// </summary>
        public System.Collections.Generic.List<LyokoGuerrier> loc_comToOpen = new System.Collections.Generic.List<LyokoGuerrier>();
		/// <summary>
		/// Passed to rawLocator.ConfirmLoc. It is reset to false when a first target is stored and
		/// recomputed for warrior and vehicle targets.
		/// </summary>
		private bool acceleratedLoc = false;
		public bool isLocating = false;
		public bool logoCanChange = true;
        /// <summary>
        /// Set when a fade to the raw locator starts and cleared in OnRawLocatorShowCompleted or
        /// ClearResearch. While set, GetDynamicTitleName shows "global" instead of the sector name.
        /// </summary>
        public bool IsTransitioningTO_Raw;
        /// <summary>
        /// Set when a fade away from the raw locator starts. It blocks a second hide from
        /// restarting the fade until OnRawLocatorHideCompleted or ClearResearch clears it.
        /// </summary>
        public bool IsTransitioningFROM_Raw;
		public float fadeDuration = 0.25f;
		public bool isLocatingCoordinates;
		public GameObject localisateurCRD;
		public CRDManager CRDLOC_Extract;
        public RaycastHit hit;
        public bool behindLockCam = false;
        public Camera3D_Manager cam3D;
        /// <summary>
        /// Set by OnSkidDemater when a delayed close is stacked while the network is displayed.
        /// DisplaySector cancels that close if a non-network sector is shown first, and
        /// OnCloseFinished resets the flag.
        /// </summary>
        private bool stackCloseForNetworkWithoutSkid;
        /// <summary>
        /// Read by GetLabHoloTarget, which only yields the skid hologram while this is true and the
        /// Skidbladnir has been created.
        /// </summary>
        private bool skidMode;

		/// <summary>
		/// Runs once after the scene loads, so the bridge delegates exist before other systems call
		/// them. Each lambda looks the program up at call time rather than capturing an instance.
		/// vmapScViewOrNull differs from vmapScView only by passing true instead of false to the
		/// same lookup.
		/// </summary>
		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        static void RegisterProgramsBridge ()
        {
            // This delegate alone looks the window up through the active OS instead of the
            // supercomputer lookup used by the others.
            ProgramsBridge.vmapSetRawImageTextureSC = (_rt ) =>
            {
                ProgramsF.GetAByOS<PrgVirtualMap>( OSTarget.OSACTIVE, false).SetRawImageTexture(_rt);
            };
            ProgramsBridge.vmapOnChipChange = () =>
            {
                ProgramsF.GetA_SC<PrgVirtualMap>(false).graph.OnChipChange();
            };
            ProgramsBridge.vmapUpdateChipStates = () =>
            {
                ProgramsF.GetA_SC<PrgVirtualMap>(false).graph.rawLocator.UpdateChipStates();
            };
            ProgramsBridge.vmapScGraphPlayOneShot = (_clip ) =>
            {
                ProgramsF.GetA_SC<PrgVirtualMap>(false).graph.PlayOneShot(_clip);
            };
            ProgramsBridge.vmapScView = () =>
            {
                return ProgramsF.GetA_SC<PrgVirtualMap>(false);
            };
            ProgramsBridge.vmapScViewOrNull = () =>
            {
                return ProgramsF.GetA_SC<PrgVirtualMap>(true);
            };
            ProgramsBridge.vmapScContentOverCheckView = () =>
            {
                return ProgramsF.GetA_SC<PrgVirtualMap>(false).graph.GetContentOverCheck();
            };
            ProgramsBridge.vmapScRawColliderReady = () =>
            {
                return ProgramsF.GetA_SC<PrgVirtualMap>(false).graph.rawCollider != null;
            };
            // Gathers the raw colliders of every active-OS combat program plus one instance each
            // of the other map programs, then sets their mesh-cooking option. A true _weld gives
            // WeldColocatedVertices and false gives None.
            ProgramsBridge.rtcamSetRawCollidersCooking = ( _weld ) =>
            {
                var progs = new System.Collections.Generic.List<ProgramsF>();
                progs.AddRange(ProgramsF.GetActionMultipleByOS<PrgCombat>(OSTarget.OSACTIVE));
                progs.Add( ProgramsF.GetA_SC<PrgVirtualMap>(false));
                progs.Add( ProgramsF.GetA_SC<PrgGMap>(false));
                progs.Add( ProgramsF.GetA_LP<PrgNetHack>(false));
                progs.Add( ProgramsF.GetA_SC<PrgSeaMap>(false));
                progs.Add( ProgramsF.GetA_SC<PrgSkidControl>(false));

                foreach (ProgramsF prog in progs)
                {
                    prog.GetGraph().rawCollider.cookingOptions = _weld
                        ? MeshColliderCookingOptions.WeldColocatedVertices
                        : MeshColliderCookingOptions.None;
                }
            };
            // Forwards an anomaly message to the detailed anomaly view only when the map is open
            // and currently showing the sector it concerns.
            ProgramsBridge.vmapAnomalyDetailledIfDisplayedSC = (_msg, _terr ) =>
            {
                PrgVirtualMap prg = ProgramsF.GetA_SC<PrgVirtualMap>(false);
                if (prg.IsOpen(false) && prg.displayedTerritoire == _terr)
                {
                    PrgAnomaly.ExecuteDetailled(OSTarget.OSACTIVE, _msg, prg, true);
                }
            };
        }

        /// <summary>
        /// Read-only view of the public field of the same name for callers holding the interface.
        /// </summary>
        bool IVirtualMapView.isLocating
        {
            get
            {
                return isLocating;
            }
        }

        bool IVirtualMapView.IsTransitioningTO_Raw
        {
            get
            {
                return IsTransitioningTO_Raw;
            }
        }

        bool IVirtualMapView.IsTransitioningFROM_Raw
        {
            get
            {
                return IsTransitioningFROM_Raw;
            }
        }

        bool IVirtualMapView.locateMode
        {
            get
            {
                return locateMode;
            }
        }

        VirtualWorld.Territoire IVirtualMapView.displayedTerritoire
        {
            get
            {
                return displayedTerritoire;
            }
        }

        GameObject IVirtualMapView.localisateurCRD
        {
            get
            {
                return localisateurCRD;
            }
        }

        CRDManager IVirtualMapView.CRDLOC_Extract
        {
            get
            {
                return CRDLOC_Extract;
            }
        }

        /// <summary>
        /// Picks the lab hologram by priority: a network sector gives the supercomputer target,
        /// Carthage or its replika gives the Carthage target, skid mode with a created Skidbladnir
        /// gives the skid target, and anything else gives the virtual map target. For example, skid
        /// mode on while Carthage is displayed still returns LAB_TARGET_CARTHAGE. A null sector
        /// with skid mode off returns LAB_TARGET_VIRTUALMAP.
        /// </summary>
        static RealWorld.HoloTargetType GetLabHoloTarget (VirtualWorld.Territoire _t, bool _skidMode)
        {
            if (_t != null && _t.tType == TerritoireType.NETWORK)
            {
                return RealWorld.HoloTargetType.LAB_TARGET_SUPERC;
            }

            if (_t != null && _t.IsCarthageOrReplikaCarthage())
            {
                return RealWorld.HoloTargetType.LAB_TARGET_CARTHAGE;
            }

            if (_skidMode && VarG.skidbladnir != null && VarG.skidbladnir.GetStatus() != VirtualBuildStatus.NOTCREATED)
            {
                return RealWorld.HoloTargetType.LAB_TARGET_SKID;
            }

            return RealWorld.HoloTargetType.LAB_TARGET_VIRTUALMAP;
        }

		/// <summary>
		/// Wires the map camera and locator camera once the window graph exists, and puts the
		/// window in its raw locator state: collider hidden, locator shown, empty label, camera
		/// control locked. GameObject.Find needs an active scene object named CibleOver, or
		/// GetComponent is called on null.
		/// </summary>
		public override void OnGraphCreated ()
		{
            cam3D = VmapCam.instance;
			graph.rawLocator.camLocator = AbstractWorldStage.instance.RTCam_Locator;
            cibleOver = GameObject.Find("CibleOver").GetComponent<CibleOver>();

            // Passing false for the message flag switches skid mode off without printing the
            // "vmapToLyoko" notice.
            SetSkidMode(false, false);
            cibleOver.Hide (null);
            graph.rawLocator.camLocator.GetComponent<Camera>().enabled = true;
            // Playing with normalized time 0 restarts the locator camera loop from its first
            // frame.
            AbstractWorldStage.instance.RTCamParent_Locator.GetComponent<Animator>().Play("CamLocatorLoop", -1, 0f);
            graph.rawCollider.gameObject.SetActive(false);
            graph.rawLocator.gameObject.SetActive(true);
            VmapCam.instance.Init();
            graph.SetText("");
            LockCamControl (true);
        }

        /// <summary>
        /// Refuses a manual close while the story constant locks the stop button or the window is
        /// story-locked, and prints a warning instead. Otherwise the base close runs.
        /// </summary>
        public override void ManualCloseWinOnCondition ()
		{
            if (StoryConstantList.GetREF(StoryConstantType.const_buttonStop_Locked, null).IsOn () || close_storyLocked)
            {
                PrintWord("fermetureIndispo", MSGcolor.WARNING);
            }
            else
            {
                base.ManualCloseWinOnCondition();
            }
        }

		/// <summary>
		/// Before all programs are loaded, only the plain window name is returned. The reduced-size
		/// layout drops the "displayMode" word. The sector name is used unless nothing is displayed
		/// or a fade to the raw locator is running, in which case the "global" word replaces it.
		/// Example: reduced size with a sector shown gives name + twoPoints + sector name + " - ".
		/// </summary>
		public override string GetDynamicTitleName ()
        {
            if (ProgramsBridge.allPrgLoaded)
            {
                if (IsTailleReduite())
                {
                    if (displayedTerritoire != null && !IsTransitioningTO_Raw)
                    {
                        return GetFenetre_TranslatedName() + VarG.twoPoints + displayedTerritoire.GetTranslatedName() + " - ";
                    }
                    return GetFenetre_TranslatedName() + VarG.twoPoints + MSG.GetWord("global");
                }
                if (displayedTerritoire != null && !IsTransitioningTO_Raw)
                {
                    return GetFenetre_TranslatedName() + " - " + MSG.GetWord("displayMode") + VarG.twoPoints + displayedTerritoire.GetTranslatedName() + " - ";
                }
                return GetFenetre_TranslatedName() + " - " + MSG.GetWord("displayMode") + VarG.twoPoints + MSG.GetWord("global") + " - ";
            }
            return GetFenetre_TranslatedName();
        }

        public override Camera3D_Manager GetCam3D ()
        {
            return cam3D;
        }

        /// <summary>
        /// Toggles whether the network camera stays behind its lock. UpdateTimers and
        /// UpdateTimersFast only pass this flag on for network sectors, and the upper buttons are
        /// refreshed to match.
        /// </summary>
        public void SwapBehindLockCam ()
        {
            behindLockCam = !behindLockCam;
            graph.UpdateUpperBtn();
        }

        public override void SetRawImageTexture (RenderTexture _rt)
        {
            graph.SetRawImageTexture(_rt);
        }

        /// <summary>
        /// Lazily creates the coordinate marker on the first open and keeps it across later opens.
        /// It is a LyokoElement of type LE_LYOKOGUERRIERCRD with a FollowOnClick bound to the map's
        /// RTS camera, so Centrer can follow it like any other element.
        /// </summary>
        public override void OnOpenCall ()
        {
            if (localisateurCRD == null)
            {
                localisateurCRD = new GameObject("localisateurCRD");
                localisateurCRD.AddComponent<LyokoElement>();
                localisateurCRD.GetComponent<LyokoElement>().elementType = ElementTypes.LE_LYOKOGUERRIERCRD;
                localisateurCRD.AddComponent<FollowOnClick>().SetRtsCamera(VmapCam.instance.rtsCam);
            }
		}

        /// <summary>
        /// Opens straight onto the raw locator with no fade and hides the 3D camera. The locator
        /// hologram target is only set when it is NONE, so a target chosen earlier is kept.
        /// </summary>
        public override void OnOpenStarted (bool direct)
		{
            graph.rawLocator.OnOpen ();
            DisplayRawLocator(true, true);
            VmapCam.instance.Show(false);

            if (Holo3D.InstanceLocator.holoTarget == RealWorld.HoloTargetType.NONE)
            {
                Holo3D.InstanceLocator.SetTarget(RealWorld.HoloTargetType.LAB_TARGET_VIRTUALMAP);
            }
            Holo3D.UpdateLab_FromVmap(GetLabHoloTarget(displayedTerritoire, skidMode));
		}

        /// <summary>
        /// Locks camera control, closes the tower info and legend companion windows, and drops any
        /// pending locate target.
        /// </summary>
        public override void OnCloseStarted (bool direct = false)
		{
            LockCamControl(true);
            ProgramsF.GetAByOS<PrgWayTowerInfo>(OSTarget.OSACTIVE, false).CloseWin(false);
            ProgramsF.GetAByOS<PrgLegend>(OSTarget.OSACTIVE, false).CloseWin(false);
            ClearResearch();
		}

        /// <summary>
        /// Tears down the sector view. Because displayedTerritoire is nulled before the hologram
        /// update, GetLabHoloTarget can only return the skid or virtual map target here.
        /// </summary>
        public override void OnCloseFinished ()
        {
            if (displayedTerritoire)
            {
                displayedTerritoire.DisplaySea(false);
            }
            VmapCam.instance.rtsCam.EndFollow(false);
            displayedTerritoire = null;
            graph.rawCollider.gameObject.SetActive(false);
            graph.SetText("");
            VmapCam.instance.Hide(false);
            Holo3D.UpdateLab_FromVmap(GetLabHoloTarget(displayedTerritoire, skidMode));
            stackCloseForNetworkWithoutSkid = false;
        }

		/// <summary>
		/// Ignored while the window is closed or a locate is running. If the closed shell's core
		/// sector is the one displayed, Carthage returns to the raw locator with a fade, and any
		/// other sector closes the window.
		/// </summary>
		public void OnVirtualShellClosed (VirtualWorld.Territoire coreSector)
		{
            if (!IsOpen())
            {
                return;
            }

            if(isLocating)
            {
                return;
            }
            if (displayedTerritoire == coreSector)
            {
                if (displayedTerritoire == VarG.carthage)
                {
                    DisplayRawLocator(true);
                }
                else
                {
                    CloseWin();
                }
            }
		}

        /// <summary>
        /// Opens the map and starts a locate. For the Lyoko supercomputer the target is Carthage's
        /// arena; otherwise, if the Skidbladnir is materialized, the target is the Skidbladnir. The
        /// camera is told to follow that target's transform.
        /// </summary>
        public void OnVirtualShellCoreClick (Supercalculateur _vworld)
        {
            Execution();
            if (_vworld == VarG.scLyoko)
            {
                StartResearch(CRDManager.C(Lex.LEX_CARTHAGE, "arena", true));
                VmapCam.DoFollow(VarG.carthageParam.arena.transform);
            }
            else if (Skidbladnir.instance.IsMater())
            {
                StartResearch(CRDManager.C(VarG.skidbladnir, true));
                VmapCam.DoFollow(VarG.skidbladnir.linkedLGuide.transform);
            }
        }

        /// <summary>
        /// Only acts in sector view (locateMode false) with a map camera present. Locking disables
        /// mouse control and unlocking enables it. In locate mode the mouse stays as
        /// OnRawLocatorShowCompleted left it, which is disabled.
        /// </summary>
        public override void LockCamControl (bool a)
		{
			if(!locateMode)
			{
				if(VmapCam.instance.rtCam)
				{
					VmapCam.instance.SetMouseEnable(!a);
                }
			}
		}

        public void CallDestroyEndSound ()
        {
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.sectorDestructionConclusion, 1);
        }

        /// <summary>
        /// First step of the sector destruction visual; OnDestroyFilterComplete is the step that
        /// returns to the raw locator.
        /// </summary>
        public void CallDestroyFilter ()
        {
            graph.filtreAnimator.Play("visuelVmap_Destroy", -1, 0f);
        }

        /// <summary>
        /// Returns to the raw locator with a fade, then restarts the filter flicker animation from
        /// its start.
        /// </summary>
        public void OnDestroyFilterComplete ()
        {
            DisplayRawLocator(true);
            graph.filtreAnimator.Play("visuelVmap_FiltreFlicker", -1, 0f);
        }

        /// <summary>
        /// Shows the target overlay on the element when _onOff is true and hides it for that
        /// element otherwise.
        /// </summary>
        public void DisplayCible (LyokoElement le, bool _onOff)
        {
            if (_onOff)
            {
                cibleOver.SetPoint(le);
            }
            else
            {
                cibleOver.Hide(le);
            }
        }

        /// <summary>
        /// Switches the 3D view to _t. A new non-null sector rebuilds the camera and marker for it.
        /// A null _t clears the view. Passing the already displayed sector changes nothing except
        /// the notifications at the end, which run on every call.
        /// </summary>
        private void DisplaySector (VirtualWorld.Territoire _t)
			{
            if (_t != null && displayedTerritoire != _t)
            {
                EvdevoTools.DebugLogList.LogCarteVirtuelle("DisplaySector " + _t.nom);
                if (displayedTerritoire != null)
                {
                    // The previous sector's sea is hidden before the switch, so only one sea is
                    // visible at a time.
                    displayedTerritoire.DisplaySea(false);
                }
                VmapCam.instance.rtsCam.EndFollow(false);
                // Deselects elements of the old sector, since displayedTerritoire is reassigned
                // only below.
                LyokoElement.DeselectAll(displayedTerritoire);

                // Showing any non-network sector cancels a close stacked by OnSkidDemater for the
                // network view, so the window stays open for the new sector.
                if (_t != VarG.reseau && stackCloseForNetworkWithoutSkid)
                {
                    if (closeWinDelayCC != null)
                    {
                        graph.StopCoroutine(closeWinDelayCC);
                    }
                    stackCloseForNetworkWithoutSkid = false;
                }
                displayedTerritoire = _t;
                VmapVfx.CheckAllEffectsVisibility();
                if (localisateurCRD == null)
                {
                    Debug.LogError("localisateurCRD is NULL");
                }
                // Parenting the marker to the sector graph makes the localPosition values below
                // relative to that sector.
                localisateurCRD.transform.SetParent(_t.graph.transform);
                VmapCam.instance.rtsCam.UpdateBounds();
                VmapCam.instance.rtsCam.UpdateMoveDampening();
                VmapCam.instance.rtsCam.lookHeight = _t.graph.transform.position.y;
                DebugLogList.LogCarteVirtuelle("SetLookHeight to " + VmapCam.instance.rtsCam.lookHeight + " while MoveDampening is at " + VmapCam.instance.rtsCam.MoveDampening);
                // Places the camera 500 units straight above the sector origin before bounds and
                // follow are applied.
                VmapCam.instance.rtCam.gameObject.transform.position = _t.graph.transform.position + Vector3.up * 500f;

                // With a locate target pending, the marker is moved to the target's local
                // coordinates and the camera follows it. Otherwise the marker sits at the sector
                // origin.
                if (CRDLOC_Extract != null)
                {
                    localisateurCRD.transform.localPosition = CRDLOC_Extract.GetXYZ_localPos();
                    Centrer(localisateurCRD.GetComponent<LyokoElement>());
                }
                else
                {
                    localisateurCRD.transform.localPosition = Vector3.zero;
                }

                // Bounds and dampening are recomputed after the marker and camera have moved.
                VmapCam.instance.rtsCam.UpdateMoveDampening();
                VmapCam.instance.rtsCam.UpdateBounds();
                displayedTerritoire.DisplaySea(true);
                UpdateName();
			}
            else if (displayedTerritoire != _t)
			{
                displayedTerritoire = null;
			}

            if (displayedTerritoire == null)
            {
                UpdateName();
                logoCanChange = true;
            }

            // These notifications run for every call, including when the sector did not change, so
            // the graph, network parameters, learning hints and lab hologram always match the
            // current type.
            graph.OnSectorChange();
            VarG.reseauParam.OnSectorChange(GetDisplayedTerritoireType() == TerritoireType.NETWORK);
            graph.deselectLearning.CheckDisplayedContent(GetDisplayedTerritoireType());
            Holo3D.UpdateLab_FromVmap(GetLabHoloTarget(displayedTerritoire, skidMode));
        }

		/// <summary>
		/// Per-frame camera update. The behind-lock flag reaches the camera only on network
		/// sectors; every other case passes false for both arguments.
		/// </summary>
		public override void UpdateTimersFast ()
		{
            if (!IsOpen())
            {
                return;
            }
            if (GetDisplayedTerritoireType() == TerritoireType.NETWORK)
            {
                VmapCam.instance.UpdateBaseFast(true, behindLockCam);
            }
            else
            {
                VmapCam.instance.UpdateBaseFast(false, false);
            }
        }

		/// <summary>
		/// Slower periodic update. It chooses the camera base mode by sector kind (network,
		/// Carthage family or other), refreshes the sector state and tower triggers, and applies
		/// camera sensitivity on every tick, even in the global view.
		/// </summary>
		public override void UpdateTimers ()
		{
            if (!IsOpen())
            {
                return;
            }
            if (displayedTerritoire != null)
            {
                if (GetDisplayedTerritoireType() == TerritoireType.NETWORK)
                {
                    VmapCam.instance.UpdateBase(true, false, behindLockCam);
                }
                else if(displayedTerritoire.IsCarthageOrReplikaCarthage())
                {
                    VmapCam.instance.UpdateBase(false, true, behindLockCam);
                }
                else
                {
                    VmapCam.instance.UpdateBase(false, false, behindLockCam);
                }
            }
            else
            {
                VmapCam.instance.UpdateBase(false, false, false);
            }

			if (IsOpen(true) && displayedTerritoire != null)
			{
                VmapCam.instance.UpdateOnSectorState(displayedTerritoire.GetStatus());
                // A tower's long-distance trigger is active only while the camera is enabled and
                // more than 200 units away. Example: a tower 250 units away is on, at 150 units it
                // is off, and with the camera disabled every trigger is off.
                foreach (Tour item in displayedTerritoire.towerList)
				{
                    if (VmapCam.instance.rtCam.enabled)
                    {
                        if (Vector3.Distance(item.transform.position, VmapCam.instance.rtCam.gameObject.transform.position) > 200)
                        {
                            item.longDistanceTrigger.SetActive(true);
                        }
                        else
                        {
                            item.longDistanceTrigger.SetActive(false);
                        }
                    }
                    else
                    {
                        item.longDistanceTrigger.SetActive(false);
                    }
				}
			}
			VmapCam.instance.SetSensibility();
		}

        /// <summary>
        /// Makes the map camera follow an element. Does nothing while paused. Elements from another
        /// sector are ignored, except the coordinate marker, which can be reparented to any sector.
        /// </summary>
        public void Centrer (LyokoElement gb)
        {
            if (VarG.modePause)
            {
                return;
            }

            if (gb.elementType != ElementTypes.LE_LYOKOGUERRIERCRD && gb.GetTerritoire() != displayedTerritoire)
			{
                return;
			}

            if (VmapCam.instance.rtsCam.FollowTarget != null)
            {
                DebugLogList.LogCarteVirtuelle("previousFollowTarget = " + VmapCam.instance.rtsCam.FollowTarget);
            }
            else
            {
                DebugLogList.LogCarteVirtuelle("previousFollowTarget = none");
            }

            DebugLogList.LogCarteVirtuelle("centrage " + gb.nom);
            // The start effects (clearing the objective line, OnFollowStart and the bip sound) run
            // only when the follow target actually changes. OnFollowContinue runs on every call.
            if (VmapCam.instance.rtsCam.FollowTarget != gb.gameObject.transform)
            {
                AbstractVirtualWorld.instance.objectiveLine.SetNull();
                gb.OnFollowStart();
                ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonLyokoGuideBip, 1f);
            }
            gb.OnFollowContinue();
        }

		/// <summary>
		/// Ends the current camera follow and notifies the abstract world to clean its follow
		/// state. Does nothing when the camera is not following.
		/// </summary>
		public void StopCentrage()
		{
            if (VmapCam.instance.rtsCam.IsFollowing)
			{
                DebugLogList.LogCarteVirtuelle("decentrage");
                VmapCam.instance.rtsCam.EndFollow(false);
                AbstractVirtualWorld.OnVmapCleanFollow();
            }
        }

        /// <summary>
        /// Ends the follow only when g is the object being followed, but still runs the follow
        /// cleanup whenever any follow is active.
        /// </summary>
        public void StopCentrageFor (GameObject g)
        {
            if (VmapCam.instance.rtsCam.IsFollowing)
            {
                if (g == VmapCam.instance.rtsCam.FollowTarget.gameObject)
                {
                    DebugLogList.LogCarteVirtuelle("decentrage + endFollow");
                    VmapCam.instance.rtsCam.EndFollow(false);
                } else
                {
                    DebugLogList.LogCarteVirtuelle("decentrage + no endFollow");
                }
                AbstractVirtualWorld.OnVmapCleanFollow();
            }
        }

        /// <summary>
        /// Re-anchors the marker under the target's sector, switches smoothing off so the camera
        /// jumps rather than glides, follows the marker and sets the look height to its world y.
        /// Does nothing without both a target and a marker.
        /// </summary>
        public void CameraFIX_P2 ()
        {
            if (CRDLOC_Extract != null && localisateurCRD != null)
            {
                Debug.Log("CameraFIX_P2");
                VmapCam.instance.rtsCam.Smoothing = false;
                localisateurCRD.transform.SetParent(CRDLOC_Extract.GetTerritoire().graph.transform);
                localisateurCRD.transform.localPosition = CRDLOC_Extract.GetXYZ_localPos();
                Centrer(localisateurCRD.GetComponent<LyokoElement>());
                VmapCam.instance.rtsCam.lookHeight = localisateurCRD.transform.position.y;
            }
        }

        /// <summary>
        /// Only acts while the map is open and following something. When the Skid leaves the
        /// network while the network view is shown and the camera follows something other than the
        /// Skid guide, a docked Skid-camp navskid is located again and anything else closes the
        /// window.
        /// </summary>
        public void OnSkidSectorChanged (VirtualWorld.Territoire _t)
        {
            if (!IsOpen())
            {
                return;
            }
            if (VmapCam.instance.rtsCam.IsFollowing)
            {
                Debug.Log("VmapCam.instance.rtsCam._followTarget.name = " + VmapCam.instance.rtsCam._followTarget.name);

                if (_t.tType != TerritoireType.NETWORK
                    && displayedTerritoire == VarG.reseau
                    && VmapCam.instance.rtsCam._followTarget != Skidbladnir.instance.GetGuide().transform)
                {
                    LyokoGuide g = VmapCam.instance.rtsCam._followTarget.GetComponent<LyokoGuide>();
                    // The name lookup with true is checked for null before the second lookup reads
                    // IsDocked.
                    if (g != null && g.camp == Camp.SKID_BLADNIR && Navskid.GetNavskidByName(g.nom, true) != null
                        && Navskid.GetNavskidByName(g.nom).IsDocked())
                    {
                        StartResearch(CRDManager.C(g));
                    }
                    else
                    {
                        CloseWin();
                    }
                }
            }
        }

        /// <summary>
        /// Starts a new locate on a navskid that changed sector, but only when the camera is
        /// currently following that navskid and it is docked.
        /// </summary>
        public void OnNavskidSectorChanged (VirtualWorld.Territoire _t, LyokoGuide _navskid)
        {
            if (!IsOpen())
            {
                return;
            }

            if (VmapCam.instance.rtsCam._followTarget == _navskid.transform &&
                VmapCam.instance.rtsCam.IsFollowing &&
                VmapCam.instance.rtsCam._followTarget == _navskid.transform &&
                Navskid.GetNavskidByName(_navskid.nom).IsDocked())
            {
                Debug.Log("VOnNavskidSectorChanged CONFIRM = " + VmapCam.instance.rtsCam._followTarget.name);
                StartResearch(CRDManager.C(_navskid));
            }
        }

        /// <summary>
        /// Leaves skid mode with a message. If the network is displayed, it marks a pending close
        /// and stacks a delayed close of 5.5 for an iris-click interruption and 2 otherwise;
        /// DisplaySector can cancel it.
        /// </summary>
        public override void OnSkidDemater (DematerOriginType dematerOriginType)
        {
            SetSkidMode(false, true);

            if (displayedTerritoire == VarG.reseau)
            {
                stackCloseForNetworkWithoutSkid = true;
                if (dematerOriginType == DematerOriginType.INTERRUPT_IRIS_CLICK)
                {
                    StackDelayedCloseWin(5.5f);
                }
                else if (displayedTerritoire == VarG.reseau)
                {
                    StackDelayedCloseWin(2f);
                }
                else
                {
                    StackDelayedCloseWin(6f);
                }
            }
        }

        /// <summary>
        /// Stores the mode and hides shell access. The locator hologram is switched and a notice
        /// printed only when withMsg is true, the window is open, the locator hologram exists and
        /// the target actually changes, so repeated calls with the same mode print nothing. The lab
        /// hologram is updated in every case.
        /// </summary>
        public void SetSkidMode (bool onOff, bool withMsg)
        {
            DebugLogList.LogCarteVirtuelle("Set Skid Mode " + onOff);

            graph.HideShellAccess();
            skidMode = onOff;

            if (withMsg && IsOpen() && Holo3D.InstanceLocator != null)
            {
                if (skidMode)
                {
                    if (Holo3D.InstanceLocator.holoTarget != RealWorld.HoloTargetType.LAB_TARGET_SKID)
                    {
                        Holo3D.InstanceLocator.SetTarget(RealWorld.HoloTargetType.LAB_TARGET_SKID);
                        PrintWord("vmapToSkid", MSGcolor.NORMAL);
                    }
                }
                else if(Holo3D.InstanceLocator.holoTarget != RealWorld.HoloTargetType.LAB_TARGET_VIRTUALMAP)
                {
                    Holo3D.InstanceLocator.SetTarget(RealWorld.HoloTargetType.LAB_TARGET_VIRTUALMAP);
                    PrintWord("vmapToLyoko", MSGcolor.NORMAL);
                }
            }
            Holo3D.UpdateLab_FromVmap(GetLabHoloTarget(displayedTerritoire, skidMode));

        }

        /// <summary>
        /// Fades the raw locator in or out; nothing happens while the window is closed. direct
        /// skips the fade: alpha and the completion callback are applied at once and the field of
        /// view snaps to 65. Otherwise the field of view jumps to 170 and eases back to 65 over 0.5
        /// when showing or 1 when hiding.
        /// </summary>
        private void DisplayRawLocator (bool onOff, bool direct = false)
		{
            if (!IsOpen())
            {
                return;
            }
            DebugLogList.LogCarteVirtuelle("DisplayRawLocator => " + onOff + "  | currentLocateMode = " + locateMode + "  | direct = " + direct);
            DebugLogList.LogCarteVirtuelle("graph.rawLocator.gameObject.activeSelf = " + graph.rawLocator.gameObject.activeSelf);

            if (onOff)
			{
                // A show only starts a transition if a sector is displayed or the locator is
                // inactive or fully transparent; otherwise only the title is refreshed.
                if (displayedTerritoire != null || !graph.rawLocator.gameObject.activeSelf || graph.rawLocator.GetComponent<CanvasGroup>().alpha == 0f)
                {
                    IsTransitioningTO_Raw = true;
                    UpdateName();
                    // With a locate target pending, the current sector is kept so CompleteResearch
                    // can compare against it. Without one, the view drops to global.
                    if (CRDLOC_Extract == null)
                    {
                        DisplaySector(null);
                    }
                    graph.rawLocator.gameObject.SetActive(true);
                    // DOKill stops any running fade without completing it, so an older fade's
                    // OnComplete cannot fire after this one.
                    graph.rawLocator.GetComponent<CanvasGroup>().DOKill();

                    if (direct)
                    {
                        graph.rawLocator.GetComponent<CanvasGroup>().alpha = 1f;
                        OnRawLocatorShowCompleted();
                        VmapCam.instance.SetFieldOfView(65f, 0f);
                    }
                    else
                    {
                        graph.rawLocator.GetComponent<CanvasGroup>().DOFade(1f, fadeDuration).OnComplete(OnRawLocatorShowCompleted);
                        VmapCam.instance.SetFieldOfView(170f, 0f);
                        VmapCam.instance.SetFieldOfView(65f, 0.5f);
                    }
                }
                else
                {
                    UpdateName();
                }
            }
            else
			{
                // Hiding resets the locator first. The fade only starts when none is already
                // running out and the overlay is still visible, and the collider is enabled for
                // the 3D view.
                graph.rawLocator.RazLoc();
                if (!IsTransitioningFROM_Raw && graph.rawLocator.GetComponent<CanvasGroup>().alpha != 0f)
                {
                    IsTransitioningFROM_Raw = true;
                    VmapCam.instance.rtsCam.Smoothing = true;
                    graph.rawCollider.gameObject.SetActive(true);
                    graph.rawLocator.GetComponent<CanvasGroup>().DOKill();

                    if (direct)
                    {
                        graph.rawLocator.GetComponent<CanvasGroup>().alpha = 0f;
                        OnRawLocatorHideCompleted();
                        VmapCam.instance.SetFieldOfView(65f, 0f);
                    }
                    else
                    {
                        graph.rawLocator.GetComponent<CanvasGroup>().DOFade(0f, fadeDuration).OnComplete(OnRawLocatorHideCompleted);
                        VmapCam.instance.SetFieldOfView(170f, 0f);
                        VmapCam.instance.SetFieldOfView(65f, 1f);
                    }
                }
            }
        }

        /// <summary>
        /// Finishes entry into locate mode. During a restart it returns before touching any state.
        /// The marker is placed under the target's sector, the 3D collider and mouse control are
        /// turned off, and the window becomes draggable.
        /// </summary>
        private void OnRawLocatorShowCompleted ()
        {
            if (RAZ.isRestarting)
            {
                return;
            }
            Debug.Log("OnRawLocatorShowCompleted");

            IsTransitioningTO_Raw = false;
            if (CRDLOC_Extract != null && CRDLOC_Extract.GetTerritoire() != null && localisateurCRD != null)
            {
                DebugLogList.LogCarteVirtuelle("CRDLOC_Extract territoire = " + CRDLOC_Extract.GetTerritoire());
                localisateurCRD.transform.SetParent(CRDLOC_Extract.GetTerritoire().graph.transform);
                localisateurCRD.transform.localPosition = CRDLOC_Extract.GetXYZ_localPos();
            }

            locateMode = true;
            graph.rawCollider.gameObject.SetActive(false);
            VmapCam.instance.SetMouseEnable(false);
            fGameObject.GetComponent<DragPanel>().enabled = true;
        }

        /// <summary>
        /// Finishes leaving locate mode. During a restart it returns at once. Otherwise it offers
        /// the camera-control tutorial, clears locateMode and isLocating, deactivates the locator
        /// and queues a pointer check for the next frame.
        /// </summary>
        private void OnRawLocatorHideCompleted ()
            {
            if (RAZ.isRestarting)
            {
                return;
            }
            IsTransitioningFROM_Raw = false;
            if (graph.isActiveAndEnabled && graph.rawLocator)
            {
                ReadmeOverlay.TryShowTuto(ReadmeCat.FIX_HELP_CAMERACONTROL, SavedProfileOptions.tutoCamControl_DisplayedOnce);
            }

            if (graph.rawLocator)
            {
                locateMode = false;
                isLocating = false;
                graph.rawLocator.gameObject.SetActive(false);
            }
            // Unity cannot start a coroutine on an inactive object, so the pointer check is only
            // queued when the graph is active in the hierarchy.
            if (graph.gameObject.activeInHierarchy)
            {
                graph.StartCoroutine(graph.AfterFramePointerCheck());
            }
            else
            {
                Debug.LogWarning("couldn't start coroutine because object disabled");
            }
        }

        /// <summary>
        /// End of the locator bar animation started by ConfirmLoc; completes the locate with the
        /// end message.
        /// </summary>
        public void OnLocBarAnimEnded ()
        {
            DebugLogList.LogCarteVirtuelle("OnLocAnimEnded");
            CompleteResearch();
        }

        #region LOC PROCEDURE
        /// <summary>
        /// Adds one story gate to the base checks. When the locator-uninitialized constant is on,
        /// an anomaly is raised and execution is refused.
        /// </summary>
        public override bool CanExecute(bool _withErrorMsg = false)
        {
            if (base.CanExecute(_withErrorMsg))
            {
                if (StoryConstantList.GetREF(StoryConstantType.const_vmap_displayNoVirtualWorldsLocalisator, null).IsOn())
                {
                    CompAnomaly(AnomalyString.ANO_VMAP_LOCATOR_UNINITIALIZED);
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts locating CRDv. It either completes at once when the target's sector is already
        /// shown in 3D, or runs the locator animation that later ends in CompleteResearch.
        /// </summary>
        public void StartResearch (CRDManager CRDv)
        {
            // A refused CanExecute returns before any state changes.
            if (!CanExecute())
            {
                return;
            }
            // Exceptions here are reported as a critical message and logged, and the method
            // carries on with whatever was stored.
            try
            {
                StopCentrage();
                Execution(false);
                CheckSkidMode(CRDv);
                PushFront(false);
                DebugLogList.LogCarteVirtuelle("LOC START: CRDv " + CRDv.GetObjectName(true));

                // A null CRDLOC_Extract marks a first target, so acceleratedLoc starts from false.
                // An existing target is simply replaced.
                if (CRDLOC_Extract == null)
                {
                    acceleratedLoc = false;
                    DebugLogList.LogCarteVirtuelle("CRDLOC_Extract SET TO " + CRDv.GetObjectName(true));
                    CRDLOC_Extract = CRDv;
                    if (CRDv.GetTour() != null)
                    {
                        DebugLogList.LogCarteVirtuelle("CRDv " + CRDv.GetTour().name);
                    }
                    if (CRDv.GetCore() != null)
                    {
                        DebugLogList.LogCarteVirtuelle("CRDv " + CRDv.GetCore().name);
                    }
                    if (CRDv.GetTerritoire())
                    {
                        DebugLogList.LogCarteVirtuelle("CRDv " + CRDv.GetTerritoire().name);
                    }
                    if (CRDv.GetLyokoGuerrier() != null)
                    {
                        DebugLogList.LogCarteVirtuelle("CRDv " + (CRDv.GetLyokoGuerrier()).nomTraduit);
                    }
                    if (CRDv.GetVehicle() != null)
                    {
                        DebugLogList.LogCarteVirtuelle("CRDv " + CRDv.GetVehicle().GetNom());
                    }
                    DebugLogList.LogCarteVirtuelle("IS PRINCIPAL");
                }
                else
                {
                    DebugLogList.LogCarteVirtuelle("CRDLOC_Extract RESET TO " + CRDv.GetObjectName(true));
                    CRDLOC_Extract = CRDv;
                }

                isLocatingCoordinates = IsLocCRD(CRDv);
            }
            catch (Exception ex)
            {
                MSG.AffCriticalInfo("LocStart INIT " + ex, null, true);
                Debug.LogException(ex);
            }


            // If the window still isn't open, the target stays stored and the method returns after
            // printing the not-opened notice.
            if (!IsOpen())
            {
                PrintNotOpened();
                return;
            }
            bool isSkidOnNetworkAlone = false;


            // Each target kind sets the label and the acceleration. A warrior is queued for its
            // control window and uses its own CanAccelerateLoc.
            if (CRDLOC_Extract.GetLyokoGuerrier() != null)
            {
                loc_comToOpen.AddMany(CRDLOC_Extract.GetLyokoGuerrier());
                graph.SetText((CRDLOC_Extract.GetLyokoGuerrier()).character.ToString());
                acceleratedLoc = CRDLOC_Extract.GetLyokoGuerrier().CanAccelerateLoc();
            }
            else if (CRDLOC_Extract.GetVehicle() != null)
            {
                if (isLocatingCoordinates)
                {
                    graph.SetText(CRDv.GetVehicle().nom);
                    acceleratedLoc = IsVehicleCardOpened(CRDv);
                }
                else
                {
                    graph.SetText(CRDLOC_Extract.GetVehicle().nom);
                    if (CRDLOC_Extract.GetVehicle().IsMater())
                    {
                        // A Skidbladnir plugged in through PLUG_UDSV is always accelerated and
                        // flagged as alone on the network for ConfirmLoc.
                        if (CRDLOC_Extract.GetVehicle() == VarG.skidbladnir && VarG.skidbladnir.linkedLGuide.lgTransition == LgTransitions.PLUG_UDSV)
                        {
                            acceleratedLoc = true;
                            isSkidOnNetworkAlone = true;
                        }
                        else if (CRDLOC_Extract.GetVehicle().IsThereDriver())
                        {
                            // A driven vehicle whose driver can't be resolved aborts the locate
                            // here, leaving CRDLOC_Extract set. A valid driver gives acceleration
                            // only if the driver's guide has a com card.
                            if (!WarningVehicleCheck())
                            {
                                acceleratedLoc = false;
                                return;
                            }
                            else
                            {
                                acceleratedLoc = CRDLOC_Extract.GetVehicle().IsThereDriver() && LyokoGuerrier.GetByCharacter(CRDLOC_Extract.GetVehicle().GetConducteur()).GetGuide(true).HasComCard();
                            }
                        } else
                        {
                            acceleratedLoc = false;
                        }
                    }
                    else
                    {
                        acceleratedLoc = false ;
                    }
                }
            }
            else if (CRDLOC_Extract.GetTour() != null)
				{
                    graph.SetText(CRDLOC_Extract.GetTerritoire().GetTranslatedName() + " " + CRDLOC_Extract.GetTour().GetDisplayableID_perSector());
                }
                else if(CRDLOC_Extract.GetCore() != null)
				{
                    graph.SetText(CRDLOC_Extract.GetCore().GetTerritoire().GetTranslatedName());
                }
                else
				{
                    // Coordinates only, possibly with a sector. The marker is placed at the
                    // coordinates inside that sector and tagged with it.
                    DebugLogList.LogCarteVirtuelle("coordonnées seules (ni LG, ni tour, ni vehicule) ou territoire + coordonnées");

                    DebugLogList.LogCarteVirtuelle("<color=white>localisateurCRD exists ?</color>");
                    DebugLogList.LogCarteVirtuelle("" + localisateurCRD);
                    if (CRDLOC_Extract.GetTerritoire() != null)
                    {
                        localisateurCRD.transform.SetParent(CRDLOC_Extract.GetTerritoire().graph.transform);
                        localisateurCRD.transform.localPosition = CRDLOC_Extract.GetXYZ_localPos();
                        localisateurCRD.GetComponent<LyokoElement>().SetTerritoire(CRDLOC_Extract.GetTerritoire());
                        DebugLogList.LogCarteVirtuelle("LOCALISATION GetXYZ_localPos: " + CRDLOC_Extract.GetXYZ_localPos());
                        graph.SetText(CRDLOC_Extract.GetTerritoire().GetTranslatedName());

                        // If that sector is already shown in 3D outside locate mode, the locate
                        // ends at once with no end message.
                        if (IsOpen() && displayedTerritoire != null && displayedTerritoire == CRDLOC_Extract.GetTerritoire() && !locateMode)
                        {
                            DebugLogList.LogCarteVirtuelle("FIN LOC DDC");
                            CompleteResearch(false);
                            return;
                        }
                    }
                    else
                    {
                        DebugLogList.LogCarteVirtuelle("pas de territoire trouvé CRDLOC_Extract.GetTerritoire()");
                    }
                }

            // The same shortcut applies to every target kind. Example: while sector X is shown in
            // 3D, locating a tower in X calls CompleteResearch(false) with no locator animation.
            if (IsOpen() && displayedTerritoire == CRDLOC_Extract.GetTerritoire() && displayedTerritoire != null && !locateMode)
            {
                DebugLogList.LogCarteVirtuelle("On termine la loc");
                CompleteResearch(false);
            }
			else
			{
				// DOKill(true) completes any running fade, including its OnComplete callback,
				// before the locator animation starts.
				graph.rawLocator.GetComponent<CanvasGroup>().DOKill(true);
                DebugLogList.LogCarteVirtuelle("On continue la loc");
                Execution(false);

                // In sector view the raw locator is shown directly; in locate mode it is already
                // visible.
                if (!locateMode)
				{
                    DisplayRawLocator(true, true);
				}

				isLocating = true;
                VmapCam.instance.rtsCam.UpdateBounds();
                VmapCam.instance.rtsCam.UpdateMoveDampening();
                graph.rawLocator.ConfirmLoc(acceleratedLoc, isSkidOnNetworkAlone);
            }
        }

		/// <summary>
		/// Ends a locate. Failure raises an anomaly and shows the locator error. Success fades the
		/// locator out, shows the target's sector, centres on the target and opens control windows.
		/// Both outcomes end in ClearResearch and an empty label.
		/// </summary>
		private void CompleteResearch (bool withEndMessage = true)
		{
            // With no target, only the cleanup runs.
            if(CRDLOC_Extract == null)
            {
                ClearResearch();
                graph.SetText("");
                return;
            }

            if (CRDLOC_Extract.GetTerritoire() != null)
			{
                DebugLogList.LogCarteVirtuelle("TerminerP1, la cible est sur le territoire: " + CRDLOC_Extract.GetTerritoire().GetNom());
			}
            // The logo stays fixed until ClearResearch sets it back to true.
            logoCanChange = false;
            if (withEndMessage)
            {
                PrintWord("localTerm");
            }

            // A core-sector target shows shell access as granted or refused depending on the shell
            // connection; any other target hides it.
            if (CRDLOC_Extract.GetTerritoire() != null && CRDLOC_Extract.GetTerritoire().isCoreSector)
            {
                if (CRDLOC_Extract.GetSuperc().IsShellConnected())
                {
                    graph.ShowShellAccessGranted();
                }
                else
                {
                    graph.ShowShellAccessRefused();
                }
            }
            else
            {
                graph.HideShellAccess();
            }

            // Failure path for a target that cannot be localized.
            if (CRDLOC_Extract == null || CRDLOC_Extract.IsNotLocalizable())
			{
                // For a sector whose supercomputer exists but whose shell is disconnected, the
                // matching shutdown anomaly is raised for Carthage (once discovered) or a replika,
                // and the virtual shell for that supercomputer is opened.
                if (CRDLOC_Extract != null && CRDLOC_Extract.GetTerritoire() != null && CRDLOC_Extract.GetSuperc().GetStatus() != VirtualBuildStatus.NOTCREATED)
                {
                    if (CRDLOC_Extract.GetTerritoire() == VarG.carthage && !CRDLOC_Extract.GetSuperc().IsShellConnected() && VarG.otherData.carthageDiscovered)
                    {
                        CompAnomalyString(AnomalyString.ANO_VMAP_LOGICASSASSIN_SUPERCSHUTDOWN);
                        PrgVirtualShell.GetByMV(CRDLOC_Extract.GetSuperc(), true).Execution(false);
                    }

                    if (CRDLOC_Extract.GetSuperc().IsReplika() && !CRDLOC_Extract.GetSuperc().IsShellConnected())
                        {
                        CompAnomalyString(AnomalyString.ANO_VMAP_REPLIKASCSHUTDOWN);
                        if (CRDLOC_Extract.GetSuperc() == null)
                        {
                            Debug.LogError("couldn't find Superc of CRDLOC_Extract");
                        }
                        else
                        {
                            PrgVirtualShell.GetByMV(CRDLOC_Extract.GetSuperc(), true).Execution(false);
                        }
                    }

                    if (CRDLOC_Extract.GetTerritoire() == VarG.reseau)
                    {
                        DebugLogList.LogCarteVirtuelle("reseau.isCreated " + VarG.reseau.IsCreated());
                    }
                }

                graph.rawLocator.errorLoc();

                // && binds tighter than ||, so these are two separate cases: a warrior target
                // without the calibrated ARTHUR chip, or a tower target without the calibrated
                // TOUR chip. Either gives the ban anomaly; everything else gives no-signal.
                if (CRDLOC_Extract?.GetLyokoGuerrier() != null && !ChipCode.GetByEnum(ChipContentType.ARTHUR).IsInDestinedReader_And_Calibrated() ||
                    CRDLOC_Extract?.GetTour() != null && !ChipCode.GetByEnum(ChipContentType.TOUR).IsInDestinedReader_And_Calibrated())
                {
                    CompAnomaly(AnomalyString.ANO_VMAP_LOCATOR_BAN);
                }
                else
                {
                    CompAnomaly(AnomalyString.ANO_VMAP_LOCATOR_NOSIGNAL);
                }

                // The warrior is read before ClearResearch nulls the target, because the fortress
                // check below still needs it.
                LyokoGuerrier failedLw = CRDLOC_Extract?.GetLyokoGuerrier();
				ClearResearch();
				graph.SetText("");

                if (VarG.gameMode == GameMode.GAME_MODE_FORTRESS)
                {
                    if (failedLw != null && VarG.gardienFonction.capturedLw == failedLw
                        && !ChipCode.GetByEnum(ChipContentType.ARTHUR).IsInDestinedReader_And_Calibrated())
                    {
                        GameObjectiveREF.AddNew(GameObjective.Guardian_loc_locator);
                    }
                }

				return;
			}

            if (CRDLOC_Extract.GetTerritoire() != null)
            {
                DebugLogList.LogCarteVirtuelle("TerminerP2, la cible est sur le territoire: " + CRDLOC_Extract.GetTerritoire().GetNom());
            }

            // Success path. The locator fades out (not direct), then the target's sector is shown.
            DisplayRawLocator(false);
            if (CRDLOC_Extract.GetTerritoire() != displayedTerritoire)
                {
                DisplaySector(CRDLOC_Extract.GetTerritoire());
                // The camera fix coroutine only runs on a sector change and only while the camera
                // object is active, since Unity cannot start coroutines on inactive objects.
                if (VmapCam.instance.rtsCam.gameObject.activeSelf) {
                    VmapCam.instance.rtsCam.StartCoroutine (VmapCam.instance.rtsCam.CameraFIX ());
                }
                }
                else
            {
                DisplaySector(CRDLOC_Extract.GetTerritoire());
                }

			CentrerVmap();

			try
			{
                // Opens the matching control window for each queued virtualized warrior:
                // Skidbladnir pilots get Skid control (plus the docking field when docked), other
                // navskid pilots get their navskid control, replika travellers get the replika
                // factory map, and anyone else gets a com card. An exception is reported and the
                // final cleanup still runs.
                foreach (LyokoGuerrier gg in loc_comToOpen.Where(lgg => lgg != null && ((RealUnit)lgg).IsVirt()))
                {
                    if (!gg.IsTranslatedOnReplika() && gg.GetGuide(true).vehicleProfile.current != null && gg.GetGuide(true).vehicleProfile.current.lgType == LgTypes.NAVSKID)
                    {
                        if (gg.GetGuide(true).vehicleProfile.current.IsNamed (Lex.LEX_SKIDBLADNIR))
                        {
                            ProgramsF.GetAByOS<PrgSkidControl>(OSTarget.OSACTIVE, false).Execution(false);
                            if (VarG.skidbladnir.IsDocked())
                            {
                                ProgramsF.GetAByOS<PrgSkidDockingField>(OSTarget.OSACTIVE, false).Execution(false);
                            }
                        }
                        else
                        {
                            PrgNavskidControl.TryOpenFor(((RealUnit)gg).character.ToString(), Navskid.GetNavskidByName(gg.GetGuide(true).vehicleProfile.current.nom), false);
                        }
                    }
                    else if (((RealUnit)gg).IsTranslatedOnReplika())
                    {
                        ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).Execution(true, false);
                    }
                    else
                    {
                        PrgComCard.OpenFor(((RealUnit)gg).character, false, false);
                    }
                }
            }
			catch (Exception ex)
			{
                MSG.AffCriticalInfo("LocEnd Part3 " + ex, null, true);
                Debug.LogException(ex);
            }

			ClearResearch();
            graph.SetText("");
		}

		/// <summary>
		/// Drops the locate target and its per-locate state: shell access, locator display, the
		/// coordinate text reset to "0000" and "-0000", the queued warriors and the transition
		/// flags. It leaves displayedTerritoire and locateMode untouched.
		/// </summary>
		public void ClearResearch ()
		{
            DebugLogList.LogCarteVirtuelle("CRDLOC_Extract RAZ");
            graph.HideShellAccess();
            CRDLOC_Extract = null;
			graph.rawLocator.RazLoc();
            graph.rawLocator.crdX.text = "0000";
            graph.rawLocator.crdZ.text = "-0000";
            loc_comToOpen.Clear();
			isLocating = false;
            IsTransitioningTO_Raw = false;
            IsTransitioningFROM_Raw = false;
            logoCanChange = true;
		}

		/// <summary>
		/// Chooses what the camera follows for the stored target. Order: warrior, vehicle guide,
		/// tower, clone, core, then the coordinate marker. A failure is reported as a critical
		/// message.
		/// </summary>
		private void CentrerVmap ()
		{
            try
            {
                if (CRDLOC_Extract.GetLyokoGuerrier() != null)
                {
                    LyokoGuerrier lg = CRDLOC_Extract.GetLyokoGuerrier();

                    // A warrior being virtualized onto a replika is followed via its origin tower
                    // when that tower id isn't -1.
                    if (lg.controle == XanaControlStatus.TOVIRTUALIZE2 && lg.IsTranslatedOnReplika())
                    {
                        if (ReplikaGuide.GetByLGuide(lg.GetGuide(true))?.xanaTowerOriginUnivID != -1)
                        {
                            Centrer(Tour.GetByUnivID(ReplikaGuide.GetByLGuide(lg.GetGuide(true)).xanaTowerOriginUnivID));
                            return;
                        }
                    }
                    // Otherwise a warrior is followed through its current vehicle (unless on a
                    // replika), then through the element it is nested in, and finally through its
                    // own guide.
                    if (lg.GetGuide(true).vehicleProfile.current && !lg.IsTranslatedOnReplika())
                    {
                        Centrer(lg.GetGuide(true).vehicleProfile.current);
                    }
                    else if (lg.GetGuide(true).IsNested())
                    {
                        Centrer(lg.GetGuide(true).nestedIN);
                    }
                    else
                    {
                        Centrer(lg.GetGuide(true));
                    }
                    return;
                }

                if (CRDLOC_Extract.GetVehicle() != null)
                {
                    Centrer(CRDLOC_Extract.GetVehicle().GetGuide());
                    return;
                }

                if (CRDLOC_Extract.GetTour() != null)
                {
                    Centrer(CRDLOC_Extract.GetTour());
                    return;
                }

                if (CRDLOC_Extract.GetClone() != null)
                {
                    Centrer(CRDLOC_Extract.GetClone());
                    return;
                }

                if (CRDLOC_Extract.GetCore() != null)
                {
                    Centrer(CRDLOC_Extract.GetCore());
                    return;
                }

                // Coordinates only: any follow is ended, then the marker is followed and the look
                // height matched to its world y.
                DebugLogList.LogCarteVirtuelle("FinLoc2 (not vehicle, lw, tower): " + CRDLOC_Extract);
                VmapCam.instance.rtsCam.EndFollow(false);
                Centrer(localisateurCRD.GetComponent<LyokoElement>());
                VmapCam.instance.rtsCam.lookHeight = localisateurCRD.transform.position.y;
            }
            catch (Exception ex)
            {
                MSG.AffCriticalInfo("LocEnd CentrerVMap " + ex, null, true);
                Debug.LogException(ex);
            }
        }

        /// <summary>
        /// Checks that the target vehicle's driver resolves all the way. It fails with a warning
        /// when the driver is NONE, when no warrior has that character, or when that warrior has no
        /// guide. A true result lets StartResearch read the driver's guide without null checks.
        /// </summary>
        private bool WarningVehicleCheck ()
        {
            if (CRDLOC_Extract.GetVehicle().GetConducteur() == CharacterBase.NONE)
            {
                Debug.LogWarning("vehicle LOC has CharacterBase.NONE cell in user list");
                return false;
            }
            else if (LyokoGuerrier.GetByCharacter(CRDLOC_Extract.GetVehicle().GetConducteur()) == null)
            {
                Debug.LogWarning("vehicle LOC has conductor that isn't LyokoWarrior: " + CRDLOC_Extract.GetVehicle().GetConducteur());
                return false;
            }
            else if(LyokoGuerrier.GetByCharacter(CRDLOC_Extract.GetVehicle().GetConducteur()).GetGuide(true) == null)
            {
                Debug.LogWarning("vehicle LOC has CharacterBase, trying to find its guide but guide isn't VIRTUALIZED");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Acceleration rule for the coordinates branch of StartResearch. The Skidbladnir always
        /// qualifies; any other vehicle must be materialized and driven, with the driver's guide
        /// holding a com card.
        /// </summary>
        static bool IsVehicleCardOpened (CRDManager CRDv)
        {
            return CRDv.GetVehicle() == VarG.skidbladnir
                   || (CRDv.GetVehicle().IsMater() && CRDv.GetVehicle().IsThereDriver() && LyokoGuerrier.GetByCharacter(CRDv.GetVehicle().GetConducteur()).GetGuide(true).HasComCard());
        }

        /// <summary>
        /// Switches skid mode on, with a message, when the vehicle or object name contains "skid"
        /// in any case (for example "MySkid" lowercases to "myskid"), when the target's sector is a
        /// network or replika, or when the warrior is virtualized at sea or on a replika. Anything
        /// else switches skid mode off.
        /// </summary>
        void CheckSkidMode (CRDManager CRDv)
        {
            if (CRDv.GetVehicle() != null && CRDv.GetVehicle().GetNom().ToLower().Contains("skid"))
            {
                SetSkidMode(true, true);
            }
            else if (CRDv.GetObjectName(false) != null && CRDv.GetObjectName(false).ToLower().Contains("skid"))
            {
                SetSkidMode(true, true);
            }
            else if (CRDv.GetTerritoire() != null
                && (CRDv.GetTerritoire().tType == TerritoireType.NETWORK || CRDv.GetSuperc().IsReplika()))
            {
                SetSkidMode(true, true);
            }
            else if (CRDv.GetLyokoGuerrier() != null && CRDv.GetLyokoGuerrier().IsVirt() && CRDv.GetLyokoGuerrier().IsInSeavOrReplikaOrSea())
            {
                SetSkidMode(true, true);
            }
            else
            {
                SetSkidMode(false, true);
            }
        }

        /// <summary>
        /// Returns true only when a target is stored and CRDv names a different object in the same
        /// sector as that target. No stored target, the same object name, or a different sector all
        /// give false.
        /// </summary>
        private bool IsLocCRD (CRDManager CRDv)
		{
            if (CRDLOC_Extract == null)
			{
                return false;
			}
            if (CRDv.GetObjectName(true) == CRDLOC_Extract.GetObjectName(true)
                || CRDv.GetTerritoire() != CRDLOC_Extract.GetTerritoire())
            {
                DebugLogList.LogCarteVirtuelle("LOC START: " + CRDv.GetObjectName(true));
                return false;
			}
            DebugLogList.LogCarteVirtuelle("LOC START: " + CRDv.GetObjectName(true));
            return true;
        }
        #endregion

        /// <summary>
        /// Restores the view from a save. Null data is ignored and an empty territory name keeps
        /// the raw locator. Otherwise the locator is hidden at once and the saved sector displayed,
        /// with the camera fix coroutine started only while the camera object is active.
        /// </summary>
        public override void Load_Param_FromSavegame (ProgramsFData data)
		{
            if (data == null)
            {
                return;
            }
            if (data.vmapTerritoire != "")
            {
                DisplayRawLocator(false, true);
                DisplaySector(VirtualWorld.Territoire.GetByName(data.vmapTerritoire));
                if (VmapCam.instance.rtsCam.gameObject.activeSelf)
                {
                    VmapCam.instance.rtsCam.StartCoroutine(VmapCam.instance.rtsCam.CameraFIX());
                }
			}
		}

		/// <summary>
		/// TerritoireType.NULL stands for no displayed sector, so callers comparing against NETWORK
		/// get false in the global view.
		/// </summary>
		public TerritoireType GetDisplayedTerritoireType ()
		{
            if (displayedTerritoire != null)
			{
                return displayedTerritoire.tType;
			}
			else
			{
				return TerritoireType.NULL;
			}
		}
    }
}
