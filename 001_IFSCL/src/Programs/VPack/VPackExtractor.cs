/*
 * Drives the extraction animation of a pack. StartExtraction stores the completion and cancel
 * callbacks, starts the wait bar and switches on the jitter pulsators. The extraction then ends
 * either through UpdateTimers, once the caller reports that time has stopped running, or through
 * CancelExtraction. Both endings stop the wait bar and go through StopExtraction, which clears
 * isExtracting and resets the pulsators before the matching callback runs. Show and Hide only play
 * animator states.
 */
using Beebyte.Obfuscator;
using Reaktion;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using IFSCL;
using IFSCL.Programs;
using IFSCL.UI;

namespace IFSCL.Programs.VPack
{
    public class VPackExtractor : MonoBehaviour
    {
        [Header("References")]

        public InfiniteWaitBar infiniteWaitBar;

        [Header("State")]

        public bool isExtracting;

        [Header("Other")]

        public Image[] colorables;
        

        public Coroutine ExtractCC;

        public JitterMotion[] pulsators;

        UnityAction doCompleteExtraction;
        UnityAction doCancelExtraction;

        public Animator animator;

        public void SetupColor(Color c)
        {
            foreach (Image img in colorables)
            {

                img.color = c;
            }
        }

        public void Hide(bool direct = false)
        {
            if (direct)
            {
                // Playing at normalized time 1 jumps straight to the last frame, so the panel
                // hides without the animation.
                animator.Play("vPackExtractHide", -1, 1);
            }
            else
            {
                animator.Play("vPackExtractHide");
            }
        }

        public void Show()
        {
            animator.Play("vPackExtractAppear", -1, 0);
            foreach (JitterMotion pulsator in pulsators)
            {
                pulsator.enabled = false;
                // Rotation is set back to identity so each pulsator starts upright, whatever
                // jitter was left on it.
                pulsator.GetComponent<RectTransform>().localRotation = Quaternion.identity;
            }
        }

        public void StartExtraction(UnityAction _onExtractionCompleted, UnityAction _onExtractionCancelled)
        {
            isExtracting = true;

            doCompleteExtraction = _onExtractionCompleted;
            doCancelExtraction = _onExtractionCancelled;
            infiniteWaitBar.StartTimerAnm();
            // Pulsate
            foreach (JitterMotion pulsator in pulsators)
            {
                pulsator.enabled = true;
            }
        }

        public void UpdateTimers(bool timeRunning)
        {
            // Completes only while an extraction is running and the timer has stopped; otherwise
            // the call does nothing.
            if (!isExtracting || timeRunning) return;
            CompleteExtraction();
        }

        public void CompleteExtraction()
        {
            infiniteWaitBar.EndAll(true);
            // StopExtraction runs before the callback, so the callback already sees isExtracting
            // as false and can start a new extraction without it being undone.
            StopExtraction();
            doCompleteExtraction?.Invoke();
        }

        public void CancelExtraction()
        {
            // This guard turns a second cancel, or a cancel after completion, into a no-op, so the
            // cancel callback fires at most once per extraction.
            if (!isExtracting) return;
            infiniteWaitBar.EndAll(false);
            StopExtraction();
            doCancelExtraction?.Invoke();
        }

        public void StopExtraction()
        {
            if (ExtractCC != null) StopCoroutine(ExtractCC);
            isExtracting = false;

            //  UnPulsate
            foreach (JitterMotion pulsator in pulsators)
            {
                pulsator.enabled = false;
                pulsator.GetComponent<RectTransform>().localRotation = Quaternion.identity;
            }
        }
    }
}
