/*
 * Shows one costume feed statistic as a label and an animated fill image. Depending on isCurve, it
 * shows either a curve picture chosen by the stored value or the raw number. UpdateValues reads
 * the value for feedType from a CostumeFeedValues, and each refresh tweens the image fill back up
 * to full.
 */
using DG.Tweening;
using IFSCL;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class CostumeFeedBar : MonoBehaviour
    {
        public Image picture;
        public TextMeshProUGUI TXTName;
        public TextMeshProUGUI TXTValue;
        public bool isCurve;
        public CostumeFeedInfo feedType;
        
        public Sprite curveDecelerating;
        public Sprite curveCubic;
        public Sprite curveLogistic;
        public Sprite curveExponential;

        public void UpdateValues(CostumeFeedValues values)
        {
            // The label comes from the translated word for the enum name of feedType.
            TXTName.text = MSG.GetWord(feedType.ToString());

            if (isCurve)
            {
                if (values.IsValueEmpty(feedType))
                {
                    picture.fillAmount = 0f;
                    return;
                }

                int _eq = values.GetByFeedType(feedType);

                // The stored value picks one of four curve sprites: 0 logistic, 1 exponential, 2
                // decelerating, 3 cubic. Any other value keeps the current sprite but still runs
                // the fill tween.
                switch (_eq)
                {
                    case 0:
                        // The fill drops to empty only when the sprite changes, so the tween below
                        // replays the fill for a new curve and leaves an unchanged one full.
                        if (picture.sprite != curveLogistic)
                            picture.fillAmount = 0f;
                        picture.sprite = curveLogistic;
                        break; 
                    case 1:
                        if (picture.sprite != curveExponential)
                            picture.fillAmount = 0f;
                        picture.sprite = curveExponential;
                        break; 
                    case 2:
                        if (picture.sprite != curveDecelerating)
                            picture.fillAmount = 0f;
                        picture.sprite = curveDecelerating;
                        break; 
                    case 3:
                        if (picture.sprite != curveCubic)
                            picture.fillAmount = 0f;
                        picture.sprite = curveCubic;
                        break; 
                }

                // DOTween animates fillAmount to 1 over one second.
                picture.DOFillAmount(1f, 1f);
            }
            else
            {
                // An empty value shows a dash placeholder with an empty bar and starts no tween.
                if (values.IsValueEmpty(feedType))
                {
                    TXTValue.text = " --- ";
                    picture.fillAmount = 0f;
                    return;
                }

                TXTValue.text = values.GetByFeedType(feedType).ToString();
                picture.DOFillAmount(1f, 1f);
            }
        }
    }
}
