/*
 * Holds the scene references of the transfer bar that the static TransferBar drives: five cards,
 * the frame, btca, audio, an animator, two light bars and buttons. It also animates the bar from
 * the number of open windows. Awake freezes the animator and collapses both light bars.
 * UpdateOpenedWindowsStat later sets the animation speed and bar width while the object is active.
 * The sibling-order helpers put the bar in front of or behind other windows.
 */
using IFSCL.RealWorld;
using UnityEngine;
using UnityEngine.EventSystems;

namespace IFSCL.Programs
{
    public class TransferBarGraph : MonoBehaviour
    {
        public CarteGraph cartetransf1;
        public CarteGraph cartetransf2;
        public CarteGraph cartetransf3;
        public CarteGraph cartetransf4;
        public CarteGraph cartetransf5;
        
        public GameObject cadreTransf;
        public GameObject btca;
        public AudioSource audioSource;
        public Animator animator;

        public GameObject lightBar0;
        public GameObject lightBar1;

        public BtnTransf[] btns;

        public CommonTooltip commonTooltip;

        /// <summary>
        /// Keeps the animator stopped and the light bars at zero width until the first window count
        /// update.
        /// </summary>
        public void Awake()
        {
            animator.speed = 0f;
            lightBar0.transform.localScale = new Vector3(0f, 1f, 1f);
            lightBar1.transform.localScale = new Vector3(0f, 1f, 1f);
        }

        /// <summary>
        /// Only the first button is told about bar moves.
        /// </summary>
        public void OnTransfBarMove_AndUp()
        {
            btns[0].OnTransfBarMove_AndUp();
        }

        public void OnTransfBarDown()
        {
            btns[0].OnTransfBarDown();
        }

        public void InitBtns()
        {
            foreach (BtnTransf btnTransf in btns)
            {
                btnTransf.OnBootComplete();
            }
            UpdateOpenedWindowsStat();
        }

        /// <summary>
        /// The last sibling is drawn on top. An open firewall window is then pushed in front again
        /// so it stays above the bar.
        /// </summary>
        public void PushFront()
        {
            transform.SetAsLastSibling();
            if(ProgramsF.GetA_SC<PrgFirewall>().etat != OpenCloseStatus.Closed)
            {
                ProgramsF.GetA_SC<PrgFirewall>().PushFront();
            }
        }

        public void PushBack()
        {
            transform.SetAsFirstSibling();
        }

        /// <summary>
        /// Speed rises by 0.1 per open window, and the light bar width steps by 0.2 for every two
        /// windows above two. For example, 5 windows give speed 1.5 and width 0.4, and 11 or more
        /// give full width. With 0 windows no branch runs, so the width keeps its last value. The
        /// method is skipped while the bar is inactive.
        /// </summary>
        public void UpdateOpenedWindowsStat()
        {
            if (!gameObject.activeSelf) return;
            int total = ProgramsF.GetTotalOpenedWindows();
            animator.speed = 1f + 0.1f * total;
            if(total > 10 )
            {
                lightBar0.transform.localScale = new Vector3(1f,1f,1f);
                lightBar1.transform.localScale = new Vector3(1f,1f,1f);
            }
            else if( total > 8 )
            {
                lightBar0.transform.localScale = new Vector3(0.8f,1f,1f);
                lightBar1.transform.localScale = new Vector3(0.8f,1f,1f);
            }
            else if( total > 6 )
            {
                lightBar0.transform.localScale = new Vector3(0.6f,1f,1f);
                lightBar1.transform.localScale = new Vector3(0.6f,1f,1f);
            }
            else if( total > 4 )
            {
                lightBar0.transform.localScale = new Vector3(0.4f,1f,1f);
                lightBar1.transform.localScale = new Vector3(0.4f,1f,1f);
            }
            else if( total > 2 )
            {
                lightBar0.transform.localScale = new Vector3(0.2f,1f,1f);
                lightBar1.transform.localScale = new Vector3(0.2f,1f,1f);
            }
            else if( total > 0 )
            {
                lightBar0.transform.localScale = new Vector3(0f,1f,1f);
                lightBar1.transform.localScale = new Vector3(0f,1f,1f);
            }
        }
    }
}
