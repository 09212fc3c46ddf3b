/*
 * Sets up chapter 90 and runs its steps. CallInit resets the scene and inventory, sets subtitles
 * to 1, plugs all three scanners and dresses the player. It also powers the supercomputer with a
 * damaged look, an empty headset and 30 battery. CallStep grants the key card for any step above 0
 * before the switch runs, so step 0 starts without it. ScannerDalrenorCutscene closes the three
 * scanographes, plugs A and C, plays the transfer sound and starts music with a delayed replay.
 * DalrenorRoomInitEnd fades out the room loading screen.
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
    public class Ch90_Steps : ChapterManager
    {


        public static void CallInit()
        {
            // The analytics event is sent only outside the editor.
            if (!Application.isEditor)
                Analytics.CustomEvent("accesRoom");

            RAZ.QuickSceneRAZ();
            Elevator3D.instance.TryCloseDoor(true);

            // The camera is switched to the SC console only when the interface camera is in use.
            if (Pupitre.IsUsingInterfaceCam())
                CameraBrain.instance.SwitchPupitreCam(PupitreType.SC, forceSwitch: true);

            Singleton<AmbianceManager>.Instance.SetAmbiance(SkyType.GreenLanding, WeatherType.Clear, false);
            LabLocManager.instance.holoManager.DesactiverLighter(canFadeout: true);

            GameObjectiveREF.AddNew(GameObjective.titre7, true, BubbleT.TimeManager);

            InventoryManager.RAZ();
            SavedSettingsOptions.subtitles.SetValue(1);

            VarG.scanner0.Brancher(false, true, true);
            VarG.scanner1.Brancher(false, true, true);
            VarG.scanner2.Brancher(false, true, true);

            RealPlayer.instance.SetCostume(CharacterBase.aelita, CostumeType.PlutoLSD);

            // The normal circuit config is disabled before the supercomputer is lit, and the
            // damaged look is then applied instantly.
            SupercCircuitsManager.Instance.config_sc_normal.enabled = false;
            SupercalculateurLocManager.instance.AllumerSc(includeSubParts: true);
            SupercalculateurLocManager.instance.SetupDamagedLook(instant: true);

            CasqueNeuronal.SetEnergy(0);
            ScBattery.SetEnergy(30f);
        }

        public static void CallStep(int stepNum, bool asDebug)
        {
            // Every step above 0, including numbers with no case, gets the key card; step 0 and
            // negative numbers do not.
            if (stepNum > 0)
                InventoryManager.AddItem(Inv.keyCard);

            switch (stepNum)
            {
                case 0:
                    Elevator3D.instance.SetDirectAt(2);
                    SupercalculateurLocManager.instance.FermerSc(instant: true);
                    GameObjectiveREF.AddNew(GameObjective.shield_5, true, BubbleT.TimeManager);

                    // After PlaySafeMusic, the same source is replayed on a 6 second delay, as
                    // step 2 and ScannerDalrenorCutscene also do.
                    BanqueSonore.PlaySafeMusic(MusicTrack.S_tension_normal);
                    RealPlayer.instance.TeleportTo(LocationProperty.Dormitory, FadeType.Blind);
                    CameraBrain.instance.DisplayPP_Blur(true);

                    break;


                case 1:
                    Elevator3D.instance.SetDirectAt(2);
                    SupercalculateurLocManager.instance.FermerSc(instant: true);
                    // As in step 0, the elevator goes to stop 2 and the supercomputer is closed.
                    // The player is then placed inside scanner C's scanograph, fading from black.
                    TeleportManager.TeleportToObject(Scanner.liste[(int)ScannerType.C].scanographe.inside.gameObject, FadeType.FromBlack);
                    break;


                case 2:
                    BanqueSonore.PlaySafeMusic(MusicTrack.S_tension_normal);
                    // Music starts, and then the same safe music source is set to play again after
                    // 6 seconds.
                    Singleton<BanqueSonore>.Instance.sourceMusic_Safe.PlayDelayed(6f);

                    // Six interactive objects and one objective link are removed by name before
                    // the elevator moves to stop 3 and the player arrives upstairs with a white
                    // fade.
                    InteractiveGeneric.Remove("AtLast");
                    InteractiveGeneric.Remove("Dalrenor_End");
                    InteractiveGeneric.Remove("OfferEndDemo");
                    InteractiveGeneric.Remove("SortieScanner");
                    InteractiveGeneric.Remove("AppearScanner");
                    InteractiveGeneric.Remove("CrouchTuto");
                    ObjectiveLink.Remove("OL_fuseHolder");

                    Elevator3D.instance.SetDirectAt(3);
                    Elevator3D.instance.TryOpenDoor();
                    RealPlayer.instance.TeleportTo(LocationProperty.Bedroom_upperFloor, FadeType.White);

                    break;


                case 3:
                    TeleportManager.RequestTeleport(LocationProperty.Forest_SCkidnap, TeleportSound.ThroughMetal, FadeType.ToBlack);
                    break;
            }
        }


        /// <summary>
        /// Returns at once when there is no SystemWorldCanvas instance. In the editor the loading
        /// screen fades over 0.1 s after a 0.1 s delay; elsewhere it fades over 0.2 s after a 3 s
        /// delay. It is deactivated when the fade completes, at 0.2 s or 3.2 s.
        /// </summary>
        static void DalrenorRoomInitEnd()
        {
            if (SystemWorldCanvas.instance == null) return;

            if (Application.isEditor)
                SystemWorldCanvas.instance._loadingScreenRoom.GetComponent<CanvasGroup>()
                .DOFade(0f, 0.1f)
                .SetDelay(0.1f)
                .OnComplete(() => { SystemWorldCanvas.instance._loadingScreenRoom.SetActive(false); });
            else
                SystemWorldCanvas.instance._loadingScreenRoom.GetComponent<CanvasGroup>()
                .DOFade(0f, 0.2f)
                .SetDelay(3f)
                .OnComplete(() => { SystemWorldCanvas.instance._loadingScreenRoom.SetActive(false); });
        }


        public static void ScannerDalrenorCutscene()
        {
            // All three scanographes are closed instantly, but only A and C are plugged
            // afterwards.
            Scanner.liste[(int)ScannerType.A].scanographe.Close(instant: true);
            Scanner.liste[(int)ScannerType.B].scanographe.Close(instant: true);
            Scanner.liste[(int)ScannerType.C].scanographe.Close(instant: true);

            Scanner.liste[(int)ScannerType.A].Brancher(doSound: false, isSmooth: true, forcePlugOn: true);
            Scanner.liste[(int)ScannerType.C].Brancher(doSound: false, isSmooth: true, forcePlugOn: true);

            // The transfer sound plays as a one-shot on the whole-game source, separate from the
            // music source replayed below.
            Singleton<BanqueSonore>.Instance.sourceWholeGame.PlayOneShot(
                Singleton<BanqueSonore>.Instance.data.scannerInteriorTransfer);

            BanqueSonore.PlaySafeMusic(MusicTrack.S_tension_normal);
            Singleton<BanqueSonore>.Instance.sourceMusic_Safe.PlayDelayed(6f);
        }
    }
}
