/*
 * A slide-in list of terminal shortcut fields. Setup collects the TerminalShortcutSetter children,
 * including inactive ones, numbers them in order and hides the container. Show slides the list in,
 * then shows every setter and focuses the first one. While the list is shown, arrow keys cycle the
 * focused field and Return calls Hide. Hide writes each field's text into VarG.fkeys, refreshes
 * the upper interface names, and slides the list out before deactivating and giving focus back to
 * the terminal's input. isHiding blocks key handling while that exit tween runs.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using UnityEngine;

namespace IFSCL.Programs
{
    public class TerminalShortcutContainer : MonoBehaviour
    {
        public GameObject annexeListeContent;
        /// <summary>
        /// True from the start of Hide's exit tween until its OnComplete; key input is ignored
        /// meanwhile.
        /// </summary>
        public bool isHiding;
        public TerminalShortcutSetter[] shortcutSetters;
        /// <summary>
        /// Index into shortcutSetters of the focused field, wrapped by the arrow keys.
        /// </summary>
        public int currentlySelected = 0;

        public void OnKeyboardShortcuts()
        {
            if (isHiding)
                return;
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                // Wraps both ways. With four setters, Down from 3 goes to 0 and Up from 0 goes to
                // 3. At least one setter must exist.
                if (currentlySelected == shortcutSetters.Length - 1)
                {
                    currentlySelected = 0;
                }
                else
                {
                    currentlySelected += 1;
                }
                shortcutSetters[currentlySelected].SelectShortcutField();
            }
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                if (currentlySelected == 0)
                {
                    currentlySelected = shortcutSetters.Length - 1;
                }
                else
                {
                    currentlySelected -= 1;
                }
                shortcutSetters[currentlySelected].SelectShortcutField();
            }
            if (Input.GetKeyDown(KeyCode.Return))
            {
                Hide(false);
            }
        }

        public TerminalShortcutSetter GetCurrentField()
        {
            return shortcutSetters[currentlySelected];
        }

        public void Setup()
        {
            int currentid = 0;
            // Must run before the other methods, since they all read this array. The ids handed to
            // Init follow its order.
            shortcutSetters =
                gameObject.GetComponentsInChildren<TerminalShortcutSetter>(true);
            foreach (TerminalShortcutSetter setter in shortcutSetters)
            {
                setter.Init(currentid);
                currentid += 1;
            }

            gameObject.SetActive(false);
        }

        public void UpdateNames()
        {
            int currentid = 0;
            foreach (var setter in shortcutSetters)
            {
                setter.UpdateNames(currentid);
                currentid += 1;
            }
        }

        public void Show()
        {
            //hide all containers
            foreach (TerminalShortcutSetter container in shortcutSetters)
            {
                container.Hide();
            }
            // show annexe
            annexeListeContent.transform.localPosition = new Vector3(
                annexeListeContent.transform.localPosition.x, 366.7f,
                annexeListeContent.transform.localPosition.z);

            ProgramsF.GetAByOS<PrgTerminal>(Pupitre.GetCurrentlyUsedOS()).ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data
                .sonPhoneDisplayList, 1f);

            gameObject.SetActive(true);


            // Killing without completing stops a running hide tween from firing its OnComplete,
            // which would deactivate the container mid-show.
            annexeListeContent.transform.DOKill();
            annexeListeContent.transform.DOLocalMoveY(15f, 0.2f)
                .OnComplete(() =>
                {
                    foreach (var shortcutSetter in shortcutSetters)
                    {
                        shortcutSetter.Show();
                    }
                    shortcutSetters[0].SelectShortcutField();
                });
        }

        public void Hide(bool direct)
        {
            // Hiding a container that is already inactive does nothing, so nothing is saved twice
            // after the list is gone.
            if (!gameObject.activeSelf)
                return;
            //Saving values
            foreach (var shortcutSetter in shortcutSetters)
            {
                // Each field's text is stored at its own fkeyINT slot before the names are
                // refreshed.
                VarG.fkeys.SetValue(shortcutSetter.fkeyINT, shortcutSetter.inputField.text);
            }
            MSG.PrintWord("toucheConfig",Pupitre.GetCurrentlyUsedOS(),MSGcolor.gris);
            PupitreSc.instance.interfaceHaute.UpdateNames();
            foreach (var shortcutSetter in shortcutSetters)
            {
                shortcutSetter.Deselect();
                // currentlySelected goes back to 0 whenever it equals some setter's shortcutID.
                if (currentlySelected == shortcutSetter.shortcutID)
                {
                    currentlySelected = 0;
                }
            }
            isHiding = true;
            ProgramsF.GetAByOS<PrgTerminal>(Pupitre.GetCurrentlyUsedOS()).ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data
                .sonPhoneHideList, 1f);
            // Stops a pending show tween, so its OnComplete cannot re-show the setters after
            // hiding has begun.
            annexeListeContent.transform.DOKill();
            annexeListeContent.transform.DOLocalMoveY(373.8f, 0.1f)
                .OnComplete(() =>
                {
                    isHiding = false;
                    gameObject.SetActive(false);
                    ProgramsF.GetAByOS<PrgTerminal>(Pupitre.GetCurrentlyUsedOS()).graph
                        .SelectInputField();
                    ProgramsF.GetAByOS<PrgTerminal>(Pupitre.GetCurrentlyUsedOS()).graph
                        .CheckInputField();
                });
        }

        public bool IsDisplayed()
        {
            return gameObject.activeSelf;
        }

        public void SetInputFieldReadOnly(bool readOnly)
        {
            foreach (var shortcutSetter in shortcutSetters)
            {
                shortcutSetter.inputField.readOnly = readOnly;
            }
        }

        public void ShowOtherClickables()
        {
            foreach (var shortcutSetter in shortcutSetters)
            {
                shortcutSetter.ShowClickable();
            }
        }
    }
}
