/*
 * Shows side portraits of the fighters currently under lyoko control and ties the countdown
 * display to the fighter whose translation countdown is furthest along. UpdateContent rebuilds
 * everything in order. It detaches the display from the previously chosen fighter, refills the
 * portraits in list order, picks the new fighter, attaches the display to that fighter's
 * countdown, and moves the selection line under its portrait.
 */
using IFSCL.Programs;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace IFSCL.Programs
{
    public class SideScreenTranslationPanel : MonoBehaviour, ISideScreenTranslationPanel
    {
        public SidePortraitsTLS[] portraits = new SidePortraitsTLS[0];
        [UnityEngine.Serialization.FormerlySerializedAs("countdownDisplay")]
        public CountdownDisplay CU_Display;
        /// <summary>
        /// Kept between calls so the next UpdateContent can detach CU_Display from this fighter's
        /// countdown before choosing again.
        /// </summary>
        LyokoGuerrier lwWithLowestTiming;

        public RectTransform selectionLine;

        public void UpdateContent()
        {
            if (lwWithLowestTiming != null && lwWithLowestTiming.replikaGuide != null)
            {
                lwWithLowestTiming.replikaGuide.CU_Translation.RemoveDynamicDisplay(CU_Display);
            }
            List<LyokoGuerrier> translatedless = new List<LyokoGuerrier>();
            // Skips entries equal to CharacterBase.nulle and keeps only fighters whose controle is
            // lyoko, in translatedList order.
            foreach (var lwChar in VarG.translatedList)
            {
                if (lwChar != CharacterBase.nulle)
                {
                    if (LyokoGuerrier.GetByCharacter(lwChar).controle == XanaControlStatus.lyoko)
                        translatedless.Add(LyokoGuerrier.GetByCharacter(lwChar));
                }
            }

            for (int i = 0; i < portraits.Length; i++)
            {
                // Portraits beyond the kept fighters are set up with null, and fighters beyond the
                // portrait count get no portrait.
                if (i < translatedless.Count)
                {
                    string sN = "tlsSidePortrait_" + translatedless[i].GetLyokoCostumeName();
                    portraits[i].Setup(translatedless[i], DataLoader.GetByKey(DataDictionaryLabel.texture, sN));
                }
                else
                {
                    portraits[i].Setup(null, null);
                }
            }
            // max holds the largest share of time spent seen so far, so the fighter whose countdown
            // has the least time left is picked.
            float max = 0;

            lwWithLowestTiming = null;
            foreach (var lw in translatedless)
            {
                
                if (lw.replikaGuide != null)
                if (lw.replikaGuide.CU_Translation != null)
                {
                   var span = lw.replikaGuide.CU_Translation.GetSpanTimeSinceStartupPoint();
                   // Uses strictly greater, so ties keep the earlier fighter, and if no span
                   // exceeds 0 no fighter is chosen and nothing is attached. For example, spans of
                   // 0.4 and 0.7 choose the second fighter.
                   if(span > max)
                   {
                        max = span;
                        lwWithLowestTiming = lw;
                   }
                }
            }
            // Reset with null before being attached to the chosen fighter's countdown.
            CU_Display.Setup(null);
            lwWithLowestTiming?.replikaGuide.CU_Translation.AddDynamicDisplay(CU_Display);


            foreach (var item in portraits)
            {
                if (item.linkedLW == lwWithLowestTiming)
                {
                    // Only the x position follows the portrait; the line keeps its own y.
                    selectionLine.anchoredPosition = new Vector3(item.GetComponent<RectTransform>().anchoredPosition.x, selectionLine.anchoredPosition.y);
                    break;
                }
            }
        }

        public void PrintHasUnit()
        {
            Debug.Log("countdownDisplay.unit" + CU_Display.unit);
        }

        /// <summary>
        /// Show and Hide toggle the object immediately, whatever direct is.
        /// </summary>
        public void Hide(bool direct)
        {
            gameObject.SetActive(false);
        }

        public void Show(bool direct)
        {
            gameObject.SetActive(true);
        }
    }
}
