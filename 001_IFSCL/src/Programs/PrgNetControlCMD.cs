/*
 * Handles the "netcontrol" terminal command, only when typed on the local post and only when the
 * net control program is installed. The number of words selects the action: one word opens or
 * closes the window, two words run exe, stop or reset, and three words accept only "syncfrom web".
 * Every form except the bare command and min/max needs the window open; when it is closed, a
 * notice is printed and the command is still consumed.
 */
using IFSCL.RealWorld;
using UnityEngine;

namespace IFSCL.Programs
{
    public static class PrgNetControlCMD
    {
        public static bool CheckCMD(CmdContext c)
        {
            var os = c.os;
            var cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;

            if (!(cutDebut == "netcontrol" && os == OSTarget.LocalPost)) return false;

            PrgNetControl pnc = ProgramsF.GetA_SC<PrgNetControl>();
            // When the program is not installed, false is returned, so the command is left
            // unhandled here.
            if (!pnc.installed) { return false; }

            // Min/max is checked before the word count, so it works at any length and with the
            // window closed.
            if (pnc.OnCmd_MinMax(cutValeur0, cmdValues.Length)) return true;

            Debug.Log("cmdValues.Length " + cmdValues.Length);
            
            switch (cmdValues.Length)
            {
                case 1:
                    pnc.ExecuteOrClose();
                    return true;
                case 2:
                    // The open check comes before the subcommand switch, so "netcontrol foo" with
                    // the window closed prints the notice and returns true.
                    if (!pnc.IsOpen(true)) { pnc.PrintNotOpened(); return true; }
                    switch (cutValeur0)
                    {
                        case "exe":
                            pnc.OnCmd_Exe();
                            return true;
                        case "stop":
                            pnc.OnCmd_Stop();
                            return true;
                        case "reset":
                            pnc.OnCmd_Reset();
                            return true;
                    }
                    break;
                case 3:
                    if (!pnc.IsOpen(true)) { pnc.PrintNotOpened(); return true; }
                    switch (cutValeur0)
                    {
                        case "syncfrom":
                            // Only "web" is recognised as a sync source; any other value breaks
                            // out and the method returns false.
                            switch (cutValeur1)
                            {
                                case "web":
                                    pnc.AskSyncInfoFrom(SyncInfoOrigin.Web);
                                    return true;
                            }
                            break;
                    }
                    break;
            }

            // Reached for unknown subcommands and for four or more words.
            return false;
        }
    }
}
