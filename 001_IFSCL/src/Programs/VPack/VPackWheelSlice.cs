/*
 * Draws one wheel slice with a UICircle and animates it in by shrinking its padding. Setup applies
 * a given color, while SetupEmpty and Raz use a fixed HTML color for slices without data. Each
 * change marks the vertices dirty so the circle mesh is rebuilt.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI.Extensions;

namespace IFSCL.Programs.VPack
{
    public class VPackWheelSlice : MonoBehaviour
    {
        public UICircle uiCircle;

        public float paddingSpeed = 0.4f;
        public Ease easeType;

        public void Setup(Color color, int index)
        {
            uiCircle.enabled = true;
            uiCircle.Padding = 0;
            uiCircle.SetVerticesDirty();
            uiCircle.color = color;

            AnimateIn(index);
        }

        public void SetupEmpty(int index)
        {
            uiCircle.enabled = true;
            uiCircle.Padding = 0;
            uiCircle.SetVerticesDirty();
            // The color only changes if the string parses; otherwise the previous color stays.
            if (ColorUtility.TryParseHtmlString("#1F3E59", out Color col))
            {
                uiCircle.color = col;
            }
            AnimateIn(index);
        }

        public void AnimateIn(int index)
        {
            // Tweens the padding from 80 down to 0 over paddingSpeed seconds, cast to int, after a
            // delay of index/10 s, so slice 3 starts 0.3 s after slice 0; OnUpdate marks the
            // vertices dirty on every step so each new padding is drawn.
            DOTween.To(x => uiCircle.Padding = (int)x, 80, 0, paddingSpeed).SetEase(easeType).SetDelay(index / 10f).OnUpdate(delegate () { this.uiCircle.SetVerticesDirty(); });
        }

        public void OnSelect()
        {
            MSG.AffDebugInfo("slice selected");
        }

        public void Raz()
        {
            // Unlike SetupEmpty, this neither enables the circle nor replays the intro.
            if (ColorUtility.TryParseHtmlString("#1F3E59", out Color col))
            {
                uiCircle.color = col;
            }
            uiCircle.SetVerticesDirty();
            uiCircle.Padding = 0;
        }

        public void TestPadding()
        {
            uiCircle.color = Color.white;
            uiCircle.SetVerticesDirty();
            uiCircle.Padding = 0;
        }

        /// <summary>
        /// Same as TestPadding, but it also replays the intro with no delay.
        /// </summary>
        public void TestPadding2()
        {
            uiCircle.color = Color.white;
            uiCircle.SetVerticesDirty();
            uiCircle.Padding = 0;
            AnimateIn(0);
        }
    }
}
