/*
 * Drives floating bubbles that show a LyokoGuide's health and AP bars, and an audio player window.
 * A bubble binds to its window's TGraph component when content is created, fills both bars when
 * the graph is created, and refreshes them on every timer tick while open. Once the target is gone
 * or the health bar is empty, it plays the disappear animation once and drains the health bar.
 * Subclasses pick the warrior in SetLG, and PrgBubbleFranz resolves the target guide inside
 * CanExecute; OnOpenCall reads target, so it has to be set first. The audio player keeps a
 * requested file in nextContent until its window opens, and stops playback when the window has
 * closed.
 */
namespace IFSCL.Programs
{
    using IFSCL.RealWorld;
    using IFSCL.VirtualWorld;

    using TMPro;

    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Non-generic base, so code can hold or test for any bubble program without naming its graph
    /// type.
    /// </summary>
    public abstract class Generic_PrgBubble : ProgramsF
    {
    }

    public abstract class Generic_PrgBubble<TGraph> : Generic_PrgBubble where TGraph : FGenericBubblePrefab
    {
        /// <summary>
        /// Bound in OnFContentCreated and null before that; it also stays null when the content has
        /// no TGraph component.
        /// </summary>
        public TGraph graph { get; private set; }
        public LyokoGuide target;
        public LyokoGuerrier lguerrier;
        /// <summary>
        /// Set when the disappear animation starts, so UpdateTimers plays it only once per fade;
        /// cleared on open and after close.
        /// </summary>
        public bool isDisappearing = false;

        public override void OnFContentCreated(FContentPrefab fenetreGameObject)
        {
            this.graph = fenetreGameObject.GetComponent<TGraph>();

            // A missing component is reported as critical, but the base call below still runs.
            if (this.graph == null)
            {
                MSG.AffCriticalInfo($"{this.GetType().Name} couldn't find graph {typeof(TGraph).Name}");
            }

            base.OnFContentCreated(fenetreGameObject);
        }

        public override void OnGraphCreated()
        {
            this.graph.hpBar.fillAmount = 1;
            this.graph.apBar.fillAmount = 1;
        }

        /// <summary>
        /// Empty hook; subclasses assign lguerrier here before CanExecute reads it.
        /// </summary>
        public virtual void SetLG()
        {
        }

        public override void OnOpenCall()
        {
            this.isDisappearing = false;
            // Starts the health bar from PV scaled by 100, so a PV of 100 gives a full bar.
            this.graph.hpBar.fillAmount = this.target.PV / 100;
        }

        public override void OnOpenStarted(bool direct)
        {
            this.graph.GetComponent<Animator>().Play("appear");
        }

        public override void OnCloseFinished()
        {
            this.graph.GetComponent<Animator>().Play("appear");
            this.isDisappearing = false;
        }

        public void OnVmapClick()
        {
            if (this.IsOpen())
            {
                this.PushFront();
                this.DoHighlightBorder();
            }
            else
            {
                this.Execution();
            }
        }

        public override void UpdateTimers()
        {
            if (!this.IsOpen())
            {
                return;
            }

            // A lost target or an empty bar switches the bubble to fading out.
            if (this.target == null || this.graph.hpBar.fillAmount <= 0)
            {
                if (!this.isDisappearing)
                {
                    this.isDisappearing = true;
                    this.graph.GetComponent<Animator>().Play("disappear");
                }

                // Drains 6 units per second, capped at 1 per frame; at 60 frames per second that
                // is about 0.1 per frame, so a full bar empties in roughly 10 frames.
                this.graph.hpBar.fillAmount -= Mathf.Clamp(6 * Time.deltaTime, 0f, 1f);
            }
            else
            {
                if (this.target != null)
                {
                    // PV is divided by 100 and AP by 8, so a target with 100 PV and 8 AP passes 1
                    // for both bars.
                    this.graph.DisplayHP(this.target.PV / 100);
                    this.graph.DisplayAP(this.target.AP / 8);
                }
                else
                {
                    this.graph.DisplayHP_NoRef();
                    this.graph.DisplayAP_NoRef();
                }
            }
        }
    }

    public sealed class PrgAudioPlayer : ProgramsF<FAudioPlayerPrefab>
    {
        public GameObject cg;
        private AudioItem fileItem;
        public AudioItem nextContent;

        public UiPlaybackControls GetPlaybackControls()
        {
            return graph.playbackControls;
        }

        public void RemoveInfoText()
        {
            if ((bool)graph)
            {
                graph.infoTXT.text = "";
            }
        }

        public void QueueFile(AudioItem item)
        {
            // Returns early for the item already held in fileItem when IsOpen(true) is false.
            // Otherwise an open window plays the item at once and comes to the front, while a
            // closed one stores the item in nextContent and starts the program.
            if (fileItem == item && !IsOpen(true))
            {
                return;
            }

            Debug.Log("Queue VideoWebmItem File");

            if (IsOpen())
            {
                graph.CallFile(item);
                PushFront();
            }
            else
            {
                nextContent = item;
                Execution();
            }
        }

        public override void OnOpenStarted(bool direct)
        {
            // Opening queues the held item, so the open window is handed the requested file.
            QueueFile(nextContent);
        }

        public override void OnCloseFinished()
        {
            // Stops playback once the window has finished closing.
            graph.CallPlaybackAction(PlaybackActions.STOP);
        }

        public void OnPlaybackActionConfirmed(PlaybackActions _playbackValue)
        {
            // Brings the playback buttons in line with the action the player confirmed.
            GetPlaybackControls().UpdateButtonsStatus(_playbackValue);
        }
    }

    public class PrgBubbleFranz : Generic_PrgBubble<FBubbleFranzPrefab>
    {
        /// <summary>
        /// Runs before the first scene loads, so the bridge delegate exists before any click uses
        /// it; the VIRTUAL-OS instance is looked up on each call, not captured.
        /// </summary>
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
        static void RegisterProgramsBridge()
        {
            ProgramsBridge.bubbleFranzOnVmapClickSC = () => ProgramsF.GetAByOS<PrgBubbleFranz>(OSTarget.VIRTUAL).OnVmapClick();
        }
        public override void SetLG()
        {
            lguerrier = VarG.franz;
        }

        public override bool CanExecute(bool _withErrorMsg = false)
        {
            // SetLG must run first because lguerrier is read right after.
            SetLG();

            // Without a guide the program can't run and the base checks are skipped; with one, the
            // guide becomes the target that OnOpenCall and UpdateTimers read.
            if (lguerrier.GetGuide(true) != null)
            {
                this.target = lguerrier.GetGuide(true);
                return base.CanExecute(_withErrorMsg);
            }
            else
            {
                return false;
            }
        }
    }
}
