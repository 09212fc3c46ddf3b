/*
 * Drives the factory floor-plan window. It shows one floor at a time by sliding planScroller to a
 * per-floor height, playing an up or down swap animation, and showing the floor number when the
 * slide ends. Floor changes come from the buttons, TryScrollPlan and the group leader. Each route
 * goes through ScrollPlan, which sets the level and refreshes the 3D plan and target array. Floor
 * changes are refused while a slide runs or while the map window's static isUnlockingDoors is set.
 * The map window also calls DisplayIsUnlocking to show the banner. Countdown callbacks toggle the
 * sealed-doors banner, and Update fills its gauge.
 */
using System;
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
using IFSCL.RealWorld;
using IFSCL.Skid;
using Beebyte.Obfuscator;

namespace IFSCL.Programs
{
    public class FReplikaFactoryPlanPrefab : FContentPrefab<PrgReplikaFactoryPlan>
    {
        public int currentFactoryLevel;
        public bool isScrolling;
        /// <summary>
        /// Indexed by floor + 2, so entry 0 is floor -2. For example, floor 1 reads entry 3.
        /// </summary>
        public float[] scrollingHeights;

        [Header("Parts")]
        public TextMeshProUGUI floorLevelTXT;
        public Transform planScroller;
        public Animator levelSwapAnimator;

        public FactoryTargetArray targetArray;

        public GameObject[] planContainers;

        public ArrowsMapDisplay arrowsMapDisplay;

        public MousePressDetector mousePressDetector;

        public FactoryPlanElementCounter[] elementsCounters;

        public FactoryPlanElementInfo infoDescriptor;

        [Header("Feedbacks")]
        public GameObject isUnlockingDoors;
        public GameObject areDoorSealed;

        public CountdownDisplay CU_DisplayDoorsSealed;
        public Image countdownFill;

        #region ========= VAR G ==========

        public override void OnVarGLoaded()
        {
            base.OnVarGLoaded();

            levelSwapAnimator.enabled = false;
            infoDescriptor.Display(null, true);
            isUnlockingDoors.SetActive(false);
            areDoorSealed.SetActive(false);

            // A direct scroll places planScroller without a tween and resets the swap animator to
            // idle.
            ScrollPlan(currentFactoryLevel, true);
        }

        #endregion

        #region ======= countdown ======

        public void OnCountdownStop()
        {
            DisplayAreDoorsSealed(false);
        }

        public void OnCountdownComplete()
        {
            DisplayAreDoorsSealed(false);
        }

        public void OnCountdownLaunch()
        {
            DisplayAreDoorsSealed(true);
        }

        public void SetCountdownReady(CountdownUnit cu, float seconds)
        {
            CU_DisplayDoorsSealed.Setup(logicAction);
            // The display is bound to this window before the timer is armed.
            cu.SetTimer(seconds, false, true);
        }

        #endregion

        public void DisplayIsUnlocking(bool onOff, int level = -99)
        {
            if(onOff)
                infoDescriptor.Display(null, false);
            
            // -99 means "keep the current floor"; any other value switches the level without
            // sliding planScroller.
            if(level!=-99)
                SetFactoryLevel(level);
            
            isUnlockingDoors.SetActive(onOff);
        }

        public void DisplayAreDoorsSealed(bool onOff)
        {
            areDoorSealed.SetActive(onOff);
        }

        public void SetupPlans()
        {
            // Containers map to floors starting at -2, the same offset as scrollingHeights. Each
            // container is shown only when its floor is within the asset's min and max.
            int i = -2;
            foreach (GameObject go in planContainers)
            {
                go.gameObject.SetActive((i >= ReplikaFactoryAsset.instance.minFloor) && (i <= ReplikaFactoryAsset.instance.maxFloor));
                i++;
            }
            UpdateCounters();
        }

        #region = Update
        public void Update()
        {
            if (RAZ.isRestarting)
                return;

            if (VarG.replikaParam.CU_DoorsSealed != null && VarG.replikaParam.CU_DoorsSealed.IsRunning())
            {
                // While the sealed-doors countdown runs, the gauge takes the countdown's span
                // value; otherwise it stays full.
                countdownFill.fillAmount = VarG.replikaParam.CU_DoorsSealed.GetSpanTimeSinceStartupPoint();
            }
            else
            {
                countdownFill.fillAmount = 1;
            }
            
            // Arrow dragging is blocked during a scroll and during the map window's door
            // unlocking.
            arrowsMapDisplay.DoUpdate(logicAction.GetCam3D().rtsCam, !isScrolling && !FReplikaFactoryMapPrefab.isUnlockingDoors && logicAction.GetCam3D().rtsCamMouse.enabled && mousePressDetector.mousePressed);
        }
        #endregion

