/*
 * Sets up chapter 92 in the same way as chapter 91 but without the quick scene reset. Outside the
 * editor it sends an analytics event, then resets the inventory and sets subtitles to 1. Step 0
 * adds the title objective and step 1 sets the time with a day unit; other numbers do nothing.
 */
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.UI;
using DG.Tweening;
using UnityEngine;
using static IFSCL.SC.BragueMouse;
using static IFSCL.RealWorld.SupercalculateurLocManager;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using IFSCL.Programs;
using IFSCL.Save;
using IFSCL.Database;

namespace IFSCL
{
    public class Ch92_Steps : ChapterManager
    {

        public static void CallInit()
        {
            if (!Application.isEditor)
                Analytics.CustomEvent("accesRoom");

            InventoryManager.RAZ();
            SavedSettingsOptions.subtitles.SetValue(1);
        }

        public static void CallStep(int stepNum, bool asDebug)
        {
            switch (stepNum)
            {

                case 0:
                    GameObjectiveREF.AddNew(GameObjective.titre7, true, BubbleT.TimeManager);
                    break;

                case 1:
                    TimeManager.Set(2001, 7, 1, TimeUnitType.Day);
                    break;

            }
        }
    }
}
