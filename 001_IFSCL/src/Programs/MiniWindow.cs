/*
 * A popup that scales open, can run a loading bar to 100% with percentage text and a linked sync
 * tooltip, flashes a highlight, then collapses and is destroyed or deactivated. The path is Show,
 * then OnOpenComplete once opening ends, then FillBar as a skippable coroutine, then Hide with
 * fromCompletion, and finally EndHide. A skip goes through OnFillBarSkip instead. fillCC is
 * non-null only while the fill runs, and Hide uses it to cancel the fill and the tooltip sync.
 */
using DG.Tweening;
using IFSCL;
using System.Collections;
using System.Diagnostics;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Serialization;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Debug = UnityEngine.Debug;

namespace IFSCL.Programs
{
    public class MiniWindow : MonoBehaviour
    {
        public Image highlight;
        /// <summary>
        /// Seconds to wait between fill steps; the step size depends on Time.timeScale.
        /// </summary>
        [FormerlySerializedAs("fillSpeed")] public float secondPerFillStep = 0.07f;
        public bool canAutoDelete = true;
        /// <summary>
        /// When false, Show and OnOpenComplete leave the bar alone and no fill runs.
        /// </summary>
        public bool useLoadingBar;
        /// <summary>
        /// When false, a skip restarts the fill from its current amount instead of finishing it.
        /// </summary>
        public bool skipCompletesLoading = true;

        /// <summary>
        /// Invoked on every Hide, whether the fill completed or not.
        /// </summary>
        public UnityEvent onWindowEndsAnimation;

        public Image loadingBar;
        public TextMeshProUGUI loadingTXT;
        public GameObject loadingBarHL;
        public UnityEngine.UI.Extensions.Gradient gradientBg;

        private Coroutine fillCC;

        public delegate void AnimCompletingDelegate();

        public bool paused;
        private AudioSource linkedAudioSource;

        /// <summary>
        /// Invoked only when Hide runs from completion; having a delegate here also lets EndHide
        /// destroy the object.
        /// </summary>
        public event AnimCompletingDelegate OnAnimCompleteDynamicEvent = null;

        public ReadySyncTooltip syncTooltip;

        /// <summary>
        /// Instantiates the prefab under _parent, wires up the completion delegate, gradient
        /// colors, audio and tooltip, and starts the animated open. The bar color is set right
        /// after Show; with the animated open, the fill only starts once the 1.2-second highlight
        /// fade ends.
        /// </summary>
        public static MiniWindow CreateInWindow(Transform _parent, AudioSource _linkedAudioSource, Color32 _gradientHaut, Color32 _gradientBas, Color32 _fillColorModifier, AnimCompletingDelegate _delegateOnComplete = null, ReadySyncTooltip _syncTooltip = null)
        {
            MiniWindow miniWin = null;

            GameObject _go = UnityEngine.Object.Instantiate(IFSCL.GameSceneData.ResourcesLoadReplacement("MiniWindow_ReceiveInfoPrefab") as GameObject, _parent);

            miniWin = _go.GetComponent<MiniWindow>();
            miniWin.OnAnimCompleteDynamicEvent = _delegateOnComplete;

            if (miniWin.gradientBg)
            {
                miniWin.gradientBg.Vertex1 = _gradientHaut;
                miniWin.gradientBg.Vertex2 = _gradientBas;
            }

            miniWin.linkedAudioSource = _linkedAudioSource;
            miniWin.Show(direct: false);

            miniWin.loadingBar.color = _fillColorModifier;
            miniWin.syncTooltip = _syncTooltip;
            if (miniWin.syncTooltip != null)
            {
                miniWin.syncTooltip.LinkToMiniWindow(miniWin);
            }

            return miniWin;
        }

        public void SetAudio(AudioSource asource)
        {
            linkedAudioSource = asource;
        }

