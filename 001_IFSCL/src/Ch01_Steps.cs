/*
 * Prepares chapter 1 and advances it one numbered step at a time. CallInit puts the consoles,
 * spawning, circuit panels, toolbars and radial menu into their starting state. CallStep applies
 * the world changes tied to a single step number. Numbers without a case, such as 1, 3 or 6, do
 * nothing. Some steps reverse what CallInit set; for example, step 9 makes the CD player toolbar
 * available again. Toolbar flags in VarG.otherData only show up on screen once each toolbar's
 * UpdateInteractables runs after them.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace IFSCL
{
    public abstract class Ch01_Steps : ChapterManager
    {
        public static void CallInit()
        {
            // Both consoles are blocked from manual shutdown here, and no step in this class sets
            // manualShutdownForbidden back.
            PupitreSc.instance.manualShutdownForbidden = true;
            PupitrePc_Generic.instancePC_J.manualShutdownForbidden = true;

            Camps.xana.utils.canSpawnMantasOnSurface = false;
            Camps.xana.utils.canSpawnTarentulas = false;

            SupercCircuitsManager.Instance.LockAllPanels();

            // Of these entries only the clock and the diary writer stay available. The two
            // UpdateInteractables calls must come after these assignments, or both toolbars keep
            // their previous availability.
            VarG.otherData.toolbarLecteurFD_available = false;
            VarG.otherData.toolbarLecteurCD_available = false;
            VarG.otherData.toolbarTelevision_available = false;
            VarG.otherData.toolbarWeb_available = false;
            VarG.otherData.toolbarHorloge_available = true;
            VarG.otherData.toolbarDiaryWriter_available = true;
            VarG.otherData.toolbarChat_available = false;
            PupitrePc_Generic.instancePC_J.toolbar.UpdateInteractables();
            PupitreLp.instance.toolbar.UpdateInteractables();

            PupitrePc_Generic.instancePC_J.Shutdown();
            VarG.aelita.virtualProtocols.RandomDirectVirt(true, true);

            UI.RadialMenu.instanceInGame.DisableButton(UI.RadialButton.Talk);
        }


        /// <summary>
        /// Because this is async void, the caller gets control back at the first await in cases 0
        /// and 2 and cannot wait for the rest of the step. Code run after CallStep can therefore
        /// see the CD player before it has changed.
        /// </summary>
        public static async void CallStep(int stepNum, bool asDebug)
        {
            switch (stepNum)
            {
                case 0:
                    // The override name set here is followed by argument-less Rename() calls in
                    // steps 11 and 12.
                    VarG.aelita.RenameWithOverride("???");
                    // A newly created cd_floppy instance goes into PC_J's CD player, while step 2
                    // calls SetItem() with no item.
                    await PupitrePc_Generic.instancePC_J.cdPlayer.SetItem(RealWorld.Inventory.InventoryItemInstance.CreateNew(Inv.cd_floppy));
                    break;


                case 2:
                    // Because of the await, the rest of this case runs only after the CD player's
                    // SetItem call has completed.
                    await PupitrePc_Generic.instancePC_J.cdPlayer.SetItem();
                    Programs.ProgramsF.GetAByOS<Programs.PrgRemoteStatus>(OSTarget.PC_J).Uninstall();
                    Programs.ProgramsF.GetAByOS<Programs.PrgDiaryTextWriter>(OSTarget.PC_J).FlashbackRemoveTempWrite();
                    PupitrePc_Generic.instancePC_J.cdPlayer.CallCloseDirect();
                    // The player is moved to the object found by the name obj_outBed, and then the
                    // three characters are placed at the parents' bedroom location.
                    TeleportManager.TeleportToObject(GameObject.Find("obj_outBed"));

                    VarG.herve.RealTeleport_LocOrBuffer(LocationProperty.Intro2_bedroomParents);
                    VarG.nicolas.RealTeleport_LocOrBuffer(LocationProperty.Intro2_bedroomParents);
                    VarG.jim.RealTeleport_LocOrBuffer(LocationProperty.Intro2_bedroomParents);
                    break;


                case 4:
                    Programs.ProgramsF.GetAByOS<Programs.PrgLyokoConnect>(OSTarget.Lyoko).DoConnexion(false, false, false, false, false);
                    LabLocManager.instance.holoManager.DesactiverLighter(true);

                    // Fog automation is switched off before fog itself is cleared. Step 5 turns
                    // automation back on but does not touch RenderSettings.fog.
                    RealWorldStage.instance.fogAutomated = false;
                    RenderSettings.fog = false;
                    break;


                case 5:
                    RealWorldStage.instance.fogAutomated = true;

                    SupercalculateurLocManager.instance.allumageLumineux = true;
                    SupercalculateurLocManager.instance.supercManager.irisAutoLockOnClose = false;
                    break;


                case 7:
                    VarG.aelita.SetInTeam(true);
                    // With asDebug, the elevator is placed at stop 1, the player arrives on the
                    // upper floor with no fade and the door is opened. The autosave below runs in
                    // both paths.
                    if (asDebug)
                    {
                        Elevator3D.instance.SetDirectAt(1);
                        RealPlayer.instance.TeleportTo(LocationProperty.Bedroom_upperFloor, FadeType.None);
                        Elevator3D.instance.TryOpenDoor();
                    }

                    Save.SaveGameManager.DoAutoSave();
                    break;


                case 8:
                    if (asDebug)
                    {
                        RealPlayer.instance.TeleportOnPupitre(PupitreType.Mac);
                    }
                    break;


                case 9:
                    // This reverses the CD player restriction set in CallInit and refreshes the
                    // same two toolbars that CallInit refreshed.
                    VarG.otherData.toolbarLecteurCD_available = true;
                    PupitrePc_Generic.instancePC_J.toolbar.UpdateInteractables();
                    PupitreLp.instance.toolbar.UpdateInteractables();
                    if (asDebug)
                    {
                        // The floppy is added to the inventory only when asDebug is true.
                        RealWorld.Inventory.InventoryManager.AddItem(Inv.cd_floppy);
                    }
                    Save.SaveGameManager.DoAutoSave();
                    break;


                case 10:
                    Programs.ProgramsF.GetAByOS<Programs.PrgRemoteStatus>(OSTarget.PC_J).Uninstall();
                    Programs.ProgramsF.GetAByOS<Programs.PrgTerminal>(OSTarget.PC_J).graph.ClearAllHistory();
                    break;


                case 11:
                    // Only direct and bypassOpen are true here, on PC_J, whereas step 4 passes all
                    // false on the Lyoko OS.
                    Programs.ProgramsF.GetAByOS<Programs.PrgLyokoConnect>(OSTarget.PC_J).DoConnexion(onOFF: false, withMsg: false, withBubbleWarn: false, direct: true, bypassOpen: true);
                    VarG.aelita.Rename();
                    break;


                case 12:
                    VarG.aelita.Rename();
                    Database.GameObjectiveList.RemoveAllObjectives();
                    Programs.ProgramsF.GetAByOS<Programs.PrgSurveillance>(OSTarget.PC_J).OpenWin(false, true);
                    break;


                case 13:
                    // The Sector5 enum value, cast to int, indexes Tour.liste, and that one tower
                    // supplies both the territory and the target.
                    VarG.aelita.GetGuide().teleportProfile.ToPosDirect(
                        VirtualWorld.Tour.liste[(int)Towers.TowerIndex.Sector5].territoire,
                        VirtualWorld.Tour.liste[(int)Towers.TowerIndex.Sector5]
                    );
                    VirtualWorld.Tour.OnTimeSkipFromClock_ALL();
                    break;


                case 14:
                    // The player arrives at the object named obj_schoolyardA_from_dormHall, with
                    // the metal sound and no fade.
                    TeleportManager.RequestTeleport(LocationProperty.Xana_firstDay, TeleportSound.ThroughMetal, FadeType.None, "obj_schoolyardA_from_dormHall");
                    break;


            }
        }

    }
}
