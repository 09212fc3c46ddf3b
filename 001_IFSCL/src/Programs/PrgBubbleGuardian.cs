/*
 * Drives the guardian's health bubble. A static hook wires the bridge delegates to this program
 * before the first scene loads. CanExecute looks up the guardian guide and stores it as target.
 * While the window is open, UpdateTimers moves the health bar toward the target's PV each frame.
 * When the bar empties, the guardian is killed once, guarded by isDisappearing, which opening and
 * closing clear again.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using IFSCL;
using IFSCL.VirtualWorld;
using IFSCL.Save;

namespace IFSCL.Programs
{
    public class PrgBubbleGuardian : Generic_PrgBubble<FBubbleGuardianPrefab>
    {
        /// <summary>
        /// Runs before the first scene loads, so the bridge delegates are set before any caller can
        /// use them; each delegate looks the program up again when it is called.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.bubbleGuardianOnVmapClickSC = delegate { ProgramsF.GetAByOS<PrgBubbleGuardian>().OnVmapClick(); };
            ProgramsBridge.bubbleGuardianCloseWinSC = delegate { ProgramsF.GetA_SC<PrgBubbleGuardian>().CloseWin(); };
            ProgramsBridge.bubbleGuardianOnCancelLiberateSC = delegate { ProgramsF.GetA_SC<PrgBubbleGuardian>().graph.OnCancelLiberate(); };
            ProgramsBridge.bubbleGuardianOnLiberateStepSC = delegate (float _p) { ProgramsF.GetA_SC<PrgBubbleGuardian>().graph.OnLiberateStep(_p); };
            ProgramsBridge.bubbleGuardianUpdateLwSetupSC = delegate { ProgramsF.GetA_SC<PrgBubbleGuardian>().graph.UpdateLwSetup(); };
            ProgramsBridge.bubbleGuardianAddCuDisplaySC = delegate (CountdownUnit _cu) { _cu.AddDynamicDisplay(ProgramsF.GetA_SC<PrgBubbleGuardian>().graph.CU_Display); };
        }

        public override void OnOpenCall()
        {
            isDisappearing = false;
            // PV is divided by 100 to get the bar's fill, so a PV of 75 gives 0.75.
            graph.hpBar.fillAmount = (float)target.PV / 100;
        }

        public override bool CanExecute(bool _withErrorMsg = false)
        {
            // The lookup result is stored as target even when it is null, and the null test comes
            // first, so the base check is skipped when there is no guardian.
            target = LyokoGuide.GetByName(Lex.guardian);
            return target != null && base.CanExecute(_withErrorMsg);
        }

        public override void OnOpenStarted(bool direct)
        {
            
        }
        public override void OnCloseStarted(bool direct = false)
        {
            
        }
        public override void OnCloseFinished()
        {
            isDisappearing = false;
        }

        public override void OnOpenFinished(bool direct)
        {

        }

        public override void UpdateTimers()
        {
            if (!IsOpen()) return;

            if (graph.hpBar.fillAmount <= 0)
            {
                // isDisappearing makes KillGuardian run once, not on every frame the bar stays at
                // zero.
                if (!isDisappearing)
                {
                    isDisappearing = true;
                    graph.KillGuardian();
                }
            }
            else if(target != null)
            {
                if(graph.hpBar.fillAmount > (float)target.PV/100)
                {
                    // The bar moves 6 fill units per second toward PV/100, so at 60 frames per
                    // second each step is 0.1.
                    graph.hpBar.fillAmount -= 6 * Time.deltaTime;
                }
                else if (graph.hpBar.fillAmount < (float)target.PV / 100)
                {
                    graph.hpBar.fillAmount += 6 * Time.deltaTime;
                }
            }
            else
            {
                // With no target the bar drains to 0.4 and then snaps to 0, which makes the next
                // update call KillGuardian.
                if (graph.hpBar.fillAmount > 0.4f)
                {
                    graph.hpBar.fillAmount -= 6 * Time.deltaTime;
                }
                else
                {
                    graph.hpBar.fillAmount = 0;
                }
            }

        }
    }
}
