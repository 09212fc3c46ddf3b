/*
 * Sets up chapter 2 and applies steps 5, 7, 8, 9 and 10; other numbers do nothing. CallInit arms
 * floppy delivery from the drawer, removes the Lyoko web browser and shuts down PC_J. It then
 * virtualizes Aelita, moves her guide to a Forest tower and checks that she ended up virtualized.
 * Steps 7 and 10 act as a pair: step 7 force-plugs the three scanners, and step 10 closes every
 * scanograph and calls Brancher without forcePlugOn.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using UnityEngine;
using UnityEngine.SceneManagement;
using static IFSCL.RealWorld.SupercalculateurLocManager;

namespace IFSCL
{
    public abstract class Ch02_Steps : ChapterManager
    {

        public static void CallInit()
        {
            VarG.otherData.drawerDeliversFloppyDisk = true;

            Programs.ProgramsF.GetAByOS<Programs.PrgWebBrowser>(OSTarget.Lyoko).Uninstall();

            PupitrePc_Generic.instancePC_J.Shutdown();


            VarG.aelita.virtualProtocols.RandomDirectVirt(true, false);

            VarG.aelita.GetGuide().teleportProfile.ToPosDirect(
                VarG.forest,
                VarG.forest.towerList[(int)Towers.TowerIndex.Forest_Ai]
            );

            // This check runs after RandomDirectVirt and the guide move. If Aelita is not
            // virtualized, it only logs an error and setup carries on.
            if(!VarG.aelita.IsVirt())
            {
                Debug.LogError("restart error ? aelita should be virted");
            }
        }

        public static void CallStep(int stepNum, bool asDebug)
        {
            switch (stepNum)
            {
                case 5:
                    VarG.yumi.SetLocationProperty(LocationProperty.TrainStation_outside);
                    VarG.odd.SetLocationProperty(LocationProperty.TrainStation_outside);
                    VarG.ulrich.SetLocationProperty(LocationProperty.TrainStation_outside);

                    // Three characters are moved to the station, but only Aelita and Odd get their
                    // revirt time reset.
                    VarG.aelita.ResetRevirtTime();
                    VarG.odd.ResetRevirtTime();
                    break;


                case 7:
                    // Scanners 0 to 2 are force-plugged, and then the player is placed at scanner
                    // 2's entrance.
                    Scanner.GetScanner(0).Brancher(false, false, forcePlugOn: true);
                    Scanner.GetScanner(1).Brancher(false, false, forcePlugOn: true);
                    Scanner.GetScanner(2).Brancher(false, false, forcePlugOn: true);

                    TeleportManager.TeleportToObject(Scanner.GetScanner(2).scanographe.entree.gameObject);
                    break;


                case 8:
                    TimeManager.SetNotYear(10, 12, TimeUnitType.Hour);
                    // With asDebug, the player object is reactivated before the same scanner-2
                    // teleport that step 7 uses.
                    if (asDebug)
                    {
                        RealPlayer.instance.gameObject.SetActive(true);
                        TeleportManager.TeleportToObject(Scanner.GetScanner(2).scanographe.entree.gameObject);
                    }
                    // Xana is enabled and settings and profile are saved before Odd lures Xana out
                    // and the Lyoko console boots.
                    Camps.xana.EnableXana();
                    Save.SaveGameManager.SaveSettingsAndProfile(true);
                    VarG.odd.LureXanaOut();

                    Pupitre.GetByOS(OSTarget.Lyoko).Boot();
                    break;


                case 9:
                    MissionManager.StopIt();
                    BanqueSonore.FadeOutMusic(MusicType.music, 1f);

                    // The loop variable goes over every entry in LyokoGuerrier.listeLG, not only
                    // Odd, and each entry is unkneeled before being woken.
                    foreach(var odd in LyokoGuerrier.listeLG)
                    {
                        odd.kneelProfile.UnKneel();
                        odd.WakeUp();
                    }

                    VarG.odd.RealTeleport_LocOrBuffer(LocationProperty.Bedroom);
                    VarG.yumi.RealTeleport_LocOrBuffer(LocationProperty.Bedroom);
                    VarG.ulrich.RealTeleport_LocOrBuffer(LocationProperty.Bedroom);

                    // Guides are disabled only after the three characters have been teleported.
                    VarG.odd.realGuide.DisableGuide();
                    VarG.yumi.realGuide.DisableGuide();
                    VarG.ulrich.realGuide.DisableGuide();
                    break;


                case 10:
                    LabLocManager.instance.holoManager.DesactiverHolomap(true);
                    LabLocManager.instance.holoManager.DesactiverLighter(true);

                    PupitreSc.instance.SetLogin(CharacterBase.aelita);

                    // Each scanograph in the location manager is closed at once, and its scanner
                    // is then unplugged.
                    foreach (Scanographe3D scanograph in ScannerLocManager.instance.scanographes)
                    {
                        scanograph.Close(true);
                        scanograph.commandBox.scanner.Brancher(false, false);
                    }

                    Programs.ProgramsF.GetAByOS<Programs.PrgTerminal>(OSTarget.Lyoko).graph.ClearAllHistory();
                    break;
            }
        }
    }

}
