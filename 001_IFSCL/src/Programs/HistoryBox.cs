/*
 * Wraps a HistoryGraph: it passes Init and Feed through, recolors the outline and blob, and walks
 * a selected branch index through the graph's rows. SetBranch deselects the old row before
 * selecting the new one.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace IFSCL.Programs
{
    public class HistoryBox : MonoBehaviour
    {
        public HistoryGraph _historyGraph;
        public Image outline;
        public Image blob;
        public GameObject warningSign;
        public Image analysisFill;
        public Color disabledColor;
        public Color enabledColor;
        /// <summary>
        /// Index into _historyGraph.branches of the selected row.
        /// </summary>
        public int currentBranch=0;

        public void Init()
        {
            _historyGraph.Init();
        }

        public void OnPrefabOpenStarted()
        {
            blob.gameObject.SetActive(true);
        }

        public void OnPrefabCloseStarted()
        {
            blob.gameObject.SetActive(false);
        }

        public void Feed(HistoryData historyData)
        {
            _historyGraph.Feed(historyData);
        }

        /// <summary>
        /// Color.black means disabled, so the outline and blob take disabledColor; any other color
        /// goes to the blob. In both cases the fill restarts and runs from 0 to 1 over 0.5 seconds,
        /// after DOKill stops any earlier fill tween.
        /// </summary>
        public void SetupColor(Color _color)
        {
            analysisFill.DOKill();
            analysisFill.fillAmount = 0;

            if (_color==Color.black)
            {
                outline.color = disabledColor;
                blob.color = disabledColor;
                analysisFill.DOFillAmount(1f,0.5f);
            }
            else
            {
                outline.color = enabledColor;
                blob.color = _color;
                analysisFill.DOFillAmount(1f,0.5f);
            }
        }

        /// <summary>
        /// At index 0 it returns activeBranches - 1 without changing the selection; with no data
        /// loaded it returns 0.
        /// </summary>
        public int SetPrevBranch()
        {
            if (_historyGraph.loadedHistoryData==null)
            {
                return 0;
            }

            if (currentBranch==0)
            {
                return _historyGraph.loadedHistoryData.activeBranches-1;
            }
            return SetBranch(currentBranch-1);
        }

        /// <summary>
        /// At the last index it returns 0 without changing the selection. For example, with 3
        /// active branches, index 1 moves to 2 and returns 2, and the next call returns 0.
        /// </summary>
        public int SetNextBranch()
        {
            if (_historyGraph.loadedHistoryData==null)
            {
                return 0;
            }

            if (currentBranch==_historyGraph.loadedHistoryData.activeBranches-1)
            {
                return 0;
            }
            return SetBranch(currentBranch+1);
        }

        /// <summary>
        /// The index is not range-checked, so it must be valid in branches. Selecting the current
        /// index again skips the deselect and replays the selection animation.
        /// </summary>
        public int SetBranch(int a)
        {
            if (currentBranch!=a)
            {
                _historyGraph.OnBranchDeselected(_historyGraph.branches[currentBranch]);
            }
            
            currentBranch = a;
            _historyGraph.OnBranchSelected(a,_historyGraph.branches[a]);

            return currentBranch;
        }
    }
}
