/*
 * Mirrors the linked program's running state on the window through the analysis loop's mute flag,
 * the running animation and the data animator. OnOpenStarted resyncs these when the window opens,
 * and OnLaunch and OnStop handle transitions. A direct call skips the one-shot sounds, and
 * OnLaunch also skips the intro state.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FFrontierExpressPrefab : FContentPrefab<PrgFrontierExpress>
    {
        [SerializeField] public GameObject runningAnimation;

        [SerializeField] public AudioSource analyzeLoop;
        [SerializeField] public AudioClip startFclip;
        [SerializeField] public AudioClip stopFclip;

        [SerializeField] public Animator dataAnimator;


        public override void OnOpenStarted(bool direct)
        {
            runningAnimation.SetActive(false);
            base.OnOpenStarted(direct);
            
            // Muting instead of stopping keeps the loop playing silently, so unmuting resumes it
            // without a restart.
            analyzeLoop.mute = !logicAction.running;
            if(logicAction.running)
                dataAnimator.Play("fExpressDataLoop", -1, 1.0f);
            else
                dataAnimator.Play("fExpressDataIdleOut", -1, 1.0f);
        }


        public void OnLaunch(bool direct = false)
        {
            runningAnimation.SetActive(true);
            // Reads logicAction.running, so the caller must update that flag before calling.
            analyzeLoop.mute = !logicAction.running;

            if (!direct)
            {
                PlayOneShot(startFclip);
            }

            // Normalized time 1.0 enters the state at its end.
            if (direct)
                dataAnimator.Play("fExpressDataLoop",-1,1.0f);
            else
                dataAnimator.Play("fExpressDataIn", -1, 1.0f);
        }

        public void OnStop(bool direct = false)
        {
            runningAnimation.SetActive(false);
            analyzeLoop.mute = !logicAction.running;

            if (!direct)
            {
                if(stopFclip!=null)
                    PlayOneShot(stopFclip);
            }
            
            dataAnimator.Play("fExpressDataIdleOut",-1,1.0f);
        }
    }
}
