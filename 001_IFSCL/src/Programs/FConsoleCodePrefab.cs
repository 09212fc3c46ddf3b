/*
 * Types the console-code program's pending text into a text box, one line at a time. StartCR
 * restarts the TypeText coroutine. TypeText consumes the logic object's textToAdd line by line,
 * waits after each line according to [W1] or [W2] markers, and keeps the box trimmed to its last
 * 2200 characters. IsTyping reports true while that coroutine runs or while the intro flag set at
 * open start is on.
 */
using System.Collections;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
    public class FConsoleCodePrefab : FContentPrefab<PrgConsoleCode>
    {
        /// <summary>
        /// Delay after each line: 0.08 s for [W1], 0.2 s for [W2], 0.01 s otherwise. The instances
        /// are static so each yield reuses them.
        /// </summary>
        private static readonly WaitForSeconds waitW1 = new WaitForSeconds(0.08f);
        private static readonly WaitForSeconds waitW2 = new WaitForSeconds(0.2f);
        private static readonly WaitForSeconds waitDefault = new WaitForSeconds(0.01f);

        public Animator mainAnm;
        public TextMeshProUGUI coding;
        public Coroutine typingCC;
        public bool isAnimatingIntro;
        public CodeBlockMemoryBox boxPreview;

        public void EffacerTexteIntro()
        {
            coding.text = "";
        }

        public bool IsTyping()
        {
            return typingCC != null || isAnimatingIntro;
        }

        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            logicAction.Configurer(ConfigConsoleType.none, null);
        }

        /// <summary>
        /// The intro animation is started from frame 0 at speed 0, so it holds on its first frame.
        /// The very large maxVisibleLines lifts the box's line limit.
        /// </summary>
        public override void OnOpenStarted(bool direct)
        {
            isAnimatingIntro = true;
            mainAnm.Play("ConsoleCodeAnm", -1, 0);
            mainAnm.speed = 0;
            coding.maxVisibleLines = 9999;
        }

        /// <summary>
        /// Any running typing coroutine is stopped first, so only one ever writes to the box.
        /// </summary>
        public void StartCR()
        {
            if (typingCC != null)
            {
                StopCoroutine(typingCC);
            }

            typingCC = StartCoroutine(TypeText());
        }

        public bool IsInputtingText() => typingCC != null;

        public void StopCR()
        {
            if (typingCC != null)
            {
                StopCoroutine(typingCC);
            }
            typingCC = null;
        }

        public void StartingCodeIntro()
        {
            logicAction.StartingCodeIntro();
        }

        private IEnumerator TypeText()
        {
            // When paused or restarting, the pending text is kept to be typed on a later call. The
            // handle is cleared a frame later, once StartCR has stored it.
            if (VarG.modePause || RAZ.isRestarting)
            {
                yield return null;
                typingCC = null;
                yield break;
            }

            PrgConsoleCode prg = logicAction;

            string[] storyLines = prg.textToAdd.Split(new[] { '\n' });

            // Keeps only the last 2200 characters. For example, 2500 characters become
            // Substring(300, 2200).
            if (coding.text.Length > 2200)
            {
                coding.text = coding.text.Substring(coding.text.Length - 2200, 2200);
            }

            foreach (string l in storyLines)
            {
                bool w1 = l.Contains("[W1]");
                bool w2 = l.Contains("[W2]");
                string line = l;

                if (w2)
                {
                    line = line.Replace("[W2]", "");
                }

                if (w1)
                {
                    line = line.Replace("[W1]", "");
                }

                if (coding.text.Length > 2200)
                {
                    coding.text = coding.text.Substring(coding.text.Length - 2200, 2200);
                }

                // After the line is appended, the raw line plus its newline is cut from textToAdd,
                // with Min guarding a final line that has no newline. "ab\ncd" becomes "cd" (3
                // removed), then "" (min(3, 2) = 2 removed).
                coding.text += line;

                // The typed line leaves the pending text so a later start resumes after it.
                prg.textToAdd = prg.textToAdd.Substring(Mathf.Min(l.Length + 1, prg.textToAdd.Length));

                // A line carrying both markers gets the W1 delay, because W1 is tested first.
                yield return w1 ? waitW1 : w2 ? waitW2 : waitDefault;
            }

            // Clears any remainder once every line has been typed.
            prg.textToAdd = "";

            typingCC = null;
        }
    }
}
