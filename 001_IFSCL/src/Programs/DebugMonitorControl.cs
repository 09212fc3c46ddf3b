/*
 * Gives parameterless hooks for switching the monitor panels of an FGMapPrefab. HideAll turns off
 * all nine monitors through Display(false) and deactivates both container objects. Each Show
 * method turns on exactly one monitor and leaves the others as they are, so showing one alone
 * takes a HideAll call first.
 */
using UnityEngine;
using IFSCL;
using IFSCL.Programs.Web;

namespace IFSCL.Programs
{
    public class DebugMonitorControl : MonoBehaviour
    {
        /// <summary>
        /// Must be assigned; every method reads its monitor fields.
        /// </summary>
        public FGMapPrefab prefab;

        public void HideAll()
        {
            prefab.monitorMeteor.Display(false);
            prefab.monitorTelecom.Display(false);
            prefab.monitorPylon.Display(false);
            prefab.monitorMilitarySat.Display(false);
            prefab.monitorFighterAircraft.Display(false);
            prefab.monitorAutobus.Display(false);
            prefab.monitorTrain.Display(false);
            prefab.monitorSismicCenter.Display(false);
            prefab.monitorWeatherCalculation.Display(false);
            // The two containers are plain GameObjects switched by SetActive, and no Show method
            // here turns them back on.
            prefab.monitorContainer1.SetActive(false);
            prefab.monitorContainer2.SetActive(false);
        }

        public void ShowMeteor()
        {
            prefab.monitorMeteor.Display(true);
        }

        public void ShowTelecom()
        {
            prefab.monitorTelecom.Display(true);
        }

        public void ShowTrain()
        {
            prefab.monitorTrain.Display(true);
        }

        public void ShowPylon()
        {
            prefab.monitorPylon.Display(true);
        }

        public void ShowMilitarySat()
        {
            prefab.monitorMilitarySat.Display(true);
        }

        public void ShowFighterAircraft()
        {
            prefab.monitorFighterAircraft.Display(true);
        }

        public void ShowAutobus()
        {
            prefab.monitorAutobus.Display(true);
        }

        public void ShowWeatherCalculation()
        {
            prefab.monitorWeatherCalculation.Display(true);
        }

        public void ShowSismicCenter()
        {
            prefab.monitorSismicCenter.Display(true);
        }

    }
}
