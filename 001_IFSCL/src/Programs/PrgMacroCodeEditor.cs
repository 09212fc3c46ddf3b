/*
 * Edits macro code from a floppy or USB item. The software is set on the graph explicitly through
 * Configurer, or on open from the same OS's fd player when that player holds an item and is
 * closed. The exe command simulates the code block, or raises an anomaly when no software is
 * loaded. Closing the editor also closes the same-OS compiler with the same directness, except
 * during a restart. Keyboard focus is routed through the graph's input field on every give, keep
 * and kill.
 */
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;
using IFSCL.Save;
using TMPro;
using UnityEngine;
using static IFSCL.Programs.FMacroCodeEditorPrefab;
using Dt = RuntimeReferenceSolver.DataType;
using Attr = RuntimeReferenceSolver.Attributs;
using UnityEngine.EventSystems;

namespace IFSCL.Programs
{
    public class PrgMacroCodeEditor : ProgramsF<FMacroCodeEditorPrefab>
    {
        /// <summary>
        /// Defaults to PROGRAMMING. Its only use here is the debug message shown when opening on
        /// PUPITRE.
        /// </summary>
        public ConfigConsole configConsole = ConfigConsole.PROGRAMMING;

        public void SyncToCd()
        {
            // Always asks the POPUP CD player, whatever this editor's osTarget is.
            GetAByOS<PrgCdPlayer>(OSTarget.POPUP).AskSyncInfoFrom(SyncInfoOrigin.fromTransfert);
        }

        public override void OnFdRemoved()
        {
            // The window closes only when software is loaded. With no software, removing the drive
            // item leaves it open.
            if (graph.software != null)
            {
                CloseWin();
            }
        }

        public void Configurer(InventoryItemInstance _disquette_Or_Usb)
        {
            // The item must be non-null, since GetSoftwareCode is called on it directly.
            graph.Configurer(_disquette_Or_Usb.GetSoftwareCode());
        }

        public override void OnCmd_Exe()
        {
            if (graph.software == null)
            {
                CompAnomalyQuery(AnomalyString.noDisketThenClickhere);
                return;
            }
            graph.SimulateCodeblock();
        }


        public override void OnOpenCall()
        {
            // compileLoop is muted as soon as opening is requested, before OnOpenStarted runs.
            graph.compileLoop.mute = true;
        }


        public override void OnOpenStarted(bool direct)
        {
            if (osTarget == OSTarget.PUPITRE)
            {
                if (configConsole == ConfigConsole.PROGRAMMING)
                {
                    // Only a debug message is shown; opening on PUPITRE is not blocked.
                    MSG.AffDebugInfo("not for programming, only for debugging installed or used programs");
                }
            }
        }


        public override void OnOpenFinished(bool direct)
        {
            // fdPlayer may be null. The graph is reconfigured only when an item is present and the
            // drive is closed; otherwise the previous graph state stays.
            Lecteur lecteur = Pupitre.GetByOS(osTarget).fdPlayer;
            if (lecteur != null)
            {
                if (lecteur.HasCurrentItem() && lecteur.interactiveElement.openCloseStatus == OpenCloseStatus.closed)
                {
                    graph.Configurer(lecteur.currentItem.GetSoftwareCode());
                }
            }
        }


        public override void OnCloseStarted(bool direct = false)
        {
            // During a restart, the compiler is left untouched.
            if (RAZ.isRestarting) return;

            if (direct)
            {
                GetAByOS<PrgMacroCodeCompiler>(osTarget).CloseWin(true);
            }
            else
            {
                GetAByOS<PrgMacroCodeCompiler>(osTarget).CloseWin(false);
            }
        }

        public override void OnCloseFinished()
        {

        }


        public override void OnKeyboardShortcuts()
        {
            if (IsOpen(true))
            {
                graph.OnKeyboardShortcuts();
            }
        }



        public override void KeepKeyboardFocus()
        {
            // The focus is given again only when the input field has lost it, so repeated calls do
            // not reselect an already focused field.
            if (!graph.IsInputFieldFocused())
            {
                OnGiveKeyboardFocus();
            }
        }

        public override void OnKillKeyboardFocus(KillKeyboardFocusOrigin origin)
        {
            // CheckInputField runs before the base focus handling, both when focus is killed and
            // when it is given.
            graph.CheckInputField();
            base.OnKillKeyboardFocus(origin);
        }

        public override void OnGiveKeyboardFocus()
        {
            // The field is selected before it is checked.
            graph.SelectInputField();
            graph.CheckInputField();
            base.OnGiveKeyboardFocus();
        }
    }
}
