/*
 * Handles "cd"/"cederom" commands for the CD drive attached to the console in use. After an
 * override check and the shared basic handling, it runs drive actions (exe/reset, insert, eject).
 * It also offers "syncfrom macro", which copies the macro code editor's program to a CD but
 * refuses when the editor is empty, the drive is busy, or the loaded disc is the wrong kind.
 */
using System.Linq;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    using static ProgramsF;
    using static EvdevoTools.ExtCp._Translate;

    public static class PrgCdPlayerCMD
    {

        /// <summary>
        /// Aliases accepted as the first word; OnCmd_Basic is given the same list.
        /// </summary>
        static readonly string[] cmdNames = { "cd", "cederom" };

        /// <summary> Check CMD for CdPlayer. </summary>
        public static bool CheckCMDmultiple(CmdContext c)
        {
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;

            if (!cmdNames.Contains(cutDebut))
                return false;

            // A console with no CD drive leaves the command to other handlers.
            if (Pupitre.GetCurrentlyUsed().cdPlayer == null)
                return false;
            // An interactive-element override can block program commands. The line is then
            // consumed, with only a debug log entry.
            if (IE_Override.CancelIfProgramCommandsBlock(Pupitre.GetCurrentlyUsed().cdPlayer.interactiveElement.UUID, Pupitre.GetCurrentlyUsed().cdPlayer.interactiveElement))
            {
                EvdevoTools.DebugLogList.LogInteractive("InteractiveElement action overriden");
                return true;
            }

            PrgCdPlayer action = ProgramsF.GetAByOS<PrgCdPlayer>(Pupitre.GetCurrentlyUsedOS());

            // OnCmd_Basic decides the generic cases. Any state other than True or False means it
            // did not settle the command, and parsing continues below.
            switch (action.OnCmd_Basic(cmdNames, cutDebut, cutValeur0, cmdValues.Length, false, null))
            {
                case CmdState.True: return true;
                case CmdState.False: return false;
            }

            switch (cmdValues.Length)
            {
                case 2:
                    switch (cutValeur0)
                    {
                        case "reset":
                        case "exe":
                            action.OnCmd_Exe();
                            break;

                        // "insert" closes the drive tray and "eject" opens it; the false passed to
                        // CallOpen is kept as the existing call uses it.
                        case "insert":
                            action.GetLecteur().CallClose();
                            break;

                        case "eject":
                            action.GetLecteur().CallOpen(false);
                            break;

                        default:
                            return false;
                    }
                    return true;

                case 3:

                    switch (cutValeur0)
                    {
                        case "syncfrom":
                            switch (cutValeur1)
                            {
                                case "macroc":
                                case "macro":
                                    // Without the macro editor installed on this drive's OS, the
                                    // command is not claimed here.
                                    if (!CheckInstall<PrgMacroCodeEditor>(action.osTarget))
                                        return false;
                                    if (GetAByOS<PrgMacroCodeEditor>(action.osTarget).graph.software == null)
                                    {
                                        action.CompAnomalyQuery(AnomalyString.macroCYorgEmptyReport);
                                        return true;
                                    }

                                    // Burning and software installation both block syncing. Each
                                    // reports its own anomaly sentence and still consumes the
                                    // command.
                                    switch (action.graph.cdAction)
                                    {
                                        case CdAction.burning:
                                            action.CompAnomalySentence("cdBurnInProgress");
                                            return true;
                                        case CdAction.installingSoftware:
                                            action.CompAnomalySentence("softwareInstallInProgress");
                                            return true;
                                    }

                                    // An empty drive reports an anomaly, and only a disc of
                                    // macro-program type is synced. Every other content type falls
                                    // through to the "cannot be burned" alert.
                                    switch (action.graph.selectedType)
                                    {
                                        case CdContentType.none:
                                            action.CompAnomalyQuery(AnomalyString.cdPlayerCDemptyReport);
                                            return true;
                                        case CdContentType.macroCodeProgram:
                                            GetAByOS<PrgMacroCodeEditor>(action.osTarget).SyncToCd();
                                            return true;
                                    }
                                    action.PrintSentence("cdCannotBeBurned", MSGcolor.alert);
                                    return true;
                            }
                            // Any other syncfrom source is left unhandled.
                            return false;
                    }
                    break;
            }
            return false;
        }
    }

}
