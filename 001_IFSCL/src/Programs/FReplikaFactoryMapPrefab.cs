/*
 * Drives the factory map window: portrait slots for the translated characters, the leader's path
 * line, the earth-map zoom, camera locking while cards are shown, and a timed walk through a
 * terminal's doors. OnOpenStarted fills the portraits, plays the zoom state and starts ReDrawLoop,
 * which runs while the window is open; OnCloseFinished stops the coroutines and clears the static
 * isUnlockingDoors. Update runs every frame. It locks or frees camera pan and zoom, moves the map
 * arrows and refreshes the danger bar. UnlockDoors starts UnlockingDoorsLoop, which works with the
 * plan program through the shared isUnlockingDoors flag and DisplayIsUnlocking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IFSCL.AbstractWorld;
using IFSCL.VirtualWorld;
using DG.Tweening;
using IFSCL.Database;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using Sirenix.OdinInspector;
using LyokoAPI;
using IFSCL.RealWorld;
using IFSCL.Skid;
using Beebyte.Obfuscator;

namespace IFSCL.Programs
{
    public class FReplikaFactoryMapPrefab : FContentPrefab<PrgReplikaFactoryMap>
    {
        public RectTransform portraitsLayout;
        public ReplikaFactoryMapPortrait[] portraits; 
        public Image selectionPortrait;
        public CallToActionManager callToAction;
        public FactoryDestinationArray destinationArray;

        public DangerContentBar dangerContentBar;

        public PopCardManager popCardManager;
        public MiniPopCard miniPopCard;

        public ArrowsMapDisplay arrowsMapDisplay;

        public Animator levelSwapAnimator;

        public MousePressDetector mousePressDetector;

        public GameObject battleInfo;

        public AudioClip sfxEarthZoom;

        /// <summary>
        /// loadedForLatestReplika is set by DoZoomIn and cleared by UnsetupEarthMap. While it is
        /// true, opening the window jumps straight to the end of the zoom-in animation instead of
        /// replaying it.
        /// </summary>
        public bool isScrolling, loadedForLatestReplika;
        public int currentFactoryLevel;
        /// <summary>
        /// Latch so the camera lock in Update runs once when a card appears and the unlock runs
        /// once when it goes, instead of every frame.
        /// </summary>
        public bool hasDisableInteraction;
        
        public Coroutine setContinentCC, redrawLoopCC;
        /// <summary>
        /// Continent the pending DelaySetContinent coroutine targets. SetupEarthMap compares
        /// against it so it does not restart the same delay.
        /// </summary>
        Continent continentBeingSet;
        /// <summary>
        /// Static and shared with FReplikaFactoryPlanPrefab, where it blocks floor changes and
        /// arrow dragging. It is set by UnlockDoors and the loop, and cleared at loop end, on close
        /// and on restart.
        /// </summary>
        public static bool isUnlockingDoors;
        Coroutine unlockingDoorsLoopCC;

        public ReplikaFactoryElement wasSelectedBeforeUnlocking;
        
        #region = Prefab
        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            levelSwapAnimator.enabled = false;
            callToAction.Hide();
            popCardManager.Init();

            dangerContentBar.Init(nameof(IconGraph.replikaFactoryDanger));
        }

        public override void OnOpenStarted(bool direct)
        {
            // Without a group leader the destination array is built for floor 0.
            destinationArray.UpdateArrayContent(ReplikaGuide.groupLeader != null ? ReplikaGuide.groupLeader.factoryLevel : 0);
            UpdatePortraits();
            redrawLoopCC = StartCoroutine(ReDrawLoop());
             
            // A normalized time of 1 puts the zoom-in state straight at its last frame, so a
            // window reopened after zooming shows the zoomed view at once. Otherwise the idle
            // state starts from 0.
            GetComponent<Animator>().Play(loadedForLatestReplika ? "TranslationMapZoomIn" : "TranslationMapIdle", 0, loadedForLatestReplika ? 1 : 0);

            UpdateDangerContent();
            UpdateBattleButton();
        }

        public void UpdateBattleButton()
        {
            // Null entries in the guide list are skipped. Only NER-camp guides count, and one in
            // battle is enough.
            bool hasBattle = ReplikaGuide.liste.Any(rg => rg != null && rg.camp == Camp.NER && rg.lg.battleProfile.inBattle);
            battleInfo.gameObject.SetActive(hasBattle);
            // The call-to-action is scaled to zero rather than deactivated, so its active state,
            // which Update checks, stays unchanged during a battle.
            callToAction.gameObject.transform.localScale = hasBattle ? Vector3.zero : Vector3.one;
        }

        public void SetupEarthMap()
        {
            if (loadedForLatestReplika)
            {
                GetComponent<Animator>().Play("TranslationMapZoomIn", 0, 1);
                return;
            }
            GetComponent<Animator>().Play("TranslationMapIdle", 0, 0);
            ReplikaEarthMap.Instance.earthAnimator3D.animator.Play("Hyperscan3D_Rot", 0, 0);
            // Starts a new delayed zoom only when none is pending or the continent changed, so
            // repeated calls within the 2 s delay do not restart the wait.
            if (setContinentCC == null || continentBeingSet != VarG.replikaParam.GetSuperc().continent)
            {
                continentBeingSet = VarG.replikaParam.GetSuperc().continent;
                setContinentCC = StartCoroutine(DelaySetContinent(continentBeingSet));
            }
        }

        public void OnClickBattleInfo()
        {
            // Opens or brings forward the first combat program whose translated battle zone is
            // active. The loop stops at the first match.
            foreach (PrgCombat prgCombat in PrgCombat.liste)
            {
                if (prgCombat.graph.battleZoneTranslated.gameObject.activeSelf)
                {
                    if (!prgCombat.IsOpen()) 
                        prgCombat.Execution();
                    else
                        prgCombat.PushFront();
                    break;
                }
            }
        }

        public IEnumerator DelaySetContinent(Continent c)
        {
            // If the window closed during the 2 s wait, the zoom is dropped and the fields stay
            // set until OnCloseFinished clears setContinentCC.
            yield return new WaitForSeconds(2f);
            if (!logicAction.IsOpen())
                yield break;
            PlayOneShot(sfxEarthZoom);
            var em = ReplikaEarthMap.Instance.earthAnimator3D;
            em.SetOnContinent(c);
            em.SetLatitudeLongitude(VarG.replikaParam.GetSuperc().GetLatitudeLongitude());
            // Resetting both fields lets the next SetupEarthMap call start a fresh zoom even for
            // the same continent.
            continentBeingSet = Continent.NA;
            setContinentCC = null;
        }

        public void UnsetupEarthMap()
        {
            // Only a zoomed-in map is reset, so calling this while idle does nothing.
            if (!loadedForLatestReplika)
                return;
            GetComponent<Animator>().Play("TranslationMapIdle");
            loadedForLatestReplika = false;
            ReplikaEarthMap.Instance.earthAnimator3D.SetOnContinent(Continent.NA);
            ReplikaEarthMap.Instance.earthAnimator3D.animator.Play("Hyperscan3D_Rot", 0, 0);
            ReplikaEarthMap.Instance.Hide();
        }

        public void DoZoomIn()
        {
            // The zoom animation and the plan program launch only happen on the first zoom; later
            // calls just keep the flag true.
            if (!loadedForLatestReplika)
            {
                GetComponent<Animator>().Play("TranslationMapZoomIn", -1, 0f);
                ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().Execution();
            }
            
            loadedForLatestReplika = true;
        }

        public override void OnCloseFinished()
        {
            if(setContinentCC != null)
                StopCoroutine(setContinentCC);
            setContinentCC = null;
            // Clearing the shared flag here frees the plan window's floor buttons if the window
            // closes mid-unlock.
            isUnlockingDoors = false;
            if(redrawLoopCC != null)
                StopCoroutine(redrawLoopCC);
        }

        public IEnumerator ReDrawLoop()
        {
            // Each pass picks one target. A hovered element's position, when set, overrides
            // everything; otherwise the leader's objective is used while the leader is free to
            // move; otherwise the paths are hidden.
            while (logicAction.IsOpen()) // F/P can be closed or reopened, as well as reshown...
            {
                ReplikaGuide groupLeader = ReplikaGuide.groupLeader;
                if (groupLeader != null)
                {
                    if (ReplikaFactoryElement.drawPathOverrideHovered_inRmap != Vector3.zero)
                    {
                        ReplikaFactoryMap3D.instance.pathDrawer.DrawPath(groupLeader.transform.position, ReplikaFactoryElement.drawPathOverrideHovered_inRmap);
                    }
                    else if (groupLeader.objectif != null && !groupLeader.rvoController.locked)
                    {
                        ReplikaFactoryDoor roomDoor = groupLeader.objectif.cached_relatedRoomDoor;
                        // When the objective's door is locked, the path stops at the door instead
                        // of the objective. If the leader's current room is behind that door, it
                        // ends at the interior point; otherwise at the entrance. For example, a
                        // leader outside the room heading to a locked door gets a path to
                        // entrancePos.
                        Vector3 pos = (roomDoor != null && roomDoor.IsLocked()) 
                            ? (groupLeader.currentRoom?.door == roomDoor
                                ? roomDoor.interiorPos.transform.position
                                : roomDoor.entrancePos.transform.position)
                            : groupLeader.objectif.transform.position;
                        
                        ReplikaFactoryMap3D.instance.pathDrawer.DrawPath(groupLeader.transform.position, pos);
                    }
                    else
                    {
                        ReplikaFactoryMap3D.instance.pathDrawer.HidePaths();
                    }   
                }
                else
                {
                    ReplikaFactoryMap3D.instance.pathDrawer.HidePaths();
                }   
                // Redraws about 13 times per second instead of every frame.
                yield return new WaitForSeconds(.075f);
            }
        }

        public void DisplayDestinationArray(bool onOff)
        {
            CanvasGroup cg = destinationArray.GetComponent<CanvasGroup>();
            // The array stays visible at half opacity and stops taking input while a card or
            // battle has focus.
            cg.alpha = onOff ? 1 : .5f;
            cg.interactable = onOff;
        }

        #endregion

        #region = portraits
        
        public List<CharacterBase> translatedLG_saved = new List<CharacterBase>();
        public void UpdatePortraits()
        {
            if(!logicAction.IsOpen())
                return;
            
            Debug.Log("FTranslation UpdatePortraits");
            translatedLG_saved.Clear();
            for (int i = 0; i < portraits.Length; i++)
            {
                // Slots past the end of VarG.translatedList get 0, which marks an empty portrait.
                CharacterBase c = i < VarG.translatedList.Count ? VarG.translatedList[i] : 0;
                if (c != 0 && !VarG.translatedList.Contains(c))
                    translatedLG_saved.Add(c);
        
                ReplikaFactoryMapPortrait portrait = portraits[i];
                portrait.SetPortrait(c);
            }
            
            // The outline is placed only after the layout rebuild, because it copies the
            // portrait's size.
            UpdateAfterLayout();
        }

        private void UpdateAfterLayout()
        {
            // Marking the layout only schedules the rebuild. The local coroutine waits one frame
            // so sizes are current before UpdateLeaderOutline reads sizeDelta.
            LayoutRebuilder.MarkLayoutForRebuild(portraitsLayout);
            StartCoroutine(cil());

            IEnumerator cil()
            {
                yield return null;
                UpdateLeaderOutline();
            }
        }

        public void UpdatePortraitsPoints()
        {
            foreach (ReplikaFactoryMapPortrait port in portraits)
            {
                port.UpdatePointsDisplay(false);
            }
        }

        public void OnTEPchanged()
        {
            UpdatePortraitsPoints();
        }

        public ReplikaFactoryMapPortrait GetPortrait(CharacterBase _chara)
        {
            foreach (ReplikaFactoryMapPortrait port in portraits)
            {
                // 0 marks an empty slot, so GetPortrait(0) returns null rather than the first
                // empty slot; GetEmptyPortrait covers that case.
                if (port.character != 0 && port.character == _chara)
                    return port;
            }

            return null;
        }

        public ReplikaFactoryMapPortrait GetEmptyPortrait()
        {
            foreach (ReplikaFactoryMapPortrait port in portraits)
            {
                if (port.character == 0)
                    return port;
            }

            return null;
        }
        #endregion

        public void RAZ_ByRestart()
        {
            isUnlockingDoors = false; 
        }
        
        public void Update()
        {
            if (RAZ.isRestarting)
                return;

            // Focus means a pop card is open or the group leader is in battle; the destination
            // array is dimmed in either case.
            bool isFocusingOnGuideUI = popCardManager.current != null || (ReplikaGuide.groupLeader != null && ReplikaGuide.groupLeader.lg.battleProfile.inBattle);
            DisplayDestinationArray(!isFocusingOnGuideUI);

            var cam3d = logicAction.GetCam3D();
            // Interaction is locked when a call-to-action is shown with more than an interact or
            // move prompt, when either pop card is active, or during door unlocking.
            if((callToAction.gameObject.activeSelf && !callToAction.IsDisplayingInteractOrMoveOnly()) || popCardManager.gameObject.activeSelf || miniPopCard.gameObject.activeSelf || isUnlockingDoors)
            {
                if (!hasDisableInteraction)
                {
                    cam3d.rtsCamMouse.AllowPan = false;
                    cam3d.rtsCamMouse.AllowZoom = false;

                    // The camera centres on the call-to-action's element first and falls back to
                    // the current pop card's element. Follow is called only once, at the moment of
                    // locking.
                    if (callToAction.linkedElement != null)
                        cam3d.rtsCam.Follow(callToAction.linkedElement.gameObject, false);
                    else if(popCardManager.current?.linkedElement != null)
                        cam3d.rtsCam.Follow(popCardManager.current.linkedElement.gameObject, false);
                    hasDisableInteraction = true;
                }
                arrowsMapDisplay.Display(false);
            }
            else
            {
                // Undoes the lock once when the blocking UI goes away. The camera is not told to
                // stop following here.
                if (hasDisableInteraction)
                {
                    cam3d.rtsCamMouse.AllowPan = true;
                    cam3d.rtsCamMouse.AllowZoom = true;
                    hasDisableInteraction = false;
                }
                arrowsMapDisplay.Display(true);
            }

            // Arrow dragging needs all of these: no scroll running, no lock, mouse camera enabled
            // and the mouse pressed.
            arrowsMapDisplay.DoUpdate(cam3d.rtsCam, !isScrolling && !hasDisableInteraction && cam3d.rtsCamMouse.enabled && mousePressDetector.mousePressed);

            // The danger bar only refreshes once the scene has finished initializing and while the
            // window is open.
            if (!GameScene.initEnd || !logicAction.IsOpen())
                return;
           
            UpdateDangerContent();
        }

        public void UpdateLeaderOutline()
        {
            if(!logicAction.IsOpen())
                return;
            
            ReplikaGuide groupLeader = ReplikaGuide.groupLeader;
            if (groupLeader == null)
            {
                selectionPortrait.gameObject.SetActive(false);
                return;
            }

            RectTransform selectionRT = selectionPortrait.GetComponent<RectTransform>();
            foreach (ReplikaFactoryMapPortrait port in portraits)
            {
                // Each portrait's selected state is set, so the previous leader's portrait is
                // deselected in the same pass.
                bool selected = port.character == groupLeader.lw.character;
                if (selected)
                {
                    // The outline image is moved under the leader's portrait, centred, sized to it
                    // and made the last sibling so it draws over the portrait.
                    selectionPortrait.transform.SetParent(port.transform);
                    selectionRT.localPosition = Vector3.zero;
                    selectionRT.sizeDelta = port.GetComponent<RectTransform>().sizeDelta;
                    selectionPortrait.transform.localScale = Vector3.one;
                    selectionPortrait.gameObject.SetActive(true);
                    selectionPortrait.transform.SetAsLastSibling();
                    Debug.Log("UpdateLeaderOutline");
                }
                port.SetSelectedState(selected);
            }
        }

        public void OnGroupLeaderLevelChanged()
        {
            ReplikaGuide lead = ReplikaGuide.groupLeader;
            // Floors only follow the leader while the 3D camera is tracking the leader; otherwise
            // the user's chosen floor is kept.
            if (lead!=null && ReplikaFactoryMap3D.instance.rtsCam._followTarget == lead.transform)
            {
                ScrollPlan(lead.factoryLevel);
            }
        }

        /// <summary>
        /// Mostly a copy of FReplikaFactoryPlanPrefab
        /// </summary>
        public void ScrollPlan(int destination, bool direct = false)
        {
            // Same floor returns early, so no animation plays and nothing is refreshed.
            if (currentFactoryLevel == destination)
                return;

            Debug.Log("ScrollPlan " + destination);
            if (direct)
            {
                levelSwapAnimator.Play("ReplikaFactorySwapIdle", 0, 0f);
                levelSwapAnimator.enabled = false;
            }
            else
            {
                // The snapshot is taken before SetFactoryLevel calls OnLevelChanged, so it still
                // holds the floor being left.
                ReplikaFactoryMap3D.instance.CapturePrevFloorSnapshot();
                levelSwapAnimator.enabled = true;
                // Direction comes from the level numbers. Going from floor 0 to 2 plays the up
                // swap, and from 0 to -1 the down swap.
                levelSwapAnimator.Play((destination > currentFactoryLevel) ? "ReplikaFactorySwapUp" : "ReplikaFactorySwapDown" , 0, 0f);
            }

            SetFactoryLevel(destination);
        }

        void SetFactoryLevel(int _a)
        {
            currentFactoryLevel = _a;
            logicAction.UpdateName();
            if (ReplikaFactoryMap3D.instance)
            {
                ReplikaFactoryMap3D.instance.OnLevelChanged();
            }
        }
        
        #region = danger

        public void UpdateDangerContent()
        {
            // The danger bar is disabled once the tower generator is destroyed, but it is still
            // fed the current lerp and cap.
            bool enabled = !VarG.replikaParam.GetSuperc().hasDestroyedTowerGenerator;
            dangerContentBar.UpdateDisplay(enabled, DangerLevelAlgorithm_TMap.instance.GetDefconLerp(), DangerLevelAlgorithm_TMap.instance.minimumCap);
        }
        
        #endregion

        public void OnLwExitProximityFromElement(ReplikaFactoryElement _e)
        {
            callToAction.Hide(_e);
        }

        /// MINI POP CARD
        public void OnClickMiniPopCard()
        {
            popCardManager.HideCurrent();
        }


        #region = Call Doors
        public void UnlockDoors(Action _delegateOnComplete, ReplikaFactoryTerminalLink terminal)
        {
            popCardManager.HideCurrent();
            callToAction.Hide();
            
            MSG.AffDebugInfo("Manage closing the window (or cancelling) while all the doors are opening");
            // A loop already running is stopped, so only one door walk runs at a time.
            if(unlockingDoorsLoopCC!=null)
                StopCoroutine(unlockingDoorsLoopCC);
            isUnlockingDoors = true;
            // The plan's selection is stored here; this method does not restore it.
            this.wasSelectedBeforeUnlocking = ReplikaFactoryPlan3D.instance.lastSelectedElement; // important to reselect door original annotations after all doors are unlocked
            ReplikaFactoryPlan3D.instance.rkFeedbackI.OnUnlockingDoorsStarted();
            // Passing the terminal's floor also switches the plan to that floor through
            // DisplayIsUnlocking.
            ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().graph.DisplayIsUnlocking(true, terminal.GetComponent<ReplikaFactoryElement>().factoryLevel);
            
            unlockingDoorsLoopCC = StartCoroutine(UnlockingDoorsLoop(_delegateOnComplete, terminal));
        }

        public IEnumerator UnlockingDoorsLoop(Action _delegateOnComplete, ReplikaFactoryTerminalLink terminal)
        {
            // The 0.5 s wait after showing the mini card comes before the first door.
            miniPopCard.Show();
            yield return new WaitForSeconds(.5f);

            int indexDoor = 0;
            // The walk stops when the terminal is destroyed, the doors run out, this object is
            // deactivated, or the terminal reports every floor door unlocked.
            while (terminal!=null && indexDoor < terminal.linkedDoors.Count && gameObject.activeSelf && !terminal.hasUnlockedAllFloorDoors)
            {
                ReplikaFactoryDoor door = terminal.linkedDoors[indexDoor];
                // A null or destroyed entry is skipped before door.transform is read.
                if (door == null)
                {
                    Debug.LogError("found 0 doors - hasUnlockedAllFloorDoors should have been enabled");
                    indexDoor++;
                    continue;
                }
                Debug.Log("OnLoop, checking door " + door.transform.parent.name + "/" + door.gameObject.name);

                miniPopCard.CallItemIn(door.IsLocked());
                // The camera closes in to distance 50 on each door; after the loop it is set back
                // to 70.
                ReplikaFactoryPlan3D.instance.rtsCam.Distance = 50f;
                ReplikaFactoryPlan3D.instance.rtsCam.Follow(door.transform, false);
                // The flag and plan banner are set again for each door, so they hold for the whole
                // walk even after RAZ_ByRestart cleared the flag.
                isUnlockingDoors = true;
                ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().graph.DisplayIsUnlocking(true);
                
                yield return new WaitForSeconds(.4f);

                // A locked door opens its pop card, waits 1 s, then resolves an UnlockDoor
                // interaction. The loop then polls every fixed step until the door is unlocked. A
                // locked door therefore takes at least 0.4 + 1 + 0.2 + 0.1 = 1.7 s, while an open
                // one takes 0.5 s.
                if (door.IsLocked())
                {
                    popCardManager.Call(door, false);
                    yield return new WaitForSeconds(1);
                    Debug.Log("LaunchResolve of door " + door.transform.parent.name + "/" + door.gameObject.name);
                    popCardManager.LaunchResolve(null, false, RkInteractionType.UnlockDoor);
                    while (door.IsLocked())
                        yield return new WaitForFixedUpdate();
                    yield return new WaitForSeconds(.2f);
                }

                // The mini card item is sent out only when another door will follow; the last door
                // waits 0.2 s instead.
                if (indexDoor + 1 < terminal.linkedDoors.Count && gameObject.activeSelf && !terminal.hasUnlockedAllFloorDoors)
                {
                    miniPopCard.CallItemOut();
                    yield return new WaitForSeconds(.1f);
                }
                else
                {
                    yield return new WaitForSeconds(.2f);
                }
                
                indexDoor++;
            }
            if (terminal != null)
            {
                // Skipped when the terminal is destroyed, and the camera then keeps its last
                // target.
                ReplikaFactoryPlan3D.instance.rtsCam.Follow(terminal.gameObject.transform, false); //target terminal, not destroyed door - that's what is intended
            }
            ReplikaFactoryPlan3D.instance.rtsCam.Distance = 70f;
            // The callback runs before the flag is cleared, so it still sees isUnlockingDoors as
            // true.
            _delegateOnComplete?.Invoke();
            isUnlockingDoors = false;
            ProgramsF.GetA_SC<PrgReplikaFactoryPlan>().graph.DisplayIsUnlocking(false);
        }

        #endregion
        
    }
}
