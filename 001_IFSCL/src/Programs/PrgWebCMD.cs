/*
 * Handles web browser console commands. PrgCmd.Begin resolves the browser, and OnCmd_Basic handles
 * the plain forms. A Continue result moves on to the home, prev and reset subcommands, which act
 * on the browser's graph.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL.VirtualWorld;
using IFSCL.UI;
using IFSCL.Database;

namespace IFSCL.Programs
{
    public static class PrgWebCMD
    {
        #region CMD
        private static readonly string[] cmdNames = { "web", "website", "internet" };

        public static bool CheckCMDmultiple(CmdContext c)
        {
            PrgWebBrowser prg;

            // If Begin fails, cmdState is False, so the method returns before prg is ever used.
            CmdState cmdState = PrgCmd.Begin(c, cmdNames, out prg) ? prg.OnCmd_Basic(cmdNames, c.cutDebut, c.cutValeur0, c.Len, false) : CmdState.False;
            switch (cmdState)
            {
                case CmdState.True: return true;
                case CmdState.False: return false;
            }

            // Only cutValeur0 and cutValeur1 are read, so tokens after them are ignored.
            string cut0 = c.cutValeur0;
            switch (cut0)
            {
                case "home":
                    // A bare "home" clicks the home button. With an argument, it acts only while
                    // the home page is the current page.
                    if (c.cutValeur1 == "")
                    {
                        prg.graph.OnClick_HomeBtn();
                        return true;
                    }
                    if (prg.graph.current == prg.graph.homePage)
                    {
                        // A numeric argument other than -1 picks that suggestion button, as in
                        // "web home 2". A -1 drops to the word switch, whose default returns false
                        // for it.
                        if (c.cutValeur1_isINT && c.cutValeurX1 != -1)
                        {
                            prg.graph.homePage.OnClickSuggestionButton(c.cutValeurX1);

                        }
                        else switch ((c.cutValeur1))
                            {
                                case "search":
                                    prg.graph.homePage.OnClick_SearchBtn();
                                    return true;

                                case "suggest":
                                    prg.graph.homePage.CmdSwapBoxDisplay();
                                    return true;

                                default:
                                    return false;

                            }
                        return true;
                    }
                    return false;

                case "prev":
                    prg.graph.OnClick_PrevBtn();
                    return true;

                case "reset":
                    // Reset acts only when the current page has an input tooltip; either way the
                    // command is consumed.
                    if (prg.graph.current.webInputTooltip)
                    {
                        prg.graph.current.webInputTooltip.OnClickReset();
                    }
                    return true;

                default:
                    return false;

            }
        }
        #endregion
    }
}
