/*
 * Shows a command name in a text label inside a container. Init clears the label and hides both
 * the container and openFeedback. Show fills the label and reveals the container; Hide empties and
 * hides it.
 */
using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
    // GAMEOBJECT AT $terminalcmd
    public class TerminalCmdContainer : MonoBehaviour
    {
        public TextMeshProUGUI txt;
        public GameObject container;

        public GameObject openFeedback;

        public void Init()
        {
            txt.text = "";
            container.SetActive(false);
            openFeedback.SetActive(false);
        }

        public void Show(string cmdName)
        {
            container.SetActive(true);
            txt.text = cmdName;
        }

        /// <summary>
        /// openFeedback is not changed here; only Init hides it.
        /// </summary>
        public void Hide()
        {
            container.SetActive(false);
            txt.text = "";
        }
    }
}
