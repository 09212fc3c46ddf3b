/*
 * Plays a VideoDiaryFile through the shared VideoPlayer3D singleton inside a window. QueueVideo
 * plays the file at once and brings the window to the front if the window is open. Otherwise it
 * stores the file in nextVideo and opens the window, and OnOpenStarted then plays it. Opening
 * fades the overlay out and shows the raw image; closing fades back, clears nextVideo, then stops
 * playback and hides the player. OnEnterDiary writes a file-name label built from the diary's
 * source and date.
 */
using DG.Tweening;
using IFSCL.AbstractWorld;
using IFSCL.Database;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class PrgVideoRecorder : Generic_PrgVideo<FVideoRecorderPrefab>
    {
        public GameObject cg;
        private VideoDiaryFile nextVideo;
        public Annexe annexeCaction;
        public int currentVideoZoomValue = 35;

        public override void OnGraphCreated()
        {
            graph.OnInit();
            graph.animator = VideoPlayer3D.Instance.GetComponent<Animator>();
            RemoveInfoText();
        }

        public override RawImage GetRawImage()
        {
            return graph.rawImage;
        }

        public override UiPlaybackControls GetPlaybackControls()
        {
            return graph.playbackControls;
        }
        
        public void RemoveInfoText()
        {
            if (graph)
            {
                graph.fileTXT.text = "";
            }
        }

        public void QueueVideo(VideoDiaryFile _diaryFile)
        {
            // Ignores a repeat request for the file already stored in nextVideo while IsOpen(true)
            // is false.
            if (nextVideo == _diaryFile && !IsOpen(true))
                return;

            Debug.Log("QueueDiaryFile");
            
            if (IsOpen())
            {
                CallVideo(_diaryFile);
                PushFront();
            }
            else
            {
                // Held until OnOpenStarted, which plays it once Execution has begun opening the
                // window.
                nextVideo = _diaryFile;
                Execution();
            }
        }

        public void CallPlayPauseDelayed()
        {
            graph.StartCoroutine(graph.PauseDelay());
        }

        public override void OnOpenCall()
        {
            // Sets the fade overlay and hides the video image until OnOpenFinished fades the
            // overlay to zero and enables the image again.
            graph.fade.SetTransparency(1);
            graph.rawImage.enabled = false;
        }

        public override void OnOpenStarted(bool direct)
        {
            // The source is set to FOXIT before any queued file is played.
            VideoPlayer3D.Instance.SetVideoSource(DiarySource.FOXIT);
            VideoPlayer3D.Instance.Show(false);
            
            if (nextVideo != null)
            {
                CallVideo(nextVideo);
            }
        }

        public override void OnOpenFinished(bool direct)
        {
            // Kills any running tween on the overlay, such as the close fade, so the two fades do
            // not run against each other.
            graph.fade.DOKill();
            graph.fade.DOFade(0f, 0.5f);
            graph.rawImage.enabled = true;
        }

        private void CallVideo(VideoDiaryFile _diaryFile)
        {
            Debug.Log("CallVideo");
            VideoPlayer3D.Instance.PlayFile(_diaryFile);
        }

        public void OnEnterDiary(VideoDiaryFile _diaryFile) 
        {
            // Does nothing outside play mode.
            if(!Application.isPlaying)
                return;
            
            // For a FOXIT diary the label reads "F_" + GetDate2() + ".gpbs"; a STOCKAGE_DECODEUR
            // diary uses "S_"; any other source shows UNKNOWN.gpbs.
            if (_diaryFile.source == DiarySource.FOXIT)
            {
                graph.fileTXT.text = "F_" + _diaryFile.GetDate2() + ".gpbs";
            }
            else if (_diaryFile.source == DiarySource.STOCKAGE_DECODEUR)
            {
                graph.fileTXT.text = "S_" + _diaryFile.GetDate2() + ".gpbs";
            }
            else
                graph.fileTXT.text = "UNKNOWN.gpbs";
        }

        public override void OnCloseStarted(bool direct = false)
        {
            graph.fade.DOKill();
            // The image is disabled only when the 0.1 s fade completes, not at the start of the
            // close.
            graph.fade.DOFade(0, 0.1f).OnComplete(() => graph.rawImage.enabled = false);
            // Cleared so that a later opening does not replay the previous queued file.
            nextVideo = null;
        }

        public override void OnCloseFinished()
        {
            graph.CallPlaybackAction(PlaybackActions.STOP);
            VideoPlayer3D.Instance.Hide(false);
        }
    }
}
