/*
 * Drives a kernel-update panel. LaunchOrClose slides the panel in, or places it at once, and
 * closes it when it is already open. StartUpdate only works once the panel is fully opened: it
 * arms time_Ends and starts the WaitUpdate coroutine. WaitUpdate polls the timer and reports
 * completion, then restarts the processor through PupitreSc if it was running, waits until it runs
 * again, may trigger virt-code generation for carthage, and ends in EndVisual. ocs and
 * WaitUpdateCC are the shared state that every entry point checks, and LoadFromSaveGame rebuilds
 * both from saved data.
 */
using System.Collections;
using DG.Tweening;
using IFSCL.RealWorld;
using IFSCL.Save;
using IFSCL.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

namespace IFSCL.Programs
{
    public class KernelUpdater : MonoBehaviour, IKernelUpdater
    {
        /// <summary>
        /// This is the base duration given to time_Ends.Set; StartUpdate adds 3, so an update it
        /// starts is set for 5 units (2 + 3).
        /// </summary>
        public const int timeNeeded = 2;
        public OsStartupBar endLoader;
        /// <summary>
        /// Assigned in Awake, so it refers to the most recently awakened KernelUpdater.
        /// </summary>
        public static KernelUpdater instance;

        public OpenCloseStatus ocs = OpenCloseStatus.closed;
        public TimeUnitDateManager time_Ends = new TimeUnitDateManager(RttpResponse.generic);

        /// <summary>
        /// Exposes the same field through IKernelUpdater's read-only property.
        /// </summary>
        TimeUnitDateManager IKernelUpdater.time_Ends => time_Ends;

        private void Awake()
        {
            // Hiding the panel and disarming the timer at startup means the first LaunchOrClose
            // finds ocs closed and an invisible view.
            instance = this;
            gameObject.SetActive(false);
            time_Ends.DESACTIVER();
            lineStart.anchoredPosition.Set(lineStart.anchoredPosition.x, 300f);
            lineStartCanvasG.alpha = 0f;
            codeLoopGroup.alpha = 0f;
            codeLoop.gameObject.SetActive(false);
            lineStartCanvasG.DOKill();
        }

        public Coroutine WaitUpdateCC;
        public RectTransform lineStart;
        public CanvasGroup lineStartCanvasG;
        public TextMeshProUGUI titleTXT;
        public Image codeLoop;
        public CanvasGroup codeLoopGroup;

        public AudioClip kernelOpens, kernelCloses;

        public Color colorHL;

        [UnityEngine.Serialization.FormerlySerializedAs("colorNormal")]
        public Color colorDefault;

        public KernelState state;

        public void LaunchOrClose(bool direct)
        {
            if (ocs == OpenCloseStatus.closed)
            {
                // ocs becomes isOpening before the tween starts, so a second call during the slide
                // goes to Close instead of starting another opening.
                ocs = OpenCloseStatus.isOpening;
                gameObject.SetActive(true);

                // The direct path skips the tween, the sound and the title flash; LoadFromSaveGame
                // uses it to restore an open panel.
                if (direct)
                {
                    lineStartCanvasG.alpha = 1f;
                    lineStart.anchoredPosition = new Vector2(-277f, lineStart.anchoredPosition.y);
                    ocs = OpenCloseStatus.opened;
                    return;
                }

                // The panel starts at x -600 with alpha 0, and the 0.3 s tweens bring it to the
                // resting x of -277, which the direct path and EndVisual also use.
                lineStart.anchoredPosition = new Vector2(-600f, lineStart.anchoredPosition.y);
                lineStartCanvasG.alpha = 0f;

                // DOKill stops any tween left over from a previous close, so two tweens don't
                // drive alpha or position at the same time.
                lineStartCanvasG.DOKill();
                lineStartCanvasG.DOFade(1f, 0.3f).SetEase(Ease.InOutExpo);

                lineStart.DOKill();
                lineStart.DOAnchorPosX(-277f, 0.3f).SetEase(Ease.InOutExpo)
                    .OnComplete(() =>
                    {
                        // ocs only becomes opened when the slide finishes, so StartUpdate answers
                        // kernelNotOpened during the 0.3 s animation.
                        ocs = OpenCloseStatus.opened;
                        DoReceiveInfoFeedback();
                    });

                BanqueSonore.PlayOneShot_Interface(kernelOpens, OSTarget.ActiveProcessor);
            }
            else if (ocs is OpenCloseStatus.opened or OpenCloseStatus.isOpening)
                Close();
        }