        public void TryScrollPlan(int _factoryLevel, bool fromElementSelect = false)
        {
            if(FReplikaFactoryMapPrefab.isUnlockingDoors || isScrolling)   
                return;
            
            // Unlike the buttons, this also rejects floors outside the asset's range and the
            // current floor.
            if(currentFactoryLevel == _factoryLevel || _factoryLevel > ReplikaFactoryAsset.instance.maxFloor || _factoryLevel < ReplikaFactoryAsset.instance.minFloor)
                return;
            ScrollPlan(_factoryLevel, false, fromElementSelect);
        }

        public void OnClickBtn_UpperFloor()
        {
            if(FReplikaFactoryMapPrefab.isUnlockingDoors || isScrolling)   
                return;

            if (currentFactoryLevel == ReplikaFactoryAsset.instance.maxFloor)
                return;
            ScrollPlan(currentFactoryLevel + 1);
        }

        public void OnClickBtn_LowerFloor()
        {
            if(FReplikaFactoryMapPrefab.isUnlockingDoors || isScrolling)   
                return;

            if (currentFactoryLevel ==  ReplikaFactoryAsset.instance.minFloor)
                return;
            ScrollPlan(currentFactoryLevel - 1);
        }

        public void OnGroupLeaderLevelChanged()
        {
            if (ReplikaGuide.groupLeader!=null && ReplikaFactoryPlan3D.instance.rtsCam._followTarget == ReplikaGuide.groupLeader.transform)
            {
                ScrollPlan(ReplikaGuide.groupLeader.factoryLevel, false, true);
            }
        }
        
        #region Others

        void ScrollPlan(int destination, bool direct = false, bool fromElementSelect = false)
        {
            Debug.Log("ScrollPlan " + destination);
            // A floor change from an element select or from following the leader keeps the current
            // selection; the other changes deselect it.
            if (!fromElementSelect)
            {
                ReplikaFactoryPlan3D.instance.rkFeedbackI.Deselect();
            }

            if (direct)
            {
                // Play is skipped when the animator is inactive in the hierarchy, but the animator
                // is still disabled.
                if(levelSwapAnimator.gameObject.activeInHierarchy)
                    levelSwapAnimator.Play("ReplikaFactorySwapIdle", 0, 0f);
                levelSwapAnimator.enabled = false;
            }
            else
            {
                ReplikaFactoryPlan3D.instance.CapturePrevFloorSnapshot();
                levelSwapAnimator.enabled = true;
                if (destination > currentFactoryLevel)
                {
                    levelSwapAnimator.Play("ReplikaFactorySwapUp", 0, 0f);
                }
                else
                {
                    levelSwapAnimator.Play("ReplikaFactorySwapDown", 0, 0f);
                }
            }

            SetFactoryLevel(destination);

            // Killing the running tween stops an earlier slide from continuing toward another
            // floor's height.
            planScroller.DOKill();
            // isScrolling blocks the buttons, TryScrollPlan and arrow dragging until
            // OnScrollComplete runs, 0.5 s later for an animated change.
            isScrolling = true;
            if (direct)
            {
                // A direct change ends at once: planScroller jumps to the floor, isScrolling is
                // cleared in the same call and the label updates.
                Vector3 lp = planScroller.localPosition;
                planScroller.localPosition = new Vector3(lp.x, scrollingHeights[destination + 2], lp.z);
                OnScrollComplete();
            }
            else
            {
                // The floor number changes only when the slide ends, though currentFactoryLevel
                // already holds the new value.
                planScroller.DOLocalMoveY(scrollingHeights[destination + 2], .5f).OnComplete(OnScrollComplete);
            }

            void OnScrollComplete()
            {
                isScrolling = false;
                floorLevelTXT.text = currentFactoryLevel.ToString();
            }
        }

        void SetFactoryLevel(int _a)
        {
            currentFactoryLevel = _a;
            logicAction.UpdateName();
            if (ReplikaFactoryPlan3D.instance)
            {
                ReplikaFactoryPlan3D.instance.OnLevelChanged();
            }

            // Selectable targets are refreshed on every level set, including the one from
            // DisplayIsUnlocking.
            targetArray.UpdateSelectableTargets();
        }

        #endregion


        #region = Counter

        public void UpdateCounters()
        {
            foreach (FactoryPlanElementCounter counter in elementsCounters)
            {
                counter.UpdateContent();
            }
        }

        #endregion
    }
}
