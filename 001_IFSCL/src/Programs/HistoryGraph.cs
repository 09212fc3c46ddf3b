/*
 * Shows the branch rows of a HistoryData: the first activeBranches rows are set up, the rest are
 * hidden, and a selector bar slides onto the selected row. If no rows are assigned, Init collects
 * them from branchesArray's children, inactive ones included. It then feeds an "empty" placeholder
 * that hides everything. Selecting only highlights the new row; the caller must deselect the old
 * one.
 */
using UnityEngine;
using DG.Tweening;

namespace IFSCL.Programs
{
    public class HistoryGraph : MonoBehaviour
    {
        public HistoryBranch[] branches;
        public GameObject branchesArray;
        public HistoryData loadedHistoryData;
        public RectTransform branchSelect;

        public void Init()
        {
            if (branches.Length==0)
            {
                branches = branchesArray.GetComponentsInChildren<HistoryBranch>(true);
            }

            branchSelect.gameObject.SetActive(false);

            Feed(new HistoryData("empty",0));
        }

        /// <summary>
        /// Moves the selector to row a at once, with no animation and no highlight.
        /// </summary>
        public void TestSelectBranch(int a)
        {
            branchSelect.anchoredPosition = new Vector2(branchSelect.anchoredPosition.x,branches[a].GetComponent<RectTransform>().anchoredPosition.y);
        }

        public void OnBranchSelected(int a, HistoryBranch b)
        {
            branchSelect.DOKill();
            // Setting the x scale to 0 before the tween makes the bar grow in from its pivot on
            // every selection, repeats included.
            branchSelect.transform.localScale = new Vector3(0,branchSelect.transform.localScale.y,branchSelect.transform.localScale.z);
            branchSelect.anchoredPosition = new Vector2(branchSelect.anchoredPosition.x,branches[a].GetComponent<RectTransform>().anchoredPosition.y);
            branchSelect.DOScaleX(1,0.2f).SetEase(Ease.InOutExpo);
            b.SetSelected(true);
        }

        public void OnBranchDeselected(HistoryBranch b)
        {
            b.SetSelected(false);
        }

        public void Feed(HistoryData historyData)
        {
            loadedHistoryData = historyData;

            // A null entry or one named "empty" hides every row and the selector; it is still
            // stored as loadedHistoryData.
            if (historyData==null || historyData.nom=="empty")
            {
                foreach (var item in branches)
                {
                    item.SetupEmpty();
                }

                branchSelect.gameObject.SetActive(false);

                return;
            }

            // For example, with 5 rows and activeBranches 3, rows 0 to 2 are set up, rows 3 and 4
            // are hidden, and row 0 is selected. Setup clears each row's old highlight. A count
            // above the row count shows every row.
            int cnt = 0;
            foreach (var item in branches)
            {
                if (cnt < historyData.activeBranches)
                {
                    item.Setup();
                }
                else
                {
                    item.SetupEmpty();
                }

                cnt++;
            }

            branchSelect.gameObject.SetActive(historyData.activeBranches>0);
            if (historyData.activeBranches>0)
            {
                OnBranchSelected(0,branches[0]);
            }
        }
    }
}
