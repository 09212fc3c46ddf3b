/*
 * Health bubble for the guide of VarG.jeremie that animates in and out. Opening refreshes target
 * and the bar. Each update then passes PV/100 to the graph or, once the target is null or the bar
 * is empty, plays the disappear animation once.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using IFSCL;
using IFSCL.Save;

namespace IFSCL.Programs
{
    public class PrgBubbleSimulation : Generic_PrgBubble<FBubbleSimulationPrefab>
    {
        public override void SetLG()
        {
            lguerrier = VarG.jeremie;
        }
        /// <summary>
        /// This method does not call SetLG, so lguerrier must already be set when it runs.
        /// </summary>
        public override bool CanExecute(bool _withErrorMsg = false)
        {
            if (lguerrier.GetGuide() != null)
            {
                target = lguerrier.GetGuide();
                return base.CanExecute(_withErrorMsg);
            }
            else
            {
                return false;
            }
        }

        public override void OnGraphCreated()
        {
            graph.hpBar.fillAmount = 1;
            graph.apBar.fillAmount = 1;
        }
        public override void OnOpenCall()
        {
            target = lguerrier.GetGuide();
            isDisappearing = false;
            graph.hpBar.fillAmount = (float)target.PV / 100;
        }
        public override void OnOpenStarted(bool direct)
        {
            graph.GetComponent<Animator>().Play("appear");
        }
        /// <summary>
        /// Playing appear after closing moves the animator out of the disappear state before the
        /// next open.
        /// </summary>
        public override void OnCloseFinished()
        {
            graph.GetComponent<Animator>().Play("appear");
            isDisappearing = false;
        }
        public override void UpdateTimers()
        {
            if (!IsOpen()) return;

            if (target == null || graph.hpBar.fillAmount <= 0)
            {
                // isDisappearing keeps the disappear animation from restarting every frame.
                if (!isDisappearing)
                {
                    isDisappearing = true;
                    graph.GetComponent<Animator>().Play("disappear");
                }
            }
            else
            {
                if (target != null)
                {
                    graph.DisplayHP((float)target.PV / 100);
                }
                else
                {
                    graph.DisplayHP_NoRef();
                }
            }

        }
    }
}
