/*
 * Handles console commands addressed to the TryoNet program under any of the names in cmdNames.
 * CheckCMD lets PrgCmd.Begin resolve the program instance, gives OnCmd_MinMax first chance at the
 * argument, and then dispatches on the token count. A bare name toggles the window. Two tokens
 * select or deselect modules or run exe. Three tokens sync a plan from the floppy player or change
 * a selected module's password. A true result means the command was consumed, even when only an
 * error line was printed; false reports it as not handled here.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using IFSCL.UI;
using IFSCL.Programs.TryoN;

namespace IFSCL.Programs
{
    public abstract class PrgTryoNetCMD
    {
        #region CMD
        /// <summary>
        /// Names passed to PrgCmd.Begin; when Begin returns false, CheckCMD returns false without
        /// touching the program.
        /// </summary>
        private static readonly string[] cmdNames = { "tryonet", "tryonetwork", "tryoreseau" };

        public static bool CheckCMD(CmdContext c)
        {
            // Begin also supplies the PrgTryoNet instance that every later branch acts on.
            if (!PrgCmd.Begin<PrgTryoNet>(c, cmdNames, out PrgTryoNet prg))
                return false;

            // Variables locales
            var cmdValues = c.cmdValues;
            var tempCut0 = c.cutValeur0;

            // OnCmd_MinMax sees the argument before any count-based dispatch, so a word it
            // consumes never reaches the switch below.
            if (prg.OnCmd_MinMax(tempCut0, cmdValues.Length)) return true;

            switch (cmdValues.Length)
            {
                // Only the command name was typed, as in "tryonet", so the program is toggled.
                case 1:

                    prg.ExecuteOrClose();
                    return true;

                case 2:

                    // The window must be open and a plan loaded before the argument is read; each
                    // failure prints its own message and still consumes the command.
                    if (prg.IsOpen(true))
                    {
                        if (prg.planLoaded)
                        {
                            if (tempCut0 == "exe")
                            {
                                prg.OnCmd_Exe();
                                return true;
                            }
                            // A "p" with no value does nothing but is consumed; the password form
                            // with a value is handled in the three-token case.
                            if (tempCut0 == "p")
                            {
                                return true;
                            }
                            else if (tempCut0 == "m")
                            {
                                PopupManager.DisplayFutureOnlyPopup();
                                return true;
                            }
                            else if (tempCut0 == "")
                            {
                                return false;
                            }

                            // Any other word is looked up as a module name, and an unknown name
                            // returns false.
                            TryoNetModule module = prg.tryoNetwork.GetModuleOfName(tempCut0, true);
                            if (module == null)
                            {
                                return false;
                            }
                            else
                            {
                                // Selection toggles on the mini window: if it is showing, the
                                // named module is deselected; otherwise the module is selected and
                                // the mini window shown.
                                if (prg.graph.miniWindow.gameObject.activeSelf)
                                {
                                    prg.DeselectModule(module.moduleType);
                                }
                                else
                                {
                                    prg.SelectModule(module.moduleType);
                                    prg.graph.miniWindow.Show(false);
                                }
                                return true;
                            }
                        }
                        else
                        {
                            prg.PrintState("noSchematicsLoaded");
                            return true;
                        }
                    }
                    else
                    {
                        prg.PrintNotOpened();
                        return true;
                    }

                // Three tokens, as in "tryonet p 1234", require an open window first. syncfrom is
                // checked before the plan-loaded test, so a plan can be loaded from the floppy
                // disk while none is loaded yet.
                case 3:

                    if (!prg.IsOpen(true))
                    {
                        prg.PrintNotOpened();
                        return true;
                    }

                    #region cmd: syncfrom

                    if (tempCut0 == "syncfrom" || tempCut0 == "sf")
                    {
                        // The plan is configured only when the current console's floppy player is
                        // opened; otherwise the command is consumed silently. syncfrom with any
                        // other source falls through to the checks below and ends in return false.
                        if (c.cutValeur1 == "fd" || c.cutValeur1 == "floppydisk")
                        {
                            if (Pupitre.GetCurrentlyUsed().fdPlayer.interactiveElement.openCloseStatus == OpenCloseStatus.Opened)
                            {
                                // The plan type comes from the floppy player program on the same
                                // OS as this TryoNet instance.
                                prg.Configurer(ProgramsF.GetAByOS<PrgFdPlayer>(prg.osTarget).GetSelectedType(), false);
                            }
                            return true;
                        }
                    }
                    #endregion

                    #region other cmd

                    if (!prg.planLoaded)
                    {
                        prg.PrintState("noSchematicsLoaded");
                        return true;
                    }

                    if (tempCut0 == "p")
                    {
                        // Changing a password needs both a network and a selected module in the
                        // graph. The new password is the second argument, and it is applied to
                        // that module's type.
                        if (prg.tryoNetwork == null || prg.selectedModuleGraph == null)
                        {
                            prg.PrintState("noModuleSelected");
                        }
                        else
                        {
                            prg.TryChangePassword(c.cutValeur1, prg.selectedModuleGraph.moduleType);
                        }
                        return true;
                    }
                    else if (tempCut0 == "m")
                    {

                        PopupManager.DisplayFutureOnlyPopup();
                        return true;
                    }
                    #endregion

                    break;

                default:
                    // Four or more tokens are handled only to report a closed window; with the
                    // window open they return false.
                    if (cmdValues.Length > 1 && !prg.IsOpen(true))
                    {
                        prg.PrintNotOpened();
                        return true;
                    }
                    break;
            }
            return false;
        }
        #endregion
    }
}
