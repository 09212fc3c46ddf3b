/*
 * Drives the floppy-disk player window for one OS: it tracks whether a disk is loaded and what
 * kind of content it holds, and passes that state to the graph object that renders it. Inserting
 * an item (OnNewItem) opens the window and matches the item's name against each CdContentType
 * name, calling SwitchProgram for every match, while removing the item switches back to unloaded.
 * SwitchProgram always records the selected type on the graph. It updates storageState and asks
 * the graph to re-evaluate activation only when the console has initialized its procedures and the
 * window is open or the caller bypasses that check. The playing software code is available only
 * while a disk is present, the drive is closed, no launch is running and a type is selected.
 */
using System;
using System.Linq;
using Sirenix.Serialization;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.Save;
using IFSCL.UI;
using UnityEngine;
using TMPro;
using IFSCL.Database;
namespace IFSCL.Programs
{
    public class PrgFdPlayer : Generic_PrgDevicePlayer<FFdPlayerPrefab>
    {
        /// <summary>
        /// Set by SwitchProgram from the selected content type, and read back by OnOpenFinished and
        /// OnNewItem to restore activation or to detect an unrecognised disk.
        /// </summary>
        public StorageState storageState;

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            // Registers a static delegate so other code can ask whether any floppy player is
            // launching without referring to this class; it runs after the first scene loads.
            ProgramsBridge.fdPlayerIsTherePreparingLaunch = () => IsTherePreparingLaunch();
        }

        public SoftwareCode software
        {
            get { return GetPlayingSoftwareCode(); }
        }

        public SoftwareCode GetPlayingSoftwareCode()
        {
            // Returns null unless the drive has an item, is physically closed, no launch is
            // running and the selected type is not unloaded.
            if (GetLecteur() != null && GetLecteur().HasCurrentItem()
            && GetLecteur().interactiveElement.openCloseStatus == OpenCloseStatus.close
            && graph.cdAction != CdAction.launching
            && graph.selectedType != CdContentType.unloaded)
            {
                return GetLecteur().currentItem.GetSoftwareCode(true);
            }
            return null;
        }

        public override void OnCmd_Exe()
        {
            // When a code console in mcodeStruct configuration is open on this OS, the exe command
            // goes to the console of the currently used OS instead of relaunching; otherwise the
            // current selection is applied again with no loading delay and without bypassing the
            // open-window check.
            if (ProgramsF.GetAByOS<PrgConsoleCode>(osTarget, true)?.configConsole == ConfigConsoleType.mcodeStruct && ProgramsF.GetAByOS<PrgConsoleCode>(osTarget, true).IsOpen())
            {
                ProgramsF.GetAByOS<PrgConsoleCode>(Pupitre.GetCurrentlyUsedOS()).OnCmd_Exe();
            }
            else
            {
                SwitchProgram(GetSelectedType(), false, false);
            }
        }

        public static bool IsTherePreparingLaunch()
        {
            // Checks the player of every OS allowed by the fdPlayer program config and returns
            // true as soon as one graph reports CdAction.launching.
            return ProgramConfigREF.GetByEnum(ProgramConfigName.fdPlayer).GetOsRestriction_AsArray().Any(osTarget => ProgramsF.GetAByOS<PrgFdPlayer>(osTarget).graph.cdAction == CdAction.launching);
        }

        public override void OnOpenStarted(bool direct)
        {

        }

        public override void OnOpenFinished(bool direct)
        {
            // Re-applies the stored storageState to the graph on each open, except while save data
            // is being loaded.
            if (SaveGameManager.isLoadingSavedGameData) { return; }
            graph.EvaluateActivation(storageState, true);
        }

        public override void OnCloseStarted(bool direct = false)
        {
            graph.Deactivation(true);
            // Closing the player also closes a code console in mcodeStruct configuration on the
            // same OS, which is the kind of console OnCmd_Exe defers to.
            if (ProgramsF.GetAByOS<PrgConsoleCode>(osTarget, true)?.configConsole == ConfigConsoleType.mcodeStruct)
            {
                ProgramsF.GetAByOS<PrgConsoleCode>(osTarget).CloseWin();
            }
        }

        public override void OnCloseFinished()
        {
            graph.syncReadyTooltip.ResetVis();
        }

        public void OnNewItem(InventoryItemInstance _newItem)
        {
            if (SaveGameManager.isLoadingSavedGameData) { return; }
            if (!IsOpen()) { OpenWin(true); }
            // Reset to unloaded first so that the check below can detect a disk whose name matched
            // no content type.
            storageState = StorageState.unloaded;

            foreach (var cdcType in Enum.GetValues(typeof(CdContentType)))
            {
                // Case-insensitive substring match of each enum name against the item name.
                // Several names can match, and each match calls SwitchProgram in enum order, so
                // the last match sets the final state. Example: an item named "Game disk" matches
                // "game" and ends with storageState loaded.
                if (_newItem.item.nom.ToLower().Contains(cdcType.ToString().ToLower()))
                    SwitchProgram((CdContentType)cdcType, true, true);
            }
            // Still unloaded means either no type matched or SwitchProgram refused the switch
            // because procedures were not initialized.
            if (storageState == StorageState.unloaded)
            {
                Debug.LogWarning("disquette non reconnue (" + _newItem.item.nom + ")");
            }
        }

        public override Lecteur GetLecteur()
        {
            return Pupitre.GetByOS(osTarget).fdPlayer;
        }

        public override ProgramsF GetPlayingProgram()
        {
            return graph.playingProgram;
        }

        public override CdContentType GetSelectedType()
        {
            return graph.selectedType;
        }

        public override void OnRemoveItem(bool tryCloseWindow = false)
        {
            if (IsOpen())
            {
                // Switches to unloaded only while open; even with ignorePROCEDURE, SwitchProgram
                // still requires initialized procedures.
                SwitchProgram(CdContentType.unloaded, false, true);
            }
            if (tryCloseWindow) { CloseWin(); }
        }

        public override void SwitchProgram(CdContentType _programCodeType, bool _loadingDelay, bool ignorePROCEDURE)
        {
            EvdevoTools.DebugLogList.LogLecteur("call FD SwitchProgram " + _programCodeType + " | _loadingDelay = " + _loadingDelay + " | ignorePROCEDURE = " + ignorePROCEDURE, fGameObject);

            // Stored before the guard, so the selection is kept even when the switch is refused
            // and PrintNotOpened runs.
            graph.selectedType = _programCodeType;

            if (Pupitre.GetByOS(osTarget).GetStatus() == BootStatus.proceduresInitialized && (IsOpen() | ignorePROCEDURE))
            {
                switch (_programCodeType)
                {
                    case CdContentType.unloaded:
                        storageState = StorageState.unloaded;
                        // Prepends an UNLOAD entry after a separator, so earlier log text stays
                        // below it.
                        graph.contentTXT.text = FGenericDevicePlayerPrefab.separation + "UNLOAD\n" + graph.contentTXT.text;
                        break;
                    case CdContentType.game:
                        storageState = StorageState.loaded;
                        break;
                    default:
                        storageState = StorageState.diskProgram;
                        break;
                }
                graph.EvaluateActivation(storageState, IsOpen(true));
                graph.OnSwitchProgram(_programCodeType, _loadingDelay);
            }
            else
            {
                PrintNotOpened();
            }
        }
    }
}