        public void Show(bool direct)
        {
            Debug.Log("miniWindow parent = " + gameObject.transform.parent.name);
            Debug.Log("miniWindow parent.parent = " + gameObject.transform.parent.parent.name + "|" + gameObject.name + " DISPLAY");

            if (useLoadingBar)
            {
                loadingBar.fillAmount = 0;
                if(loadingTXT)
                {
                    loadingTXT.text = "0%";
                }
                loadingBarHL.SetActive(false);
            }

            // Moves the highlight last among its siblings so it draws over them.
            highlight.transform.SetAsLastSibling();

            // Stops any running open or hide tweens so they don't fight the new ones.
            highlight.DOKill();
            gameObject.transform.DOKill();

            if (direct)
            {
                gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
                highlight.SetTransparency(0f);

                gameObject.SetActive(true);

                OnOpenComplete();

            }
            else
            {
                // Starts flattened and grows to full size in 0.25 seconds while the highlight
                // fades out over 1.2 seconds; OnOpenComplete runs when the fade ends.
                gameObject.transform.localScale = new Vector3(0f, 0.2f, 0f);
                highlight.SetTransparency(1f);

                gameObject.SetActive(true);

                gameObject.transform.DOScale(new Vector3(1f, 1f, 1f), 0.25f);
                highlight.DOFade(0f, 1.2f).OnComplete(OnOpenComplete);

                if (linkedAudioSource)
                    linkedAudioSource.PlayOneShot(Singleton<IFSCL.BanqueSonore>.Instance.data.miniWindowOpen);
            }
        }

        public void OnOpenComplete()
        {
            Debug.Log("miniWindow " + gameObject.transform.parent.parent.name + "/" + gameObject.name + " DISPLAY COMPLETE");

            if (useLoadingBar)
            {
                fillCC = this.StartSkippableCoroutine(FillBar(true), OnFillBarSkip);
            }
        }

        public IEnumerator FillBar(bool playIntro = true)
        {
            if (playIntro)
            {
                // linkedAudioSource is checked for null, as in Show.
                if (linkedAudioSource)
                    linkedAudioSource.PlayOneShot(Singleton<IFSCL.BanqueSonore>.Instance.data.miniWindowReceive);

                if (syncTooltip && syncTooltip.gameObject.activeSelf)
                {
                    syncTooltip.OnStartSync();
                }
            }

            // For example, the default 0.07 seconds per step gives 100 steps, about 7 seconds, at
            // normal speed. When timeScale is above 1 it gives 10 steps, about 0.7 seconds.
            // WaitForSeconds uses scaled time.
            float step = Time.timeScale > 1 ? 0.1f : 0.01f;

            while (loadingBar.fillAmount < 1)
            {
                // While paused, the amount stays the same and the loop keeps waiting, so the fill
                // resumes where it stopped.
                if (paused)
                {
                    loadingBar.fillAmount = Mathf.Min(1,loadingBar.fillAmount);
                }
                else
                {
                    loadingBar.fillAmount = Mathf.Min(1, loadingBar.fillAmount + step);
                }

                if (syncTooltip && syncTooltip.gameObject.activeSelf)
                {
                    syncTooltip.SetFill(loadingBar.fillAmount);
                }

                // Floors the amount, so 0.5 shows "50%".
                int perc = Mathf.FloorToInt((loadingBar.fillAmount) * 100);
                if (loadingTXT)
                {
                    loadingTXT.text = string.Format("{0}%", perc);
                }

                yield return new WaitForSeconds(secondPerFillStep);
            }

            // Four highlight flashes: two of 0.2 seconds and two of 0.1 seconds.
            yield return ToggleHighlight(0.2f);

            yield return ToggleHighlight(0.2f);

            yield return ToggleHighlight(0.1f);

            yield return ToggleHighlight(0.1f);

            Debug.Log("miniWindow set fillNull");
            // Cleared before Hide so a finished fill is not treated as running and its tooltip
            // sync is not cancelled.
            fillCC = null;

            if (syncTooltip && syncTooltip.gameObject.activeSelf)
            {
                syncTooltip.OnSyncCompleted();
            }

            Hide(direct: false, fromCompletion: true);
        }

