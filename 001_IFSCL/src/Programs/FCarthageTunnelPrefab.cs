/*
 * Drives the visual side of a tunnel-opening window. The open and close callbacks tell the logic
 * object that the animation has finished, and they switch the second barrette animator on or off.
 * Update copies the circle fill into a percentage label and a highlight ring. Each sound method
 * plays a one-shot clip from the shared sound bank through the logic object. The blip plays only
 * while the logic reports the window as open.
 */
using IFSCL;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FCarthageTunnelPrefab : FContentPrefab<PrgCarthageTunnel>
    {
        public Animator animator;
        public CountdownDisplay CU_Display;
        public Text countCircle;
        public Image tunnelCircleHighlight;
        public TextMeshProUGUI sectorNameTXT;
        public Image circleFillValue;
        public Animator barrettesBox1;
        public Animator barrettesBox2;

        public void OnOpenAnimFinshed()
        {
            logicAction.OnOpenTunnelAnimFinshed();
            barrettesBox1.speed = 3;
            barrettesBox2.gameObject.SetActive(true);
        }

        /// <summary>
        /// Puts the barrette animators back in the state OnCloseAnimFinished leaves them in: normal
        /// speed with the second box hidden. Unlike that method, it does not notify the logic
        /// object.
        /// </summary>
        public void raz()
        {
            barrettesBox1.speed = 1;
            barrettesBox2.gameObject.SetActive(false);
        }

        public void OnCloseAnimFinished()
        {
            logicAction.OnCloseAnimFinished();
            barrettesBox1.speed = 1;
            barrettesBox2.gameObject.SetActive(false);
        }

        public void Update()
        {
            // Skipped while the fill image is inactive, so the label and highlight keep their last
            // values.
            if (circleFillValue.isActiveAndEnabled)
            {
                // A fill of 0 to 1 becomes a rounded-up percentage. For example, 0.421 becomes
                // 42.1, which Ceil turns into 43.
                countCircle.text = Mathf.Ceil(circleFillValue.fillAmount * 100).ToString();
                tunnelCircleHighlight.fillAmount = circleFillValue.fillAmount;
            }
        }

        public void PlaySoundCircle()
        {
            logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.tunnelOpenCircle, 1f);
        }

        public void PlaySoundZoom()
        {
            logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.tunnelZoom, 1f);
        }

        public void PlaySoundUnZoom()
        {
            logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.tunnelUnzoom, 1f);
        }

        public void PlaySoundBlip()
        {
            // Animation timing can fire the blip after closing starts, so it is silenced unless
            // the window is open.
            if (logicAction.IsOpen(false))
            {
                logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.tunnelBlip, 1f);
            }
        }

        public void PlaySoundSelection()
        {
            logicAction.PlayOneShot(Singleton<BanqueSonore>.Instance.data.tunnelSelect, 1f);
        }
    }
}
