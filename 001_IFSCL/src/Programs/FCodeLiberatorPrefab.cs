/*
 * Runs the Code Liberator key window. A launch needs an idle reuse cooldown and granted energy,
 * and then starts a countdown for the use time taken from game balance. When the countdown
 * completes or stops, the reuse timer is set with 3 and the energy is given back. UpdateContent
 * picks what the window shows: the countdown display while no cooldown runs, otherwise an infinite
 * wait bar with an end cross. UpdateTarget shows the target's Lyoko costume on the left and its
 * Xana variant on the right, with fill and slide tweens.
 */
using DG.Tweening;
using IFSCL.Database;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class FCodeLiberatorPrefab : FGenericCodeKeyPrefab<PrgCodeLiberator>
    {
        public Image lwRight;
        public Image lwLeft;

        public GameObject baseInfo;
        public CountdownDisplay CU_Display;
        public UI.InfiniteWaitBar infiniteWaitBar;

        public GameObject xanaSigle;
        public GameObject lwLeftAdn;
        public GameObject lwRightAdn;
        public GameObject endCross;

        /// <summary>
        /// Hides the sigil, DNA markers and cross before UpdateContent decides what shows.
        /// </summary>
        public void Init()
        {
            xanaSigle.SetActive(false);
            lwLeftAdn.gameObject.SetActive(false);
            lwRightAdn.gameObject.SetActive(false);
            endCross.gameObject.SetActive(false);
            
            UpdateContent();
        }
        
        public override void UpdateTarget()
        {
            base.UpdateTarget();

            // Both images and their markers follow whether a target is set.
            lwLeft.enabled = target != CharacterBase.none;
            lwRight.enabled = target != CharacterBase.none;
            lwLeftAdn.gameObject.SetActive(lwLeft.enabled);
            xanaSigle.SetActive(lwRight.enabled);

            if (target != CharacterBase.none)
            {
                lwLeft.sprite = DataLoader.GetByKey(DataDictionaryLabel.lyokoCostumeRelease, LyokoGuerrier.GetByCharacter(target).GetLyokoCostumeName(), true);
                // The right sprite key is the left costume name plus "_xanaDef".
                lwRight.sprite = DataLoader.GetByKey(DataDictionaryLabel.lyokoCostumeRelease, LyokoGuerrier.GetByCharacter(target).GetLyokoCostumeName() + "_xanaDef", true);

                // Fills reset to 0 and tween to 1 over one second, and the right image starts half
                // a second later.
                lwLeft.fillAmount = 0f;
                lwRight.fillAmount = 0f;

                lwLeft.DOFillAmount(1, 1);
                lwRight.DOFillAmount(1, 1).SetDelay(.5f);

                // The markers slide from x 72 to 32 over one second, with the DNA marker starting
                // at 0.25 s and the sigil at 0.75 s, so they arrive in turn.
                if (lwLeftAdn.activeSelf)
                {
                    lwLeftAdn.GetComponent<RectTransform>().anchoredPosition = new Vector2(72, lwLeftAdn.GetComponent<RectTransform>().anchoredPosition.y);
                    lwLeftAdn.GetComponent<RectTransform>().DOAnchorPosX(32, 1).SetDelay(.25f);
                }

                if (xanaSigle.activeSelf)
                {
                    xanaSigle.GetComponent<RectTransform>().anchoredPosition = new Vector2(72, lwLeftAdn.GetComponent<RectTransform>().anchoredPosition.y);
                    xanaSigle.GetComponent<RectTransform>().DOAnchorPosX(32, 1).SetDelay(.75f);
                }
            }
        }

        protected override bool CanLaunchAdd()
        {
            // While the reuse cooldown runs, the launch is refused and an anomaly is shown.
            if (logicAction.time_TillReuse.IsRUNNING())
            {
                logicAction.CompAnomalyString(AnomalyString.cantCodeLiberator_TillNextActivation, default(System.TimeSpan));
                return false;
            }

            // On an energy grant, the countdown is set to the balance value and started; a refusal
            // returns false with no message here.
            if (logicAction.AskForEnergyAndSEND())
            {
                logicAction.CU_Base.SetTimer(GameBalanceList.GetREF(GameBalanceType.codeLiberatorUseTime).GetCurrentValue());
                logicAction.CU_Base.Launch();

                return true;
            }

            return false;
        }

        protected override void OnLaunched()
        {
            logicAction.CU_Base.Launch();
            UpdateContent();
        }

        protected override void OnStopped()
        {
            // Stops the countdown only if it is running.
            if(logicAction.CU_Base.IsRunning())
            {
                logicAction.CU_Base.Stop();
            }
            
            UpdateContent();
        }

        public void OnCUCompleted()
        {
            // Starts the reuse cooldown and returns the energy taken at launch.
            logicAction.time_TillReuse.Set(3, UI.AgendaTimeMarkerType.codeLiberatorReuse, "");
            logicAction.energyProfile.GiveBackEnergy();
            UpdateContent();
        }

        public void OnCUStopped()
        {
            logicAction.time_TillReuse.Set(3, UI.AgendaTimeMarkerType.codeLiberatorReuse, "");
            logicAction.energyProfile.GiveBackEnergy();
            UpdateContent();
        }

        public void UpdateContent()
        {
            // The cross is hidden first and shown again at the end only when the wait bar is
            // active.
            endCross.gameObject.SetActive(false);
            // The countdown display shows only while no reuse cooldown is running.
            CU_Display.gameObject.SetActive(!logicAction.time_TillReuse.IsRUNNING());

            if(CU_Display.gameObject.activeSelf)
            {
                infiniteWaitBar.gameObject.SetActive(false);
                baseInfo.SetActive(false);
            }
            else
            {
                // The wait bar shows while the cooldown runs, and base info takes its place when
                // it doesn't.
                infiniteWaitBar.gameObject.SetActive(logicAction.time_TillReuse.IsRUNNING());
                baseInfo.SetActive(!infiniteWaitBar.gameObject.activeSelf);

                if (infiniteWaitBar.gameObject.activeSelf)
                {
                    infiniteWaitBar.StartTimerAnm();
                }
            }

            endCross.gameObject.SetActive(infiniteWaitBar.gameObject.activeSelf);
        }
    }
}
