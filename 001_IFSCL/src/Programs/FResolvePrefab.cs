/*
 * Shows a short-lived resolve window tinted by a color name, which closes itself two seconds after
 * startTimer. Every instance registers in a static list on PostInit, and RazALL empties that list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FResolvePrefab : FContentPrefab<PrgResolve>
    {
        /// <summary>
        /// Filled by PostInit and emptied only by RazALL; nothing here removes a single closed
        /// instance.
        /// </summary>
        public static List<FResolvePrefab> liste = new List<FResolvePrefab>();

        public Coroutine myTimer;

        public AudioSource anomalieBoucle;
        public Image bg;

        public Sprite resolveBgColor_green;
        public Sprite resolveBgColor_yellow;
        public Sprite resolveBgColor_blue;
        public Sprite resolveBgColor_purple;

        public GameObject icon_green;
        public GameObject icon_yellow;
        public GameObject icon_blue;
        public GameObject icon_purple;

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            liste.Add(this);
        }

        public static void RazALL()
        {
            liste.Clear();
        }

        #region Timer

        public void startTimer()
        {
            // The handle is kept so razTimer can cancel the pending close; calling startTimer
            // again overwrites it without stopping the earlier coroutine.
            myTimer = StartCoroutine(AutoClose());
        }

        /// <summary>
        /// Stops the pending close if one was started; myTimer is not reset, so it still holds the
        /// stopped handle.
        /// </summary>
        public void razTimer()
        {
            if (myTimer != null)
                StopCoroutine(myTimer);
        }

        #endregion

        /// <summary>
        /// Matching is by exact lowercase name, and any other string changes nothing. Icons are
        /// only switched on here, so a second call with another color leaves the first icon active
        /// too.
        /// </summary>
        public void SetColor(string _color)
        {
            switch (_color)
            {
                case ("purple"): icon_purple.SetActive(true); bg.sprite = resolveBgColor_purple; break;
                case ("yellow"): icon_yellow.SetActive(true); bg.sprite = resolveBgColor_yellow; break;
                case ("blue"): icon_blue.SetActive(true); bg.sprite = resolveBgColor_blue; break;
                case ("green"): icon_green.SetActive(true); bg.sprite = resolveBgColor_green; break;
            }
        }

        public IEnumerator AutoClose()
        {
            yield return new WaitForSeconds(2.0f);
            // The window may already have been closed by other means during the wait, so CloseWin
            // is only called while it is still open.
            if (logicAction.IsOpen())
            {
                logicAction.CloseWin();
            }
            if (myTimer != null)
                StopCoroutine(myTimer);
        }
    }
}
