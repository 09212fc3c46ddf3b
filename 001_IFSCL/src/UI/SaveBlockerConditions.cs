/*
 * Decides whether the game may be saved right now. Test runs an ordered series of checks and
 * returns the localised popup message for the first condition that blocks saving, or an empty
 * string when none does. It is assigned to ProgramsBridge.saveBlockerTest at load, so save code
 * reaches it through the bridge. Because only the first blocking reason is reported, reordering
 * the checks changes which message the player sees.
 */
using System.Linq;
using UnityEngine;

namespace IFSCL.UI {
    public class SaveBlockerConditions {
        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
        static void RegisterProgramsBridge() {
            ProgramsBridge.saveBlockerTest = SaveBlockerConditions.Test;
        }

        public static string Test() {
            // Before scene initialisation ends, this check returns a fixed, untranslated text
            // without touching the scene singletons that later checks read.
            if (!GameScene.initEnd)
                return "GameScene not Init end"; 
            
            // Open alerts block saving unless the MAISON_CD objective is part of the current game.
            if (MissionManager.HasAnyAlert() && !GameObjectiveInstance.IsAddedToCurrentGame(GameObjective.MAISON_CD))
                return MSG.GetPopupSentence("cannotSaveWhileAlertsLeft");

            if (RealWorld.Pupitre.IsThereBootingOrShuttingDown())
                return MSG.GetPopupSentence("cannotSaveWhileBootShutdown");

            if (VirtualWorld.CombatScene.IsThereAnyBattleOngoing(null))
                return MSG.GetPopupSentence("cannotSaveWhileBattle");

            // Only the Windows 10 instance of PrgCorruptedCode is asked whether an attack is being
            // anticipated.
            if (Programs.ProgramsF.GetAByOS<Programs.PrgCorruptedCode>(OSTarget.WINDOWS10).IsAnticipatingAttack())
                return MSG.GetPopupSentence("cannotSaveWhileTowerActivating");

            // An open virtual-com window on any of these five OSes blocks saving. The message
            // always uses the window name of the Windows 10 instance.
            if (Programs.ProgramsF.GetAByOS<Programs.PrgVirtualCom>(OSTarget.WINDOWS10).etat != OpenCloseStatus.CLOSED
             || Programs.ProgramsF.GetAByOS<Programs.PrgVirtualCom>(OSTarget.MACLYOKO).etat != OpenCloseStatus.CLOSED
             || Programs.ProgramsF.GetAByOS<Programs.PrgVirtualCom>(OSTarget.WINXPLYOKO).etat != OpenCloseStatus.CLOSED
             || Programs.ProgramsF.GetAByOS<Programs.PrgVirtualCom>(OSTarget.WINDOWS7).etat != OpenCloseStatus.CLOSED
             || Programs.ProgramsF.GetAByOS<Programs.PrgVirtualCom>(OSTarget.WINLYOKO).etat != OpenCloseStatus.CLOSED)

                return MSG.GetPopupSentence("cannotSaveWhilePrgXUsed").Replace("[X]", Programs.ProgramsF.GetAByOS<Programs.PrgVirtualCom>(OSTarget.WINDOWS10).GetFenetre_TranslatedName());
            
            // Every individual scanner instance in the list is checked. The name in the message
            // comes from the instance returned by GetA_SC.
            if (Programs.PrgScannerIndiv.liste.Any(prg => prg.etat!=OpenCloseStatus.CLOSED))
                return MSG.GetPopupSentence("cannotSaveWhilePrgXUsed").Replace("[X]", Programs.ProgramsF.GetA_SC<Programs.PrgScannerIndiv>().GetFenetre_TranslatedName());

            // These programs are checked in array order, and the first one not closed is reported
            // under its own translated window name.
            foreach (Programs.ProgramsF prg in new Programs.ProgramsF[]{    Programs.ProgramsF.GetA_SC<Programs.PrgFenleren>(),
                Programs.ProgramsF.GetA_SC<Programs.PrgHyperscan>(),
                Programs.ProgramsF.GetA_SC<Programs.PrgTransition>(),
                                                                                Programs.ProgramsF.GetA_SC<Programs.PrgTowerDataInterface>(),
                                                                                Programs.ProgramsF.GetA_SC<Programs.PrgCarthageDataInterface>(),
                                                                                Programs.ProgramsF.GetAByOS<Programs.PrgTryoNet>(OSTarget.FENLEREN) })
            {
                if (prg.etat != OpenCloseStatus.CLOSED)
                    return MSG.GetPopupSentence("cannotSaveWhilePrgXUsed").Replace("[X]", prg.GetFenetre_TranslatedName());
            }


            // A held item blocks saving while its reader's element is anything but fully OPEN, on
            // either the PC_J or the Lp console.
            if ((RealWorld.PupitrePc_Generic.instancePC_J.fdPlayer.HasCurrentItem() && RealWorld.PupitrePc_Generic.instancePC_J.fdPlayer.interactiveElement.openCloseStatus != OpenCloseStatus.OPEN)
                || (RealWorld.PupitreLp.instance.fdPlayer.HasCurrentItem() && RealWorld.PupitreLp.instance.fdPlayer.interactiveElement.openCloseStatus != OpenCloseStatus.OPEN))

                return MSG.GetPopupSentence("cannotSaveWhileFdUsed");


            // A CD blocks saving only when all three hold: a disc is inserted, the tray is not
            // fully open, and the paired CD program is connected. The console pairings are PC_J
            // with MACLYOKO, Lp with WINLYOKO and Sc with WINDOWS10.
            if ((RealWorld.PupitrePc_Generic.instancePC_J.cdPlayer.HasCurrentItem()
                        && RealWorld.PupitrePc_Generic.instancePC_J.cdPlayer.interactiveElement.openCloseStatus != OpenCloseStatus.OPEN
                        && Programs.ProgramsF.GetAByOS<Programs.PrgCdPlayer>(OSTarget.MACLYOKO).graph.cdAction != CdAction.NOT_CONNECTED)
                        || (RealWorld.PupitreLp.instance.cdPlayer.HasCurrentItem()
                        && RealWorld.PupitreLp.instance.cdPlayer.interactiveElement.openCloseStatus != OpenCloseStatus.OPEN
                        && Programs.ProgramsF.GetAByOS<Programs.PrgCdPlayer>(OSTarget.WINLYOKO).graph.cdAction != CdAction.NOT_CONNECTED)
                        || (RealWorld.PupitreSc.instance.cdPlayer.HasCurrentItem()
                        && RealWorld.PupitreSc.instance.cdPlayer.interactiveElement.openCloseStatus != OpenCloseStatus.OPEN
                        && Programs.ProgramsF.GetAByOS<Programs.PrgCdPlayer>(OSTarget.WINDOWS10).graph.cdAction != CdAction.NOT_CONNECTED)
                        )

                return MSG.GetPopupSentence("cannotSaveWhileCdProgramUsed");


            // A tray that is still opening or closing blocks saving even when no disc is inserted.
            if (RealWorld.PupitrePc_Generic.instancePC_J.cdPlayer.interactiveElement.openCloseStatus == OpenCloseStatus.OPENING
                  || RealWorld.PupitrePc_Generic.instancePC_J.cdPlayer.interactiveElement.openCloseStatus == OpenCloseStatus.CLOSING
                  || RealWorld.PupitreLp.instance.cdPlayer.interactiveElement.openCloseStatus == OpenCloseStatus.OPENING
                  || RealWorld.PupitreLp.instance.cdPlayer.interactiveElement.openCloseStatus == OpenCloseStatus.CLOSING
                  || RealWorld.PupitreSc.instance.cdPlayer.interactiveElement.openCloseStatus == OpenCloseStatus.OPENING
                  || RealWorld.PupitreSc.instance.cdPlayer.interactiveElement.openCloseStatus == OpenCloseStatus.CLOSING)
            {
                return MSG.GetPopupSentence("cannotSaveWhileCdOpenClose");
            }

            // Blocks both when the player is inside the elevator and when any unit is located at
            // the ELEVATOR location.
            if (RealWorld.RealPlayer.instance.isInsideElevator || RealWorld.RealUnitUtilities.IsThere_InLocation(LocationProperty.ELEVATOR))
                return MSG.GetPopupSentence("cannotSaveInsideElevator");

            if (VirtualWorld.LyokoGuerrierUtils.IsThereFalling())
                return MSG.GetPopupSentence("cannotSaveWhileLwFalling");

            if (RealWorld.SneakingManager.IsSneaking())
                return MSG.GetPopupSentence("cannotSaveWhileSneaking");

            if (VirtualWorld.LyokoGuerrierUtils.IsThereInTransporter())
                return MSG.GetPopupSentence("cannotSaveWhileLwInTransporter");

            // The null check on scLyoko comes first, and a reboot blocks saving unless it is only
            // waiting for the second wave to end.
            if (VarG.scLyoko && VarG.scLyoko.isRebooting && !VarG.scLyoko.waitSecondWave_ToEnd)
                return MSG.GetPopupSentence("cannotSaveWhileReboot");

            if (Programs.ProgramsF.GetA_SC<Programs.PrgVirtualBuilder>().etat != OpenCloseStatus.CLOSED
                  || Programs.ProgramsF.GetA_SC<Programs.PrgStructureCompiler>().etat != OpenCloseStatus.CLOSED
                  || Programs.ProgramsF.GetA_SC<Programs.PrgVehicleCompiler>().etat != OpenCloseStatus.CLOSED)
                return MSG.GetPopupSentence("cannotSaveWhileVbuild");

            // A running T_SkidCu timer reuses the virtual-builder message.
            if (Skid.Skidbladnir.instance && Skid.Skidbladnir.instance.T_SkidCu.IsRunning())
                return MSG.GetPopupSentence("cannotSaveWhileVbuild");

            // Checked only when the Skidbladnir exists and IsMater is true. Tunnel transitions and
            // wheel activations each get their own message.
            if (Skid.Skidbladnir.instance && VarG.skidbladnir.IsMater())
            {
                if (VarG.skidbladnir.GetGuide().lgTransition == VirtualWorld.LgTransitions.SKID_ENTER_MATER_TUNNEL
                    || VarG.skidbladnir.GetGuide().lgTransition == VirtualWorld.LgTransitions.SKID_EXIT_MATER_TUNNEL)

                    return MSG.GetPopupSentence("cannotSaveWhileSkidEntersTunnel");

                if (VarG.skidbladnir.GetGuide().lgTransition == VirtualWorld.LgTransitions.SKID_ACTIVATE_BOB_WHEELS
                  || VarG.skidbladnir.GetGuide().lgTransition == VirtualWorld.LgTransitions.SKID_ACTIVATE_EVO_QUAD_WHEELS)

                    return MSG.GetPopupSentence("cannotSaveWhileSkidSpecificMoves");
            }

            if (Programs.ProgramsF.GetAByOS<Programs.PrgMacroCodeEditor>(OSTarget.MACLYOKO).etat != OpenCloseStatus.CLOSED
                  || Programs.ProgramsF.GetAByOS<Programs.PrgMacroCodeEditor>(OSTarget.WINLYOKO).etat != OpenCloseStatus.CLOSED
                  || Programs.ProgramsF.GetAByOS<Programs.PrgMacroCodeCompiler>(OSTarget.MACLYOKO).etat != OpenCloseStatus.CLOSED
                  || Programs.ProgramsF.GetAByOS<Programs.PrgMacroCodeCompiler>(OSTarget.WINLYOKO).etat != OpenCloseStatus.CLOSED)

                return MSG.GetPopupSentence("cannotSaveWhileMacroEdit");

            // Only the FPS camera is checked here. Presets other than these three fall through to
            // the remaining checks.
            if (RealWorld.CameraBrain.instance.realCameraType == RealWorld.RealCameraType.FPS)
            {
                switch (RealWorld.CameraBrain.instance.fpsCamPresetType)
                {
                    case Database.FpsCamPresetType.HOLOSCAN:
                        return MSG.GetPopupSentence("cannotSaveWhileHoloscan");

                    case Database.FpsCamPresetType.SCAN_CONTROL_PANEL:
                        return MSG.GetPopupSentence("cannotSaveWhileControlPanel");

                    case Database.FpsCamPresetType.MASTER_BOX:
                        return MSG.GetPopupSentence("cannotSaveWhileMasterBox");
                }
            }

            // The master code solver blocks saving while it is either researching or checking.
            if (Programs.ProgramsF.GetA_SC<Programs.PrgMasterCodeSolver>().graph.isResearching || Programs.ProgramsF.GetA_SC<Programs.PrgMasterCodeSolver>().graph.isChecking)
                return MSG.GetPopupSentence("cannotSaveWhileMasterCodeChecking");

            if (Programs.PrgLyokoConnect.IsAnyConnectingOrDisconnecting())
                return MSG.GetPopupSentence("cannotSaveWhileConnecting");

            // An empty string means no condition blocks saving, so callers must treat it as
            // success.
            return "";
        }
    }
}
