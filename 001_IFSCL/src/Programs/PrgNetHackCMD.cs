/*
 * Handles the "nethack" terminal command, which only runs from the central post and uses the net
 * hack program instance held on the local post. Typed on the local post, it shows a thought bubble
 * but still returns false. One word opens or closes the window, and two words run locate (alias
 * loc) or exe. Three words of the form "set <address>" add a relay after checking NetHack3D's
 * address lists in turn: the address must be known, then working, then not yet added. Every form
 * except the bare command and min/max needs the window open.
 */
using IFSCL.AbstractWorld;
using IFSCL.RealWorld;
using IFSCL.UI;
using UnityEngine;

namespace IFSCL.Programs
{
    public class PrgNetHackCMD
    {
        public static bool CheckCMD(CmdContext c)
        {
            var os = c.os;
            var cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;

            if (cutDebut != "nethack") return false;

            if (os == OSTarget.LocalPost) //on LocalPost
            {
                BubbleThoughtManager.Call(BubbleT.UnavailableOnLocalPost);
                // False is returned even though the bubble was shown, so the command is reported
                // as unhandled.
                return false;
            }
            
            if (os != OSTarget.CentralPost) return false;

            // The installed flag is read from the local-post instance even though the command runs
            // on the central post.
            if (!ProgramsF.GetA_LP<PrgNetHack>().installed)
            {
                Debug.Log("GMAP NOT INSTALLED ON LP");
                return false;
            }
            
            PrgNetHack pnh = ProgramsF.GetA_LP<PrgNetHack>();
            if (pnh.OnCmd_MinMax(cutValeur0, cmdValues.Length)) return true;

            switch (cmdValues.Length)
            {
                case 1: pnh.ExecuteOrClose(); return true;
                case 2:
                    if (!pnh.IsOpen(true)) { pnh.PrintNotOpened(); return true; }
                    switch (cutValeur0)
                    {
                        case "locate": case "loc": pnh.CallLoc(); return true;
                        case "exe": pnh.OnCmd_Exe(); return true;
                    }
                    break;
                case 3:
                    if (!pnh.IsOpen(true)) { pnh.PrintNotOpened(); return true; }
                    // The window check runs first, so a closed window consumes any three-word
                    // command, while an open window with a first word other than "set" returns
                    // false.
                    if (cutValeur0 != "set") return false;
                    
                    // For "nethack set R1" where R1 is known but not in the working list, the red
                    // cannotAddRelay message is printed with R1 substituted for [X], and the
                    // command is consumed.
                    if (NetHack3D.instance.allRelayAddresses.Contains(cutValeur1))
                    {
                        if (NetHack3D.instance.workingRelaysAdresses.Contains(cutValeur1))
                        {
                            if (NetHack3D.instance.addedRelays.Contains(cutValeur1))
                            {
                                MSG.PrintText_OnCurrent(MSG.GetWord("relayAlreadyAdded"), MSGcolor.Orange);
                            }
                            else
                            {
                                // The confirmation is printed before AddRelay is called, with the
                                // address substituted for [X].
                                MSG.PrintText_OnCurrent(MSG.GetWord("relayXAdded").Replace("[X]", cutValeur1));
                                pnh.graph.AddRelay(cutValeur1);
                            }
                        }
                        else
                        {
                            MSG.PrintText_OnCurrent(MSG.GetWord("cannotAddRelay").Replace("[X]", cutValeur1), MSGcolor.Red);
                        }
                        return true;
                    }
                    // An address missing from allRelayAddresses prints nothing and leads to return
                    // false.
                    break;
            }

            return false;
        }
    }
}
