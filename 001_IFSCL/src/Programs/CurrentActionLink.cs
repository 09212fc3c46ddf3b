/*
 * Closes the linked program window when its end animation finishes, unless it was opened manually.
 */
using UnityEngine;
namespace IFSCL.Programs
{
    public class CurrentActionLink : MonoBehaviour
    {
        public PrgOvervehicule action;
        public void confirmEndAnim() {
            if (!action.graph.lastOpenIsManual) {
                action.CloseWin(false);
            }
        }
    }
}
