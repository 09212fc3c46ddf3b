/*
 * Handles typed commands that start with "struct" for the code-console program. It acts only when
 * that program is installed on the OS in use and that OS is one of three Ishiyama targets.
 * Otherwise it returns false so another handler can try the line. A bare "struct" opens or closes
 * the program. Any longer command needs the program open and is then routed by word count:
 * min/max, "sim"/"save", a sync from the floppy drive, or setting a numbered code block by name.
 */
using EvdevoTools.ExtCp;
using IFSCL.RealWorld;
using UnityEngine;

using static IFSCL.Programs.ProgramsF;
using static IFSCL.MSG;
using static EvdevoTools.ExtCp._Translate;
using IFSCL.RealWorld.Inventory;
using IFSCL.Database;

namespace IFSCL.Programs
{
    public static class ConsoleCodeCMD
    {
        public static bool CheckCMDmultiple(CmdContext c)
        {

            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;
            bool cutValeur0_isINT = c.cutValeur0_isINT;
            int cutValeurX0 = c.cutValeurX0;

            // Returning false rather than true lets the dispatcher offer the line to other command
            // handlers.
            if (cutDebut != "struct") return false;
            if (!CheckInstall<PrgConsoleCode>(Pupitre.GetCurrentlyUsedOS())) return false;
            if (Pupitre.GetCurrentlyUsedOS() != OSTarget.Ishiyama_Real &&
                Pupitre.GetCurrentlyUsedOS() != OSTarget.Ishiyama_TV &&
                Pupitre.GetCurrentlyUsedOS() != OSTarget.Ishiyama_Extrap_SC)
                return false;

            var action = GetAByOS<PrgConsoleCode>(Pupitre.GetCurrentlyUsedOS());

            // cmdValues holds the whole command including "struct", so a length of 1 means no
            // argument was given.
            if (cmdValues.Length == 1)
            {
                action.ExecuteOrClose();
                return true;
            }
            // All argument forms below need an open window, and the command counts as handled even
            // when refused.
            if (!action.IsOpen())
            {
                action.PrintNotOpened();
                return true;
            }

            // Min/max window commands are tried before the sub-command switch, so they work for
            // any word count they accept.
            if (action.OnCmd_MinMax(cutValeur0, cmdValues.Length))
                return true;

            switch (cmdValues.Length)
            {
                case 2:
                    switch (cutValeur0)
                    {
                        case "sim":
                        case "simulate":
                            action.OnStruct_Simulate();
                            break;
                        case "save":
                            action.OnStruct_Save();
                            break;
                        default:
                            return false;
                    }
                    return true;

                case 3:
                    switch (cutValeur0)
                    {
                        // The sync only runs if a disc is present and the drive is physically
                        // open. The command is still handled when the disc carries no software
                        // code, and nothing is configured then.
                        case "syncfrom" or "sf":
                            switch (cutValeur1)
                            {

                                case "fd":
                                case "floppydisk":

                                    Lecteur fd = Pupitre.GetCurrentlyUsed().fdPlayer;
                                    if (fd != null && fd.HasCurrentItem() && fd.interactiveElement.openCloseStatus == OpenCloseStatus.opened)
                                    {
                                        SoftwareCode sf_script = fd.currentItem.GetSoftwareCode();
                                        if (sf_script != null)
                                            action.Configurer(ConfigConsoleType.mcodeStruct, sf_script);
                                    }
                                    return true;
                            }
                            // A syncfrom with any other source falls through here. Because
                            // "syncfrom" is not a number, it ends in the final return false.
                            break;

                    }

                    // "struct N word" addresses code block N, with N already parsed into
                    // cutValeurX0.
                    if (cutValeur0_isINT)
                    {
                        // These three words are synonyms that empty slot N instead of assigning a
                        // type.
                        if (cutValeur1 == "reset" || cutValeur1 == "erase" || cutValeur1 == "clear")
                        {
                            action.SetCodeBlock(cutValeurX0, CodeBlockType.EMPTY);
                        }
                        else
                        {
                            // Matching ignores case, whitespace, underscores and hyphens on both
                            // sides: an argument "a-b" and a member named A_B both reduce to "ab".
                            // The first member that matches wins.
                            foreach (CodeBlockType codeBlockType in System.Enum.GetValues(typeof(CodeBlockType)))
                            {
                                if (codeBlockType.ToString().RemoveWhitespace().ToLower().Replace("_", "").Replace("-", "")
                                    != cutValeur1.RemoveWhitespace().ToLower().Replace("_", "").Replace("-", ""))
                                    continue;

                                bool _set = action.SetCodeBlock(cutValeurX0, codeBlockType);
                                // The parameter is recorded as failed when SetCodeBlock returns
                                // false, so the console can show the rejected assignment.
                                action.AddBlockParameter(codeBlockType.ToString(), _set == false);
                                return true;
                            }

                            // Reached only when no enum member matched; the raw argument is
                            // recorded as failed before the alert is printed.
                            action.AddBlockParameter(cutValeur1, failed: true);
                            PrintSentence_OnCurrent("codeBlockTypeNotRecognized", MSGcolor.alert);
                        }
                        return true;
                    }
                    break;
            }
            return false;
        }
    }
}
