/*
 * Displays one remote connection as a named line that toggles between ONLINE and OFFLINE. It swaps
 * ColorParameterList's light and dark colors between the texts and their boxes, and shows the dot
 * only while online.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL.VirtualWorld;
using TMPro;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{

    public class RemoteStatusLine : MonoBehaviour
    {
        public bool isOnline;
        public int windowID = -1;
        public TextMeshProUGUI statusTXT;
        public TextMeshProUGUI nameTXT;
        public Image boxName;
        public GameObject onlineDot;
        public Image boxStatus;

        public void Setup(string _nom, int _windowID)
        {
            // A name such as "Alpha" is shown as " // alpha".
            nameTXT.text = " // " + _nom.ToLower();
            windowID = _windowID;
            // isOnline is forced to true first so that SetOffline's guard passes. This way the
            // offline look is applied even to a freshly set-up line.
            isOnline = true;
            SetOffline();
        }

        public void SetOnline()
        {
            // Each setter returns early when the line is already in that state, so repeated calls
            // leave colors and the dot untouched.
            if (isOnline) return;

            statusTXT.text = "ONLINE";
            statusTXT.color = ColorParameterList.instance.remoteStatusLineDark;
            nameTXT.color = ColorParameterList.instance.remoteStatusLineDark;
            boxName.color = ColorParameterList.instance.remoteStatusLineLight;
            boxStatus.color = ColorParameterList.instance.remoteStatusLineLight;
            isOnline = true;
            onlineDot.SetActive(true);
        }

        public void SetOffline()
        {
            if (!isOnline) return;

            statusTXT.text = "OFFLINE";
            statusTXT.color = ColorParameterList.instance.remoteStatusLineLight;
            nameTXT.color = ColorParameterList.instance.remoteStatusLineLight;
            boxName.color = ColorParameterList.instance.remoteStatusLineDark;
            boxStatus.color = ColorParameterList.instance.remoteStatusLineDark;
            isOnline = false;
            onlineDot.SetActive(false);
        }
    }
}
