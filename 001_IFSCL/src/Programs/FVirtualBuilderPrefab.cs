/*
 * Reveals queued text lines one at a time to give a typing effect. Callers queue lines with
 * AddLine. StartCR empties the display and launches the typing timer, and each Update in which the
 * timer reports a tick moves the oldest queued line onto textInfo. StopCR halts the timer and
 * drops pending lines but leaves text already shown in place.
 */
using IFSCL.UI;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FVirtualBuilderPrefab : FContentPrefab<PrgVirtualBuilder>
    {
        public TextMeshProUGUI textInfo;
        public TextMeshProUGUI currentBuildTxt;
        public TextMeshProUGUI readyTxt;
        public TextMeshProUGUI[] namesTXT;
        public Animator animator;
        public Image[] indicators;
        public InfiniteWaitBar infiniteWaitBar;
        public InfiniteWaitBar[] infiniteWaitBarSeparated;
        public Sprite indicatorAdded;
        public Sprite indicatorReady;

        /// <summary>
        /// Lines wait here first in, first out; Update always consumes index 0, so lines appear in
        /// the order AddLine received them.
        /// </summary>
        public List<string> linesToAdd = new List<string>();
        public MainTimer T_vbuilderTyping = new MainTimer("T_vbuilderTyping", 0.1f);

        public AudioSource AS_BuildingLoop;

        public void StartCR()
        {
            textInfo.text = "";
            T_vbuilderTyping.Launch();
        }

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            readyTxt.text = MSG.GetWord("ready");
        }

        private void Update()
        {
            if (VarG.modePause || RAZ.isRestarting || !GameScene.initEnd)
            {
                return;
            }
            // At most one line is appended per timer tick, so three queued lines need three ticks;
            // a tick with an empty queue does nothing.
            if (T_vbuilderTyping.TryDecrement() == true)
            {
                if (linesToAdd.Count > 0)
                {
                    TextMeshProUGUI textInfo = this.textInfo;
                    textInfo.text += linesToAdd[0];
                    linesToAdd.RemoveAt(0);
                }
            }
        }

        public void StopCR()
        {
            T_vbuilderTyping.Stop();
            linesToAdd.Clear();
        }

        public void AddLine(string a)
        {
            linesToAdd.Add(a);
        }
    }
}
