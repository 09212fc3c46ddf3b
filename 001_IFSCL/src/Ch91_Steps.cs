/*
 * Sets up chapter 91. Outside the editor it sends an analytics event, then resets the scene and
 * inventory and sets subtitles to 1. Step 0 adds the title objective, step 1 sets the time with a
 * day unit and enters Aelita's room, and step 6 sets the same time with an hour unit; other
 * numbers do nothing.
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
    public class Ch91_Steps : ChapterManager
    {

        public static void CallInit()
        {
            if (!Application.isEditor)
                Analytics.CustomEvent("accesRoom");

            RAZ.QuickSceneRAZ();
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
                    // With asDebug the teleport uses no fade; otherwise it fades to black.
                    TeleportManager.RequestTeleport(LocationProperty.xana_aelita_room, TeleportSound.Door, asDebug ? FadeType.None : FadeType.ToBlack);
                    break;

                case 6:
                    TimeManager.Set(2001, 7, 1, TimeUnitType.Hour);
                    break;
            }
        }
    }
}
