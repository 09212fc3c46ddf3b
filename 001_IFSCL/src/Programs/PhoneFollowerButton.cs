/*
 * Drives one portrait button in a phone program's follower list. SetLg binds a warrior and loads
 * its portrait. UpdateBtn then marks the button selected when that warrior follows the phone's
 * current caller, and colours the portrait orange and disables the button while the warrior is
 * blocked, green and disabled while off Earth, and white and enabled otherwise. Clicking toggles
 * the warrior's following of the caller, a stop button clears the caller's own follow target, and
 * the shortcut dials the warrior's number. The phone program is looked up by the OS in use on each
 * call.
 */
namespace IFSCL.Programs
{
    using IFSCL.RealWorld;
    using UnityEngine;
    using UnityEngine.UI;

    public class PhoneFollowerButton : MonoBehaviour
    {
        public bool selected;

        public Image additive;

        /// <summary>
        /// Set by SetLg, which must run before the other methods read it.
        /// </summary>
        public LyokoGuerrier currentPortrait;

        /// <summary>
        /// A stop button skips the selection update and, on click, clears the caller's follow
        /// target instead.
        /// </summary>
        public bool stopButton;

        public Image pic;

        public Button btn;

        public void UpdateBtn()
        {
            if (!stopButton)
            {
                // Selected means this portrait already follows the caller, appelLG.
                if (currentPortrait.realFollow == ProgramsF.GetAByOS<PrgTelephone>(Pupitre.GetCurrentlyUsedOS()).appelLG)
                {
                    selected = true;
                    additive.gameObject.SetActive(true);
                }
                else
                {
                    selected = false;
                    additive.gameObject.SetActive(false);
                }
            }

            if (currentPortrait.blockingProfile.GetBloqueur() != null)
            {
                // Each setter is guarded by a check, so repeated calls leave unchanged UI alone.
                if (pic.color != ColorParameterList.instance.portraitPhoneOrange)
                {
                    pic.color = ColorParameterList.instance.portraitPhoneOrange;
                }

                if (btn.enabled)
                {
                    btn.enabled = false;
                }

                if (!pic.enabled)
                {
                    pic.enabled = true;
                }
            }
            else
            {
                // Not blocked but off Earth: green and not clickable.
                if (!currentPortrait.IsOnEarth())
                {
                    if (pic.color != ColorParameterList.instance.portraitPhoneGreen)
                    {
                        pic.color = ColorParameterList.instance.portraitPhoneGreen;
                    }

                    if (btn.enabled)
                    {
                        btn.enabled = false;
                    }

                    if (!pic.enabled)
                    {
                        pic.enabled = true;
                    }
                }
                else
                {
                    if (pic.color != Color.white)
                    {
                        pic.color = Color.white;
                    }

                    if (!btn.enabled)
                    {
                        btn.enabled = true;
                    }

                    if (!pic.enabled)
                    {
                        pic.enabled = true;
                    }
                }
            }
        }

        public void SetLg(LyokoGuerrier lg)
        {
            DataLoader.SetByKey_DnaPortrait(pic, lg.character);
            currentPortrait = lg;
        }

        public void OnClick()
        {
            PrgTelephone telephone = ProgramsF.GetAByOS<PrgTelephone>(Pupitre.GetCurrentlyUsedOS());
            Debug.Log("DO FOLLOW");

            // Clicking the stop button clears the caller's follow target and returns without a
            // refresh; clicking an already selected portrait stops that character following.
            if (stopButton)
            {
                telephone.appelLG.realFollow = null;
                return;
            }
            else if (selected)
            {
                currentPortrait.realFollow = null;
            }
            else
            {
                // Any warrior following this portrait is released first; for example, if another
                // warrior's realFollow is this portrait, it becomes null.
                foreach (LyokoGuerrier lg in LyokoGuerrier.listeLG)
                {
                    if (lg.realFollow == currentPortrait)
                    {
                        lg.realFollow = null;
                    }
                }
                currentPortrait.realFollow = telephone.appelLG;
                // The objective set with true is cleared, and the caller's objective is then given
                // with false.
                currentPortrait.SetObjectif((RealObjectif)null, true);
                currentPortrait.SetObjectif(telephone.appelLG.objectif, false);
            }

            // The stop path returned early, so only the toggle paths refresh the look.
            UpdateBtn();

        }

        public void OnClickShortcut()
        {
            PrgTelephone telephone = ProgramsF.GetAByOS<PrgTelephone>(Pupitre.GetCurrentlyUsedOS());

            // Dials with a leading zero, e.g. a telephoneNumInt of 612 gives "0612".
            telephone.AutoComposer("0" + currentPortrait.telephoneNumInt.ToString());

        }

        public void setFalse()
        {
            // Fully resets this portrait: no selection, no follow target and both objectives
            // cleared, then the look is refreshed.
            selected = false;
            additive.gameObject.SetActive(false);

            currentPortrait.realFollow = null;

            currentPortrait.SetObjectif((RealObjectif)null, false);
            currentPortrait.SetObjectif((RealObjectif)null, true);

            UpdateBtn();

        }
    }
}
