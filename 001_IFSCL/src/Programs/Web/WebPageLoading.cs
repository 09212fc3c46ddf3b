/*
 * Loading page. ShowDelegate shows it, sweeps a mask in and starts WaitLoad, which fills a bar in
 * random steps, then fades the page out and calls the stored callback.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace IFSCL.Programs.Web
{
    public class WebPageLoading : WebPage
    {

        public delegate void AnimCompletingDelegate();

        /// <summary>
        /// Holds only the latest callback; each ShowDelegate call replaces it.
        /// </summary>
        public event AnimCompletingDelegate newEvent;

        public Image mask;
        public CanvasGroup canvasGroup;
        public Image loadFill;


        public override void SetSkin(WebPageSkin _skin, Color _baseColor)
        {
            loadFill.color = _baseColor;
        }

        public void ShowDelegate(AnimCompletingDelegate _delegate = null)
        {
            newEvent = _delegate;
            base.ShowFromCall();
            canvasGroup.alpha = 1f;
            mask.DOKill();
            mask.fillAmount = 0f;
            mask.DOFillAmount(1f, 0.5f);
            StartCoroutine(WaitLoad());
        }

        /// <summary>
        /// Each 0.1 s step adds between 0.05 and 0.2, so loading takes roughly 5 to 20 steps, or
        /// 0.5 to 2 s. The callback fires as the fade starts, not after it ends.
        /// </summary>
        public IEnumerator WaitLoad()
        {
            float totalLoad = 0f;

            while (totalLoad < 1f)
            {
                totalLoad += Mathf.Clamp(Random.Range(0.05f, 0.2f), 0f, 1f);
                loadFill.DOComplete();
                loadFill.DOFillAmount(totalLoad, 0.1f);
                yield return new WaitForSeconds(0.1f);
            }
            Hide(false);

            newEvent?.Invoke();
        }

        /// <summary>
        /// A direct hide is immediate; otherwise the page fades to alpha 0 over 0.5 s and then
        /// deactivates. Unlike the base Hide, this leaves the scroll position and selection
        /// untouched.
        /// </summary>
        public override void Hide(bool _direct)
        {
            if (_direct)
            {
                mask.fillAmount = 0f;
                canvasGroup.alpha = 0f;
                gameObject.SetActive(false);
            }
            else
            {
                mask.fillAmount = 1f;
                canvasGroup.alpha = 1f;
                canvasGroup.DOFade(0f, 0.5f).OnComplete(delegate
                {
                    gameObject.SetActive(false);
                });
            }
        }
    }
}
