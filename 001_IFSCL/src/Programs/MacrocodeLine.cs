/*
 * One row of the macro code editor, whose role (main, basic, merge or simulation) is set by
 * lineType. SetLineAt_Y positions the row and loads its text. A family of mode methods restyles
 * the row's colours and verb, closes the input field and resizes the underline. For basic rows,
 * StartEdit and CompleteEdit form the edit cycle. The edit overlay stores each line's pre-edit
 * text keyed by line number, and OnLineEdited reports the change back to the editor. Nearly every
 * state change fires delegateOnLineSet, which the main view uses to toggle its missing-data
 * marker.
 */
using System.Collections;
using System.Text.RegularExpressions;
using DG.Tweening;
using IFSCL;
using IFSCL.RealWorld;
using IFSCL.Programs.Simulation;
using EvdevoTools;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class MacrocodeLine : ProgramLine
    {
        [Header("reference")] public MacroLineType lineType;
        public GameObject originalLine;
        public TextMeshProUGUI originalLine_contentTXT;
        public Image bgLine;
        public RectTransform line;
        public TMP_InputField contentTXT_inputField;
        public TextMeshProUGUI contentTXT;
        public TextMeshProUGUI lineTXT;

        public Color lightBlue;
        public Color darkBlue;
        public Color black;
        public Color darkRed;
        public Color lightRed;
        public Color grey;
        public Color greyBg;
        public Color lightPurple;
        public Color purple;

        /// <summary>
        /// Width used by every underline resize. The height is fixed at 16 when settled.
        /// </summary>
        public float width;

        public FMacroCodeEditorPrefab link;

        /// <summary>
        /// Listeners run after the line is set or restyled.
        /// </summary>
        public OnLineSet delegateOnLineSet;
        public bool isEditing;
        /// <summary>
        /// Index last given to SetLineAt_Y. It keys the overlay's saved originals and picks the row
        /// that ApplyLineChange replaces.
        /// </summary>
        public int currentLineNum;

        /// <summary>
        /// Only DoSimAnim sets and reads this value.
        /// </summary>
        private float duration = 0.01f;


        public void Awake()
        {
            // The input field stays off until StartEdit enables it.
            if (contentTXT_inputField != null)
            {
                contentTXT_inputField.enabled = false;
                contentTXT_inputField.DeactivateInputField();
            }
        }

        public override void UpdateArrows()
        {
            // Simulation and merge rows leave their arrows untouched.
            if (this.lineType == MacroLineType.simulation || this.lineType == MacroLineType.merge)
                return;
            // Example: a main row with 3 code blocks at index 2 shows only the up arrow. Editing
            // hides both arrows.
            bool up = GetCurrentLineID() > 0;
            bool down = GetCurrentLineID() < GetMaxLine();
            arrowDown.color = verbTXT.color;
            arrowUp.color = verbTXT.color;
            arrowDown.gameObject.SetActive(down && !isEditing);
            arrowUp.gameObject.SetActive(up && !isEditing);
        }

        public override bool HasArrows()
        {
            // Only merge rows report no arrows.
            return this.lineType != MacroLineType.merge;
        }

        public string StringColor(Color c)
        {
            // Builds a rich-text opening colour tag from the colour's hex form.
            return "<color=" + c.ColorHexFromUnityColor() + ">";
        }

        public void SetLineAt_Y(float y, int lineID, string content)
        {
            transform.localPosition = new Vector2(transform.localPosition.x, y);
            if (this.lineType == MacroLineType.main)
            {
                // Main rows reuse the numbering already built in the main view's gutter, so
                // lineID must be within its line count or the index throws.
                this.lineTXT.text = this.link.macroCodeMain.linesTXT.text.Split('\n')[lineID];
            }
            else
            {
                // Other rows get a three-digit number, so 7 becomes "007".
                this.lineTXT.text = string.Format("{0:000}", lineID);
            }

            if (contentTXT_inputField != null)
            {
                DebugLogList.LogSoftwareAndChipCode("set contentTXT_inputField.text ");
                // The editable copy and the display both receive text with rich text removed.
                this.contentTXT_inputField.text = MSG.RemoveRichText(content);
            }

            this.contentTXT.text = MSG.RemoveRichText(content);
            this.currentLineNum = lineID;
            // In play mode the row pops in by scaling Y from 0 to 1 over 0.1s. Outside play mode
            // it is set to full scale directly.
            if (Application.isPlaying)
            {
                transform.localScale = new Vector3(1f, 0, 1f);
                transform.DOScaleY(1f, 0.1f);
            }
            else
            {
                transform.localScale = new Vector3(1f, 1f, 1f);
            }

            UpdateArrows();
            delegateOnLineSet?.Invoke();
        }

        public override int GetCurrentLineID()
        {
            // Every line type reads the same editor position, the current main-block list index.
            return link.currentMainBlockLine_listID;
        }

        public override int GetMaxLine()
        {
            switch (this.lineType)
            {
                case MacroLineType.main:
                    // For main rows the maximum is the last block index, and for basic rows the
                    // last issue index of the open block. Other types get 0, which hides both
                    // arrows at index 0.
                    return this.link.software.codeBlocks.Count - 1;
                case MacroLineType.basic:
                    return this.link.currentInsideCodeBlock.GetTotalIssues() - 1;
                default:
                    return 0;
            }
        }

        public void SetEditOk()
        {
            this.isEditing = false;
            // Stops any running background tween, such as the edit flash, so it cannot overwrite
            // the colour set below.
            bgLine.DOKill();
            // The verb takes the content colour before the content is recoloured light blue.
            this.SetVerbLine("EDIT", this.contentTXT.color);
            this.contentTXT.color = this.lightBlue;
            this.lineTXT.color = this.contentTXT.color;
            bgLine.color = this.darkBlue;
            if (this.contentTXT_inputField)
            {
                this.contentTXT_inputField.DeactivateInputField();
                this.contentTXT_inputField.enabled = false;
            }

            if (this.originalLine)
            {
                this.originalLine.SetActive(false);
            }

            if (Application.isPlaying)
            {
                // The underline tweens back to full height over 0.5s.
                line.DOKill();
                line.DOSizeDelta(new Vector2(width, 16), 0.5f);
                line.GetComponent<AlphaInOutUI>().Reset();
            }
            else
            {
                line.sizeDelta = new Vector2(width, 16f);
            }

            delegateOnLineSet?.Invoke();
        }

        public void SetAccessMode()
        {
            // Reuses the settled edit styling and then replaces the verb with ACCESS. The delegate
            // therefore fires twice.
            SetEditOk();
            isEditing = false;
            SetVerbLine("ACCESS");
            delegateOnLineSet?.Invoke();
        }

        public void SetAccessModeIssue()
        {
            // Issue rows use the red issue style with the ACCESS verb.
            SetIssueEdit();
            isEditing = false;
            SetVerbLine("ACCESS");
            delegateOnLineSet?.Invoke();
        }

        public void SetAccessModeMerge()
        {
            // Merge rows use the red data-merge style with the LOCATE verb.
            SetDataMerge();
            isEditing = false;
            SetVerbLine("LOCATE");
            delegateOnLineSet?.Invoke();
        }

        public void SetLockedMode()
        {
            this.isEditing = false;
            bgLine.DOKill();
            // The locked style greys out the content, the line number and the background.
            this.contentTXT.color = this.grey;
            this.lineTXT.color = this.grey;
            bgLine.color = this.greyBg;
            if (this.contentTXT_inputField)
            {
                this.contentTXT_inputField.DeactivateInputField();
                this.contentTXT_inputField.enabled = false;
            }

            if (this.originalLine)
            {
                this.originalLine.SetActive(false);
            }

            if (Application.isPlaying)
            {
                line.DOKill();
                line.DOSizeDelta(new Vector2(width, 16), 0.5f);
                line.GetComponent<AlphaInOutUI>().Reset();
            }
            else
            {
                line.sizeDelta = new Vector2(width, 16f);
            }

            SetVerbLine("LOCKED", grey);
            delegateOnLineSet?.Invoke();
        }

        public void SetDataMerge()
        {
            this.isEditing = false;
            bgLine.DOKill();
            this.contentTXT.color = this.lightRed;
            this.lineTXT.color = this.lightRed;
            bgLine.color = this.darkRed;
            if (this.contentTXT_inputField)
            {
                this.contentTXT_inputField.DeactivateInputField();
                this.contentTXT_inputField.enabled = false;
            }

            if (this.originalLine)
            {
                this.originalLine.SetActive(false);
            }

            if (Application.isPlaying)
            {
                line.DOKill();
                line.DOSizeDelta(new Vector2(width, 16), 0.5f);
                line.GetComponent<AlphaInOutUI>().Reset();
            }
            else
            {
                line.sizeDelta = new Vector2(width, 16f);
            }

            // The verb is the localized "mergeData" word in upper case.
            SetVerbLine(MSG.GetWord("mergeData").ToUpper(), lightRed);
            delegateOnLineSet?.Invoke();
        }

        public void SetIssueEdit()
        {
            this.isEditing = false;
            bgLine.DOKill();
            this.contentTXT.color = this.lightRed;
            this.lineTXT.color = this.lightRed;
            bgLine.color = this.darkRed;
            if (this.contentTXT_inputField)
            {
                this.contentTXT_inputField.DeactivateInputField();
                this.contentTXT_inputField.enabled = false;
            }

            if (this.originalLine)
            {
                this.originalLine.SetActive(false);
            }

            if (Application.isPlaying)
            {
                line.DOKill();
                line.DOSizeDelta(new Vector2(width, 16), 0.5f);
                line.GetComponent<AlphaInOutUI>().Reset();
            }
            else
            {
                line.sizeDelta = new Vector2(width, 16f);
            }

            SetVerbLine("EDIT", lightRed);
            delegateOnLineSet?.Invoke();
        }


        public void StartEdit()
        {
            if (Application.isPlaying)
            {
                // The sound and the tween stop happen only in play mode.
                link.PlayOneShot(Singleton<BanqueSonore>.Instance.data.citymapGyroBip);
                bgLine.DOKill();
            }

            string txt;
            // Once a line has been edited, the overlay's stored text is reloaded as the original.
            // The original row therefore shows the text from before the first edit, not the latest
            // one.
            if (this.link.editOverlay.editedLines_BeforeEDIT.ContainsKey(currentLineNum))
            {
                this.link.editOverlay.editedLines_BeforeEDIT.TryGetValue(currentLineNum, out txt);
                DebugLogList.LogSoftwareAndChipCode("reload originSavedValue: " + txt + " | charCount=" +
                                                    txt.Length.ToString());
                txt = MSG.RemoveRichText(txt);
            }
            else
            {
                txt = MSG.RemoveRichText(this.contentTXT.text);
            }

            this.isEditing = true;
            this.contentTXT.color = this.black;
            this.lineTXT.color = this.black;
            this.bgLine.color = this.lightBlue;
            if (this.contentTXT_inputField)
            {
                this.contentTXT_inputField.enabled = true;
                this.contentTXT_inputField.ActivateInputField();
                // Moves the caret to the end of the text at the end of the frame, once the field
                // has been activated.
                StartCoroutine(MoveTextEnd());
            }


            originalLine.SetActive(true);
            // Uses the same indent tag that ApplyLineChange writes into the block text.
            originalLine_contentTXT.text = "<line-indent=29>" + txt;
            if (Application.isPlaying)
            {
                line.DOKill();
                // The underline collapses to 5 and then grows to 16 over 0.2s.
                line.sizeDelta = new Vector2(width, 5f);
                line.DOSizeDelta(new Vector2(width, 16), 0.2f);
                line.GetComponent<AlphaInOutUI>().Reset();
                 link.logicAction.GiveKeyboardFocus();
            }
            else
            {
                line.sizeDelta = new Vector2(width, 16f);
            }

            this.SetVerbLine("EDITING", this.black);
            // Refreshes the editor's contextual info for the editing state.
            link.UpdateContextualInfo();
        }

        public IEnumerator MoveTextEnd()
        {
            yield return new WaitForEndOfFrame();
            this.contentTXT_inputField.MoveTextEnd(false);
        }

        public void CompleteEdit()
        {
            if (Application.isPlaying)
            {
                link.PlayOneShot(Singleton<BanqueSonore>.Instance.data.scipioLetterAdd);
            }

            // The verb shows "..." while the background flashes.
            this.SetVerbLine("...");
            if (Application.isPlaying)
            {
                bgLine.DOKill();
                // The background flashes to white over 0.1s and then finishes the edit. Outside
                // play mode the edit finishes at once.
                bgLine.DOColor(Color.white, 0.1f).OnComplete(OnEditFlashComplete);
            }
            else
            {
                bgLine.color = Color.white;
                OnEditFlashComplete();
            }
        }

        private void OnEditFlashComplete()
        {
            // On the first edit of a line, unchanged text stores nothing and returns the row to
            // the issue style. Changed text has its original saved before the change is applied.
            // Later edits always apply, because the original is already recorded.
            if (!link.editOverlay.editedLines_BeforeEDIT.ContainsKey(currentLineNum))
            {
                if (MSG.RemoveRichText(contentTXT.text) == MSG.RemoveRichText(originalLine_contentTXT.text))
                {
                    this.SetIssueEdit();
                }
                else
                {
                    // store original
                    this.link.editOverlay.editedLines_BeforeEDIT.Add(
                        currentLineNum,
                        MSG.RemoveRichText(originalLine_contentTXT.text)
                    );
                    ApplyLineChange();
                }
            }
            else
            {
                ApplyLineChange();
            }

            UpdateArrows();
            // The editor is told which line was edited on every branch.
            link.OnLineEdited(currentLineNum);
        }

        private void ApplyLineChange()
        {
            // Splits the block text into rows, and currentLineNum must index one of them.
            string[] txtToStrarr = link.codeContentBlock_TXT.text.Split('\n');
            string newlineContent = MSG.RemoveRichText(contentTXT.text).RemoveWhitespace();
            DebugLogList.LogSoftwareAndChipCode("apply change, line => " + newlineContent + " | charCount=" +
                                                newlineContent.Length.ToString());
            // Keeps only tab, LF, CR and printable ASCII from space to tilde, so "café" becomes
            // "caf".
            newlineContent = Regex.Replace(newlineContent, @"[^\u0009\u000A\u000D\u0020-\u007E]", "");
            DebugLogList.LogSoftwareAndChipCode("with r & n removal, line => " + newlineContent + " | charCount=" +
                                                newlineContent.Length.ToString());
            // The whole row array goes back to the editor, which rebuilds the block text from it.
            txtToStrarr[currentLineNum] = "<line-indent=29>" + newlineContent + "</line-indent>";
            link.ReformText(txtToStrarr);
            this.SetEditOk();
        }

        public void ResetContent()
        {
            // Resetting only restores the issue styling. The text itself is not changed here.
            SetIssueEdit();
        }

        public void OnClick()
        {
            // On basic rows the first click starts an edit and the next click commits it. Main and
            // merge rows defer to the editor.
            switch (this.lineType)
            {
                case MacroLineType.basic:
                    if (isEditing)
                        CompleteEdit();
                    else
                    {
                        StartEdit();
                    }

                    break;
                case MacroLineType.main:
                    link.OnAccessClick();
                    break;
                case MacroLineType.merge:
                    link.OnMergeClick();
                    break;
                // Simulation rows ignore clicks.
                case MacroLineType.simulation:
                    break;
            }
        }

        public void DoSimAnim(bool lighter)
        {
            // The fill restarts from empty and fills over 1.5s while fading from white to light or
            // normal purple.
            bgLine.fillAmount = 0;
            bgLine.color = Color.white;
            duration = 1.5f;
            bgLine.DOFillAmount(1f, duration);
            if (lighter)
            {
                bgLine.DOColor(lightPurple, duration);
            }
            else
            {
                bgLine.DOColor(purple, duration);
            }
        }

        public void ClearSim()
        {
            // Only the fill is cleared. The colour is left as it was.
            bgLine.fillAmount = 0;
        }

        public void SetDataMergeSearchSuccess()
        {
            // The search result replaces the content text, with a purple-on-dark-blue style for a
            // match.
            this.contentTXT.text = MSG.GetState("matchFound");
            this.contentTXT.color = lightPurple;
            this.lineTXT.color = lightPurple;
            this.verbTXT.color = lightPurple;
            bgLine.color = this.darkBlue;
        }

        public void SetDataMergeSearchFail()
        {
            // A failed search uses the red style and "noMatchFound".
            this.contentTXT.text = MSG.GetState("noMatchFound");
            this.contentTXT.color = lightRed;
            this.lineTXT.color = lightRed;
            this.verbTXT.color = lightRed;
            bgLine.color = this.darkRed;
        }

        /// <summary>
        /// Signature for the listeners fired after the line is set or restyled.
        /// </summary>
        public delegate void OnLineSet();
    }
}
