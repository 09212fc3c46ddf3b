/*
 * Shows which transfer protocol mode is active, read from VarG.otherData.transferPtcModeVirtual.
 * It recolours the state text, arrow, dashed lines, video and sine image, and switches the video
 * clip to match. UpdateOnChange applies the state at once when direct is true and animates it
 * otherwise; opening the window uses direct. LogHistory appends lines to a text log.
 */
using DG.Tweening;
using IFSCL.Save;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

namespace IFSCL.Programs
{
    public class FTransferProtocolsPrefab : FContentPrefab<PrgTransferProtocols>
    {
        #region Variables

        public TextMeshProUGUI stateTXT;
        public TextMeshProUGUI historyTXT;

        public Toile toile;

        public Image loadBar;

        public Color textColorOff;
        public Color textColorOn;
        public Color lightYellow;

        public Image dashedLines1;
        public Image dashedLines2;


        public VideoClip terrestrialClip;
        public VideoClip virtualClip;
        public PausableVideoPlayer videoPlayer;

        public Image movingArrow;

        public RawImage largeSine; //relative to state          

        #endregion


        public override void OnOpenStarted(bool direct)
        {
            // Opening always uses the direct path, so no sound plays and the virtual bar is set
            // full at once.
            UpdateOnChange(true);
        }

        public void UpdateOnChange(bool direct)
        {
            if (VarG.otherData.transferPtcModeVirtual)
            {
                stateTXT.text = MSG.GetWord("transfptc_virtual");
                stateTXT.color = textColorOn;

                movingArrow.color = textColorOn;
                dashedLines1.color = textColorOn;
                dashedLines2.color = textColorOn;

                videoPlayer.control.clip = virtualClip;
                videoPlayer.GetComponent<RawImage>().color = textColorOn;

                if (direct)
                    largeSine.color = lightYellow;
                else
                {
                    // The sine colour change waits 0.25 s, then runs over 1 s.
                    largeSine.DOColor(lightYellow, 1).SetDelay(0.25f);
                }
                

                if (direct)
                {
                    // Direct virtual state: the bar is set full and toile completes without its
                    // animated flag; the animated path fills the bar from 0 to 1 over 1 s and
                    // plays the virtual sound.
                    loadBar.fillAmount = 1;
                    toile.Complete(false, false, false);
                }
                else
                {
                    loadBar.fillAmount = 0;
                    loadBar.DOFillAmount(1, 1);
                    toile.Complete(true, false, false);
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.transfPtc_virtual);
                }
                
            }
            else
            {
                if (direct)
                {
                    largeSine.color = textColorOff;
                }
                else
                {
                    largeSine.DOColor(textColorOff, 1).SetDelay(0.25f);
                    // The terrestrial sound only plays on the animated path.
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.transfPtc_terrestrial);
                }


                stateTXT.text = MSG.GetWord("transfptc_terrestrial");
                stateTXT.color = textColorOff;

                movingArrow.color = textColorOff;

                videoPlayer.control.clip = terrestrialClip;
                dashedLines1.color = textColorOff;
                dashedLines2.color = textColorOff;

                videoPlayer.GetComponent<RawImage>().color = textColorOff;

                // Unlike the virtual branch, the bar drains from 1 to 0 over one second and toile
                // completes with its first flag set, whatever direct is.
                toile.Complete(true, false, false);
                loadBar.fillAmount = 1;
                loadBar.DOFillAmount(0, 1);
            }
        }

        public void LogHistory(string _txt)
        {
            // Each entry ends with a newline, so the newest line is last; the log has no length
            // limit.
            historyTXT.text += _txt + "\n";
        }
    }
}
