/*
 * Implements a firewall window that, while open, blocks its OS console and holds energy. Opening
 * adds the padlock graphic and sets the console's firewall block; closing removes both and returns
 * the energy. Execution refuses to open when a story constant forbids it or when energy cannot be
 * obtained. Keyboard focus is kept on the window's graph object, and Return or keypad Enter closes
 * the firewall of the currently used OS only once canClose is true, because every open resets it
 * to false.
 */
using DG.Tweening;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Sirenix.Serialization;
using UnityEngine.Serialization;
using IFSCL.Save;

namespace IFSCL.Programs
{
    public class PrgFirewall : ProgramsF<FFirewallPrefab>
    {
        /// <summary>
        /// Reset to false on every open; OnKeyPress closes the window only while this is true.
        /// </summary>
        public bool canClose;

        [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterSceneLoad)]
        private static void RegisterProgramsBridge()
        {
            ProgramsBridge.firewallTryOnKeyReturn = () => TryOnKeyReturn();
            // Exposes the key handler and the open state of the SC instance as bridge delegates.
            ProgramsBridge.firewallIsOpenSC = () => ProgramsF.GetA_SC<PrgFirewall>().IsOpen();
        }

        public override void OnGraphCreated()
        {
            // Creates the energy profile that AskForEnergyAndSEND draws on and that OnCloseStarted
            // releases.
            energyProfile = new EnergieNeeder(DepensesEnergetiques.firewall, 0, "firewall");
        }

        public override void OnOpenStarted(bool direct)
        {
            canClose = false;
            GiveKeyboardFocus();
            graph.AddCadenas();
            Pupitre.GetByOS(osTarget).SetFirewallBlock(true);
        }

        public override void Execution(bool withErrorMessage = true, bool _direct = false)
        {
            if (etat == OpenCloseStatus.close)
            {
                // In story mode a tutorial constant can forbid the firewall; the player then gets
                // a thought bubble and no energy is requested.
                if (VarG.gameMode == GameMode.story && StoryConstantList.GetREF(StoryConstantType.firewall_tuto_interdit).IsOn())
                {
                    BubbleThoughtManager.Call(BubbleT.program_firewall_interdit);
                    return;
                }
                if (AskForEnergyAndSEND(withErrorMessage))
                {
                    base.Execution(withErrorMessage, _direct);
                }
            }
            else
            {
                if (withErrorMessage)
                    PrintAlreadyOpened();
            }
        }

        public override void OnOpenFinished(bool direct)
        {
            PlayOneShot(BanqueSonore.Instance.data.firewall, 1);
        }

        public override void OnGiveKeyboardFocus()
        {
            EventSystem.current.SetSelectedGameObject(graph.gameObject);
            base.OnGiveKeyboardFocus();
        }

        public override void KeepKeyboardFocus()
        {
            // Gives focus back only when another object holds the selection, so repeated calls do
            // not reselect the graph.
            if (EventSystem.current.currentSelectedGameObject != graph.gameObject)
                OnGiveKeyboardFocus();
        }

        public override void OnCloseStarted(bool direct = false)
        {
            graph.RemoveCadenas();
            Pupitre.GetByOS(osTarget).SetFirewallBlock(false);
            // Returns the energy taken when the window was executed.
            energyProfile.GiveBackEnergy(true, true);
        }

        public static bool TryOnKeyReturn()
        {
            // Both key checks are evaluated with a bitwise OR. The result reports whether a
            // firewall was actually closed, and it is false when no OS is in use or no firewall is
            // installed there.
            if (Input.GetKeyDown(KeyCode.Return) | Input.GetKeyDown(KeyCode.KeypadEnter))
            {
                if (Pupitre.GetCurrentlyUsedOS() != OSTarget.none)
                {
                    if (ProgramsF.CheckInstall<PrgFirewall>(Pupitre.GetCurrentlyUsedOS()))
                    {
                        return ProgramsF.GetAByOS<PrgFirewall>(Pupitre.GetCurrentlyUsedOS()).OnKeyPress();
                    }
                }
            }
            return false;
        }

        bool OnKeyPress()
        {
            if (IsOpen(true) && canClose)
            {
                CloseWin();
                return true;
            }
            return false;
        }
    }
}
