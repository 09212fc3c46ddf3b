/*
 * Shows a row of action buttons for the map element the group leader is next to, and runs the
 * action the player picks. Show filters out cases where nothing should appear. SetBtnActions then
 * asks ListInteractions which actions the element offers, which depends on whether a pop card is
 * open, and binds each button to OnBtnClicked with the element it came from. OnBtnClicked checks
 * the leader's translation points, then opens the pop card, starts a resolve, spends points or
 * moves the group to another map layer. Update, OnLeaderStateChanged and TryRecall keep the panel
 * in step with the leader, and RAZ clears the active state and linkedElement together.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using IFSCL.AbstractWorld;
using IFSCL.Database;
using IFSCL.UI;
using IFSCL.VirtualWorld;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class CallToActionManager : MonoBehaviour
    {
        /// <summary>
        /// Element whose actions are on the buttons. Show skips rebuilding when it is asked for
        /// this same element while active, Hide(element) only acts when it matches, and RAZ clears
        /// it.
        /// </summary>
        public ReplikaFactoryElement linkedElement;

        /// <summary>
        /// A non-null current card switches ListInteractions to the pop-card set of actions. It
        /// also runs resolves and is closed along with this panel.
        /// </summary>
        public PopCardManager popCardManager = null;
        /// <summary>
        /// Closed only once a door unlock has finished.
        /// </summary>
        public MiniPopCard miniPopCard     = null;

        /// <summary>
        /// Active only while the buttons were built in pop-card mode; if it is off and no action
        /// was found, SetBtnActions hides the panel.
        /// </summary>
        public GameObject btnLeave;

        /// <summary>
        /// Fixed pool of buttons: actions beyond its length get no button, and spare buttons are
        /// set to _NOTHING.
        /// </summary>
        public CallToActionBtn[] btnArray;

        /// <summary>
        /// Made non-interactable while there is no leader or the leader is in battle.
        /// </summary>
        public CanvasGroup canvasGroup;
        /// <summary>
        /// Its alpha drops to 0 while doors unlock and returns to 1 when they finish; Show and RAZ
        /// also reset it to 1.
        /// </summary>
        public CanvasGroup tempHider;

        /// <summary>
        /// Set by SetBtnActions; while either flag is true, TryRecall leaves the current buttons
        /// alone.
        /// </summary>
        private bool showInteractAny;
        private bool showInteractMove;

        public AudioClip sfxShowActions;
        public AudioClip sfxHideActions;

        /// <summary>
        /// Returns to the hidden, unlinked state. Unity does not call Update on an inactive object,
        /// so deactivating also stops the per-frame checks, and clearing linkedElement lets a later
        /// Show of the same element go through.
        /// </summary>
        public void RAZ()
        {
            gameObject.SetActive(false);
            linkedElement    = null;
            showInteractAny  = false;
            showInteractMove = false;
            tempHider.alpha  = 1f;
        }

        public void Show(ReplikaFactoryElement _e)
        {
            // The same element already on screen needs no rebuild; nothing changes while the map
            // reports doors being unlocked.
            if (linkedElement == _e && gameObject.activeSelf) return;
            if (FReplikaFactoryMapPrefab.isUnlockingDoors) return;

            // No element, no leader, or a leader in battle: hide instead, which also plays the
            // hide sound.
            if (_e == null || ReplikaGuide.groupLeader == null || ReplikaGuide.groupLeader.lg.battleProfile.inBattle)
            {
                Hide();
                return;
            }

            ElementTypes type = _e.elementType;
            // These types return without hiding, so any previous buttons and linkedElement stay as
            // they were.
            if (type == ElementTypes.NOTHING) return;
            if (type == ElementTypes.tempWormholeRoom) return;

            tempHider.alpha = 1f;
            ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).PlayOneShot(sfxShowActions);

            linkedElement = _e;

            // A locked terminal inside a room whose main element is an elevator, with the leader
            // in a locked room, gets the terminal's and the elevator's actions on one row.
            if (type == ElementTypes.ReplikaFactoryTerminal && _e.GetComponent<ReplikaFactoryDoor>().IsLocked())
            {
                if (_e.GetComponentInParent<ReplikaFactoryRoom>() == null)
                {
                    MSG.AffCriticalInfo("callToActionManager couldn't find Room of " + _e.nom);
                    return;
                }

                if (_e.GetComponentInParent<ReplikaFactoryRoom>().mainElement != null && _e.GetComponentInParent<ReplikaFactoryRoom>().mainElement.elementType == ElementTypes.ReplikaFactoryElevator && ReplikaGuide.groupLeader.IsInLockedRoom())
                {
                    // The elevator is passed as the additional element, so its buttons act on the
                    // elevator rather than on the terminal.
                    SetBtnActions(_e, popCardManager.current != null, _e.GetComponentInParent<ReplikaFactoryRoom>().mainElement);
                    gameObject.SetActive(true);
                    Debug.Log("Show Call To Action for " + _e.elementType.ToString() + " AND " + _e.GetComponentInParent<ReplikaFactoryRoom>().mainElement.elementType.ToString());
                    return;
                }
            }

            // Normal path: the mode depends only on whether a pop card is currently open.
            SetBtnActions(_e, popCardManager.current != null);
            Debug.Log("Show Call To Action for " + _e.elementType.ToString());
            gameObject.SetActive(true);
        }

        /// <summary>
        /// True when the current buttons include an open-interface action or any map-layer change.
        /// </summary>
        public bool IsDisplayingInteractOrMoveOnly()
        {
            return showInteractAny || showInteractMove;
        }

        /// <summary>
        /// Fills btnArray in order with _e's actions, then _eAdditional's. lengthFirst marks the
        /// boundary so each button reports the element its action came from. Example: a terminal in
        /// pop-card mode gives three actions and an elevator with both links gives two, so buttons
        /// 0 to 2 call back with _e, 3 and 4 with _eAdditional, and the rest show _NOTHING.
        /// </summary>
        public void SetBtnActions(ReplikaFactoryElement _e, bool fromPopCard, ReplikaFactoryElement _eAdditional = null)
        {
            btnLeave.SetActive(fromPopCard);

            List<RkInteractionType> interactions = new List<RkInteractionType>();
            interactions.AddMany(ListInteractions(_e, fromPopCard));

            // Actions at an index below this count belong to _e, those at or above it to
            // _eAdditional.
            int lengthFirst = interactions.Count;

            if (_eAdditional != null)
            {
                interactions.AddMany(ListInteractions(_eAdditional, fromPopCard));
            }

            // SET INTERACTION Buttons
            int  index       = 0;
            bool hasInteract = false;

            // DISPLAY BUTTONS
            foreach (var btn in btnArray)
            {
                if (index < interactions.Count)
                {
                    Debug.Log("Interactions[index]: " + interactions[index]);
                    // Declared inside the loop, so each click handler captures its own lookup.
                    RkInteractionREF refI = RkInteractionREF.GetByEnum(interactions[index]);
                    if (index < lengthFirst)
                        btn.SetFromElement(interactions[index], () => { OnBtnClicked(refI, _e); });
                    else
                        btn.SetFromElement(interactions[index], () => { OnBtnClicked(refI, _eAdditional); });
                    hasInteract = true;
                }
                else
                    btn.SetFromElement(RkInteractionType._NOTHING, () => { OnBtnClicked(null, null); });

                index++;
            }

            showInteractAny  = interactions.Contains(RkInteractionType.OpenInterface) || interactions.Contains(RkInteractionType.OpenInterfacePhantom);
            showInteractMove = interactions.Contains(RkInteractionType.ChangeMapLayerUp) || interactions.Contains(RkInteractionType.ChangeMapLayerDown) || interactions.Contains(RkInteractionType.ChangeMapLayerUnic) || interactions.Contains(RkInteractionType.ChangeMapLayerDownLadder) || interactions.Contains(RkInteractionType.ChangeMapLayerUpElevator);

            // With no action and no leave button there is nothing to click, so the panel closes.
            if (!btnLeave.activeSelf && !hasInteract)
                Hide();
        }

        /// <summary>
        /// Maps an element type to the actions it offers. Stairs, ladder and elevator depend only
        /// on which destination links exist. The other listed types offer one set when a pop card
        /// is open and OpenInterface otherwise, or OpenInterfacePhantom for terminals. Types not
        /// listed give an empty array.
        /// </summary>
        private RkInteractionType[] ListInteractions(ReplikaFactoryElement _e, bool fromPopCard)
        {
            List<RkInteractionType> interactions = new List<RkInteractionType>();

            switch (_e.elementType)
            {
                case ElementTypes.ReplikaFactoryStairUp:
                {
                    if (_e.GetComponent<ReplikaFactoryStairLink>().stairsDestinationUp != null)
                    {
                        interactions.Add(RkInteractionType.ChangeMapLayerUp);
                    }

                    if (_e.GetComponent<ReplikaFactoryStairLink>().stairsDestinationDown != null)
                    {
                        interactions.Add(RkInteractionType.ChangeMapLayerDown);
                    }

                    break;
                }
                case ElementTypes.ReplikaFactoryLadder:
                {
                    if (_e.GetComponent<ReplikaFactoryStairLink>().stairsDestinationUp != null)
                    {
                        interactions.Add(RkInteractionType.ChangeMapLayerUnic);
                    }

                    if (_e.GetComponent<ReplikaFactoryStairLink>().stairsDestinationDown != null)
                    {
                        interactions.Add(RkInteractionType.ChangeMapLayerUnic);
                    }

                    break;
                }
                // Up uses ChangeMapLayerUpElevator and down uses ChangeMapLayerDownLadder;
                // OnBtnClicked refuses both when the element is destroyed.
                case ElementTypes.ReplikaFactoryElevator:
                {
                    if (_e.GetComponent<ReplikaFactoryStairLink>().stairsDestinationUp != null)
                    {
                        interactions.Add(RkInteractionType.ChangeMapLayerUpElevator);
                    }

                    if (_e.GetComponent<ReplikaFactoryStairLink>().stairsDestinationDown != null)
                    {
                        interactions.Add(RkInteractionType.ChangeMapLayerDownLadder);
                    }

                    break;
                }
                case ElementTypes.ReplikaFactoryShutterDoor:
                case ElementTypes.ReplikaFactoryGenerator:
                case ElementTypes.ReplikaFactoryTransmitter:
                case ElementTypes.ReplikaFactoryFirewall:
                case ElementTypes.ReplikaFactoryRkBarricade:
                {
                    // A destroyed element offers nothing in pop-card mode, so the list can be
                    // empty.
                    if (fromPopCard)
                    {
                        if (!_e.GetComponent<ReplikaFactoryDestructibleLink>().destroyed)
                        {
                            Debug.Log("addDestroyOption");
                            interactions.Add(RkInteractionType.DestroyTranslationPoint);
                        }
                    }
                    else
                        interactions.Add(RkInteractionType.OpenInterface);

                    break;
                }
                case ElementTypes.ReplikaFactoryTranslationRoom:
                {
                    if (fromPopCard)
                        interactions.Add(RkInteractionType.UnlockDoor);
                    else
                        interactions.Add(RkInteractionType.OpenInterface);
                    break;
                }
                case ElementTypes.ReplikaFactoryTerminal:
                {
                    // Three pop-card actions on one element: SuprashieldDown, SuprashieldOff and
                    // Kaboomer.
                    if (fromPopCard)
                    {
                        interactions.Add(RkInteractionType.SuprashieldDown);
                        interactions.Add(RkInteractionType.SuprashieldOff);
                        interactions.Add(RkInteractionType.Kaboomer);
                    }
                    else
                        interactions.Add(RkInteractionType.OpenInterfacePhantom);
                    break;
                }
                case ElementTypes.ReplikaFactoryAnomaly:
                {
                    if (fromPopCard)
                        interactions.Add(RkInteractionType.HideGuardVisionCones);
                    else
                        interactions.Add(RkInteractionType.OpenInterface);
                    break;
                }
                case ElementTypes.ReplikaFactoryRecyclingUnit:
                {
                    if (fromPopCard)
                        interactions.Add(RkInteractionType.LocateGuards);
                    else
                        interactions.Add(RkInteractionType.OpenInterface);
                    break;
                }
                case ElementTypes.ReplikaFactoryRebootPoint:
                {
                    if (fromPopCard)
                        interactions.Add(RkInteractionType.SummonRebootWave);
                    else
                        interactions.Add(RkInteractionType.OpenInterface);
                    break;
                }
            }

            return interactions.ToArray();
        }

        /// <summary>
        /// Called when the leader's state changes. Without a leader or during battle the buttons
        /// stay visible but can't be clicked; otherwise they are enabled again and TryRecall may
        /// pick a new element.
        /// </summary>
        public void OnLeaderStateChanged()
        {
            if (ReplikaGuide.groupLeader == null || ReplikaGuide.groupLeader.lg.battleProfile.inBattle)
            {
                canvasGroup.interactable = false;
                return;
            }

            canvasGroup.interactable = true;
            TryRecall();
        }

        /// <summary>
        /// Does nothing while interact or move buttons are shown. Otherwise it takes the leader's
        /// nearby elements, drops nulls and door frames, and shows the last one left. Example:
        /// generator, DoorFrame, terminal gives terminal. If every entry is dropped, nothing
        /// changes.
        /// </summary>
        public void TryRecall()
        {
            if (!IsDisplayingInteractOrMoveOnly())
            {
                ReplikaFactoryElement[] elementsSorted = ReplikaGuide.groupLeader.listeEntitiesProx.ToArray();
                elementsSorted = elementsSorted.Where(x => x != null && x.elementType != ElementTypes.DoorFrame).ToArray();

                if (elementsSorted.Length > 0)
                {
                    ReplikaFactoryElement rkPriorityChosen = elementsSorted[elementsSorted.Length - 1];
                    Show(rkPriorityChosen);
                }
            }
        }

        /// <summary>
        /// Runs only while the object is active, because Unity skips Update on inactive objects.
        /// The panel stays open while the leader's room has stairs or an elevator as its main
        /// element. Otherwise a missing leader, or an RVO controller that is no longer locked,
        /// closes both this panel and the current pop card.
        /// </summary>
        public void Update()
        {
            if (gameObject.activeSelf || linkedElement != null)
            {
                if (ReplikaGuide.groupLeader != null && ReplikaGuide.groupLeader.currentRoom != null && ReplikaGuide.groupLeader.currentRoom.mainElement != null)
                {
                    // Returning here keeps the panel open even while the leader moves.
                    if (ReplikaGuide.groupLeader.currentRoom.mainElement.elementType == ElementTypes.ReplikaFactoryStairUp ||
                        ReplikaGuide.groupLeader.currentRoom.mainElement.elementType == ElementTypes.ReplikaFactoryElevator)
                        return;
                }
                if (ReplikaGuide.groupLeader == null)
                {
                    Debug.Log("callToAction: leader is NULL, we hide");
                    Hide();
                    popCardManager.HideCurrent();
                    return;
                }

                if (!ReplikaGuide.groupLeader.rvoController.locked) // IS DESYNCHRONIZED TO CAHNGE MAP LAYER
                {
                    Debug.Log("callToAction: leader starts moving again, we hide");
                    Hide();
                    popCardManager.HideCurrent();
                }
            }
        }

        /// <summary>
        /// Closes only if _e is the linked element, and plays no sound, unlike Hide().
        /// </summary>
        public void Hide(ReplikaFactoryElement _e)
        {
            if (linkedElement != _e) return;
            if (gameObject.activeSelf)
            {
                RAZ();
            }
        }

        // WHEN CLICKING ON LEAVE BUTTON

        public void OnLeaveBtnClicked()
        {
            // The element is kept before the link is cleared. A null link stops Show's
            // same-element early return, so the buttons are rebuilt for the same element, and
            // popCardManager.current then decides which set of actions appears.
            ReplikaFactoryElement _e = linkedElement;
            popCardManager.HideCurrent();
            linkedElement = null;
            Show(_e);
        }

        /// <summary>
        /// The hide sound plays even when the panel is already hidden.
        /// </summary>
        public void Hide()
        {
            ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).PlayOneShot(sfxHideActions);
            if (gameObject.activeSelf)
            {
                RAZ();
            }
        }

        /// <summary>
        /// Show returns early when the panel is already active for this element, so it only
        /// rebuilds when the element is linked but the panel is inactive.
        /// </summary>
        public void OnDetranslation(CharacterBase _cb)
        {
            if (linkedElement != null)
                Show(linkedElement);
        }

        /// <summary>
        /// Runs one action for element _e on behalf of the current leader. It stops with a debug
        /// message when the leader's tep is below the action's required cost. Costs are paid in
        /// different places: some cases call OperateTEP with the negated cost straight away, and
        /// others pass target and cost to LaunchResolve.
        /// </summary>
        public void OnBtnClicked(RkInteractionREF rkRef, ReplikaFactoryElement _e)
        {
            Debug.Log("OnCallToActionClicked " + rkRef.obj.ToString());
            var target = ReplikaGuide.groupLeader;

            // Confirm callback for SuprashieldOff only.
            void OnConfirmShatter()
            {
                DangerLevelAlgorithm_TMap.instance.OnShatterDoor();
            }

            if (target.tep < rkRef.GetRequiredTEP())
            {
                MSG.AffDebugInfo("TODO 48X feedback: no enough Translation points, requested = " + rkRef.GetRequiredTEP() + " for " + rkRef.GetTextForButton());
                return;
            }

            // BASIC CASES
            switch (rkRef.obj)
            {
                // Closes the pop card and rebuilds the buttons for _e in the mode used without a
                // pop card.
                case RkInteractionType._NOTHING: // IF NOTHING TO DO
                    popCardManager.HideCurrent();
                    SetBtnActions(_e, false);
                    break;
                case RkInteractionType.OpenInterface:
                case RkInteractionType.OpenInterfacePhantom:
                    // Opens the pop card for the element, which puts SetBtnActions in pop-card
                    // mode the next time the buttons are built.
                    popCardManager.Call(_e, true);
                    break;
                case RkInteractionType.SuprashieldOff:
                {
                    // While a resolve is running, a second one is not started; the same guard
                    // recurs below.
                    if (popCardManager.resolveInProgress) return;
                    popCardManager.LaunchResolve(OnConfirmShatter, false, rkRef.obj, target, rkRef.GetRequiredTEP());
                    break;
                }
                case RkInteractionType.SuprashieldDown:
                    if (popCardManager.resolveInProgress) return;
                    popCardManager.LaunchResolve(null, false, rkRef.obj, target, rkRef.GetRequiredTEP());
                    break;

                case RkInteractionType.Kaboomer:
                    // Runs the cryptosmasher program directly; no cost is deducted in this method.
                    ProgramsF.GetA_SC<PrgCryptosmasher>(false).Execution(true);
                    break;
                case RkInteractionType.HideGuardVisionCones:
                {
                    if (popCardManager.resolveInProgress) return;
                    // The callback calls OperateTEP(4), deactivates the element's GameObject and
                    // closes both panels; no target or cost is passed to this resolve.
                    popCardManager.LaunchResolve(() =>
                    {
                        target.OperateTEP(4);
                        if (_e != null) _e.gameObject.SetActive(false);
                        Hide();
                        popCardManager.HideCurrent();
                    }, false, rkRef.obj);
                    break;
                }
                case RkInteractionType.SummonRebootWave:
                {
                    if (popCardManager.resolveInProgress) return;
                    // This flag allows the action once: the resolve callback sets it, so later
                    // clicks only print the already-performed word.
                    if (VarG.replikaParam.superc.hasHackedTranslationTime)
                    {
                        ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).PrintWord("actionAlreadyPerformed", MSGcolor.WHITE);
                        return;
                    }

                    popCardManager.LaunchResolve(() =>
                    {
                        VarG.replikaParam.superc.hasHackedTranslationTime = true;
                        // Each RepliKa-type guide gets the TimeRemainingAdded balance value added
                        // to its countdown.
                        foreach (var replikaGuide in ReplikaGuide.liste.Where(replikaGuide => replikaGuide.lgType == LgTypes.RepliKa))
                        {
                            replikaGuide.AddCountdownTime(GameBalanceREF.GetByEnum(GameBalanceType.TimeRemainingAdded, false).GetCurrentValue());
                        }
                        Hide();
                        popCardManager.HideCurrent();
                    }, false, rkRef.obj, target, rkRef.GetRequiredTEP());
                    break;
                }
                case RkInteractionType.DownloadFloorPlans:
                {
                    // The server link's flag decides whether the action was already done;
                    // otherwise a future-only popup is shown.
                    if (_e.GetComponent<ReplikaFactoryServerLink>().hasDownloadedFloorPlans)
                    {
                        MSG.AffDebugInfo("TODO 49X add feedback on the window 'already done'");
                        ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).PrintWord("actionAlreadyPerformed", MSGcolor.WHITE);
                        return;
                    }

                    MSG.AffDebugInfo("TODO 49X : DownloadFloorPlan - anim to DO");
                    PopupManager.DisplayFutureOnlyPopup();
                    break;
                }
                case RkInteractionType.StopProductionLine:
                {
                    if (_e.GetComponent<ReplikaFactoryServerLink>().hasStoppedProductionLine)
                    {
                        MSG.AffDebugInfo("TODO 49X add feedback on the window 'already done'");
                        ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).PrintWord("actionAlreadyPerformed", MSGcolor.WHITE);
                        return;
                    }

                    MSG.AffDebugInfo("TODO 49X");
                    PopupManager.DisplayFutureOnlyPopup();
                    break;
                }
                case RkInteractionType.DestroyTranslationPoint:
                {
                    // Logs an error and stops when a spare button's null element reaches this
                    // case.
                    if (_e == null)
                    {
                        Debug.LogError("_e is NULL");
                        return;
                    }
                    // On success the danger level reacts, the cost is spent, the destination array
                    // is redrawn at the level last displayed and both panels close. On failure the
                    // callback plays the shielded animation and nothing else changes.
                    if (_e.GetComponent<ReplikaFactoryDestructibleLink>().TryDestroyAction(() => { popCardManager.CallShieldedAnim(); }))
                    {
                        DangerLevelAlgorithm_TMap.instance.OnDestroyRk();
                        target.OperateTEP(-rkRef.GetRequiredTEP());
                        ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).graph.destinationArray.UpdateArrayContent(ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).graph.destinationArray.lastLevelDisplayed);
                        popCardManager.HideCurrent();
                        Hide();
                    }

                    break;
                }
                case RkInteractionType.LocateGuards:
                    // The flag checked here is read but not set in this method.
                    if (VarG.replikaParam.superc.hasLocatedEnemySignatures)
                    {
                        ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).PrintWord("actionAlreadyPerformed", MSGcolor.WHITE);
                        return;
                    }
                    target.OperateTEP(-rkRef.GetRequiredTEP());
                    ReplikaFactoryElement.LocateEnemySignatures();
                    break;
                case RkInteractionType.GetWarriorOut:
                    if (_e.GetComponent<ReplikaFactoryTerminalLink>().hasFreedXanaWarrior)
                    {
                        ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).PrintWord("actionAlreadyPerformed", MSGcolor.WHITE);
                        return;
                    }
                    // The flag is set before the popup, so a second click prints the
                    // already-performed word.
                    _e.GetComponent<ReplikaFactoryTerminalLink>().hasFreedXanaWarrior = true;
                    MSG.AffDebugInfo("TODO 49X");
                    PopupManager.DisplayFutureOnlyPopup();
                    break;
                case RkInteractionType.rebootSmartCore:
                    // A single reboot is allowed: once hasLaunchedRebootOnce is set, only the word
                    // is printed.
                    if (VarG.replikaParam.superc.hasLaunchedRebootOnce)
                    {
                        ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).PrintWord("actionAlreadyPerformed", MSGcolor.WHITE);
                        return;
                    }
                    MSG.AffDebugInfo("TODO 49X");
                    VarG.replikaParam.superc.CallRebootWave(false);
                    PopupManager.DisplayFutureOnlyPopup();
                    break;
                case RkInteractionType.UnlockDoor:
                {
                    if (_e.GetComponent<ReplikaFactoryTerminalLink>().hasUnlockedAllFloorDoors)
                    {
                        ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).PrintWord("actionAlreadyPerformed", MSGcolor.WHITE);
                        return;
                    }
                    // The cost is spent before the unlock runs. The panel is made invisible but
                    // stays active until the unlock callback closes the pop cards, restores the
                    // alpha and hides.
                    target.OperateTEP(-rkRef.GetRequiredTEP());
                    tempHider.alpha = 0;
                    ProgramsF.GetA_SC<PrgReplikaFactoryMap>(false).graph.UnlockDoors(() =>
                    {
                        popCardManager.HideCurrent();
                        miniPopCard.Hide(false);
                        tempHider.alpha = 1;
                        Hide();
                    }, _e.GetComponent<ReplikaFactoryTerminalLink>());
                    break;
                }
                case RkInteractionType.ChangeMapLayerUnic:
                    MSG.AffDebugInfo("TODO 49X");
                    PopupManager.DisplayFutureOnlyPopup();
                    break;

                case RkInteractionType.ChangeMapLayerDown:
                case RkInteractionType.ChangeMapLayerDownLadder:
                {
                    // Only the elevator's down action checks for destruction; plain stairs down
                    // does not.
                    if (rkRef.obj == RkInteractionType.ChangeMapLayerDownLadder)
                    {
                        if (_e.GetComponent<ReplikaFactoryDestructibleLink>().destroyed)
                            return;
                    }

                    target = ReplikaGuide.groupLeader;

                    // The leader moves first, then every other ReplikaFriend guide is sent to the
                    // same destination.
                    target.TakeStairsOrElevator(_e.GetComponent<ReplikaFactoryStairLink>().stairsDestinationDown);

                    foreach (ReplikaGuide member in ReplikaGuide.liste)
                    {
                        if (member != target && member.camp == Camp.ReplikaFriend)
                            member.TakeStairsOrElevator(_e.GetComponent<ReplikaFactoryStairLink>().stairsDestinationDown);
                    }

                    break;
                }
                case RkInteractionType.ChangeMapLayerUp:
                case RkInteractionType.ChangeMapLayerUpElevator:
                {
                    // Only the elevator's up action is refused when the element is destroyed.
                    if (rkRef.obj == RkInteractionType.ChangeMapLayerUpElevator)
                    {
                        if (_e.GetComponent<ReplikaFactoryDestructibleLink>().destroyed) return;
                    }

                    target = ReplikaGuide.groupLeader;

                    // Same order as going down: the leader first, then each friendly guide to
                    // stairsDestinationUp.
                    target.TakeStairsOrElevator(_e.GetComponent<ReplikaFactoryStairLink>().stairsDestinationUp);

                    foreach (ReplikaGuide member in ReplikaGuide.liste)
                    {
                        if (member != target && member.camp == Camp.ReplikaFriend)
                            member.TakeStairsOrElevator(_e.GetComponent<ReplikaFactoryStairLink>().stairsDestinationUp);
                    }

                    break;
                }
            }
        }
    }
}
