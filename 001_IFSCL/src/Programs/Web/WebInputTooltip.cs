/*
 * Runs a multi-field text prompt on a web page. The player types into a row of input fields, and
 * after a timed search animation the entry is checked against the parent WebPage's item
 * identifiers. Call resets the prompt and opens field 0. TryAddChar, TryRemoveChar and
 * OnConfirmOrNext move text and the active field along, and a confirm on the last field runs
 * StartResearchFromInput, which starts the Searching coroutine. On a match the page gets a
 * WebItemData selection and the title switches to its resolved state; otherwise the fail cross and
 * reset button appear, and OnClickReset restores the prompt and restarts the page's name shuffle.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using DG.Tweening;
using IFSCL.Programs;
using IFSCL.Programs.Monitor;

namespace IFSCL.Programs.Web
{
    public class WebInputTooltip : MonoBehaviour
    {
        public TextMeshProUGUI titleTXT;
        public RectTransform globalInputContainer;
        public WebInputContainer[] inputContainers;
        /// <summary>
        /// Index into inputContainers of the field that receives typed characters. It is set to 0
        /// by Call, OnClickReset and SetTitleResolved, raised only while below
        /// inputContainers.Length - 1, and lowered only while above 0.
        /// </summary>
        public int activeField;

        public Image loadFx;
        public GameObject resetBtn;

        /// <summary>
        /// True from StartResearchFromInput until the slide-back tween at the end of Searching
        /// completes.
        /// </summary>
        public bool isSearching;
        public ReadySyncTooltip syncReadyTooltip;

        /// <summary>
        /// Cross shown when a search fails; Call assigns it from the owning page.
        /// </summary>
        [HideInInspector]
        public Animator failCross;


        public void Call(WebPageType _wpType, Animator _failCross)
        {
            // Resets all prompt state so a reopened page starts on an empty first field. DOKill
            // stops any slide tween left over from a previous search before the position is
            // snapped back to -13.5.
            isSearching = false;
            activeField = 0;
            failCross = _failCross;
            gameObject.SetActive(true);
            globalInputContainer.DOKill();
            globalInputContainer.localPosition = new Vector2(0, -13.5f);
            loadFx.fillAmount = 0f;
            failCross.gameObject.SetActive(false);

            syncReadyTooltip.gameObject.SetActive(false);

            SetTitleTXT(_wpType);
            foreach (WebInputContainer a in inputContainers)
            {
                SetInputField("", a.inputField);
            }
            OpenActiveField();
            ProgramsF.GetAByClosestOS<PrgWebBrowser>().GiveKeyboardFocus();
        }

        public TextMeshProUGUI GetActiveField()
        {
            // Assumes activeField is a valid index; the typing and field methods below all read
            // the field through this.
            return inputContainers[activeField].inputField;
        }

        public void StartResearchFromInput(WebPageType wpType)
        {
            // The container snaps to -13.5 and then slides up to 19.6 over 0.2 s; Searching later
            // slides it back to the same -13.5.
            globalInputContainer.localPosition = new Vector2(0, -13.5f);
            globalInputContainer.DOKill();
            globalInputContainer.DOLocalMoveY(19.6f, 0.2f);
            foreach (WebInputContainer a in inputContainers)
            {
                a.DoHighlight();
            }
            // Set before the coroutine starts, and cleared only in the tween callback at the end
            // of Searching.
            isSearching = true;
            loadFx.fillAmount = 0f;
            StartCoroutine(Searching(wpType));
            foreach (WebInputContainer a2 in inputContainers)
            {
                a2.dotLine.gameObject.SetActive(false);
            }
            // Reset stays hidden during the search. Searching shows it again only on failure, and
            // SetTitleResolved shows it on success.
            resetBtn.SetActive(false);
            GetComponent<Animator>().Play("webInputTooltipIdle");
            ProgramsF.GetAByClosestOS<PrgWebBrowser>().KillKeyboardFocus(KillKeyboardFocusOrigin.basic);
        }

        /// <summary>
        /// Runs 60 highlight steps of 0.1 s each, about 6 s in all, and then matches the typed
        /// words against the page's identifiers. Each step highlights a random item and sets the
        /// fill to steps/60, so after 30 steps the fill is 0.5.
        /// </summary>
        public IEnumerator Searching(WebPageType wpType)
        {
            WebPage wp = GetComponentInParent<WebPage>();
            float totalHighlights = 0f;
            float max = 60f;
            while (totalHighlights < max)
            {
                wp.ShowSelectionFeedbackOn(wp.listWebItems[Random.Range(0, wp.listWebItems.Length)], true);
                yield return new WaitForSeconds(0.1f);
                float num = totalHighlights;
                totalHighlights = num + 1f;
                loadFx.fillAmount = totalHighlights / max;
            }
            string text = "";

            int i = 0;

            // This is the page's own list, not a copy, so the attack target's identifier is added
            // to the page's list. The Contains check keeps it from appearing twice.
            List<string> listItemTXT = GetComponentInParent<WebPage>().listWebItemsID;
            if (RealMapItem.attackTarget != null)
            {
                if (!listItemTXT.Contains(RealMapItem.attackTarget.identifiant))
                {
                    listItemTXT.Add(RealMapItem.attackTarget.identifiant);
                }
            }

            // Words are matched in order. i counts the words of one identifier matched so far, and
            // each field is compared, ignoring case, with word i of every identifier that has more
            // than a words. The first hit advances i and moves on to the next field. Example:
            // fields "red" and "tower" against "RED TOWER" match word 0 and then word 1, so i
            // reaches 2, the word count, and text becomes "RED TOWER".
            for (int a = 0; a < inputContainers.Length; a++)
            {
                foreach (string text2 in listItemTXT)
                {
                    string[] array = text2.Split(' ');
                    if (array.Length > a)
                    {
                        if (inputContainers[a].inputField.text.ToUpper() == array[i].ToUpper())
                        {
                            Debug.Log("FOUND WORD: " + array[i].ToUpper());
                            i++;
                            if (i == array.Length)
                            {
                                text = text2;
                                break;
                            }
                            break;
                        }
                    }
                }
            }
            // An empty text means no identifier had all its words matched.
            if (text != "")
            {
                // The item type comes from the monitor mapped to the page type, the same lookup
                // PopulateWithRandomItems uses.
                RealMapItemType realMapItemType = MonitorScreen.GetMonitor(wpType);
                PrgWebBrowser ososPrgWebBrowser = ProgramsF.GetAByClosestOS<PrgWebBrowser>();

                ososPrgWebBrowser.PrintText(MSG.GetWord("webDataResearch") + VarG.twoPoints + MSG.GetWord("succeded"), MSGcolor.blue, ReadmeCat.dontUnlock);

                // Stops the name shuffle so the slot titles stay fixed once an item is chosen.
                wp.EndNamesLoop();
                wp.SetSelectedItem(new WebItemData(text, realMapItemType));
                SetTitleResolved();
            }
            else
            {
                PrgWebBrowser ososPrgWebBrowser2 = ProgramsF.GetAByClosestOS<PrgWebBrowser>();

                ososPrgWebBrowser2.PrintText(MSG.GetWord("webDataResearch") + VarG.twoPoints + MSG.GetWord("failed"), MSGcolor.blue, ReadmeCat.dontUnlock);
                // On failure the selection is cleared and the reset button offers a fresh start.
                // The name loop is not stopped here.
                failCross.gameObject.SetActive(true);
                failCross.SetBool("autohide", true);
                wp.SetSelectedItem(null);
                resetBtn.SetActive(true);
            }
            foreach (WebInputContainer a3 in inputContainers)
            {
                a3.dotLine.gameObject.SetActive(false);
            }
            // The container slides back to -13.5, and isSearching is cleared only when that tween
            // completes, so the flag covers the whole animation.
            globalInputContainer.DOLocalMoveY(-13.5f, 0.2f).OnComplete(delegate
            {
                isSearching = false;
            });
        }

        public void OpenActiveField()
        {
            inputContainers[activeField].dotLine.gameObject.SetActive(true);
        }

        /// <summary>
        /// withHL also plays a quick highlight on the field being left, which is what happens when
        /// advancing to the next field.
        /// </summary>
        public void CloseActiveField(bool withHL = false)
        {
            inputContainers[activeField].dotLine.gameObject.SetActive(false);
            if (withHL)
            {
                inputContainers[activeField].DoHighlightQuick();
            }
        }

        public void SetInputField(string _txt, int fieldID)
        {
            inputContainers[fieldID].inputField.text = _txt;
        }

        public void SetInputField(string _txt, TextMeshProUGUI field)
        {
            field.text = _txt;
        }

        /// <summary>
        /// Does nothing unless the reset button is showing, which happens after a failed search or
        /// a resolved title.
        /// </summary>
        public void OnClickReset()
        {
            if (!resetBtn.activeSelf)
            {
                return;
            }
            WebPage wp = GetComponentInParent<WebPage>();
            foreach (WebInputContainer a in inputContainers)
            {
                SetInputField("", a.inputField);
            }
            wp.SetSelectedItem(null);
            CloseActiveField(false);
            activeField = 0;
            OpenActiveField();
            // SetTitleTXT also hides the reset button again.
            SetTitleTXT(wp.wpType);
            wp.PlaySound(Singleton<BanqueSonore>.Instance.data.webPrev);
            ProgramsF.GetAByClosestOS<PrgWebBrowser>().GiveKeyboardFocus();
            // Restarts the shuffle that was stopped on success; StartNamesLoop first stops any
            // loop already running.
            wp.StartNamesLoop();

            // The sync tooltip is active only after a resolved search, so the hide animation plays
            // only in that case.
            if (syncReadyTooltip.gameObject.activeSelf)
            {
                GetComponent<Animator>().Play("webInputTooltipHideSync");
            }
        }

        public void SetTitleResolved()
        {
            // Sets activeField to 0 without reopening its dotted line; OnClickReset reopens it.
            titleTXT.text = MSG.GetSentence("requestResolved");
            resetBtn.SetActive(true);
            CloseActiveField(false);
            activeField = 0;

            syncReadyTooltip.gameObject.SetActive(true);
            GetComponent<Animator>().Play("webInputTooltipShowSync");
        }

        /// <summary>
        /// The title is a localised header followed by the localised name of the page type.
        /// selectionWikisig pages ask for an address, and all other pages use the tooltip header.
        /// </summary>
        public void SetTitleTXT(WebPageType wpType)
        {
            string arg = MSG.GetWord(wpType.ToString());
            if (wpType == WebPageType.selectionWikisig)
            {
                titleTXT.text = "<size=120%>- " + MSG.GetSentence("addressRequested") + " -</size>\n" + arg;
            }
            else
            {
                titleTXT.text = "<size=120%>- " + MSG.GetSentence("tooltipRequested") + " -</size>\n" + arg;
            }
            resetBtn.SetActive(false);
        }

        /// <summary>
        /// Advances like OnNextField until the last field, where it starts the search instead.
        /// Example: with three fields, confirms on fields 0 and 1 advance, and a confirm on field 2
        /// searches.
        /// </summary>
        public void OnConfirmOrNext(WebPageType _wpType)
        {
            if (activeField < inputContainers.Length - 1)
            {
                CloseActiveField(true);
                activeField++;
                OpenActiveField();
            }
            else
            {
                StartResearchFromInput(_wpType);
            }
        }

        /// <summary>
        /// Only advances; on the last field it does nothing.
        /// </summary>
        public void OnNextField(WebPageType _wpType)
        {
            if (activeField < inputContainers.Length - 1)
            {
                CloseActiveField(true);
                activeField++;
                OpenActiveField();
                return;
            }
        }

        /// <summary>
        /// Appends the character only while the active field is shorter than its container's
        /// maxChars, and returns false once the field is full.
        /// </summary>
        public bool TryAddChar(char _char)
        {
            if (GetActiveField().text.Length < inputContainers[activeField].maxChars)
            {
                GetActiveField().text = string.Concat(new string[]
                {
                    GetActiveField().text,
                    _char.ToString()
                });
                return true;
            }
            return false;
        }

        /// <summary>
        /// Backspace is blocked while the reset button shows. If the field has text, removes its
        /// last character and returns true. If the field is empty, moves back one field if it can,
        /// then up to two more while those fields are empty, reopens the dotted line and returns
        /// false. Example: with field 0 "AB", fields 1 and 2 empty and field 2 active, it moves to
        /// 1, then to 0 because 1 is empty, and stops at 0.
        /// </summary>
        public bool TryRemoveChar()
        {
            if (resetBtn.activeSelf)
            {
                return false;
            }

            int fieldTextLength = GetActiveField().text.Length;

            if (fieldTextLength > 0)
            {
                string newFieldTXT = GetActiveField().text.Remove(fieldTextLength - 1, 1);
                SetInputField(newFieldTXT, GetActiveField());
                return true;
            }
            else
            {
                CloseActiveField(false);
                if (activeField > 0)
                {
                    activeField--;
                }

                fieldTextLength = GetActiveField().text.Length;

                if (activeField > 0 && fieldTextLength == 0)
                {
                    activeField--;
                }

                fieldTextLength = GetActiveField().text.Length;

                if (activeField > 0 && fieldTextLength == 0)
                {
                    activeField--;
                }

                OpenActiveField();
                return false;
            }
        }
    }
}
