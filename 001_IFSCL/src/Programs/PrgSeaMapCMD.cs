/*
 * Handles the digital sea map terminal command under any of six aliases, when the supercomputer is
 * in use or the local post is branched, and only if the sea map program is installed. After
 * min/max and the bare open/close toggle, every other form needs the window open. The word count
 * picks the action: two words show the recap or hub summaries or select a supercomputer by its
 * cryptocode, three words run syncfrom or a single-target route or a route clear, and four words
 * run a route between two numbers. Unlike the other handlers, unknown three-word forms print an
 * "incorrect" message instead of returning false.
 */
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using UnityEngine;
using System.Linq;

namespace IFSCL.Programs
{
    public class PrgSeaMapCMD
    {
        public static bool CheckCMD(CmdContext c)
        {
            var cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;
            bool cutValeur1_isINT = c.cutValeur1_isINT;
            bool cutValeur2_isINT = c.cutValeur2_isINT;
            int cutValeurX1 = c.cutValeurX1;
            int cutValeurX2 = c.cutValeurX2;

            if (cutDebut != "dmap" && cutDebut != "digitalseamap" && cutDebut != "cartemernumerique"
                && cutDebut != "seamap" && cutDebut != "dsmap" && cutDebut != "smap") return false;

            // This check runs before the program lookup, so the command is left unhandled on any
            // other context.
            if (!ProgramsF.IsUsingScOrBranchedLp()) return false;
            
            PrgSeaMap dm = ProgramsF.GetA_SC<PrgSeaMap>();
            if (!dm.installed) return false;

            if (dm.OnCmd_MinMax(cutValeur0, cmdValues.Length)) return true;

            // The bare command opens or closes the window before the open check, so it is the only
            // form that works while the window is closed, apart from min/max.
            if (cmdValues.Length == 1) { dm.ExecuteOrClose(); return true; }
            
            if (!dm.IsOpen()) { dm.PrintNotOpened(); return true; }

            switch (cmdValues.Length)
            {
                case 2:
                    switch (cutValeur0)
                    {
                        case "recap": dm.DisplayRecapInfos(); return true;
                        case "worlds": case "world": case "replikas": case "replika": case "hub": case "hubs": dm.DisplayHubsInfos(); return true;
                        default:
                            // Candidates must be discovered and not Missing, and both cryptocodes
                            // are lowercased before comparing, so "dmap ABC" matches a cryptocode
                            // of "abc"; the first match in listeSc order is selected.
                            foreach (Supercalculateur sc in Supercalculateur.listeSc.Where(sc => 
                                sc.IsDiscovered() && sc.GetStatus() != VirtualBuildStatus.Missing &&
                                sc.cryptocode.ToLower() == cutValeur0.ToLower()))
                            {
                                dm.Select_FromCommand(sc);
                                return true;
                            }
                            // No matching supercomputer leaves the command unhandled.
                            return false;
                    }
                    
                case 3:
                    switch (cutValeur0)
                    {
                        case "syncfrom":
                            switch (cutValeur1)
                            {
                                case "hyperscan":
                                    dm.AskSyncInfoFrom(SyncInfoOrigin.HyperScan);
                                    return true;
                                case "supersonar":
                                    dm.AskSyncInfoFrom(SyncInfoOrigin.SuperSonar);
                                    return true;
                            }
                            // An unknown syncfrom source still returns true with no message, so
                            // the command is consumed silently.
                            return true;
                        
                        case "route":
                            // "clear" and "reset" are tested before the integer check, so they
                            // take priority as route keywords.
                            if (cutValeur1 == "clear" || cutValeur1 == "reset")
                            {
                                dm.ClearRouteCmd();
                            }
                            else if(cutValeur1_isINT)
                            {
                                // A single number routes to that target, using the integer value
                                // the context holds for the second argument, for example "dmap
                                // route 5".
                                dm.CalculerRoute(cutValeurX1);
                            }
                            else MSG.PrintIncorrect();
                            return true;

                        // Any other three-word first token prints the incorrect message and
                        // consumes the command.
                        default:
                            MSG.PrintIncorrect();
                            return true;
                    }

                case 4:
                    if(cutValeur0 == "route")
                    {
                        // Both arguments must be integers; "dmap route 3 7" calls CalculerRoute(3,
                        // 7), while "dmap route 3 x" prints the incorrect message.
                        if (cutValeur1_isINT && cutValeur2_isINT)
                        {
                            dm.CalculerRoute(cutValeurX1, cutValeurX2);
                        }
                        else MSG.PrintIncorrect();
                        return true;
                    }
                    // A four-word command other than route, or a command of five or more words,
                    // returns false.
                    break;
            }

            return false;
        }
    }
}
