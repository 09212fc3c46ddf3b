/*
 * Sets up chapter 61: both consoles are blocked from manual shutdown, the lab-door and Pluto story
 * constants are set, and doorLabLocked becomes true. Step 0 renames Franz and clears fog, step 2
 * fades the Lyoko music group over one second, and step 3 unlocks the lab door; other numbers do
 * nothing.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using UnityEngine;
using UnityEngine.SceneManagement;
using static IFSCL.RealWorld.DamCorridorLocManager;
using static IFSCL.RealWorld.SupercalculateurLocManager;

namespace IFSCL
{
    public class Ch61_Steps : ChapterManager
    {
        static VirtualWorld.Tour towerN;

        public static void CallInit()
        {
            PupitreSc.instance.manualShutdownForbidden = true;
            PupitrePc_Generic.instancePC_J.manualShutdownForbidden = true;

            Database.StoryConstantList.GetREF(Database.StoryConstantType.DoorInFactoryLabIsLocked).Set(true);
            Database.StoryConstantList.GetREF(Database.StoryConstantType.isTherePlutoToday).Set(false);

            // doorLabLocked is a static member reached through the static using directives, and it
            // is set here alongside the DoorInFactoryLabIsLocked constant.
            doorLabLocked = true;
        }

        public static void CallStep(int stepNum, bool asDebug)
        {
            switch (stepNum)
            {
                case 0:
                    VarG.franz.RenameWithOverride("Waldo");
                    RealWorldStage.instance.fogAutomated = false;
                    RenderSettings.fog = false;
                    break;


                case 2:
                    BanqueSonore.FadeOutMusicGroup(MusicType.musicLyoko, 1f);
                    break;


                case 3:
                    // The door is unlocked before the autosave, but the story constant set in
                    // CallInit is left unchanged.
                    doorLabLocked = false;
                    Save.SaveGameManager.DoAutoSave();
                    break;
            }
        }
    }
}
