/*
 * Switches the scan window's single video player and first audio source between a monoscan and a
 * superscan variant, each with its own text container. PostInit wires the video player's end and
 * frame events to the window logic, and the two Set methods only assign clips and swap which texts
 * are visible, without starting playback.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Video;

namespace IFSCL.Programs
{
    public class FMegascanPrefab : FContentPrefab <PrgMegascan> 
    {
        public GameObject containerMonoscanTexts;
        public GameObject containerSuperscanTexts;
        public List<TextMeshProUGUI> infoNumTours_monoscan;
        public List<TextMeshProUGUI> infoCrdTours_monoscan;
        public List<TextMeshProUGUI> infoNumTours_superscan; 
        public List<TextMeshProUGUI> infoCrdTours_superscan;
        public PausableVideoPlayer videoPlayer;
        public VideoClip monoscan;
        public VideoClip superscan;
        public AudioClip monoscanAudio;
        public AudioClip superscanAudio;

        /// <summary>
        /// Finds the video player among the children, inactive ones included, replacing any
        /// inspector value; removing each handler before adding it keeps one subscription if
        /// PostInit runs more than once.
        /// </summary>
        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            this.videoPlayer = base.GetComponentInChildren<PausableVideoPlayer>(true);
            this.videoPlayer.control.Stop();
            this.videoPlayer.control.loopPointReached -= this.logicAction.EndReachedDelegate;
            this.videoPlayer.control.loopPointReached += this.logicAction.EndReachedDelegate;
            this.videoPlayer.control.frameReady -= this.logicAction.OnFrameReady;
			this.videoPlayer.control.frameReady += this.logicAction.OnFrameReady;
        }

        public void SetSuperscanClip()
        {
            this.videoPlayer.control.clip = this.superscan;
            // Assumes the first audio source exists; its clip is swapped together with the video
            // clip so sound and picture match the chosen variant.
            this.audioSources[0].clip = this.superscanAudio;
            this.containerMonoscanTexts.gameObject.SetActive(false);
            this.containerSuperscanTexts.gameObject.SetActive(true);
        }

        public void SetMonoscanClip()
        {
            this.videoPlayer.control.clip = this.monoscan;
            this.audioSources[0].clip = this.monoscanAudio;
            this.containerMonoscanTexts.gameObject.SetActive(true);
            this.containerSuperscanTexts.gameObject.SetActive(false);
        }
    }
}
