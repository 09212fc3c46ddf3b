/*
 * Article page that shows a loading placeholder when opened and swaps it for the article scroll
 * view when OnLoadingArticleComplete is called.
 */
using UnityEngine;
using DG.Tweening;

namespace IFSCL.Programs.Web
{
    public class WebPageWarriorPrincess : WebPage
    {
        public GameObject loadingArticle;
        public GameObject scrollView;

        public override void ShowFromCall()
        {
            base.ShowFromCall();
            loadingArticle.SetActive(true);
            scrollView.SetActive(false);
        }

        /// <summary>
        /// The scroll view unfolds vertically from zero to full height over 0.25 s.
        /// </summary>
        public void OnLoadingArticleComplete()
        {
            loadingArticle.SetActive(false);
            scrollView.SetActive(true);
            scrollView.transform.localScale = new Vector3(1f, 0f, 1f);
            scrollView.transform.DOScaleY(1f, 0.25f);
        }
    }
}
