/*
 * Backs the supercomputer status window: it fills the circuit slots from the current circuits
 * configuration, shows the recalibration result, fades the overlay group and plays sounds from
 * animation events. PostInit hides the overlay and both recalibration banners, then refreshes the
 * temperature display; temperature values come from SupercTemperature.instance.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using IFSCL.SpriteColorFX;
using System;
using TMPro;
using UI = UnityEngine.UI;
using UnityEngine;

namespace IFSCL.Programs
{
    public class FScStatusPrefab : FContentPrefab<PrgScStatus>
    {
        public Animator mainAnim;


        public ScCircuit_Slot[] circuitsSlots;
        public CanvasGroup overs;
        public TextMeshProUGUI temperature;

        public AudioClip circuitsIn;
        public AudioClip circuitsOut;
        public AudioClip circuitAppear;
        public AudioClip circuitCalibrationSuccess;
        public AudioClip circuitCalibrationFail;

        public bool isAnimatingCooldownChange = false;
        /// <summary>
        /// Cleared by AnmOnAllSlotAppeared when the slot-appear animation ends.
        /// </summary>
        public bool isAnimatingCircuitsZoom = false;

        public GameObject recalibrationSucceded;
        public TextMeshProUGUI recalibrationSucceded_scConfigTXT;
        public GameObject recalibrationRequired;
        public TextMeshProUGUI recalibrationRequired_scConfigTXT;

        public Vector2 temperatureBarY;
        public UnityEngine.UI.Image temperatureBar;
        public UnityEngine.UI.Image temperatureGradient;

        public UnityEngine.GameObject temperatureSquare;
        public UnityEngine.GameObject temperatureSquareRed;


        public override void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            // The overlay starts invisible; ShowOverDelayed fades it in later.
            overs.alpha = 0;
            UpdateTemperature(SupercTemperature.instance.currentTemp);

            recalibrationSucceded.gameObject.SetActive(false);
            recalibrationRequired.gameObject.SetActive(false);
        }



        public void UpdateTemperature(float temperatureValue)
        {

            // Affichage case
            temperatureSquare.gameObject.SetActive(false);
            temperatureSquareRed.gameObject.SetActive(false);
        }

        public void OnRecalibrate(bool succeded, bool withMsgResult)
        {
            // withMsgResult controls only the sound and the console message; the banners below are
            // switched either way.
            if (withMsgResult)
            {
                if (succeded)
                {
                    PlayOneShot(circuitCalibrationSuccess);
                    logicAction.PrintText(MSG.GetState("circuitsRecalibrationX").Replace("[X]", MSG.GetWord("succeded")));
                }
                else
                {
                    PlayOneShot(circuitCalibrationFail);
                    logicAction.CompAnomaly(MSG.GetState("circuitsRecalibrationX").Replace("[X]", MSG.GetWord("failed")));
                }
            }
            // Exactly one of the two banners is shown after each call.
            recalibrationSucceded.gameObject.SetActive(succeded);
            recalibrationRequired.gameObject.SetActive(!succeded);

            // Only success clears the static flag; a failure leaves it as it was.
            if (succeded)
            {
                PrgScStatus.confirmCalibrationRequired = false;
            }
        }

        public int GetAsFarenheit()
        {
            // Integer arithmetic truncates: 20 gives 180 / 5 + 32 = 68, while 21 gives 189 / 5 =
            // 37, plus 32 = 69.
            return (SupercTemperature.instance.currentTemp * 9) / 5 + 32;
        }

        /// <summary>
        /// Animation event at the end of the cooldown animation, forwarded to the program logic.
        /// </summary>
        public void AnmOnCooldownEnd()
        {
            logicAction.AnimEnd();
        }


        public void ShowOverDelayed()
        {
            // Alpha is reset and any running fade killed before the new one, so repeated calls
            // restart the 0.3 s fade after its 1.8 s delay.
            overs.alpha = 0.0f;
            overs.DOKill();
            overs.DOFade(1.0f, 0.3f).SetDelay(1.8f);
        }

        public void HideOver()
        {
            // Killing first stops a pending delayed fade-in from running after the hide.
            overs.DOKill();
            overs.DOFade(0.0f, 0.3f);
        }

        public void UpdateCircuits()
        {
            int i = 0;
            // Slot i is filled from index i of circuits and damagedStatus, so both arrays must be
            // at least as long as circuitsSlots.
            foreach (ScCircuit_Slot slot in circuitsSlots)
            {
                slot.SetItem(SupercCircuitsManager.Instance.config_sc_CURRENT.circuits[i], SupercCircuitsManager.Instance.config_sc_CURRENT.damagedStatus[i]);
                i++;
            }
        }

        public void AnmOnSlotAppear()
        {
            PlayOneShot(circuitAppear);
        }

        public void AnmOnAllSlotAppeared()
        {
            isAnimatingCircuitsZoom = false;
        }
    }
}
