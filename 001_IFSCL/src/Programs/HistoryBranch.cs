/*
 * One row of the history graph: Setup shows it with a random layout and no highlight, SetSelected
 * toggles the highlight, and SetupEmpty hides the whole row.
 */
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class HistoryBranch : MonoBehaviour
    {
        public Image subBranch;
        public RectTransform txtBox;
        public Image txtBoxHL;

        public void Setup()
        {
            gameObject.SetActive(true);
            // Random.Range with ints never returns 2, so the sub-branch shows about half the time;
            // the next lines pick x positions in [-13, 6.5] and [-18, 16].
            subBranch.enabled = UnityEngine.Random.Range(0,2)==0;
            txtBox.anchoredPosition = new Vector2(UnityEngine.Random.Range(-13f,6.5f),txtBox.anchoredPosition.y);
            subBranch.rectTransform.anchoredPosition = new Vector2(UnityEngine.Random.Range(-18f,16f),subBranch.rectTransform.anchoredPosition.y);
            txtBoxHL.gameObject.SetActive(false);
        }

        public void SetSelected(bool onOff)
        {
            txtBoxHL.gameObject.SetActive(onOff);
        }

        public void SetupEmpty()
        {
            gameObject.SetActive(false);
        }
    }
}
