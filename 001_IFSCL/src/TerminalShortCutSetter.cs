/*
 * Drives one row of the terminal's function-key shortcut panel: a key label, an editable command
 * field, a fill image and a clickable overlay. Init gives the row its index and key number, and
 * UpdateNames then loads the label and saved command for that index from VarG.fkeys. Show and Hide
 * enable the field and animate or reset the fill. A click records the row as the parent
 * TerminalShortcutContainer's current selection and focuses the field, hiding this row's overlay
 * while the container shows the others.
 */
using UnityEngine;
using TMPro;
using EvdevoTools;
using IFSCL.Programs;
using System.Linq;
using UnityEngine.Playables;
using DG.Tweening;
using UnityEngine.UI;

namespace IFSCL
{
    public class TerminalShortcutSetter : MonoBehaviour
    {
        /// <summary>
        /// Index 0 to 8 maps to F4 to F12 in UpdateNames. Any other value leaves the label and
        /// field unchanged.
        /// </summary>
        public int shortcutID;

        public TMP_InputField inputField;
        public TextMeshProUGUI shortcutNameTXT;
        public Image loadBG;

        /// <summary>
        /// This is the function-key number, the index plus 4. For example, index 0 gives 4 for F4,
        /// and index 8 gives 12 for F12.
        /// </summary>
        public int fkeyINT;

        public GameObject clickable;

        public void Awake()
        {
            // The field starts disabled and can only be edited after Show.
            inputField.enabled = false;
        }
        public void Init(int id)
        {
            shortcutID = id;
            fkeyINT = id + 4;
            // Init clears the field. UpdateNames must run afterwards to fill in the saved command.
            inputField.text = "";
        }
        public void UpdateNames(int id)
        {
            // Switches on the stored shortcutID set by Init, not on the id argument.
            switch (shortcutID)
            {
                default:
                    break;

                case 0:
                    shortcutNameTXT.text = "F4";
                    inputField.text = VarG.fkeys.F4command;
                    break;
                case 1:
                    shortcutNameTXT.text = "F5";
                    inputField.text = VarG.fkeys.F5command;
                    break;
                case 2:
                    shortcutNameTXT.text = "F6";
                    inputField.text = VarG.fkeys.F6command;
                    break;
                case 3:
                    shortcutNameTXT.text = "F7";
                    inputField.text = VarG.fkeys.F7command;
                    break;
                case 4:
                    shortcutNameTXT.text = "F8";
                    inputField.text = VarG.fkeys.F8command;
                    break;
                case 5:
                    shortcutNameTXT.text = "F9";
                    inputField.text = VarG.fkeys.F9command;
                    break;
                case 6:
                    shortcutNameTXT.text = "F10";
                    inputField.text = VarG.fkeys.F10command;
                    break;
                case 7:
                    shortcutNameTXT.text = "F11";
                    inputField.text = VarG.fkeys.F11command;
                    break;
                case 8:
                    shortcutNameTXT.text = "F12";
                    inputField.text = VarG.fkeys.F12command;
                    break;
            }


        }

        public void Hide()
        {
            inputField.enabled = false;
            // The fill is set back to 1 and its tween is killed, so a Show animation still running
            // cannot keep draining it after the row is hidden.
            loadBG.fillAmount = 1;
            loadBG.DOKill();
        }

        public void Show()
        {
            inputField.enabled = true;

            // The fill runs from full to empty over 0.5 s with OutExpo easing. It is staggered by
            // index: row 4 starts 4/20 = 0.2 s after row 0.
            loadBG.DOFillAmount(0, 0.5f).SetEase(Ease.OutExpo).SetDelay(shortcutID / 20f);
        }

        public void ShowClickable()
        {
            clickable.SetActive(true);
        }

        public void SelectShortcutField()
        {
            if (inputField.isFocused == false)
            {
                DebugLogList.LogFocus("SelectShortcutField " + shortcutID, gameObject);
            }
            inputField.ActivateInputField();
            inputField.Select();

            // Both calls put the caret after the last character, so typing appends to the existing
            // command.
            inputField.MoveTextEnd(false);
            inputField.caretPosition = inputField.text.Length;

            // Only when this row's overlay is visible: the others are restored first, then this
            // one is hidden.
            if (clickable.activeSelf == true)
            {
                GetComponentInParent<TerminalShortcutContainer>(true).ShowOtherClickables();
                clickable.SetActive(false);
            }
        }

        public void OnClick()
        {
            // The container's selection is recorded before focusing, so it already points at this
            // row when the field activates.
            GetComponentInParent<TerminalShortcutContainer>(true).currentlySelected = shortcutID;
            SelectShortcutField();
        }

        public void Deselect()
        {
            inputField.DeactivateInputField();
        }
    }
}
