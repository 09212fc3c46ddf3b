/*
 * Animates the compile window for the virtual builder. Opening resets the finished flag and starts
 * the wait bar. On each physics step, while the game runs, is initialized and the builder is open,
 * the builder's waitForFinalConfirm is copied into the animator's finished flag, and the looping
 * wait bar is ended once confirmation is awaited.
 */
using UnityEngine;
using IFSCL.UI;

namespace IFSCL.Programs
{
    public class FGenericGompiler : FContentPrefab<ProgramsF>
    {
        public Animator animator;
        public InfiniteWaitBar infiniteWaitBar;

        public override void OnOpenStarted(bool direct)
        {
            animator.SetBool("finished", false);
            infiniteWaitBar.StartTimerAnm();
        }

        private void FixedUpdate()
        {
            if (VarG.modePause || RAZ.isRestarting || !GameScene.initEnd)
            {
                return;
            }

            if (!ProgramsF.GetA_SC<PrgVirtualBuilder>(false).IsOpen(false))
            {
                return;
            }

            animator.SetBool("finished", ProgramsF.GetA_SC<PrgVirtualBuilder>(false).waitForFinalConfirm);
            if (ProgramsF.GetA_SC<PrgVirtualBuilder>(false).waitForFinalConfirm && infiniteWaitBar.isLooping)
            {
                infiniteWaitBar.EndAll(true);
            }
        }

        /// <summary>
        /// Closes the linked program window with a non-direct close.
        /// </summary>
        public void CallFinishClose()
        {
            logicAction.CloseWin(false);
        }
    }
}
