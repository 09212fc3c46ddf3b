/*
 * Shows the sync progress of one mini window as a fill bar, with the same caption in a light and a
 * dark text. ResetVis returns it to the ready state on Start and on every enable. OnStartSync,
 * OnCancelSync and OnSyncCompleted switch the caption and color, and SetFill moves the bar in
 * between.
 */
using IFSCL;
using IFSCL.RealWorld;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

namespace IFSCL.Programs { 
    public class ReadySyncTooltip : MonoBehaviour
    {
        public static Color baseColor = new Color32(12,33,38,255);

        public Image fill;
        public TextMeshProUGUI lightTXT;
        public TextMeshProUGUI darkTXT;

        public MiniWindow miniWindowLink;

        public void Start()
        {
            ResetVis();
        }

        public void OnEnable()
        {
            ResetVis();
        }

        public void LinkToMiniWindow(MiniWindow _miniWindow)
        {
            miniWindowLink = _miniWindow;
        }

        public void ResetVis()
        {
            // The link is dropped only if the mini window still points at this tooltip. A tooltip
            // reset after being replaced therefore leaves the newer tooltip's link intact.
            if (miniWindowLink != null && miniWindowLink.syncTooltip == this)
            {
                miniWindowLink.RemoveSyncTooltipLink_FromTooltip();
                miniWindowLink = null;
            }

            fill.fillAmount = 0;
            lightTXT.text = MSG.GetSentence("readyForSync") + "...";
            darkTXT.text = MSG.GetSentence("readyForSync") + "...";
            fill.color = baseColor;
        }

        public void OnStartSync()
        {
            fill.fillAmount = 0;
            lightTXT.text = MSG.GetSentence("syncing") + "...";
            darkTXT.text = MSG.GetSentence("syncing") + "...";
            fill.color = baseColor;
        }

        public void OnCancelSync()
        {

            lightTXT.text = MSG.GetSentence("syncingCancel");
            darkTXT.text = MSG.GetSentence("syncingCancel");
            // Cancel shows a full red bar, whereas completion keeps whatever fill SetFill last set
            // and only restores the base color.
            fill.fillAmount = 1;
            fill.color = new Color32(180, 20, 50, 255);
        }

        public void OnSyncCompleted()
        {
            lightTXT.text = MSG.GetSentence("syncCompleted");
            darkTXT.text = MSG.GetSentence("syncCompleted");
            fill.color = baseColor;
        }

        public void SetFill(float a)
        {
            fill.fillAmount = a;

        }
    }
}
