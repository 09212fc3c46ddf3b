/*
 * Routes typed console commands about Carthage (the fifth sector) to the matching Carthage
 * programs on the SC Lyoko operating system, and returns whether the command was consumed.
 * CheckCMD first drops every command while another OS is in use or while Carthage is still
 * undiscovered. It then switches on the first word and, inside each branch, on the number of words
 * and on the second word. Most branches either toggle a program window with ExecuteOrClose or
 * forward a sub-command such as "exe" or "stop" to the program. A false result means the command
 * was not taken here.
 */
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;
using JetBrains.Annotations;

namespace IFSCL.Programs
{
    public  abstract class CarthageCMD
    {
        [UsedImplicitly]
        public static bool CheckCMD(CmdContext c)
        {
            string[] cmdValues = c.cmdValues;
            string debut = c.cutDebut;
            string valeur0 = c.cutValeur0;
            string valeur1 = c.cutValeur1;
            string valeur2 = c.cutValeur2;
            bool valeur0_isINT = c.cutValeur0_isINT;
            bool valeur1_isINT = c.cutValeur1_isINT;
            bool valeur2_isINT = c.cutValeur2_isINT;
            bool valeur3_isINT = c.cutValeur3_isINT;
            int valeurX0 = c.cutValeurX0;
            int valeurX1 = c.cutValeurX1;
            int valeurX2 = c.cutValeurX2;
            int valeurX3 = c.cutValeurX3;

            //If not to carthage then we have nothing todo
            if (Pupitre.GetCurrentlyUsedOS() != OSTarget.SCLyoko) return false;
            // Until the Carthage discovery flag is set, none of the commands below exist and the
            // input is left unhandled.
            if (VarG.otherData.carthageDiscovered == false) return false;

            switch (debut)
            {
                case "carthage":
                case "sector5":
                case "fifthsector":
                {
                    // cmdValues holds every word including the first, so a length of 1 means the
                    // bare command and 2 means one argument.
                    switch (cmdValues.Length)
                    {
                        // The bare command toggles the virtual shell window of SC Lyoko: it closes
                        // it when open and opens it otherwise.
                        case 1:
                        {
                            //Check Standard Commande OS Special Case
                            if (PrgVirtualShell.GetByMV(VarG.scLyoko).IsOpen(false))
                            {
                                PrgVirtualShell.GetByMV(VarG.scLyoko).CloseWin(false);
                            }
                            else
                            {
                                PrgVirtualShell.ExecutionMultiple(VarG.scLyoko);
                            }

                            break;
                        }
                        case 2:
                        {
                            //We can only do some command if the Shell is connected
                            if (VarG.scLyoko.IsShellConnected())
                            {
                                // Each recognised argument opens or toggles its program and
                                // returns true straight away. For example, "carthage core" toggles
                                // PrgCarthageCoreStatus.
                                switch (valeur0)
                                {
                                    //Bridge DataInterface for Carthage
                                    case "bridgeinterface":
                                        ProgramsF.GetA_SC<PrgCarthageDataInterface>()
                                            .SetDataInterface(VarG.carthageParam.dataInterface);
                                        ProgramsF.GetA_SC<PrgCarthageDataInterface>().Execution();
                                        return true;
                                    //Status of SectorCore (postit)
                                    case "core":
                                    case "coeur":
                                        ProgramsF.GetA_SC<PrgCarthageCoreStatus>().ExecuteOrClose();
                                        return true;
                                    //Status of SectorSensor (postit)
                                    case "capteur":
                                    case "capteurs":
                                    case "sensors":
                                    case "sensor":
                                        ProgramsF.GetA_SC<PrgCarthageSensors>().ExecuteOrClose();
                                        return true;
                                }

                                // An unknown argument is rejected only while Carthage is in the
                                // Discovered status. In any other status the break falls through
                                // to the final return true, so the command is still consumed.
                                if (VarG.carthage.GetStatus() == VirtualBuildStatus.Discovered)
                                {
                                    return false;
                                }

                                break;
                            }

                            // Without a connected shell, the anomaly message is shown only in the
                            // Discovered status. Either way the command counts as handled.
                            if (VarG.carthage.GetStatus() == VirtualBuildStatus.Discovered)
                                PrgAnomaly.ExecuteComposite(MSG.GetAnomaly("shellNotConnected"));

                            break;
                        }
                        // Three or more words after "carthage" are never handled.
                        default:
                        {
                            return false;
                        }
                    }

                    return true;
                }
                case "transporteur":
                case "transporter":
                case "transp":
                {
                    // Any argument other than "exe" is ignored, yet the command still returns
                    // true.
                    if (cmdValues.Length == 1)
                    { ProgramsF.GetA_SC<PrgCarthageTransporter>().ExecuteOrClose(); }
                    else if (valeur0 == "exe")
                    { ProgramsF.GetA_SC<PrgCarthageTransporter>().OnCmd_Exe(); }
                    return true;
                }
                case "tunel":
                case "tunnel":
                case "tunnels":
                    switch (cmdValues.Length)
                    {
                        case 1:
                            ProgramsF.GetA_SC<PrgCarthageTunnel>().ExecuteOrClose();
                            return true;
                        // One argument is "exe", "stop" or a territory name accepted by
                        // Territoire.IsATerritoire; for example, "tunnel" plus a valid territory
                        // name selects that territory's tunnel. Anything else returns false.
                        case 2:
                            switch (valeur0)
                            {
                                case "exe":
                                    ProgramsF.GetA_SC<PrgCarthageTunnel>().OnCmd_Exe();
                                    return true;
                                case "stop":
                                    ProgramsF.GetA_SC<PrgCarthageTunnel>().OnCmd_Stop();
                                    return true;
                                default:
                                    if (Territoire.IsATerritoire(valeur0, true, true))
                                    {
                                        ProgramsF.GetA_SC<PrgCarthageTunnel>().SelectTunnel(Territoire.GetByName(valeur0));
                                        return true;
                                    }
                                    break;
                            }
                            return false;
                        // Three or more words are swallowed without any action.
                        default:
                            return true;
                    }
                case "capteur":
                case "capteurs":
                case "sensors":
                case "sensor":
                {
                    // These sensor commands do not check for a connected shell, unlike the
                    // "carthage sensors" form above. The bare word, or any length other than 2,
                    // returns false.
                    if (cmdValues.Length == 2)
                    {
                        switch (valeur0)
                        {
                            // The key and countdown spellings lead to the same call, running the
                            // countdown program taken from the SC Lyoko OS.
                            case "clef":
                            case "clé":
                            case "key":
                            case "keys":
                            {
                                ProgramsF.GetAByOS<PrgCarthageCountdown>(OSTarget.SCLyoko).Execution();
                                return true;
                            }
                            case "chrono":
                            case "countdown":
                            {
                                ProgramsF.GetAByOS<PrgCarthageCountdown>(OSTarget.SCLyoko).Execution();
                                return true;
                            }
                        }
                        return false;
                    }
                    return false;
                }
                default:
                    return false;
            }
        }

    }
}
