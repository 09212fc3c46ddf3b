/*
 * Shows the progress bar of a data interface action. It tints the bar by action type through a hue
 * shift and switches between a waiting text and fill images. OnStartAction moves the bar into its
 * running state, and RAZ returns it to waiting.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class DataInterfaceBar : MonoBehaviour
    {
        public _2dxFX_ColorChange colorFx;
        public TextMeshProUGUI waitText;
        public Image fillBar;
        public Image fillLoop;

        //hue : 0 damage;50 HEalth;100 BlueGreen;133 Cyan;165 Blue;260 White

        public void Start()
        {
            fillBar.fillAmount = 0;
        }

        public void OnStartAction(VirtualWorld.ActionInterface config)
        {
            // Hides the waiting text and shows both fill images before the tint is picked.
            waitText.enabled = false;
            fillBar.enabled = true;
            fillLoop.enabled = true;
            
            // Sync, Online and Propag share the same hue, and F shares the same hue as GoTo. An
            // action type with no case only reports a critical message, so the previous hue is
            // kept.
            switch (config)
            {
                case VirtualWorld.ActionInterface.ImportData:
                    colorFx._HueShift = 0;
                    break;
                case VirtualWorld.ActionInterface.Sync:
                case VirtualWorld.ActionInterface.Online:
                    colorFx._HueShift = 50;
                    break;
                case VirtualWorld.ActionInterface.Scan:
                    colorFx._HueShift = 100;
                    break;
                case VirtualWorld.ActionInterface.F:
                case VirtualWorld.ActionInterface.GoTo:
                    colorFx._HueShift = 165;
                    break;
                case VirtualWorld.ActionInterface.Latence:
                    colorFx._HueShift = 133;
                    break;
                case VirtualWorld.ActionInterface.Status:
                    colorFx._HueShift = 260;
                    break;
                case VirtualWorld.ActionInterface.Propag:
                    colorFx._HueShift = 50;
                    break;
                default:
                    MSG.AffCriticalInfo(config + " not supported");
                    break;
            }
        }

        /// <summary>
        /// Returns to the waiting look and sets the fill to empty.
        /// </summary>
        public void RAZ()
        {
            waitText.enabled = true;
            fillBar.enabled = false;
            fillLoop.enabled = false;
            fillBar.fillAmount = 0;
        }
    }
}
