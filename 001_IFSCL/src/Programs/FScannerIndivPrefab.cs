/*
 * Plays a single scanner's loading bar and reports the outcome to the linked program: finishing
 * the animation calls OnCompleteScannerIndiv and closes the window, while closing before it
 * finished calls OnCancelScannerIndiv. hasPlayedAnimFully carries that outcome from the animation
 * or StartAnim to OnCloseFinished.
 */
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FScannerIndivPrefab : FContentPrefab<PrgScannerIndiv>
    {
        public Animator barres;
        public Color32 greenColor, blueColor;
        public Image imgBarres;

        public ProgramsF prgLink;
        [HideInInspector] public bool isBlue;

        public bool hasPlayedAnimFully;

        public void SetPrgLink(ProgramsF f, bool asBlue = false)
        {
            // Blue is applied only when asked; a call with false does not restore the green color.
            isBlue = asBlue;
            prgLink = f;
            if (asBlue)
            {
                imgBarres.color = blueColor;
            }
        }

        public void OnCompleteAnim()
        {
            hasPlayedAnimFully = true;
            prgLink.OnCompleteScannerIndiv();
            logicAction.CloseWin();
        }

        public override void OnCloseFinished()
        {
            // The flag is reset after the check, so the next opening starts as not completed.
            if (!hasPlayedAnimFully)
            {
                prgLink.OnCancelScannerIndiv();
            }
            hasPlayedAnimFully = false;
        }

        public void StopAnim()
        {
            barres.Play("scannerIndiv_Idle", -1, 0);
        }

        public void StartAnim(bool direct = false)
        {
            if (direct)
            {
                // A direct start jumps to the last frame and counts as completed, so a later close
                // does not report a cancel.
                hasPlayedAnimFully = true;
                barres.Play("scannerIndiv_Loading", -1, 1);
            }
            else
            {
                hasPlayedAnimFully = false;
                barres.Play("scannerIndiv_Loading", -1, 0);
            }
        }
    }
}
