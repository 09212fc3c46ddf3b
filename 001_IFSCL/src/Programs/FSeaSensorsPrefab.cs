/*
 * Runs the sea sensors panel, which types out a supercomputer's or hub's crypto code one character
 * at a time and then reports the end to the Skidbladnir instance. A single coroutine handle is
 * shared, so starting a new entry stops the one that is running. Once all programs are loaded,
 * each frame closes the open window when the ship is not mater or not ready to enter a hub or
 * world.
 */
using IFSCL.VirtualWorld;
using IFSCL.Skid;
using IFSCL.UI;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FSeaSensorsPrefab : FContentPrefab<PrgSeaSensors>
    {
        public Animator animator;
        public Text codeTXT;
        public ZoomGrid zoomGrid;

        /// <summary>
        /// Handle of the running EnterCryptoCode. Each start stops the previous one first, so two
        /// entries never write codeTXT at the same time.
        /// </summary>
        private Coroutine enterCryptoCC;

        public void ClearTXT()
        {
            codeTXT.text = "";
        }

        /// <summary>
        /// Clears both crypto flags, then restarts the appear state from time 0 on the base layer.
        /// </summary>
        public void ResetAnims()
        {
            animator.SetBool("cryptoCompleted", false);
            animator.SetBool("cryptoStarted", false);

            animator.Play("SeaSensorsAppear", animator.GetLayerIndex("Base Layer"), 0);
        }

        public void CancelCryptoCode()
        {
            if (enterCryptoCC != null)
                StopCoroutine(enterCryptoCC);
        }

        public void StartEnterCryptoCode(Supercalculateur _sc)
        {
            if (enterCryptoCC != null)
                StopCoroutine(enterCryptoCC);

            enterCryptoCC = StartCoroutine(EnterCryptoCode(_sc));
        }

        public void StartEnterCryptoCode(SupercalculateurHub _hub)
        {
            if (enterCryptoCC != null)
                StopCoroutine(enterCryptoCC);

            enterCryptoCC = StartCoroutine(EnterCryptoCode(_hub));
        }

        /// <summary>
        /// While Skidbladnir.instance is null, the window is left open.
        /// </summary>
        public void Update()
        {
            if (ProgramsBridge.allPrgLoaded)
            {
                if (logicAction.IsOpen(true))
                {
                    if (Skidbladnir.instance != null)
                    {
                        if (!Skidbladnir.instance.IsMater() || !Skidbladnir.instance.IsReadyToEnterHubOrWorld())
                        {
                            logicAction.CloseWin(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows five characters 0.2 s apart and waits another 0.2 s before reporting, about 1 s in
        /// total. A code shorter than five characters makes Substring throw an
        /// ArgumentOutOfRangeException.
        /// </summary>
        private IEnumerator EnterCryptoCode(Supercalculateur _sc)
        {
            codeTXT.text = _sc.cryptocode.Substring(0, 1);
            yield return new WaitForSeconds(.2f);
            codeTXT.text += _sc.cryptocode.Substring(1, 1);
            yield return new WaitForSeconds(.2f);
            codeTXT.text += _sc.cryptocode.Substring(2, 1);
            yield return new WaitForSeconds(.2f);
            codeTXT.text += _sc.cryptocode.Substring(3, 1);
            yield return new WaitForSeconds(.2f);
            codeTXT.text += _sc.cryptocode.Substring(4, 1);
            yield return new WaitForSeconds(.2f);


            Skidbladnir.instance.OnCryptoSmashEnded(_sc);
        }

        /// <summary>
        /// Same timing as the supercomputer version, but it passes the hub to OnCryptoSmashEnded.
        /// </summary>
        private IEnumerator EnterCryptoCode(SupercalculateurHub _hub)
        {
            codeTXT.text = _hub.cryptocode.Substring(0, 1);
            yield return new WaitForSeconds(.2f);
            codeTXT.text += _hub.cryptocode.Substring(1, 1);
            yield return new WaitForSeconds(.2f);
            codeTXT.text += _hub.cryptocode.Substring(2, 1);
            yield return new WaitForSeconds(.2f);
            codeTXT.text += _hub.cryptocode.Substring(3, 1);
            yield return new WaitForSeconds(.2f);
            codeTXT.text += _hub.cryptocode.Substring(4, 1);
            yield return new WaitForSeconds(.2f);


            Skidbladnir.instance.OnCryptoSmashEnded(_hub);
        }
    }
}