        /// <summary>
        /// Runs in place of the rest of FillBar when the fill is skipped.
        /// </summary>
        private void OnFillBarSkip()
        {
            if(!skipCompletesLoading)
            {
                // The restart skips the sound and OnStartSync and does not reset the bar; an
                // inactive or disabled component gets no new fill.
                fillCC = null;
                if (!isActiveAndEnabled) return;
                fillCC = this.StartSkippableCoroutine(FillBar(false), OnFillBarSkip);
                return;
            }

            loadingBar.fillAmount = 1f;
            if (loadingTXT)
            {
                loadingTXT.text = "100%";
            }
            if (syncTooltip && syncTooltip.gameObject.activeSelf)
            {
                syncTooltip.SetFill(1f);
                syncTooltip.OnSyncCompleted();
            }

            fillCC = null;

            // Finishes at once: the completion event fires and the window collapses without
            // animation.
            Hide(true, true);
        }

        private IEnumerator ToggleHighlight(float delay)
        {
            loadingBarHL.SetActive(true);
            yield return new WaitForSeconds(delay);
            loadingBarHL.SetActive(false);
        }

        /// <summary>
        /// Predicted fill time for the given step delay, for example CeilToInt(1 / 0.01) × 0.07 = 7
        /// seconds; pauses and highlight flashes are not counted.
        /// </summary>
        public float GetFillDuration(float _secondPerFillStep)
        {
            float step = Time.timeScale > 1 ? 0.1f : 0.01f;
            return Mathf.CeilToInt(1f / step) * _secondPerFillStep;
        }

        public void Hide(bool direct, bool fromCompletion = false)
        {
            Debug.Log("miniWindow " + gameObject.transform.parent?.parent?.name + "/" + gameObject.name + " HIDE");

            if (fillCC != null)
            {
                if(syncTooltip != null && syncTooltip.gameObject.activeSelf)
                {
                    syncTooltip.OnCancelSync();
                }

                this.StopSkippableCoroutine(fillCC);
            }

            highlight.DOKill();
            gameObject.transform.DOKill();

            // Only completions run the dynamic event; onWindowEndsAnimation fires on every hide.
            if(fromCompletion)
            {
                OnAnimCompleteDynamicEvent?.Invoke();
            }

            onWindowEndsAnimation?.Invoke();

            if (direct)
            {
                highlight.SetTransparency(0f);
                gameObject.transform.localScale = new Vector3(0f, 0f, 0f);

                EndHide();
            }
            else
            {
                // The highlight fades in over 0.3 seconds while the window shrinks to zero in 0.25
                // seconds; EndHide then runs.
                highlight.SetTransparency(0f);
                highlight.DOFade(1f, 0.3f);

                gameObject.transform.DOScale(new Vector3(0f, 0f, 0f), 0.25f).OnComplete(EndHide);
            }
        }

        public void EndHide()
        {
            Debug.Log("miniWindow " + gameObject.transform.parent?.parent?.name + "/" + gameObject.name + "  HIDE ENDS | canAutoDelete = " + canAutoDelete);

            // Only windows that have a completion delegate and may auto-delete are destroyed; the
            // rest are deactivated and can be shown again.
            if (OnAnimCompleteDynamicEvent != null && canAutoDelete)
            {
                UnityEngine.GameObject.Destroy(gameObject);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }

        public void RemoveSyncTooltipLink_FromTooltip()
        {
            Debug.Log("miniWindow RemoveSyncTooltipLink_FromTooltip");
            // After this, later fill steps and hides skip the tooltip.
            syncTooltip = null;
        }

        /// <summary>
        /// Tweens the bar to full over one second, with no text update, tooltip or hide.
        /// </summary>
        public void FillBarBasic()
        {
            loadingBar.DOFillAmount(1f, 1f);
        }
    }
}