        public void Close()
        {
            // A close only counts as a cancellation when the timer is running or a coroutine
            // handle is stored; otherwise no message is printed and only EndVisual runs.
            if (time_Ends != null && time_Ends.IsRUNNING()
                || WaitUpdateCC != null)
            {
                time_Ends?.DESACTIVER();
                if (WaitUpdateCC != null)
                {
                    StopCoroutine(WaitUpdateCC);
                    WaitUpdateCC = null;
                }

                DoReceiveInfoFeedback();
                MSG.PrintSentence("kernelUpdateCancelled");
            }

            EndVisual();
        }

        public void DoReceiveInfoFeedback()
        {
            // The title is set to colorDefault, tweened to colorHL in 0.1 s, then tweened back to
            // colorDefault over 0.5 s after a 0.2 s delay.
            titleTXT.color = colorDefault;
            titleTXT
                .DOColor(colorHL, 0.1f)
                .OnComplete(() =>
                    titleTXT.DOColor(colorDefault, 0.5f).SetDelay(0.2f));
        }

        // éteindre pour GameOver
        public void RAZ_FromRestart()
        {
            // Only the countdown and the coroutine are stopped; ocs, state and the panel visuals
            // stay as they are.
            time_Ends?.DESACTIVER();
            if (WaitUpdateCC != null)
            {
                StopCoroutine(WaitUpdateCC);
                WaitUpdateCC = null;
            }
        }

        public void StartUpdate()
        {
            if (ocs == OpenCloseStatus.opened)
            {
                // An active codeLoop marks an update already underway, and a second start is
                // refused.
                if (codeLoop.gameObject.activeSelf)
                {
                    MSG.PrintSentence("operationAlreadyStarted");
                    return;
                }

                DoReceiveInfoFeedback();
                codeLoop.gameObject.SetActive(true);
                codeLoopGroup.DOFade(1f, 0.5f);
                // Adds 3 to timeNeeded, so the timer is set for 5 units and tagged
                // kernelUpdateCompleted.
                SetupReadyTime(3);

                BanqueSonore.PlayOneShot_Interface(
                    BanqueSonore.Instance.data.buildStartCompiling, OSTarget.ActiveProcessor);
            }
            else
                MSG.PrintSentence("kernelNotOpened");
        }

        public void SetupReadyTime(int _additionalDF)
        {
            time_Ends.Set(timeNeeded + _additionalDF, AgendaTimeMarkerType.kernelUpdateCompleted);
            Debug.Log("SetupReadyTime - KernelUpdater: " + time_Ends.GetDateTime().ToShortTimeString());
            // The handle is stored so that Close, EndVisual and RAZ_FromRestart can stop this
            // coroutine.
            WaitUpdateCC = StartCoroutine(WaitUpdate());
            state = KernelState.updating;
        }

