/*
 * Selection page that moves a crosshair onto one of eight preset satellite positions, chosen at
 * random, on every selection change.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using IFSCL.Programs.Web;
using DG.Tweening;

namespace IFSCL.Programs.Web
{
    public class WebPageMeteoreSelection : WebPage
    {
        public List<Transform> CrdSats;

        public Image cible;
        public Image cibleLigneV;
        public Image cibleLigneH;

        /// <summary>
        /// Runs the base selection first, then picks k from 0 to 7, so CrdSats needs at least eight
        /// entries. The horizontal line takes the target's y, the vertical line its x and the
        /// reticle the full position, each easing out over 1 s. This also runs when the selection
        /// is cleared.
        /// </summary>
        public override void SetSelectedItem(WebItemData _a)
        {
            if (!HasSelection())
            {
                return;
            }

            base.SetSelectedItem(_a);
            int k = UnityEngine.Random.Range(0, 8);
            cibleLigneH.transform.DOLocalMove(new Vector3(cibleLigneH.transform.localPosition.x, CrdSats[k].localPosition.y), 1f, false).SetEase(Ease.OutExpo);
            cibleLigneV.transform.DOLocalMove(new Vector3(CrdSats[k].localPosition.x, cibleLigneV.transform.localPosition.y), 1f, false).SetEase(Ease.OutExpo);
            cible.transform.DOLocalMove(CrdSats[k].localPosition, 1f, false).SetEase(Ease.OutExpo);
        }
    }
}
