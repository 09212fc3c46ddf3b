/*
 * One button of an OS toolbar, identified by id 0 to 6. Setup maps the id to the matching program
 * on the toolbar's OS, or null when it is not installed. It then starts a loop that lights the
 * highlight once per second while that program is open. A click launches the linked program, but
 * the diary writer opens only when it has a diary in progress. Hovering passes the program's
 * translated name to the toolbar. The click and hover handlers do nothing unless the toolbar's
 * computer is booted on.
 */
using UnityEngine;
using DG.Tweening;
using IFSCL.RealWorld;
using IFSCL.UI;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class ToolbarBtn : MonoBehaviour
    {
        public OSToolbar toolbarLink;
        public GameObject highlightSelected;
        public Image highlightImage;
        public int id;
        /// <summary>
        /// Program this button opens and watches, or null when none is installed. The hover and
        /// click handlers check it for null.
        /// </summary>
        public ProgramsF prglink = null;
        // For controller movement:
        public bool ShouldBeInteractable()
        {
            // Each id reads its own availability flag in VarG.otherData; any other id is never
            // interactable.
            switch (id)
            {
                case 0:
                    return VarG.otherData.toolbarLecteurFD_available;
                case 1:
                    return VarG.otherData.toolbarLecteurCD_available;
                case 2:
                    return VarG.otherData.toolbarWeb_available;
                case 3:
                    return VarG.otherData.toolbarHorloge_available;
                case 4:
                    return VarG.otherData.toolbarDiaryWriter_available;
                case 5:
                    return VarG.otherData.toolbarChat_available;
                case 6:
                    return VarG.otherData.toolbarTelevision_available;
                default:
                    return false;
            }
        }

        public void Setup()
        {
            OSTarget t = toolbarLink.pt.infos.osTarget;
            switch (id)
            {
                case 0:
                    prglink = ProgramsF.CheckInstall<PrgFdPlayer>(t)
                        ? ProgramsF.GetAByOS<PrgFdPlayer>(t)
                        : null;
                    break;
                case 1:
                    prglink = ProgramsF.CheckInstall<PrgCdPlayer>(t)
                        ? ProgramsF.GetAByOS<PrgCdPlayer>(t)
                        : null;
                    break;
                case 2:
                    prglink = ProgramsF.CheckInstall<PrgWebBrowser>(t)
                        ? ProgramsF.GetAByOS<PrgWebBrowser>(t)
                        : null;
                    break;
                case 3:
                    // The clock is linked without an install check.
                    prglink = ProgramsF.GetAByOS<PrgHorloge>(t);
                    break;
                case 4:
                    if (ProgramsF.CheckInstall<PrgDiaryTextWriter>(t))
                    {
                        prglink = ProgramsF.GetAByOS<PrgDiaryTextWriter>(t);
                    }
                    else
                    {
                        prglink = null;
                        // The warning is logged only for the lab computer.
                        if (t == OSTarget.labComputer)
                        {
                            Debug.LogWarning("diaryTextWriter isn't seen on " +
                                             t);
                        }
                    }
                    break;
                // There is no case for id 5, so prglink keeps whatever value it already has.
                case 6:
                    prglink = ProgramsF.CheckInstall<PrgTelevision>(t)
                        ? ProgramsF.GetAByOS<PrgTelevision>(
                            toolbarLink.pt.infos.osTarget)
                        : null;
                    break;
            }

            UpdateHighlight(false);
            StartCoroutine(SlowUpdate());
        }

        public System.Collections.IEnumerator SlowUpdate()
        {
            // The condition is rechecked each second. The loop ends for good once
            // GameScene.initEnd is false, and never updates if it is already false when Setup
            // runs.
            while (GameScene.initEnd)
            {
                if (prglink != null)
                {
                    UpdateHighlight(prglink.IsOpen(false));
                }
                else
                {
                    UpdateHighlight(false);
                }

                yield return new WaitForSeconds(1.0f);
            }
        }

        public void FadeOut()
        {
            highlightImage.DOKill();
            // Each fade first kills the previous one, so they can interrupt each other. Fading out
            // takes 0.02 s; fading in waits 0.6 s and then takes 0.6 s.
            highlightImage.DOFade(0, 0.02f);
        }

        public void FadeIn()
        {
            highlightImage.DOKill();
            highlightImage.DOFade(1, 0.6f).SetDelay(0.6f);
        }

        public void UpdateHighlight(bool _onOff)
        {
            highlightSelected.SetActive(_onOff);
        }

        public void OnIconClick()
        {
            if (toolbarLink.pt.GetStatus() != BootStatus.on)
                return;
            if (prglink != null)
            {
                // The diary writer opens only with a diary in progress; otherwise a thought bubble
                // says it can't be used.
                if (prglink.GetType() == typeof(PrgDiaryTextWriter))
                {
                    if (ProgramsF.GetAByOS<PrgDiaryTextWriter>(toolbarLink.pt.infos.osTarget)
                        .HasDiaryInProgress())
                    {
                        ProgramsF.GetAByOS<PrgDiaryTextWriter>(toolbarLink.pt.infos.osTarget)
                            .Execution(true);
                    }
                    else
                    {
                        BubbleThoughtManager.Call(BubbleT.impossibleJournalEditeur);
                    }
                }
                else
                {
                    prglink.Execution(true);
                }
            }
            else
            {
                // A missing program is reported in red on the toolbar's OS.
                MSG.PrintSentence("noPrgInstalled",
                    toolbarLink.pt.infos.osTarget, MSGcolor.rouge);
            }
        }

        public void OnPointerEnter()
        {
            if (toolbarLink.pt.GetStatus() != BootStatus.on)
                return;
            if (prglink != null)
            {
                toolbarLink.OnEnterIcon(prglink.GetFenetre_TranslatedName());
            }
        }

        public void OnPointerExit()
        {
            if (toolbarLink.pt.GetStatus() != BootStatus.on)
                return;
            if (prglink != null)
            {
                toolbarLink.OnExitIcon();
            }
        }
    }
}
