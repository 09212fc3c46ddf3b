/*
 * Health bubble for the guide of VarG.jeremie: SetLG picks that warrior, and CanExecute uses it to
 * set target, so the bubble can run only while that warrior has a guide.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using IFSCL;
using IFSCL.Save;

namespace IFSCL.Programs
{
    public class PrgBubbleJeremy : Generic_PrgBubble<FBubbleJeremyPrefab>
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.bubbleJeremyOnVmapClickSC = delegate { ProgramsF.GetAByOS<PrgBubbleJeremy>().OnVmapClick(); };
        }

        public override void SetLG()
        {
            lguerrier = VarG.jeremie;
        }

        public override bool CanExecute(bool _withErrorMsg = false)
        {
            SetLG();
            // With no guide this returns false at once, so the base check and any error message it
            // would give are skipped.
            if(lguerrier.GetGuide() != null)
            {
                target = lguerrier.GetGuide();
                return base.CanExecute(_withErrorMsg);
            }
            else
            {
                return false;
            }
        }
    }
}
