/*
 * Drives the autobus monitor screen. OnShow and OnHide switch the 3D map's autobus monitor mode on
 * and off, and UpdateItem3D shows the autobus container only when the selected item is the current
 * attack target. Update runs every frame and refreshes the charge text, the gauge, the
 * deceleration wheels and the square colours from the selected item, or resets them to a blank
 * state when nothing is selected.
 */
using TMPro;
using IFSCL.RealWorld;
using IFSCL.Database;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;
using IFSCL;

namespace IFSCL.Programs.Monitor
{
    public class MonitorAutobus : MonitorScreen<RealAutobus>
    {
        public TextMeshProUGUI chargeTXT;

        public Image chargeJauge;
        [FormerlySerializedAs("cooldownFeedback")]
        public GameObject decelerationWheels;
        public Color decelerationSquareColor;
        public Color defaultSquareColor;
        public Image[] squares;


        public override void OnShow(bool direct)
        {
            Debug.Log("OnShow");
            // Guarded by Application.isPlaying, so the GlobalMap3D singleton is only touched in
            // play mode and not when the screen is shown in the editor.
            if (Application.isPlaying)
            {
                GlobalMap3D.instance.SetMonitorMode(RealMapItemType.AttackTarget_Autobus, true);
                UpdateItem3D();    
            }          
        }

        public override void OnHide()
        {
            Debug.Log("OnHide");
            if (Application.isPlaying)
            {
                GlobalMap3D.instance.SetMonitorMode(RealMapItemType.AttackTarget_Autobus, false);
            }          
        }

        public override void UpdateItem3D()
        {
            // True only when an item is selected and it is the same object as
            // RealMapItem.attackTarget; in every other case the container is hidden.
            GlobalMap3D.instance.autobusContainer.SetActive(selectedItem != null && selectedItem == RealMapItem.attackTarget);
        }

        public void Update()
        {
            if (selectedItem == null)
            {
                chargeTXT.text = "--";
                chargeJauge.fillAmount = 0f;
                decelerationWheels.SetActive(false);
                foreach (Image item in squares)
                {
                    item.color = defaultSquareColor;
                }
            }else{

                // While the AutobusImpossible story constant is on, the gauge is shown full and
                // the text shows the calculationInProgress sentence instead of the real progress.
                if(StoryConstantList.GetREF(StoryConstantType.AutobusImpossible, null).IsOn())
                {
                    chargeTXT.text = MSG.GetSentence("calculationInProgress");
                    chargeJauge.fillAmount = 1f;
                }
                else
                {
                    // The percentage is zero-padded to three digits, e.g. 7 becomes "007%", and
                    // the gauge fill is the same value over 100, here 0.07.
                    chargeTXT.text = string.Format("{0:000}%",selectedItem.totalPercentTraveled);
                    chargeJauge.fillAmount = ((float)selectedItem.totalPercentTraveled)/100f;
                }
                

                decelerationWheels.SetActive(selectedItem.ndecelerated);
                // The squares are recoloured on every frame in both branches, so they never keep
                // the deceleration colour after ndecelerated clears.
                if (selectedItem.ndecelerated)
                {
                    foreach (Image item in squares)
                    {
                        item.color = decelerationSquareColor;
                    }
                }
                else
                {
                    foreach (Image item in squares)
                    {
                        item.color = defaultSquareColor;
                    }
                }
                
            }
        }

    }



}
