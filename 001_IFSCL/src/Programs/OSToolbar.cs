/*
 * Runs an OS toolbar: it shows hover labels for icons, toggles a diary hint, refreshes each
 * button's interactable state, and collapses or expands the bar with an animation. The scale and
 * squeeze buttons only act while the parent Pupitre reports BootStatus.ON. A new toggle is refused
 * while the animator is enabled, which lasts until Anm_DisableAnimator turns it off. The close
 * button shuts the Pupitre down.
 */
namespace IFSCL.Programs
{
    using IFSCL.RealWorld;
    using TMPro;
    using UnityEngine;

    public class OSToolbar : MonoBehaviour, IOSToolbar
    {
        public Pupitre pt;

        public bool squeezed;
        public Animator animator;
        public GameObject diaryHint;
        public ToolbarBtn[] btnArray;
        public GameObject hoverTXTcontainer;
        public TextMeshProUGUI hoverTXT;

        GameObject IOSToolbar.diaryHint => diaryHint;

        public void Start()
        {
            hoverTXTcontainer.SetActive(false);
            // pt is found in the parent hierarchy at Start, so the click handlers rely on Start
            // having run.
            pt = GetComponentInParent<Pupitre>();
            // The animator stays off between transitions; enabling it marks a transition as
            // running.
            animator.enabled = false;
        }

        public void UpdateInteractables()
        {
            foreach (ToolbarBtn btn in btnArray)
            {
                // Each button decides its own state; the toolbar only applies it to the Button
                // component.
                btn.GetComponent<UnityEngine.UI.Button>().interactable = btn.ShouldBeInteractable();
            }
        }

        public void Setup()
        {
            EvdevoTools.DebugLogList.LogInstall("SETUP TOOLBAR");
            foreach (ToolbarBtn btn in btnArray)
            {
                btn.Setup();
            }
        }

        public void OnEnterIcon(string _txt)
        {
            hoverTXTcontainer.SetActive(true);
            hoverTXT.text = _txt;
        }

        public void OnExitIcon()
        {
            hoverTXTcontainer.SetActive(false);
        }

        public void SetupHintToUseDiary(bool _onOff)
        {
            diaryHint.SetActive(_onOff);
        }

        /// <summary>
        /// Turning the animator off lets OnScaleBtnClick accept the next toggle.
        /// </summary>
        public void Anm_DisableAnimator()
        {
            animator.enabled = false;
        }

        public void OnScaleBtnClick()
        {
            if (pt.GetStatus() != BootStatus.ON)
            {
                return;
            }

            // Clicks are ignored while a scale animation is still running.
            if (!animator.enabled)
            {
                if (squeezed)
                {
                    squeezed = false;
                    animator.enabled = true;
                    // Layer -1 with normalized time 0 plays the named state from its first frame,
                    // so a repeated toggle always runs the full transition.
                    animator.Play("osToolbarScaleUp", -1, 0f);

                    foreach (ToolbarBtn btn in btnArray)
                    {
                        btn.FadeIn();
                    }
                }
                else
                {
                    // Collapsing sets squeezed and fades every button out; the next accepted click
                    // expands the bar and fades them back in.
                    squeezed = true;
                    animator.enabled = true;
                    animator.Play("osToolbarScaleDown", -1, 0f);

                    foreach (ToolbarBtn btn in btnArray)
                    {
                        btn.FadeOut();
                    }
                }
            }
        }

        public void OnSqueezeBtnClick()
        {
            if (pt.GetStatus() != BootStatus.ON)
            {
                return;
            }

            OnScaleBtnClick();
        }

        public void OnCloseBtnClick()
        {
            pt.Shutdown(false, true);
        }
    }
}
