/*
 * Switches between two arrow sets by toggling only the first two objects of each array: SetOn
 * shows the on pair and hides the off pair, and SetOff does the reverse.
 */
using IFSCL.Database;
using UnityEngine;

namespace IFSCL.Programs
{
    public class ArrowsInverse : MonoBehaviour
    {
        public GameObject[] arrowsOn;
        public GameObject[] arrowsOff;

        public void SetOn()
        {
            arrowsOn[0].SetActive(true);
            arrowsOn[1].SetActive(true);
            arrowsOff[0].SetActive(false);
            arrowsOff[1].SetActive(false);
        }
        public void SetOff()
        {
            arrowsOn[0].SetActive(false);
            arrowsOn[1].SetActive(false);
            arrowsOff[0].SetActive(true);
            arrowsOff[1].SetActive(true);
        }
    }
}
