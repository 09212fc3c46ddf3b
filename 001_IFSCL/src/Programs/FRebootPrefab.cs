/*
 * The end-of-reboot callback marks the action as no longer running and closes its window.
 */
using UnityEngine;

namespace IFSCL.Programs
{
    public class FRebootPrefab : FContentPrefab<PrgReboot>
    {
        public Animator MainAnm;

        public void callAnmEndReboot()
        {
            logicAction.running = false;
            logicAction.CloseWin(false);
        }
    }
}
