/*
 * Shared behaviour for video windows. A static hook placed in ProgramsBridge tells the listed
 * player and recorder programs that the chair was left, and those showing on the nearest OS pause
 * playback. The generic subclass turns confirmed playback actions into shader values on its raw
 * image and refreshes the playback buttons. It also maps keyboard keys to playback actions.
 * Subclasses must override GetRawImage and GetPlaybackControls, because the base versions return
 * null and both are dereferenced here.
 */
using IFSCL.AbstractWorld;
using IFSCL.Cutscenes;
using IFSCL.RealWorld;
using IFSCL.UI;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public abstract class Generic_PrgVideo : ProgramsF
    {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static new void RegisterProgramsBridge()
        {
            ProgramsBridge.videoOnLeaveChairAll = OnLeaveChair_All;
        }

        public static void OnLeaveChair_All()
        {
            // Does nothing before the game scene exists and finishes initialising, or while a
            // restart is in progress.
            if (!GameScene.Instance || !GameScene.initEnd || RAZ.isRestarting)
            {
                return;
            }
            GetAByOS<PrgVideoPlayer>(OSTarget.Tablet).OnLeaveChair();
            GetAByOS<PrgVideoPlayer>(OSTarget.Communicator).OnLeaveChair();
            GetAByOS<PrgVideoPlayer>(OSTarget.Cp).OnLeaveChair();
            GetAByOS<PrgVideoWebmPlayer>(OSTarget.Tablet).OnLeaveChair();
            GetAByOS<PrgVideoWebmPlayer>(OSTarget.Communicator).OnLeaveChair();
            GetAByOS<PrgVideoWebmPlayer>(OSTarget.Cp).OnLeaveChair();
            // Only the tablet recorder is notified, unlike the players, which are notified on all
            // three targets.
            GetAByOS<PrgVideoRecorder>(OSTarget.Tablet).OnLeaveChair();
        }
    }
    public class Generic_PrgVideo<TGraph> : Generic_PrgVideo where TGraph : FContentPrefab
    {
        #region CommonREF
        public TGraph graph { get; private set; }
        public override void OnFContentCreated(FContentPrefab fenetreGameObject)
        {
            this.graph = fenetreGameObject.GetComponent<TGraph>();
            if (this.graph == null)
            {
                MSG.AffCriticalInfo(GetType().Name + " couldn't find graph " + typeof(TGraph).Name, null, true);
            }
            base.OnFContentCreated(fenetreGameObject);
        }
        #endregion

        #region IFSCL.B30

        public void OnLeaveChair()
        {
            // Pauses only if the window is open, the nearest OS is this window's target, and the
            // shared player is neither paused nor stopped. The diary-stopped notice is shown only
            // outside cutscenes and fades, and only when the canvas exists.
            if (IsOpen(false) && Pupitre.GetClosestOs() == this.osTarget && VideoPlayer3D.Instance.currentPlaybackValue != PlaybackActions.pause && VideoPlayer3D.Instance.currentPlaybackValue != PlaybackActions.stop)
            {
                this.graph.CallPlaybackAction(PlaybackActions.pause);
                if (!CutsceneManager.IsPlayingCutscene() && !FadeManager.IsFadingScreen() && RealWorldCanvas.instance)
                {
                    RealWorldCanvas.instance.DisplayDiaryStopped();
                }
            }
        }

        public void OnPlaybackActionConfirmed(PlaybackActions _playbackValue)
        {
            // Each action picks four shader values in the order scanline speed, density,
            // displacement, noise. Pause gives 0, 500, 0.02, 100. Play and any other unlisted
            // action give 0.02, 500, 0.001, 0.01.
            switch (_playbackValue)
            {
                case PlaybackActions.pause:
                {
                    this.SetRawImageMaterialEffects(0f, 500, 0.02f, 100f);
                    break;
                }
                case PlaybackActions.forward:
                case PlaybackActions.nextChapter:
                {
                    this.SetRawImageMaterialEffects(0.02f, 1000, 0.1f, 100f);
                    break;
                }
                case PlaybackActions.fastforward:
                case PlaybackActions.speedyforward:
                {
                    this.SetRawImageMaterialEffects(0.02f, 500, 0.3f, 100f);
                    break;
                }
                default:
                {
                    this.SetRawImageMaterialEffects(0.02f, 500, 0.001f, 0.01f);
                    break;
                }
            }
            this.GetPlaybackControls().UpdateButtonsStatus(_playbackValue);
        }

        /// <summary>
        /// The property names must match the raw image material's shader. The material is fetched
        /// through GetRawImage on every call.
        /// </summary>
        public void SetRawImageMaterialEffects(float scanlinesSpeed, int scanlinesDensity, float displacement, float noise)
        {
            this.GetRawImage().material.SetFloat("_scanlinesSpeed", scanlinesSpeed);
            this.GetRawImage().material.SetInt("_scanlinesDensity", scanlinesDensity);
            this.GetRawImage().material.SetFloat("_displacement", displacement);
            this.GetRawImage().material.SetFloat("_noise", noise);
        }

        public virtual RawImage GetRawImage()
        {
            return null;
        }

        public virtual UiPlaybackControls GetPlaybackControls()
        {
            return null;
        }
        
        public override void OnKeyboardShortcuts()
        {
            // Defaults are Q, W, E, R, T. Under a French system language the first two become A
            // and Z, and the rest stay the same.
            KeyCode KeyCode_qLeft = KeyCode.Q;
            KeyCode KeyCode_zRight = KeyCode.W;
            KeyCode KeyCode_ePause = KeyCode.E;
            KeyCode KeyCode_rForwards = KeyCode.R;
            KeyCode KeyCode_tSpeedyForwards = KeyCode.T;
            if (Application.systemLanguage == SystemLanguage.French)
            {
                KeyCode_qLeft = KeyCode.A;
                KeyCode_zRight = KeyCode.Z;
                KeyCode_ePause = KeyCode.E;
                KeyCode_rForwards = KeyCode.R;
                KeyCode_tSpeedyForwards = KeyCode.T;
            }
            // Each key is tested independently, so several actions can be sent in one frame. The
            // first key sends fastforward and the second sends nextChapter.
            if (Input.GetKeyDown(KeyCode_qLeft))
            {
                this.graph.CallPlaybackAction(PlaybackActions.fastforward);
            }
            if (Input.GetKeyDown(KeyCode_tSpeedyForwards))
            {
                this.graph.CallPlaybackAction(PlaybackActions.speedyforward);
            }
            if (Input.GetKeyDown(KeyCode_rForwards))
            {
                this.graph.CallPlaybackAction(PlaybackActions.forward);
            }
            if (Input.GetKeyDown(KeyCode_zRight))
            {
                this.graph.CallPlaybackAction(PlaybackActions.nextChapter);
            }
            // The pause key toggles: it sends play when the shared player is paused, otherwise
            // pause.
            if (Input.GetKeyDown(KeyCode_ePause))
            {
                if (VideoPlayer3D.Instance.currentPlaybackValue == PlaybackActions.pause)
                {
                    this.graph.CallPlaybackAction(PlaybackActions.play);
                    return;
                }
                this.graph.CallPlaybackAction(PlaybackActions.pause);
            }
        }
        #endregion
    }
}
