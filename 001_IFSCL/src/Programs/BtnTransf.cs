/*
 * Handles one transfer-bar button chosen by target. Hovering shows a localized tooltip after a
 * half-second delay. Clicking plays a sound and either moves the transfer bar or acts on one of
 * three device programs. For those three targets, OnBootComplete has to run once the programs are
 * reachable, because it subscribes the highlight toggles to their window open and close delegates.
 * The transfer-move button's highlight is instead set from outside through OnTransfBarMove_AndUp
 * and OnTransfBarDown.
 */
using IFSCL.Database;
using IFSCL.UI;
using System.Collections;
using UnityEngine;

namespace IFSCL.Programs
{
    public class BtnTransf : MonoBehaviour
    {
        public GameObject highlight;

        public BtnTransfTarget target = BtnTransfTarget.transfMove;

        /// <summary>
        /// Handle of the pending tooltip coroutine, kept so that a new hover or an exit can stop it
        /// before it shows.
        /// </summary>
        public Coroutine CCdisplay = null;

        public void Start()
        {
            highlight.SetActive(false);
        }

        public void OnMouseEnter()
        {
            // Re-entering restarts the half-second delay and hides any tooltip already shown, so
            // only one delayed display is pending at a time.
            if(CCdisplay != null)
            {
                StopCoroutine(CCdisplay);
                TransferBar.graph.commonTooltip.Hide(true);
            }
            CCdisplay = StartCoroutine(DelayedTooltip());
        }
        public void OnMouseExit()
        {
            StopCoroutine(CCdisplay);
            TransferBar.graph.commonTooltip.Hide(true);
        }

        public IEnumerator DelayedTooltip()
        {
            yield return new WaitForSeconds(.5f);

            string s = "";
            // The three program targets share the openCloseX sentence, with [X] replaced by the
            // program's window title; an unlisted target leaves s empty and still displays the
            // tooltip.
            switch(target)
            {
                case BtnTransfTarget.scanners:
                    s = MSG.GetSentence("openCloseX").Replace("[X]", MSG.GetWindowTitleName(ProgramConfigName.analyseurs)).UppercaseFirst();
                    break;
                case BtnTransfTarget.link:
                    s = MSG.GetSentence("openCloseX").Replace("[X]", MSG.GetWindowTitleName(ProgramConfigName.transition)).UppercaseFirst();
                    break;
                case BtnTransfTarget.connexionLyoko:
                    s = MSG.GetSentence("openCloseX").Replace("[X]", MSG.GetWindowTitleName(ProgramConfigName.connexionLyoko)).UppercaseFirst();
                    break;
                case BtnTransfTarget.transfMove:
                    s = MSG.GetSentence("enableDisableTransfBar").UppercaseFirst();
                    break;
                default:
                    break;
            }
            TransferBar.graph.commonTooltip.Display(GetComponent<RectTransform>(), Vector3.up*10f, s);
            // Moved to the last sibling so the tooltip draws above the other bar elements.
            TransferBar.graph.commonTooltip.transform.SetAsLastSibling();
        }

        public void OnBootComplete()
        {
            switch(target)
            {
                case BtnTransfTarget.scanners:
                    ProgramsF.GetA_SC<PrgScanners>().OpenWindowDelegate += DoHighlight;
                    ProgramsF.GetA_SC<PrgScanners>().CloseWindowDelegate += DoHighlightFalse;
                break;
                case BtnTransfTarget.link:
                    ProgramsF.GetA_SC<PrgTransition>().OpenWindowDelegate += DoHighlight;
                    ProgramsF.GetA_SC<PrgTransition>().CloseWindowDelegate += DoHighlightFalse;
                break;
                case BtnTransfTarget.connexionLyoko:
                    ProgramsF.GetA_SC<PrgLyokoConnect>().OpenWindowDelegate += DoHighlight;
                    ProgramsF.GetA_SC<PrgLyokoConnect>().CloseWindowDelegate += DoHighlightFalse;
                break;
                default:
                    break;
            }
        }

        private void DoHighlight()
        {
            highlight.SetActive(true);
        }
        private void DoHighlightFalse()
        {
            highlight.SetActive(false);
        }

        public void OnClick()
        {
            BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.transfBarBtn);

            switch(target)
            {
                case BtnTransfTarget.transfMove:
                    // In game-over mode with the story constant on, the bar does not move. A
                    // thought bubble explains why, picked by whether the ActivateTrStab objective
                    // is part of the current game. The typed transf command runs the same check.
                    if(VarG.gameMode == GameMode.GameOver && Database.StoryConstantList.GetREF(StoryConstantType.FORID_TransferCMD_OnGameOver, null).IsOn())
                    {
                        if(GameObjectiveInstance.IsAddedToCurrentGame(GameObjective.ActivateTrStab))
                            BubbleThoughtManager.Call(BubbleT.transferBarOpen_codeBloque);
                        else
                            BubbleThoughtManager.Call(BubbleT.transferBarOpen_stab);
                    }
                    else
                        TransferBar.TryMoveBar();
                break;
                case BtnTransfTarget.scanners:
                    // Acts on the program instance for the DEVICE OS, asking it to execute or
                    // close.
                    ProgramsF.GetAByOS<PrgScanners>(OSTarget.DEVICE).ExecuteOrClose();
                break;
                case BtnTransfTarget.link:
                    ProgramsF.GetAByOS<PrgTransition>(OSTarget.DEVICE).ExecuteOrClose();
                break;
                case BtnTransfTarget.connexionLyoko:
                    ProgramsF.GetAByOS<PrgLyokoConnect>(OSTarget.DEVICE).ExecuteOrClose();
                break;
                default:
                    break;
            }
        }

        public void OnTransfBarMove_AndUp()
        {
            // Only the transfMove button reacts here; the other targets' highlights follow their
            // program windows instead.
            if(target == BtnTransfTarget.transfMove)
            {
                highlight.SetActive(true);
            }
        }
        public void OnTransfBarDown()
        {
            if(target == BtnTransfTarget.transfMove)
            {
                highlight.SetActive(false);
            }
        }
    }
}
