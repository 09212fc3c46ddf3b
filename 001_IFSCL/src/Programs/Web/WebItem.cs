/*
 * Holds the title label that WebPage writes shuffled or selected identifiers into.
 */
using UnityEngine;
using TMPro;
using IFSCL.Programs.Monitor;

namespace IFSCL.Programs.Web
{
    public class WebItem : MonoBehaviour
    {
        public TextMeshProUGUI titleTXT;
    }
}
