/*
 * Holds a web input field with a highlight image that flashes. Each highlight call first kills
 * running tweens and resets transparency to 0, so restarting a flash always begins from invisible.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

namespace IFSCL.Programs.Web
{
    public class WebInputContainer : MonoBehaviour
    {
        public TextMeshProUGUI inputField;
        public Image dotLine;
        public Image highlight;

        public int maxChars = 5;

        public void DoHighlight()
        {
            highlight.DOKill();
            highlight.SetTransparency(0);
            highlight.gameObject.SetActive(true);

            // Two yoyo loops fade in over 0.5 seconds and back out over 0.5 seconds, about one
            // second in all, and the highlight is then deactivated.
            highlight.DOFade(1f, 0.5f).SetLoops(2, LoopType.Yoyo).OnComplete(delegate { highlight.gameObject.SetActive(false); });
        }

        public void DoHighlightQuick()
        {
            highlight.DOKill();
            highlight.SetTransparency(0);
            highlight.gameObject.SetActive(true);

            // Fades in over 0.3 seconds and is then deactivated at full opacity, without fading
            // out.
            highlight.DOFade(1f, 0.3f).OnComplete(delegate { highlight.gameObject.SetActive(false); });
        }
    }
}
