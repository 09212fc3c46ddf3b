/*
 * Handles "fd"/"floppydisk" commands for the floppy drive of the console in use. An
 * interactive-element override can swallow the line. After the shared basic handling, every
 * remaining sub-command except eject and insert needs a disc. Two-word commands then run the
 * program, eject or insert, and any other shape is left unhandled.
 */
using System.Linq;
using IFSCL.RealWorld;
using IFSCL.RealWorld.Inventory;

using static IFSCL.Programs.ProgramsF;

namespace IFSCL.Programs
{

    public static class PrgFdPlayerCMD
    {
        /// <summary>
        /// Aliases checked here and passed to OnCmd_Basic.
        /// </summary>
        static readonly string[] cmdNames = { "fd", "floppydisk" };

        /// <summary> Check CMD for FdPlayer. </summary>
        public static bool CheckCMDmultiple(CmdContext c)
        {
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;

            if (!cmdNames.Contains(cutDebut))
                return false;

            // A console without a floppy drive leaves the command to other handlers.
            if (Pupitre.GetCurrentlyUsed().fdPlayer == null)
                return false;

            // When an override blocks program commands on this drive, the line is consumed and
            // only logged.
            if (IE_Override.CancelIfProgramCommandsBlock(Pupitre.GetCurrentlyUsed().fdPlayer.interactiveElement.UUID, Pupitre.GetCurrentlyUsed().fdPlayer.interactiveElement))
            {
                EvdevoTools.DebugLogList.LogInteractive("InteractiveElement action overriden");
                return true;
            }

            PrgFdPlayer action = GetAByOS<PrgFdPlayer>(Pupitre.GetCurrentlyUsedOS());

            // True and False settle the command; any other state continues to the sub-commands.
            switch (action.OnCmd_Basic(cmdNames, cutDebut, cutValeur0, cmdValues.Length, false, null))
            {
                case CmdState.True: return true;
                case CmdState.False: return false;
            }

            // Every sub-command except eject and insert needs a disc in the drive; otherwise a
            // missing-disc anomaly is reported.
            if (cutValeur0 != "eject" && cutValeur0 != "insert" && !Pupitre.GetCurrentlyUsed().fdPlayer.HasCurrentItem())
            {
                action.CompAnomalyQueryFast(AnomalyString.floppyDiskMissing);
                return true;
            }

            // Only two-word forms are handled; longer commands return false even when a disc is
            // present.
            if (cmdValues.Length == 2) switch (cutValeur0)
                {
                    case "reset":
                    case "exe":
                        action.OnCmd_Exe();
                        break;
                    case "eject":
                        action.GetLecteur().CallOpen(false);
                        break;
                    case "insert":
                        action.GetLecteur().CallClose();
                        break;
                    default:
                        return false;
                }
            else return false;

            return true;
        }
    }

}