        public IEnumerator WaitUpdate()
        {
            // The timer is polled once per second, so completion is noticed up to a second after
            // the timer stops running.
            while (time_Ends.IsRUNNING())
                yield return new WaitForSeconds(1f);

            // Fin de la commande !
            state = KernelState.completingUpdate;

            MSG.PrintSentence("kernelUpdateCompleted", OSTarget.ActiveProcessor, MSGcolor.green);

            // codeLoop fades out over 1 s and is hidden when the fade ends; the 1 s wait that
            // follows lets the fade finish before the restart.
            codeLoopGroup.DOFade(0f, 1f).OnComplete(() => { codeLoop.gameObject.SetActive(false); });
            yield return new WaitForSeconds(1f);

            /// on va faire un restart du Processeur !
            if (PupitreSc.instance.GetStatus() == BootStatus.running)
            {
                // The processor is put in startingUp, and startUpBar is instantiated only if no
                // endLoader exists yet.
                PupitreSc.instance.SetStatus(BootStatus.startingUp);
                if (endLoader == null)
                    endLoader = Instantiate(PupitreSc.instance.infos.startUpBar, PupitreSc.instance.transform);
                BanqueSonore.PlayOneShot_Interface(
                    PupitreSc.instance.infos.startUpSound, OSTarget.ActiveProcessor);
                // The loop runs while the bar exists and is active, and sets the status back to
                // running after each 1 s wait.
                while (endLoader != null && endLoader.gameObject.activeSelf)
                {
                    yield return new WaitForSeconds(1f);
                    PupitreSc.instance.SetStatus(BootStatus.running);
                }
            }

            // Waits here until the processor reports running, whether or not it was restarted
            // above.
            while (PupitreSc.instance.GetStatus() != BootStatus.running)
                yield return new WaitForSeconds(1f);

            /// si Carthage a des codes de dévirt mais pas de codes de virt, on les génère
            if (VarG.carthage.IsCreated() && VarG.carthage.HasDevirtCodes() && !VarG.carthage.HasVirtCodes())
            {
                // The generator is set up with carthage's GetSuperc value, run with error messages
                // and not directly, then PushFront(false) is called.
                PrgVirtCodesGen.Instance.SetupMv(VarG.carthage.GetSuperc());
                PrgVirtCodesGen.Instance.Execution(_withErrorMessage : true, _direct : false);
                PrgVirtCodesGen.Instance.PushFront(false);
            }

            EndVisual();
        }

        public void EndVisual()
        {
            // Closing only animates from opened or isOpening; in any other ocs only state is reset
            // to none.
            if (ocs == OpenCloseStatus.opened || ocs == OpenCloseStatus.isOpening)
            {
                if (WaitUpdateCC != null)
                {
                    StopCoroutine(WaitUpdateCC);
                    WaitUpdateCC = null;
                }

                DoReceiveInfoFeedback();
                // state stays completingUpdate during the 0.5 s slide-out and only becomes none in
                // the completion callback.
                state = KernelState.completingUpdate;

                // With ocs at isClosing, LaunchOrClose ignores calls until the callback sets ocs
                // to closed.
                ocs = OpenCloseStatus.isClosing;
                codeLoopGroup.alpha = 0f;
                lineStartCanvasG.DOKill();
                lineStart.DOKill();

                // The panel snaps to -277 before sliding to -600, so a close during an opening
                // starts from the resting position.
                lineStart.anchoredPosition = new Vector2(-277f, lineStart.anchoredPosition.y);
                lineStartCanvasG.DOFade(0f, 0.5f).SetEase(Ease.InOutExpo);
                lineStart.DOAnchorPosX(-600f, 0.5f).SetEase(Ease.InOutExpo)
                    .OnComplete(() =>
                    {
                        gameObject.SetActive(false);

                        codeLoop.gameObject.SetActive(false);

                        if (endLoader != null)
                            Destroy(endLoader);

                        ocs = OpenCloseStatus.closed;
                        state = KernelState.none;
                    });
                BanqueSonore.PlayOneShot_Interface(kernelCloses, OSTarget.ActiveProcessor);
                return;
            }

            state = KernelState.none;
        }

        /// <summary>
        /// ocs and state are saved as ints. An ocs value of 2 opens the panel directly, and a state
        /// value of 1 also restores the saved countdown and restarts WaitUpdate; SetupReadyTime is
        /// not called, so the remaining time is not reset.
        /// </summary>
        public void LoadFromSaveGame(KernelSaveData data)
        {
            /// si il était ouvert ...
            if (data.ocs == 2)
            {
                LaunchOrClose(true);

                if (data.state == 1)
                {
                    codeLoop.gameObject.SetActive(true);
                    codeLoopGroup.alpha = 1f;
                    state = (KernelState) data.state;
                    time_Ends.LoadFrom_Savegame(data.time_Ends);
                    WaitUpdateCC = StartCoroutine(WaitUpdate());
                }
            }
        }
    }
}
