/*
 * Runs a two-level code editor for one loaded SoftwareCode. At the top level, a cursor line moves
 * through the software's code blocks in the main listing. Opening a block shows the merge overlay
 * if the block still has missing merge data; otherwise it shows the edit overlay, whose cursor
 * moves through the block's issue lines. Configurer is the single entry point that resets state
 * and UI, rebuilds the text and places the cursor, and the back, merge-close and result-confirm
 * paths all end by calling it again. Edits are recorded in editOverlay.editedLines_BeforeEDIT;
 * once their count equals the block's issue count, a simulation coroutine checks each edited line,
 * writes the fixed lines back into the block and reports the results. UpdateContextualInfo
 * recomputes panels, buttons, colors and the mode caption from this state after each change, and
 * compilation starts only at the main level from a Compiled or ReadyToSyncCompilation status.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using IFSCL;
using IFSCL.RealWorld;
using IFSCL.UI;
using IFSCL.Programs.Simulation;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;
using Random = UnityEngine.Random;

namespace IFSCL.Programs
{
    /// <summary>
    /// Editor content for PrgMacroCodeEditor. The field currentInsideCodeBlock decides the level:
    /// null means the main block listing, and non-null means a single block is open in an overlay.
    /// </summary>
    public class FMacroCodeEditorPrefab : FContentPrefab<PrgMacroCodeEditor>
    {
// ReSharper disable once InconsistentNaming
        public Color skinBgColor_Supercomputer;
// ReSharper disable once InconsistentNaming
        public Color skinBgColor_Laptop;

        public TextMeshProUGUI titleTXT;
        /// <summary>
        /// Rich-text rendering of the open block, with one '\n'-separated line per codeContent
        /// entry. SetLineAt and the simulation index into it by line number, so its line order has
        /// to match codeContent.
        /// </summary>
        public TextMeshProUGUI codeContentBlock_TXT;
        /// <summary>
        /// Both counters are written with an &lt;mspace=18&gt; prefix, so the digits keep a fixed
        /// width as the numbers change.
        /// </summary>
        public TextMeshProUGUI editsNumTXT;
        public TextMeshProUGUI issuesNumTXT;
        public GameObject issuesPanel;
        public GameObject editsPanel;
        /// <summary>
        /// UpdatePanels shows this panel only when every issue of the open block has an edit.
        /// SimulateCodeblock refuses to run unless the panel is active, so its active state also
        /// serves as the readiness flag for simulation.
        /// </summary>
        public GameObject simulateReadyPanel;

        /// <summary>
        /// Both border highlights are switched on while each line is being checked in Simulation
        /// and off again once that line's result is known.
        /// </summary>
        public Image issuePanel_borderHL;
        public Image editPanel_borderHL;
        
        public GameObject backButton;
        public GameObject simulateButton;
        /// <summary>
        /// Visible only while the edit cursor line is in editing mode; OnClickIsEditing scrolls the
        /// view back to that line.
        /// </summary>
        public GameObject isEditingButton;

        public TextMeshProUGUI sourceCode_TXT;
        public GameObject compilatingPanel;
        public GameObject compilateReadyPanel;
        public GameObject needsRevisionPanel;

        /// <summary>
        /// The FormerlySerializedAs attributes let Unity load values that were serialized under the
        /// names basicOverlay and blockOverlay into this field.
        /// </summary>
        [FormerlySerializedAs("basicOverlay")]
        [FormerlySerializedAs("blockOverlay")]
        public MacrocodeOverlay editOverlay;
        public MergeOverlay mergeOverlay;
        public MacrocodeOverlay compilationOverlay;

        /// <summary>
        /// Dimmed to 0.3 alpha while an overlay holds focus, and restored to 1 at the main level.
        /// </summary>
        public CanvasGroup mainBlockCanvasGroup;
        public GameObject softwareMainContent;

        /// <summary>
        /// Set by CompileSourceCode and cleared by SetupSoftwareState and
        /// OnCompilationEnds_OrClose. While it is true, a second compile request returns early, the
        /// ready panels and console mode stay hidden, and compileLoop is unmuted.
        /// </summary>
        public bool isCompilingInCompilerWindow;

        /// <summary>
        /// Index into software.codeBlocks for the main cursor, turned into a text line through
        /// software.GetBlockLine_Num. It survives Configurer calls for the same software, which is
        /// how Back returns the cursor to the block it left.
        /// </summary>
        public int currentMainBlockLine_listID; //level 1
        /// <summary>
        /// Index into the open block's issue list, turned into a text line through
        /// GetIssueLine_Num. Every Configurer call resets it to 0.
        /// </summary>
        public int currentBlockIssueLine_listID; //level 2

        public SoftwareCode software;
        /// <summary>
        /// Null at the main level. Most checks in this class use it to tell the two levels apart.
        /// </summary>
        public SoftwareCodeBlock currentInsideCodeBlock; //level 2

        public Image blockContentBG;
        public ReadySyncTooltip readySyncTooltip;
        
        public CerclonsAnimator cerclonAnimator;
        public GameObject consoleMode;
        public TextMeshProUGUI consoleModeTXT;

        public AudioSource compileLoop;

        public MacroCodeTitle macroCodeTitle;
        public MacroCodeMain macroCodeMain;

        public bool updateMainCodeNeeded;

        #region DebugInfos
        
        /// <summary>
        /// Nothing in this class calls it, hence UsedImplicitly. Returns a label naming the loaded
        /// software, or "none".
        /// </summary>
        [UsedImplicitly] private string GetSoftwareName()
        {
            return software != null ? $"software: {software.nom}" : "software: none";
        }
        
        [UsedImplicitly] private string GetSoftwareBlockName()
        {
            return currentInsideCodeBlock != null ? $"softwareBlock: {currentInsideCodeBlock.blockType}" : "softwareBlock: none";
        }

        #endregion
        
        /// <summary>
        /// After the skin colors are applied, the window is configured with no software, so it
        /// opens on the "no code loaded" title.
        /// </summary>
        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            
            if (osTarget == OSTarget.Supercomputer)
            {
                GetComponent<Image>().color =skinBgColor_Supercomputer;
                blockContentBG.color = skinBgColor_Supercomputer;
            }
            else
            { 
                GetComponent<Image>().color =skinBgColor_Laptop;
                blockContentBG.color = skinBgColor_Laptop; 
            }

            Configurer(null, null);
        }
        
        /// <summary>
        /// Moves both cursors back to their first entries and hides the overlays. Content is only
        /// loaded by a later Configurer call.
        /// </summary>
        public override void OnOpenStarted(bool direct)
        {
            currentMainBlockLine_listID = 0;
            currentBlockIssueLine_listID = 0;
            macroCodeTitle.Hide();
            mergeOverlay.gameObject.SetActive(false);
            editOverlay.gameObject.SetActive(false);
        }

        public override void OnCloseStarted(bool direct)
        {
            macroCodeTitle.Hide();
        }
        
        /// <summary>
        /// Unloads the software and clears the main listing text, so the next opening does not show
        /// the previous code.
        /// </summary>
        public override void OnCloseFinished()
        {
            Configurer(null, null);
            macroCodeMain.codeContentTXT.text = "";
        }
        
        /// <summary>
        /// A null _software shows the no-code title, and a null softwareCodeBlock configures the
        /// main level. forceMainLine is a block index given to GetBlockLine_Num, and -1 means block
        /// 0. Callers that return to the main level pass currentMainBlockLine_listID, so the cursor
        /// position and the block used for its mode stay the same.
        /// </summary>
        public void Configurer(SoftwareCode _software, SoftwareCodeBlock softwareCodeBlock = null, int forceMainLine = -1)
        {
            EvdevoTools.DebugLogList.LogSoftwareAndChipCode(_software != null ? "MACRO CONFIGURER " + _software.nom + " | forceMainLine = " + forceMainLine : "MACRO CONFIGURER NONE");

            // State is set before any UI step because ConfigureTitle, ConfigurePanels,
            // UpdateCodeTXT and SetLineAt read software and currentInsideCodeBlock.
            SetupSoftwareState(_software, softwareCodeBlock);
            ResetUI();
            editOverlay.OnConfigure();
            compilationOverlay.OnConfigure();
            macroCodeTitle.Hide();

            if (_software == null)
            {
                ShowNoCodeTitle();
                return;
            }

            EvdevoTools.DebugLogList.LogSoftwareAndChipCode("CheckLoad | forceMainLine = " + forceMainLine);
            // When CheckLoad returns false, the method stops here. The callback it is given
            // re-runs Configurer with the same three arguments.
            if (!macroCodeTitle.CheckLoad(_software, () =>
            {
                Configurer(_software, softwareCodeBlock, forceMainLine);
            }))
            {
                return;
            }

            ConfigureTitle(_software, softwareCodeBlock);
            ConfigurePanels(softwareCodeBlock);
            // The revision number goes up on every completed configuration, including opening a
            // block and going back.
            software.revisionNumber++;
            // The mesh update is forced so that TMP's textInfo line data is current before
            // SetLineAt reads lineInfo by index below.
            UpdateCodeTXT(true);

            // There are three cases. An open block with issues gets a cursor on its first issue
            // line. An open block with no issues gets no cursor, since ResetUI already hid it. The
            // main level gets the main cursor.
            if (softwareCodeBlock != null && softwareCodeBlock.GetTotalIssues() > 0)
            {
                HandleCodeBlockIssues(softwareCodeBlock);
            }
            else if (softwareCodeBlock == null)
            {
                HandleMainBlock(_software, forceMainLine);
            }

            _software?.AutoUpdateStatus();
            UpdateContextualInfo();
            // Runs 0.05 s later through Invoke, and LateMiss reads the software field at that
            // moment rather than the value captured here.
            Invoke(nameof(LateMiss), 0.05f);
        }

        private void LateMiss()
        {
            macroCodeMain?.UpdateMissingData(software);
        }

        /// <summary>
        /// The main cursor is reset only when the software changes at the main level, so opening a
        /// block or going back keeps its position. The issue cursor and the edit record are cleared
        /// every time, so an opened block always starts with zero edits.
        /// </summary>
        private void SetupSoftwareState(SoftwareCode _software, SoftwareCodeBlock softwareCodeBlock)
        {
            if (_software != software && softwareCodeBlock == null)
            {
                currentMainBlockLine_listID = 0;
            }
            currentBlockIssueLine_listID = 0;
            editOverlay.editedLines_BeforeEDIT.Clear();
            software = _software;
            currentInsideCodeBlock = softwareCodeBlock;
            editOverlay.upBar.RAZ();
            isCompilingInCompilerWindow = false;
        }

        /// <summary>
        /// Hides every panel and cursor line; the configure steps that follow turn back on only
        /// what the current level needs.
        /// </summary>
        private void ResetUI()
        {
            issuesPanel.SetActive(false);
            editsPanel.SetActive(false);
            simulateReadyPanel.SetActive(false);
            compilateReadyPanel.SetActive(false);
            softwareMainContent.SetActive(false);
            sourceCode_TXT.gameObject.SetActive(false);
            editOverlay.macroCodeLine.gameObject.SetActive(false);
            editOverlay.macroCodeLineSim.gameObject.SetActive(false);
            macroCodeMain.macroCodeLine.gameObject.SetActive(false);
            issuePanel_borderHL.gameObject.SetActive(false);
            editPanel_borderHL.gameObject.SetActive(false);
        }

        private void ShowNoCodeTitle()
        {
            // The title rect is widened to 540 for this message; ConfigureTitle sets it back to
            // 310 once code is loaded.
            titleTXT.rectTransform.sizeDelta = new Vector2(540, 56);
            titleTXT.text = $"NO CODE LOADED\n**********************************************\n{MSG.GetSentence("insertFDtoLoad")}\n**********************************************\n";
            editOverlay.Hide();
            compilationOverlay.Hide();
        }

        private void ConfigureTitle(SoftwareCode _software, SoftwareCodeBlock codeBlock)
        {
            titleTXT.rectTransform.sizeDelta = new Vector2(310, 56);
            if (codeBlock != null)
            {
                titleTXT.text = $"<color=#82AFD9>{software.GetTranslatedName()}</color> //" + $"<size=90%> <mark=#269EFF40><color=white>{codeBlock.blockType}</color></mark></size>\n";
            }
            else
            {
                titleTXT.text = $"<color=#82AFD9>{_software.GetTranslatedName()}</color>\n<size=90%>{MSG.GetSentence("selectBlockEdit")}</size>";
            }
        }


        private void ConfigurePanels(SoftwareCodeBlock codeBlock)
        {
            if (codeBlock != null)
            {
                softwareMainContent.SetActive(true);
                compilationOverlay.Hide();

                // Missing merge data takes priority over editing. The issue and edit panels stay
                // hidden because lines cannot be worked on until the merge is done.
                if (codeBlock.GetMissingDataMerge() > 0)
                {
                    editOverlay.Hide();
                    mergeOverlay.SetContent(codeBlock.blockType);
                    mergeOverlay.Show();
                    issuesPanel.SetActive(false);
                    editsPanel.SetActive(false);
                }
                else
                {
                    mergeOverlay.Hide();
                    editOverlay.Show();
                    issuesPanel.SetActive(true);
                    editsPanel.SetActive(true);
                }
            }
            else
            {
                mergeOverlay.Hide();
                editOverlay.Hide();
                softwareMainContent.SetActive(true);
                sourceCode_TXT.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Puts the edit cursor on the block's first issue line and scrolls it into view. The
        /// bounds check compares the issue's line number with the length of codeContent.
        /// </summary>
        private void HandleCodeBlockIssues(SoftwareCodeBlock codeBlock)
        {
            currentBlockIssueLine_listID = 0;
            editOverlay.macroCodeLine.SetIssueEdit();

            var lineCount = codeBlock.codeContent.Length;
            var lineNum = codeBlock.GetIssueLine_Num(currentBlockIssueLine_listID);
            if (lineNum > lineCount)
            {
                Debug.LogError($"trying to fetch line num: {lineNum} that is higher than lineCount: {lineCount}");
                return;
            }

            SetLineAt(lineNum, editOverlay.macroCodeLine, true);
            editOverlay.macroCodeLine.gameObject.SetActive(true);
        }

        /// <summary>
        /// With forceMainLine at -1 the cursor goes to block 0's line. With forceMainLine at 2, for
        /// example, it goes to GetBlockLine_Num(2).
        /// </summary>
        private void HandleMainBlock(SoftwareCode _software, int forceMainLine)
        {
            macroCodeMain.macroCodeLine.gameObject.SetActive(true);
            var mainLine = forceMainLine != -1 ? _software.GetBlockLine_Num(forceMainLine) : _software.GetBlockLine_Num(0);
            SetLineAt(mainLine, macroCodeMain.macroCodeLine);
        }

        /// <summary>
        /// The text source depends on the line type. Main lines read macroCodeMain.codeContentTXT,
        /// and all other types read codeContentBlock_TXT and are bounds-checked against
        /// codeContent. The Y position comes from the rendered line's descender plus the rect's y,
        /// and the content is the raw line with its rich-text tags removed. A main line's mode is
        /// chosen from the block at currentMainBlockLine_listID, not from lineNumber, so callers
        /// keep the two in step.
        /// </summary>
        public void SetLineAt(int lineNumber, MacrocodeLine _line, bool andScrollAround = false)
        {
            TMP_LineInfo lineInfo;
            float rectY;
            int lineCount;
            string lineContent;

            if (_line.lineType == MacroLineType.main)
            {
                // Don't use code content when accessing a Codeblock or in the main code editor window.
                lineCount = macroCodeMain.codeContentTXT.textInfo.lineCount;
                if (lineNumber > lineCount)
                {
                    Debug.LogError($"trying to fetch line num: {lineNumber} that is higher than lineCount: {lineCount}", macroCodeMain.codeContentTXT.gameObject);
                    return;
                }
                Debug.Log($"trying to getLineNumber {lineNumber} | totalLines =  {lineCount}", macroCodeMain.codeContentTXT.gameObject);
                
                lineInfo = macroCodeMain.codeContentTXT.textInfo.lineInfo[lineNumber];
                rectY = macroCodeMain.codeContentTXT.rectTransform.rect.y;
                // The position comes from TMP's rendered lineInfo, while the content comes from
                // the raw text split on '\n'. The two refer to the same line only while each
                // source line renders as exactly one line.
                lineContent = macroCodeMain.codeContentTXT.text.Split('\n')[lineNumber];
            }
            else
            {
                lineCount = currentInsideCodeBlock.codeContent.Length;
                if (lineNumber > lineCount)
                {
                    Debug.LogError($"trying to fetch line num: {lineNumber} that is higher than lineCount: {lineCount}");
                    return;
                }
                
                lineInfo = codeContentBlock_TXT.textInfo.lineInfo[lineNumber];
                rectY = codeContentBlock_TXT.rectTransform.rect.y;
                lineContent = codeContentBlock_TXT.text.Split('\n')[lineNumber];
            }

            lineContent = MSG.RemoveRichText(lineContent);
            
            if (_line.lineType == MacroLineType.basic)
            {
                // Basic cursor lines get the same 29-unit indent that FixIssues_Sim adds to the
                // lines it rewrites.
                lineContent = "<line-indent=29>" + lineContent;
            }

            var posY = lineInfo.descender + rectY;

            if (_line.lineType == MacroLineType.main)
            {
                EvdevoTools.DebugLogList.LogSoftwareAndChipCode("currentMainBlockLine_listID " + currentMainBlockLine_listID + " | max= " + software.codeBlocks.Count);
                // Modes are checked in priority order: locked or User blocks first, then missing
                // merge data, then issues, then plain access. For example, a block with both
                // missing merge data and issues shows the merge mode.
                if (software.codeBlocks[currentMainBlockLine_listID].isLocked ||
                    software.codeBlocks[currentMainBlockLine_listID].blockType == CodeBlockType.User)
                {
                    _line.SetLockedMode();
                }
                else if (software.codeBlocks[currentMainBlockLine_listID].GetMissingDataMerge() > 0)
                {
                    _line.SetAccessModeMerge();
                }
                else if (software.codeBlocks[currentMainBlockLine_listID].GetTotalIssues() > 0)
                {
                    _line.SetAccessModeIssue();
                }
                else
                {
                    _line.SetAccessMode();
                }
            }

            if (_line.lineType == MacroLineType.basic)
            {
                // A basic line counts as fixed for display once its number is a key in the edit
                // record, whatever text was stored with it.
                if (editOverlay.editedLines_BeforeEDIT.ContainsKey(lineNumber))
                {
                    _line.SetEditOk();
                }
                else
                {
                    _line.SetIssueEdit();
                }
            }

            posY *= 0.65f;
            _line.SetLineAt_Y(y: posY, lineID: lineNumber, content: lineContent);
            EvdevoTools.DebugLogList.LogSoftwareAndChipCode("SetLineAt " + lineNumber + " at Y " + posY + " | " + lineContent);

            // if it was requested so, Scroll around until the line is centered
            if (_line == editOverlay.macroCodeLine && andScrollAround)
            {
                // A random extra offset is written into the public offset field and added to the
                // target, so the centered line lands at a slightly different height each time.
                offset = Random.Range(-270, -370);
                var scaleY = editOverlay.scrollable.GetComponent<RectTransform>().localScale.y;
                // The target is the negated anchored Y of the line, times the scroll content's Y
                // scale, plus the offset. For example, a line at -400 with scale 1 and offset -300
                // gives 400 - 300 = 100.
                var newScrollableY = -_line.GetComponent<RectTransform>().anchoredPosition.y * scaleY + offset;
                
                // Outside play mode the position is set directly, with no tween and no scroll
                // start or complete callbacks.
                if (Application.isPlaying)
                {
                    // Killing the running tween first stops rapid key presses from stacking moves,
                    // and OnScrollCompleted is always paired with the OnScrollStarted just before
                    // it.
                    editOverlay.scrollable.DOKill();
                    editOverlay.OnScrollStarted();
                    editOverlay.scrollable.DOLocalMoveY(newScrollableY, 0.6f).OnComplete(() =>
                    {
                        editOverlay.OnScrollCompleted();
                    });
                }
                else
                {
                    editOverlay.scrollable.anchoredPosition = new Vector2(editOverlay.scrollable.GetComponent<RectTransform>().anchoredPosition.x, newScrollableY);
                }
                EvdevoTools.DebugLogList.LogSoftwareAndChipCode("METHOD FOUND = " + currentInsideCodeBlock.GetMethodOfLine(lineNumber));
            }
        }

        /// <summary>
        /// Refreshes the issue counter every frame while a block is open, so it follows changes to
        /// the block made by any caller.
        /// </summary>
        public void Update()
        {
            if (currentInsideCodeBlock != null)
            {
                issuesNumTXT.text = "<mspace=18>" + currentInsideCodeBlock.GetTotalIssues();
            }
        }

        /// <summary>
        /// Copies allLinesNoIssue into the edit record, so every line listed there counts as
        /// edited. Each such displayed line is then replaced with its no-issue text, wrapped in the
        /// indent tag. Only codeContentBlock_TXT changes here; the block's codeContent is left as
        /// it is.
        /// </summary>
        public void FixIssues_Sim()
        {
            if (currentInsideCodeBlock != null)
            {
                editOverlay.editedLines_BeforeEDIT = new Dictionary<int, string>(currentInsideCodeBlock.allLinesNoIssue);

                //Gestion de la coloration
                UpdateCodeTXT(true);

                string[] currentMacroCodeSPLIT_inLines = codeContentBlock_TXT.text.Split('\n');
                // The loop runs over TMP's rendered line count, with the split array indexed by
                // the same numbers.
                for (int i = 0; i < codeContentBlock_TXT.textInfo.lineCount; i++)
                {
                    if (editOverlay.editedLines_BeforeEDIT.ContainsKey(i))
                    {
                        currentInsideCodeBlock.allLinesNoIssue.TryGetValue(i, out var noIssueString);
                        currentMacroCodeSPLIT_inLines[i] = "<line-indent=29>" + noIssueString + "</line-indent>";
                        ReformText(currentMacroCodeSPLIT_inLines);
                    }
                }
            }
        }
        
        /// <summary>
        /// Joins the lines with '\n' and no trailing separator, so three lines give "a\nb\nc",
        /// which keeps the line count equal to the array length.
        /// </summary>
        public void ReformText (string[] linesSplitArray) {
            string newLines = "";
            var i = 0;
            foreach (var line in linesSplitArray)
            {
                newLines += line;
                i++;
                if (i < linesSplitArray.Length)
                    newLines += "\n";
            }
            codeContentBlock_TXT.text = newLines;
        }

        /// <summary>
        /// Lets the block fix one of its line issues itself and then redraws both listings; a null
        /// block does nothing.
        /// </summary>
        public void FixIssue_Direct(SoftwareCodeBlock _softwareCodeBlock)
        {
            if (_softwareCodeBlock != null)
            {
                _softwareCodeBlock.AutoFixOneLineIssue();
                UpdateCodeTXT();
            }
        }
        /// <summary>
        /// A null block means every block of the loaded software gets its missing merge data fixed,
        /// which needs software to be set.
        /// </summary>
        public void FixDataMerge_Direct(SoftwareCodeBlock _softwareCodeBlock)
        {
            if (_softwareCodeBlock != null)
            {
                _softwareCodeBlock.AutoFixDataMerge();
            }
            else
            {
                foreach (SoftwareCodeBlock scb in software.codeBlocks)
                {
                    scb.AutoFixDataMerge();
                }
            }
            UpdateCodeTXT();
        }

        /// <summary>
        /// Rebuilds the block text from codeContent line by line, wrapping each line that has an
        /// issue in a mark highlight. The main listing is refreshed whether or not a block is open.
        /// </summary>
        public void UpdateCodeTXT(bool forceMeshUpdate = false)
        {
            // When the program is not open nothing is redrawn, and that includes the main listing
            // and the contextual panels.
            if (!logicAction.IsOpen(false)) return;
            Debug.Log("UpdateCodeTXT - has SoftwareBlockloaded: " + (currentInsideCodeBlock != null));
            codeContentBlock_TXT.text = "";
            if (software != null && currentInsideCodeBlock != null)
            {
                for (int i = 0; i < currentInsideCodeBlock.GetTotalLines(); i++)
                {
                    string carriageReturn = "";
                    // No newline follows the last line, so the text has exactly GetTotalLines
                    // lines. For example, three lines give two separators.
                    if (i != currentInsideCodeBlock.GetTotalLines() - 1) {
                        carriageReturn = "\n";
                    }

                    // Get line-based issues
                    if (currentInsideCodeBlock.HasLineIssue(i, currentInsideCodeBlock.codeContent[i]))
                    {
                        // Add Markhighlight
                        codeContentBlock_TXT.text += "<mark=#f7547C20>" + currentInsideCodeBlock.codeContent[i] + "</mark>" + carriageReturn;
                    }
                    else
                    {
                        codeContentBlock_TXT.text += currentInsideCodeBlock.codeContent[i] + carriageReturn;
                    }

                }
                // Optional: Only required if TextMesh isn't updated immediately. Forcing a mesh update also forces vertex colors to be set, so newly tagged text won't flash white. 
                if (forceMeshUpdate) {
                    codeContentBlock_TXT.ForceMeshUpdate(true);
                }

                //Refresh issue number
                issuesNumTXT.text = "<mspace=18>" + currentInsideCodeBlock.GetTotalIssues();
                // The edit counter is the number of keys in editOverlay.editedLines_BeforeEDIT.
                editsNumTXT.text = "<mspace=18>" + editOverlay.editedLines_BeforeEDIT.Count;
            }
            else
            {
                EvdevoTools.DebugLogList.LogSoftwareAndChipCode("set codeContentBlock_TXT to NONE");
            }
            // Code main
            macroCodeMain.UpdateLines(software, forceMeshUpdate);

            UpdateContextualInfo();
        }

        /// <summary>
        /// Opens the block under the main cursor unless it is locked or of User type, the same test
        /// that makes SetLineAt show the locked mode. The sound plays only in play mode.
        /// </summary>
        public void OnAccessClick()
        {
            if (!software.codeBlocks[currentMainBlockLine_listID].isLocked && software.codeBlocks[currentMainBlockLine_listID].blockType != CodeBlockType.User)
            {
                if (Application.isPlaying)
                {
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_openBlock);
                }
                
                Configurer(software, software.codeBlocks[currentMainBlockLine_listID]);
            }
        }

        /// <summary>
        /// Inspector default. SetLineAt overwrites it with a random value before each edit-cursor
        /// scroll, and Simulation uses its own local offset instead.
        /// </summary>
        public float offset = -50f;

        /// <summary>
        /// States are checked in a fixed priority: the edit simulation result, the merge result,
        /// main browsing, edit-line browsing, the merge line, and finally the plain edit overlay.
        /// The first state that matches handles the keys and returns, so one key press never acts
        /// in two modes.
        /// </summary>
        public void OnKeyboardShortcuts()
        {          
            if (editOverlay.upBar.resultContainer.activeSelf)
            {
                if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
                {
                    OnConfirmResultBlockOverlaySim();
                }
                return;
            }
            
            if (mergeOverlay.upBar.resultContainer.activeSelf)
            {
                if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
                {
                    OnConfirmResultMerge();
                }

                return;
            }
            
            // main browsing
            if (macroCodeMain.macroCodeLine.gameObject.activeInHierarchy)
            {
                // At the main level, Right Arrow opens the block just as Enter does.
                if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.RightArrow))
                {
                    OnAccessClick();
                }
                if (Input.GetKeyDown(KeyboardInputs.keyUp) || Input.GetKeyDown(KeyCode.UpArrow))
                {
                    PrevMainBlockLine();
                }
                if (Input.GetKeyDown(KeyboardInputs.keyDown) || Input.GetKeyDown(KeyCode.DownArrow))
                {
                    NextMainBlockLine();
                }

                return;
            }

            // edit code browsing
            if (editOverlay.macroCodeLine.gameObject.activeInHierarchy)
            {
                // While a line is being edited, only Enter is handled here, and it completes the
                // edit; arrow keys do not move the cursor.
                if (editOverlay.macroCodeLine.isEditing) //continue edition
                {
                    if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
                    {
                        editOverlay.macroCodeLine.CompleteEdit();
                    }
                }
                else //start edition
                {
                    if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
                    {
                        // The simulate panel is hidden as soon as an edit starts;
                        // UpdateContextualInfo recomputes it once the edit is reported.
                        simulateReadyPanel.SetActive(false);
                        editOverlay.macroCodeLine.StartEdit();
                    }
                    if (Input.GetKeyDown(KeyboardInputs.keyUp) || Input.GetKeyDown(KeyCode.UpArrow))
                    {
                        PrevBlockIssueLine();
                    }
                    if (Input.GetKeyDown(KeyboardInputs.keyDown) || Input.GetKeyDown(KeyCode.DownArrow))
                    {
                        NextBlockIssueLine();
                    }
                    if (Input.GetKeyDown(KeyboardInputs.keyLeft) || Input.GetKeyDown(KeyCode.LeftArrow))
                    {
                        if (backButton.activeInHierarchy)
                        {
                            OnClickBack();
                        }
                    }
                    if (Input.GetKeyDown(KeyboardInputs.keyRight) || Input.GetKeyDown(KeyCode.RightArrow))
                    {
                        if (simulateButton.activeInHierarchy)
                        {
                            OnClickSim();
                        }
                    }
                }

                return;
            }

            // merge browsing
            if (mergeOverlay.upBar.resultContainer.activeSelf)
            {
                if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
                {
                    OnConfirmResultBlockOverlaySim();
                }
                return;
            }
            // Enter triggers the merge line's own click, and Left Arrow goes back only when the
            // back button is shown.
            if (mergeOverlay.macroCodeLine.gameObject.activeInHierarchy && !mergeOverlay.upBar.resultContainer.activeSelf)
            {
                if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))
                {
                    mergeOverlay.macroCodeLine.OnClick();
                }
                if (Input.GetKeyDown(KeyCode.LeftArrow) && backButton.activeInHierarchy)
                {
                    OnClickBack();
                }
                return;
            }
            
            if (editOverlay.gameObject.activeInHierarchy && Input.GetKeyDown(KeyCode.LeftArrow) && backButton.activeInHierarchy)
            {
                OnClickBack();
            }
        }

        #region UpdateContextualInfo
        
        /// <summary>
        /// The order matters. UpdateButtons reads simulateReadyPanel, which UpdatePanels sets
        /// first, and UpdateConsoleMode relies on overlay states that are already settled.
        /// </summary>
        public void UpdateContextualInfo() {
            EvdevoTools.DebugLogList.LogSoftwareAndChipCode("UpdateContextualInfo");
            UpdatePanels();
            UpdateButtons();
            UpdateColors();
            UpdateConsoleMode();
        }

        private void UpdatePanels()
        {
            // Shown for NeedsRevision or HasExploitWarnings; both of these statuses also make
            // CompileSourceCode refuse to run.
            needsRevisionPanel.SetActive(software != null && 
                                         (software.codingStatus == CodingStatus.NeedsRevision || 
                                          software.codingStatus == CodingStatus.HasExploitWarnings));

            // For example, a block with 3 issues and 3 recorded edits shows the panel, provided no
            // simulation is calculating, no compile is running and no result is on screen. With 2
            // edits it stays hidden. A block with 0 issues never shows it, even with 0 edits.
            simulateReadyPanel.SetActive(
                currentInsideCodeBlock != null && editOverlay.editedLines_BeforeEDIT.Count == currentInsideCodeBlock.GetTotalIssues() &&
                currentInsideCodeBlock.GetTotalIssues() > 0 && !editOverlay.upBar.isCalculating &&
                !isCompilingInCompilerWindow && !editOverlay.upBar.resultContainer.activeSelf);

            compilatingPanel.SetActive(isCompilingInCompilerWindow);

            // The compile-ready panel appears only at the main level, with no merge overlay
            // showing and with a Compiled status.
            compilateReadyPanel.SetActive(
                software != null && currentInsideCodeBlock == null && !mergeOverlay.gameObject.activeSelf &&
                software.codingStatus == CodingStatus.Compiled && !isCompilingInCompilerWindow);

            readySyncTooltip.gameObject.SetActive(
                software != null && currentInsideCodeBlock == null &&
                software.codingStatus == CodingStatus.ReadyToSyncCompilation && !isCompilingInCompilerWindow);

            // Console mode is the fallback shown when none of the other panels is shown, so it has
            // to be computed after them.
            consoleMode.SetActive(
                !simulateReadyPanel.activeSelf && !compilateReadyPanel.activeSelf &&
                !readySyncTooltip.gameObject.activeSelf && !compilatingPanel.activeSelf &&
                !needsRevisionPanel.activeSelf && !isCompilingInCompilerWindow);
        }

        private void UpdateButtons()
        {
            // Back is hidden during any calculation or line edit, at the main level, or while
            // editOverlay.HL is active.
            backButton.SetActive(!mergeOverlay.upBar.isCalculating && !editOverlay.upBar.isCalculating && 
                                 !editOverlay.macroCodeLine.isEditing && currentInsideCodeBlock != null && 
                                 !editOverlay.HL.gameObject.activeSelf);

            simulateButton.SetActive(!editOverlay.upBar.isCalculating && !editOverlay.macroCodeLine.isEditing && 
                                     currentInsideCodeBlock != null && !editOverlay.HL.gameObject.activeSelf && 
                                     simulateReadyPanel.activeSelf);

            // Follows the edit cursor's editing flag and is shown only while that cursor is
            // active.
            isEditingButton.SetActive(editOverlay.macroCodeLine.gameObject.activeSelf && 
                                      editOverlay.macroCodeLine.isEditing);
            
            // The compile loop is muted rather than stopped, so its playback continues silently
            // outside compilation.
            compileLoop.mute = !isCompilingInCompilerWindow;
        }

        private void UpdateColors()
        {
            // One of two fixed colors is used; the first applies only while the edit cursor is
            // active and editing a line.
            if (ColorUtility.TryParseHtmlString(editOverlay.gameObject.activeSelf && 
                                                editOverlay.macroCodeLine.gameObject.activeSelf && 
                                                editOverlay.macroCodeLine.isEditing ? "#0C5496" : "#2B72B4", 
                                                out var color))
            {
                codeContentBlock_TXT.color = color;
            }
        }

        /// <summary>
        /// With a block open in the edit overlay, the mode caption is chosen in priority order:
        /// simulation (calculating or showing results), then line editing, then observation when no
        /// issues remain, then line selection. The merge overlay gives the merge caption. Otherwise
        /// the view is at the main level with full alpha.
        /// </summary>
        private void UpdateConsoleMode()
        {
            if (editOverlay.gameObject.activeSelf && currentInsideCodeBlock != null)
            {
                mainBlockCanvasGroup.alpha = 0.3f;
                if (editOverlay.upBar.isCalculating || editOverlay.upBar.resultContainer.activeSelf)
                {
                    consoleModeTXT.text = ModeText("simulation");
                }
                else if (editOverlay.macroCodeLine.isEditing)
                {
                    consoleModeTXT.text = ModeText("lineEditing");
                }
                else if (currentInsideCodeBlock.GetTotalIssues() == 0)
                {
                    consoleModeTXT.text = ModeText("lineObservation");
                }
                else
                {
                    consoleModeTXT.text = ModeText("lineSelection");
                }
            }
            else if (mergeOverlay.gameObject.activeSelf)
            {
                mainBlockCanvasGroup.alpha = 0.3f;
                consoleModeTXT.text = ModeText("codeblockMerge");
            }
            else
            {
                mainBlockCanvasGroup.alpha = 1;
                consoleModeTXT.text = ModeText("codeblockSelection");
            }
        }

        /// <summary>
        /// Puts the translated word for key in place of the "[X]" placeholder of the translated
        /// macroModeX pattern.
        /// </summary>
        private string ModeText(string key)
        {
            return MSG.GetWord("macroModeX").Replace("[X]", MSG.GetWord(key));
        }

        #endregion

        #region Simple Callbacks

        /// <summary>
        /// Sets the same alpha and caption that UpdateConsoleMode gives the main level, without a
        /// full reconfigure.
        /// </summary>
        public void OnBlockOverlayHidden()
        {
            mainBlockCanvasGroup.alpha = 1f;
            consoleModeTXT.text = MSG.GetWord("macroModeX").Replace("[X]", MSG.GetWord("codeblockSelection"));
        }

        /// <summary>
        /// Closing the merge overlay reconfigures the main level with the cursor on the same block.
        /// </summary>
        public void OnMergeOverlayHidden()
        {
            Configurer(software, null, currentMainBlockLine_listID);
        }

        /// <summary>
        /// Does nothing at the main level. Otherwise it refreshes the edit counter and recomputes
        /// the panels, which is the moment simulateReadyPanel can appear once the edits equal the
        /// issues.
        /// </summary>
        public void OnLineEdited(int lineNum)
        {
            if (currentInsideCodeBlock == null)
            {
                return;
            }
            editsNumTXT.text = "<mspace=18>" + editOverlay.editedLines_BeforeEDIT.Count;
            UpdateContextualInfo();
        }

        #endregion

        #region Navigation

        /// <summary>
        /// Stops at block 0 instead of wrapping, and the sound plays only when the cursor actually
        /// moves.
        /// </summary>
        public void PrevMainBlockLine()
        {
            Debug.Log("prevMainBlockLine");
            if (currentMainBlockLine_listID > 0)
            {
                if (Application.isPlaying)
                {
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_upDownBlock);
                }
                
                currentMainBlockLine_listID--;
 
                SetLineAt(software.GetBlockLine_Num(currentMainBlockLine_listID), macroCodeMain.macroCodeLine);
            }
        }

        /// <summary>
        /// Stops at the last block. With an empty codeBlocks list, Count - 1 is -1, so the cursor
        /// never moves.
        /// </summary>
        public void NextMainBlockLine()
        {
            Debug.Log("NextMainBlockLine");
            if (currentMainBlockLine_listID < software.codeBlocks.Count - 1)
            {
                if (Application.isPlaying)
                {
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_upDownBlock);
                }
                
                currentMainBlockLine_listID++;
                
                SetLineAt(software.GetBlockLine_Num(currentMainBlockLine_listID), macroCodeMain.macroCodeLine);
            }
        }

        /// <summary>
        /// Steps back through the open block's issue list and scrolls the new issue line into the
        /// center of the view.
        /// </summary>
        public void PrevBlockIssueLine()
        {
            if (currentBlockIssueLine_listID > 0)
            {
                if (Application.isPlaying)
                {
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_scroll);
                }
                
                currentBlockIssueLine_listID--;
                SetLineAt(currentInsideCodeBlock.GetIssueLine_Num(currentBlockIssueLine_listID),
                    editOverlay.macroCodeLine, true);

            }
        }

        /// <summary>
        /// Moves forward only while a next issue exists. With 3 issues, for example, the index
        /// stops at 2.
        /// </summary>
        public void NextBlockIssueLine()
        {
            if (currentInsideCodeBlock.GetTotalIssues() > 0 && currentBlockIssueLine_listID < currentInsideCodeBlock.GetTotalIssues() - 1)
            {
                if (Application.isPlaying)
                {
                    PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_scroll);
                }
                
                currentBlockIssueLine_listID++;
                SetLineAt(currentInsideCodeBlock.GetIssueLine_Num(currentBlockIssueLine_listID),
                    editOverlay.macroCodeLine, true);

            }
        }

        #endregion

        #region Compilation and Simulation
        
        /// <summary>
        /// The guards are checked in order: a block is open, nothing is loaded, the status is
        /// wrong, a compile is already running. Only after all of them pass is the flag set, the
        /// panels updated and the overlay shown; the overlay's callback starts cfx.
        /// </summary>
        public void CompileSourceCode()
        {
            if (currentInsideCodeBlock != null)
            {
                logicAction.CompAnomaly(AnomalyString.cannotCompileFromSubFolder, ReadmeCat.Unknown);
                return;
            }

            if (software == null)
            {
                logicAction.CompAnomaly(AnomalyString.cannotCompileNothingLoaded, ReadmeCat.Unknown);
                return;
            }

            // NeedsRevision, NotReady and HasExploitWarnings report that revision is needed.
            // Compiled and ReadyToSyncCompilation continue. Any other status reports unresolved
            // issues.
            switch (software.codingStatus)
            {
                case CodingStatus.NeedsRevision:
                case CodingStatus.NotReady:
                case CodingStatus.HasExploitWarnings:
                    logicAction.PrintSentence("codeCompilationFailed_revisionNeeded", MSGcolor.Red, ReadmeCat.Unknown);
                    return;
                case CodingStatus.Compiled:
                case CodingStatus.ReadyToSyncCompilation:
                    break;
                default:
                    logicAction.CompAnomalySentence("unresolvedIssuesLeft", logicAction, language: ReadmeCat.Unknown);
                    return;
            }

            // A repeated request during a compile is ignored without any message.
            if (isCompilingInCompilerWindow)
            {
                return;
            }
            isCompilingInCompilerWindow = true;
            UpdateContextualInfo();
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_startCompil);
            
            compilationOverlay.Show(() =>
            {
                StartCoroutine(cfx());
            });
        }

        /// <summary>
        /// Does nothing unless a compile is in progress; otherwise it hides the overlay, clears the
        /// flag and restores the panels.
        /// </summary>
        public void OnCompilationEnds_OrClose()
        {
            if (isCompilingInCompilerWindow)
            {
                compilationOverlay.Hide();
                isCompilingInCompilerWindow = false;
                UpdateContextualInfo();
            }
        }
 
        /// <summary>
        /// After the guards, the cursor lines are hidden and the scroll is snapped to 0 by a
        /// zero-duration tween. The result flag is reset before the coroutine starts, so an earlier
        /// success cannot carry over.
        /// </summary>
        public void SimulateCodeblock()
        {
            if (currentInsideCodeBlock == null)
            {
                logicAction.CompAnomalyQuery(AnomalyString.cannotCompileFromSubFolder);
                return;
            }

            if (editOverlay.macroCodeLine.isEditing)
            {
                logicAction.CompAnomalySentence("lineBeingEdited", logicAction, language:ReadmeCat.Unknown);
                return;
            }

            if (!simulateReadyPanel.activeSelf)
            {
                logicAction.CompAnomalySentence("codeBlockNotReadySim", logicAction, language:ReadmeCat.Unknown);
                return;
            }

            editOverlay.OnSim();

            simulateReadyPanel.SetActive(false);
            editOverlay.macroCodeLine.gameObject.SetActive(false);
            editOverlay.macroCodeLineSim.gameObject.SetActive(false);

            editOverlay.scrollable.DOLocalMoveY(0f, 0f);

            lastSimulationSuccessful = false;
            UpdateContextualInfo();
            StartCoroutine(Simulation());
        }

        /// <summary>
        /// Each edited issue line is visited in turn: the sim cursor moves to it, the view scrolls,
        /// and the line is checked after a 0.25 s move and a 1.5 s animation. A line that no longer
        /// has an issue is queued in copyLinesToFile and removed from the edit record. A line that
        /// still has one is listed as failed. Each result is stored as "before &gt;&gt; current".
        /// </summary>
        IEnumerator Simulation()
        {
            editOverlay.upBar.fillBar.fillAmount = 0;
            editOverlay.OnSimStart();
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simStart);
            
            issuePanel_borderHL.gameObject.SetActive(false);
            editPanel_borderHL.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.5f);

            // Code box
            editOverlay.macroCodeLineSim.gameObject.SetActive(true);

            // The current contents are read from the displayed block text, with tags removed, and
            // indexed by line number.
            string[] currentCodeSPLIT = codeContentBlock_TXT.text.Split('\n');
            for (int i = 0; i < currentCodeSPLIT.Length; i++)
            {
                currentCodeSPLIT[i] = MSG.RemoveRichText(currentCodeSPLIT[i]);
            }
            int testedTotal = 0;
            var failedLines = new Dictionary<int, string>();
            var successfulLines = new Dictionary<int, string>();

            // Lines are sorted by their issue text using ordinal order, not by line number.
            // OnConfirmResultBlockOverlaySim uses the same sort to pick the first issue line
            // afterwards.
            var sortedAllLines = currentInsideCodeBlock.allLinesWithIssues.ToList();
            sortedAllLines.Sort((x, y) => string.Compare(x.Value, y.Value, StringComparison.Ordinal));
            // The count is captured before the loop because successful lines are removed from the
            // dictionary during it. With 4 edits, for example, the fill bar goes to 0.25, 0.5,
            // 0.75 and 1.0.
            var beforeEditCount = (float)editOverlay.editedLines_BeforeEDIT.Count;
            // Only lines that both have an issue and were edited are tested; unedited issue lines
            // are skipped and do not count toward testedTotal.
            foreach (var line in from line in sortedAllLines where editOverlay.editedLines_BeforeEDIT.ContainsKey(line.Key) select line)
            {
                testedTotal++;
                editOverlay.macroCodeLineSim.ClearSim();
                Debug.Log("SIM/ trying to find line " + line.Key);
                SetLineAt(line.Key, editOverlay.macroCodeLineSim);
                
                // This local variable hides the offset field, so the simulation's random scroll
                // offset does not change it.
                float offset = Random.Range(-270, -330);
                var scaleY = editOverlay.scrollable.GetComponent<RectTransform>().localScale.y;
                var newScrollableY = -editOverlay.macroCodeLineSim.GetComponent<RectTransform>().anchoredPosition.y * scaleY + offset;
                editOverlay.scrollable.DOLocalMoveY(newScrollableY, 0.25f);
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_scroll);

                yield return new WaitForSeconds(0.25f);

                editOverlay.macroCodeLineSim.DoSimAnim(false);
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simLine);
                editOverlay.upBar.fillBar.DOKill();
                editOverlay.upBar.fillBar.DOFillAmount(testedTotal / (float)beforeEditCount, 1.5f);
                issuePanel_borderHL.gameObject.SetActive(true);
                editPanel_borderHL.gameObject.SetActive(true);

                yield return new WaitForSeconds(1.5f);
                // The text recorded before the edit supplies the left side of the "before >>
                // current" result entry.
                editOverlay.editedLines_BeforeEDIT.TryGetValue(line.Key, out string beforeEdit);
                if (currentInsideCodeBlock.HasLineIssue(line.Key, currentCodeSPLIT[line.Key]))
                {
                    failedLines.Add(line.Key, beforeEdit + " >> " + currentCodeSPLIT[line.Key]);
                    
                    currentInsideCodeBlock.allLinesNoIssue.TryGetValue(line.Key, out var noIssue);
                    MSG.AffDebugInfo("SIM/ issue not fixed on line " + line.Key + " | noIssue = " +
                                             MSG.RemoveRichText(noIssue) + " | beforeEdit = " + beforeEdit +
                                             " | current = " + currentCodeSPLIT[line.Key]);
                }
                else
                {
                    successfulLines.Add(line.Key, beforeEdit + " >> " + currentCodeSPLIT[line.Key]);
                    editOverlay.copyLinesToFile.Add(line.Key, currentCodeSPLIT[line.Key]);
                    editOverlay.editedLines_BeforeEDIT.Remove(line.Key);
                    MSG.AffDebugInfo("SIM/ issue fixed on line " + line.Key);
                }
                issuePanel_borderHL.gameObject.SetActive(false);
                editPanel_borderHL.gameObject.SetActive(false);
                
            }

            EndSimulation(testedTotal, failedLines, successfulLines);
        }

        /// <summary>
        /// Each queued line is written into codeContent and removed from allLinesWithIssues. Only
        /// keys from 0 to GetTotalLines - 1 are applied. After that, the software status, the
        /// counters, the sound and the upBar results are updated.
        /// </summary>
        private void EndSimulation(int testedTotal, Dictionary<int, string> failedLines, Dictionary<int, string> successfulLines)
        {
            if (editOverlay.copyLinesToFile.Count > 0)
            {
                Debug.Log($"SIM/ issueFix found {editOverlay.copyLinesToFile.Count} to apply");
                for (int i = 0; i < currentInsideCodeBlock.GetTotalLines(); i++)
                {
                    if (editOverlay.copyLinesToFile.ContainsKey(i))
                    {
                        editOverlay.copyLinesToFile.TryGetValue(i, out var copyLine);
                        currentInsideCodeBlock.codeContent[i] = copyLine;
                        currentInsideCodeBlock.allLinesWithIssues.Remove(i);
                    }
                }
            }
            else
            {
                Debug.Log("no issueFix found to apply");
            }

           
            software.AutoUpdateStatus();
            issuesNumTXT.text = "<mspace=18>" + currentInsideCodeBlock.GetTotalIssues();
            editsNumTXT.text = "<mspace=18>" + editOverlay.editedLines_BeforeEDIT.Count;

            // Success is judged on the whole block, so any remaining issue, including one on a
            // line that was never edited, makes the result unsuccessful.
            if (currentInsideCodeBlock.GetTotalIssues() > 0)
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simWin);
                lastSimulationSuccessful = false;
            }
            else
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_simFail);
                lastSimulationSuccessful = true;
            }
            
            editOverlay.upBar.SetResultsSim(testedTotal, failedLines, successfulLines, lastSimulationSuccessful);
            UpdateContextualInfo();
        }

        /// <summary>
        /// Read by OnConfirmResultBlockOverlaySim to choose between returning to the main level and
        /// going back to the first remaining issue.
        /// </summary>
        bool lastSimulationSuccessful;
        
        // result in merge overlay
        void OnConfirmResultMerge()
        {
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_mergeFail);
            mergeOverlay.Hide();
        }


        /// <summary>
        /// On success the view returns to the main level on the same block. Otherwise the edit
        /// cursor goes back to the first remaining issue under the same sort used by Simulation, a
        /// branch reached only when issues were left at the end of the last run.
        /// </summary>
        void OnConfirmResultBlockOverlaySim()
        {
            editOverlay.upBar.OnConfirmR();

            editOverlay.OnSimEnd();

            PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_scroll);
            editOverlay.macroCodeLine.gameObject.SetActive(true);
            editOverlay.macroCodeLineSim.gameObject.SetActive(false);

            if (lastSimulationSuccessful)
            {
                Configurer(software,null, currentMainBlockLine_listID);
            }
            else
            {
                var sortedAllLines = currentInsideCodeBlock.allLinesWithIssues.ToList();
                sortedAllLines.Sort((x, y) => string.Compare(x.Value, y.Value, StringComparison.Ordinal));
                currentBlockIssueLine_listID = 0;
                SetLineAt(sortedAllLines[0].Key, editOverlay.macroCodeLine, true);
                UpdateContextualInfo();
            }
        }
        #endregion

        #region ManualClick
        
        public void OnClickBack()
        {
            Configurer(software,null, currentMainBlockLine_listID);
        }

        public void OnClickSim()
        {
            SimulateCodeblock();
        }

        /// <summary>
        /// Scrolls back to the line being edited, using a fixed -320 offset instead of a random
        /// one, over 0.5 s.
        /// </summary>
        public void OnClickIsEditing()
        {
            var scaleY = editOverlay.scrollable.GetComponent<RectTransform>().localScale.y;
            var newScrollableY = -editOverlay.macroCodeLine.GetComponent<RectTransform>().anchoredPosition.y * scaleY - 320f;
            
            if (Application.isPlaying)
            {
                editOverlay.scrollable.DOKill();
                editOverlay.OnScrollStarted();
                editOverlay.scrollable.DOLocalMoveY(newScrollableY, 0.5f).OnComplete(() =>
                {
                    editOverlay.OnScrollCompleted();
                });
            }
            else
            {
                editOverlay.scrollable.anchoredPosition = new Vector2(editOverlay.scrollable.GetComponent<RectTransform>().anchoredPosition.x, newScrollableY);
            }
        }
        #endregion
        #region InputField

        public bool IsInputFieldFocused()
        {
            return editOverlay.macroCodeLine.contentTXT_inputField.isFocused;
        }

        /// <summary>
        /// Input is allowed only when the console for this OS target is ON, the program is open and
        /// not minimized, and the edit cursor is in editing mode.
        /// </summary>
        bool CanEnableInput()
        {
            return (Pupitre.GetByOS(osTarget).GetStatus() == BootStatus.ON) && !logicAction.IsMinimized() && logicAction.IsOpen(true) && (editOverlay.macroCodeLine.isEditing);
        }

        /// <summary>
        /// Keeps the input field's activation in line with CanEnableInput on every call.
        /// Deactivation passes true, which clears the field's selection.
        /// </summary>
        public void CheckInputField()
        {
            if (CanEnableInput())
            {
                editOverlay.macroCodeLine.contentTXT_inputField.ActivateInputField();
            }   
            else
            {
                editOverlay.macroCodeLine.contentTXT_inputField.DeactivateInputField(true);
            }
        }

        public void SelectInputField()
        {
            if (CanEnableInput())
            {
                editOverlay.macroCodeLine.contentTXT_inputField.Select();
            }
        }

        #endregion

        #region Miscellaneous

        /// <summary>
        /// When the overlay is ready, DoMerge runs with a callback that fixes the open block's
        /// missing merge data and refreshes status and panels. The callback reads
        /// currentInsideCodeBlock when it runs, not when it is passed. When the overlay is not
        /// ready, the fail sound plays and the overlay closes.
        /// </summary>
        public void OnMergeClick()
        {
            if (mergeOverlay.readyForMerge)
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_mergeWin);
                mergeOverlay.DoMerge(() =>
                {
                    currentInsideCodeBlock.AutoFixDataMerge();
                    software?.AutoUpdateStatus();
                    UpdateContextualInfo();
                });
            }
            else
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_mergeFail);
                mergeOverlay.Hide();
            }
        }

        #endregion

        /// <summary>
        /// Waits 2 s before handing over. The compiler program is configured with the software and
        /// executed only if this program is still open, the compilation overlay is still shown and
        /// software is loaded; in every case the panels are refreshed at the end.
        /// </summary>
        IEnumerator cfx()
        {
            yield return new WaitForSeconds(2f);
            if (logicAction.IsOpen(true) && compilationOverlay.gameObject.activeSelf && software != null)
            {
                ProgramsF.GetAByClosestOS<PrgMacroCodeCompiler>().graph.Configurer(software);
                ProgramsF.GetAByClosestOS<PrgMacroCodeCompiler>().Execution(true, false);
            }
            UpdateContextualInfo();
        }
    }
}
