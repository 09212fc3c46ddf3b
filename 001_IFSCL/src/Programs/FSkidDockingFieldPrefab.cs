/*
 * Drives the docking-field panel of a program window: a fill gauge of the docking field, a
 * finalization countdown, a repair card and a tower-docking slot, all read from the global
 * skidbladnir state. PostInit builds the countdown and fixed texts once; OnOpenStarted then picks
 * the starting background loop and canvas state from the raw power state and calls CheckStatus.
 * External calls to OnDockingField_Change, the three finalize-timer handlers and CheckStatus keep
 * the view in step, while LateUpdate rewrites the repair figures every frame the card is visible.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

using IFSCL.Skid;
using IFSCL.AbstractWorld;
using UnityEngine.Serialization;

namespace IFSCL.Programs
{

    public class FSkidDockingFieldPrefab : FContentPrefab<PrgSkidDockingField>
    {
        public EvdevoTools.FillToNumber fillToNumber_percent;
        public EvdevoTools.FillToNumber fillToNumber_percent100;
        public GameObject percent, percent100;

        //FINALIZATION
        public CanvasGroup finalizationCanvas;
        public CountdownUnit CU_Finalize;
        [FormerlySerializedAs("finalizationCountdown")]
        [FormerlySerializedAs("CDisplay_finalization")]
        public CountdownDisplay countdownDisplayFinalization;

        public GameObject arrowL, arrowR;
        public RawImage rawImage;

        public GameObject repairCard;
        public TextMeshProUGUI repairTitleTXT, repairContentTXT;

        [HideInInspector]
        public Animator animator;
        public CommonTooltip commonTooltip;

        public GameObject hullVulnerable;

        public GameObject towerDockingSlot;
        public TextMeshProUGUI towerDockingSlotTXT;

        public bool repairCardDisappearing;

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            animator = GetComponent<Animator>();

            // The countdown unit is created here, so LaunchCountdown, ResetCountdown and
            // OnStartFinalizeTimer need PostInit to have run first.
            CU_Finalize = CountdownUnit.CreateNew("skidFinalization",null,null,null,null);
            CU_Finalize.AddDynamicDisplay(countdownDisplayFinalization);

            repairTitleTXT.text = MSG.GetWord("reparationSkid");
            // Placeholder three-line text; LateUpdate replaces it once the repair card is active.
            repairContentTXT.text = "-\n-\n-";
            countdownDisplayFinalization.Setup(logicAction);

            // The [X] token in the localized word is replaced with the fixed value 50.
            towerDockingSlotTXT.text = MSG.GetWord("towerDockXMax").Replace("[X]", "50");
            towerDockingSlot.gameObject.SetActive(false);
        }

        public void OnMouseEnter()
        {
            // Both checks run, so when power is secured and the field is below 1, Display is
            // called twice and the docking-field sentence comes second.
            if (VarG.skidbladnir.rawPowerState == RawPowerState.SECURED ) {
                commonTooltip.Display(new Vector3(-72,-127,0), new Vector3(0, 0, 0), MSG.GetSentence("skidFinalize_useTransmTooltip"), true);
            }
            if(VarG.skidbladnir.GetDockingFieldNormalized()<1) {
                commonTooltip.Display(new Vector3(-72,-127,0), new Vector3(0, 0, 0), MSG.GetSentence("dockField_useTransmTooltip"), true);
            }
        }

        public void OnMouseExit()
        {
            commonTooltip.Hide();
        }

        #region LaunchCountdown
        public void LaunchCountdown()
        {
            CU_Finalize.Launch();
        }

        public void ResetCountdown()
        {
            CU_Finalize.SetTimer(IFSCL.Database.GameBalanceREF.GetByEnum(IFSCL.Database.GameBalanceType.skidFinalizationTimer).GetCurrentValue());
        }
        #endregion

        public void CloseOnAnimFinished()
        {
            logicAction.CloseWin();
        }

        public void OnDockingField_Change(bool direct = false)
        {
            // Killing running fill tweens first keeps an older tween from fighting the new target
            // or the direct assignment.
            fillToNumber_percent.fill.DOKill();
            fillToNumber_percent100.fill.DOKill();

            if (direct) {
                fillToNumber_percent.fill.fillAmount = VarG.skidbladnir.GetDockingFieldNormalized_CompareGARAGE();
                fillToNumber_percent100.fill.fillAmount = VarG.skidbladnir.GetDockingFieldNormalized_CompareGARAGE();
            } else {
                // SetSpeedBased makes 0.1 a speed rather than a duration, so a fill moving from 0
                // to 1 takes ten seconds and a 0.05 step takes half a second.
                fillToNumber_percent.fill.DOFillAmount(VarG.skidbladnir.GetDockingFieldNormalized_CompareGARAGE(), 0.1f).SetSpeedBased();
                fillToNumber_percent100.fill.DOFillAmount(VarG.skidbladnir.GetDockingFieldNormalized_CompareGARAGE(), 0.1f).SetSpeedBased();
            }

            // Shown only when the normalized field reaches 1, so any lower value
            // keeps the regular percent view; percent is always the
            // opposite of percent100.
            percent100.SetActive(VarG.skidbladnir.GetDockingFieldNormalized()>=1);
            percent.SetActive(!percent100.activeSelf);
            // The arrows appear only with the regular percent view and hide when percent100 is
            // shown.
            arrowL.SetActive(percent.activeSelf);
            arrowR.SetActive(percent.activeSelf);
            // The hull warning appears only when the normalized field is exactly 0.
            hullVulnerable.SetActive(VarG.skidbladnir.GetDockingFieldNormalized() == 0);
        }

        public override void SetRawImageTexture(RenderTexture _rt)
        {
            rawImage.texture = _rt;
        }


        public void OnStartFinalizeTimer()
        {
            // The timer is reset to the current balance value before launching, so every start
            // begins from a full countdown.
            ResetCountdown();
            LaunchCountdown();
            // The canvas is activated before the fade because OnWinFinalizeTimer and OnOpenStarted
            // can leave it inactive.
            finalizationCanvas.gameObject.SetActive(true);
            finalizationCanvas.DOKill();
            finalizationCanvas.DOFade(1,0.5f);
            animator.SetInteger("bgLoop",2);
        }

        public void OnFailFinalizeTimer()
        {
            CU_Finalize?.EndAll(true, true);
            finalizationCanvas.DOKill();
            // On failure the canvas fades to fully visible rather than hiding, and the fail
            // animation restarts from its first frame.
            finalizationCanvas.DOFade(1,0.5f);
            animator.Play("DockingFieldFail",0,0);
        }

        public void OnWinFinalizeTimer()
        {
            CU_Finalize?.EndAll();
            // Killing the tween first stops an earlier fade's completion callback from firing
            // after the new fade has begun.
            finalizationCanvas.DOKill();
            finalizationCanvas.DOFade(0, 0.5f).OnComplete(()=>finalizationCanvas.gameObject.SetActive(false));
            animator.SetInteger("bgLoop", 0);
        }

        public override void OnOpenStarted(bool direct)
        {
            repairCard.SetActive(false);

            // With secured power the canvas is shown at full alpha straight away with background
            // loop 2, and the appear animation is skipped.
            if (VarG.skidbladnir.rawPowerState == RawPowerState.SECURED) {
                finalizationCanvas.alpha = 1;
                finalizationCanvas.gameObject.SetActive(true);
                animator.SetInteger("bgLoop", 2);
            } else {
                finalizationCanvas.alpha = 0;
                finalizationCanvas.gameObject.SetActive(false);

                if(VarG.skidbladnir.rawPowerState == RawPowerState.DISSIPATED)
                    animator.SetInteger("bgLoop", 0);
                else
                    animator.SetInteger("bgLoop", 1);

                animator.Play("DockingFieldAppear", 0, 0);
            }
            CheckStatus();
        }

        public void CheckStatus()
        {
            if (!logicAction.IsOpen()) return;
            towerDockingSlot.gameObject.SetActive(VarG.skidbladnir.IsMater() && VarG.skidbladnir.IsDockedToTower());
            // The repair card needs a docked, full field with dissipated power, plus at least one
            // of hull, sea shield or module life below 100.
            if (VarG.skidbladnir.IsMater() && VarG.skidbladnir.IsDocked() && VarG.skidbladnir.rawPowerState==RawPowerState.DISSIPATED && VarG.skidbladnir.IsDockingFieldFull()
                && (VarG.skidbladnir.linkedLGuide.HULL<100 || VarG.skidbladnir.linkedLGuide.SEA_SHIELD < 100 || VarG.skidbladnir.moduleManager.GetTotalLifePercentage()<100)) {
                repairCardDisappearing = false;
                repairCard.SetActive(true);
            }else if(repairCard.activeSelf && !repairCardDisappearing) {
                repairCardDisappearing = true;
                repairCard.GetComponent<Animator>().Play("supersonarCardDisappear");
            }

            // Repair effects follow the card's active state, so they stay on during the disappear
            // animation.
            SkidDockingField3D.instance.UpdateRepairFx(repairCard.activeSelf);
        }

        public void LateUpdate()
        {
            if(repairCard.activeSelf) {
                // Module life is floored, so 87.6 shows as 87%, while hull and shield are printed
                // exactly as stored.
                repairContentTXT.text = MSG.GetWord("skidModules") + VarG.twoPoints + Mathf.FloorToInt(VarG.skidbladnir.moduleManager.GetTotalLifePercentage()).ToString() + "%" +
                    "\n"+ MSG.GetWord("skidHull") + VarG.twoPoints+ VarG.skidbladnir.linkedLGuide.HULL + "%" +
                    "\n"+ MSG.GetWord("skidShield") + VarG.twoPoints + VarG.skidbladnir.linkedLGuide.SEA_SHIELD + "%";
            }
        }

    }

}
