/*
 * Renders a software's main code view. It fills the code text, builds a gutter of six-digit line
 * numbers and places warning tags beside code-block lines whose blocks report missing data. The
 * gutter numbering jumps past each block's total lines, so a number counts the lines hidden inside
 * earlier blocks. The lines that have missing data are cached, so the attached line editor can
 * show or hide its warning marker whenever it is set. Tags are pooled: a render hides them all and
 * then reactivates or creates only the ones it needs.
 */
using System.Collections.Generic;
using System.Linq;
using EvdevoTools;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;

namespace IFSCL.Programs
{
    public class MacroCodeMain : MonoBehaviour
    {
        public TextMeshProUGUI codeContentTXT;
        public TextMeshProUGUI linesTXT;
        public MacrocodeLine macroCodeLine;
        public List<GameObject> instantiatedTags = new List<GameObject>();
        public GameObject dataTagPrefab;
        public GameObject dataTagWarning;
        /// <summary>
        /// Main-view line indices whose block has missing data. UpdateMissingData rebuilds it and
        /// OnLineSet reads it.
        /// </summary>
        private readonly List<int> cacheMissingDatasLinesID = new List<int>();
        public float offsetTagY = 7;
        

        public void Awake()
        {
            dataTagWarning.SetActive(false);
        }

        public void Start()
        {
            // After this subscription, every call that sets or restyles the line refreshes the
            // warning marker.
            macroCodeLine.delegateOnLineSet += this.OnLineSet;
        }

        public void OnLineSet()
        {
            dataTagWarning.SetActive(cacheMissingDatasLinesID.Contains(macroCodeLine.currentLineNum));
        }

        public void UpdateLinesRuntime()
        {
            // Finds the editor prefab above the parent and re-renders its software without forcing
            // a mesh update.
            UpdateLines(transform.parent.GetComponentInParent<FMacroCodeEditorPrefab>().software,false);
        }

        public void UpdateLines(SoftwareCode software, bool forceMeshUpdate)
        {
            DebugLogList.LogSoftwareAndChipCode("UpdateLines | Force" + forceMeshUpdate);
            // Hides the tags from the previous render. The missing-data pass reactivates only the
            // tags that are still needed.
            this.HideAllTags();
            this.linesTXT.text = "";
            if ((object)software != null)
            {
                software.UpdateCodeContentMarks();
                codeContentTXT.text = software.codeContent;

                DebugLogList.LogSoftwareAndChipCode(software.nom + " | software codeContent - codeLength= " +
                                                    software.codeContent.Length.ToString());
                if (forceMeshUpdate)
                {
                    // Rebuilds textInfo now, so the lineCount read below matches the new text and
                    // not the previous layout.
                    codeContentTXT.ForceMeshUpdate(true);
                }


                int num = 0;
                int listForBlocks = 0;
                for (int i = 0; i < codeContentTXT.textInfo.lineCount; i++)
                {
                    num++;
                    linesTXT.text += string.Format("{0:000000}", num) + "\n";
                    if (software.blockLineNumsInMain.Contains(i))
                    {
                        num += software.codeBlocks[listForBlocks].GetTotalLines();
                        listForBlocks++;
                    }
                }

                UpdateMissingData(software);
            }
            else
            {
                codeContentTXT.text = "";

                DebugLogList.LogSoftwareAndChipCode("null | software codeContent - codeLength= 0");

                this.linesTXT.text = "";
            }
        }


        public void UpdateMissingData(SoftwareCode software)
        {
            this.cacheMissingDatasLinesID.Clear();
            int i = 0;
            // i walks codeBlocks in order, and GetBlockLine_Num maps it to its main-view line.
            foreach (SoftwareCodeBlock codeBlock in software.codeBlocks)
            {
                if (codeBlock.GetMissingDataMerge() > 0)
                {
                    DebugLogList.LogSoftwareAndChipCode(software.nom + " | SetMissDataTagFor " +
                                                        codeBlock.blockType.ToString() + " | AtLine: " +
                                                        software.GetBlockLine_Num(i));
                    this.cacheMissingDatasLinesID.Add(software.GetBlockLine_Num(i));
                    this.SetMissDataTagAtLine(software.GetBlockLine_Num(i));
                }

                i++;
            }
        }

        public void HideAllTags()
        {
            foreach (GameObject tag in instantiatedTags)
            {
                tag.SetActive(false);
            }
        }

        public void SetMissDataTagAtLine(int lineNumber)
        {
            // Reuses the first hidden tag. A new one is instantiated beside the code text only
            // when every pooled tag is active.
            GameObject GetTagObject()
            {
                foreach (GameObject _tag in instantiatedTags.Where(_tag => !_tag.activeSelf))
                {
                    return _tag;
                }

                return Instantiate(dataTagPrefab, codeContentTXT.transform.parent);
            }


            // lineNumber indexes the current text layout, so it must be below the laid-out line
            // count.
            TMP_LineInfo info = this.codeContentTXT.textInfo.lineInfo[lineNumber];
            float y = this.codeContentTXT.rectTransform.rect.y;
            float targetRefOffset = (info.descender + y);
            DebugLogList.LogSoftwareAndChipCode("SetMissDataTagAtLine " +lineNumber.ToString() +" | codeContentTXT.text.Length: " + codeContentTXT.text.Length.ToString()
                                                + " | rectY: " + y.ToString() + " | lineY: " + targetRefOffset.ToString());
            // Example: descender -40 and rect y -100 give -140, scaled to -91, then -84 with
            // offsetTagY 7.
            targetRefOffset *= 0.65f;
            targetRefOffset += offsetTagY;
            GameObject newTag = GetTagObject();
            newTag.SetActive(true);
            newTag.GetComponent<RectTransform>().anchoredPosition = new Vector2(-270f,newTag.GetComponent<RectTransform>().anchoredPosition.y);
            newTag.transform.localPosition = new Vector2(newTag.transform.localPosition.x, targetRefOffset);
            // Only new instances are added, so the pool holds no duplicates.
            if (!this.instantiatedTags.Contains(newTag))
                this.instantiatedTags.Add(newTag);
            // Keeps the line editor drawn above the tags.
            this.macroCodeLine.transform.SetAsLastSibling();
        }
    }
}
