/*
 * Handles elevator commands, but only while a supercomputer or branched console is in use and the
 * elevator program is installed. Min/max window commands run first. A story lock then blocks
 * everything else with an anomaly. A bare command opens or closes the window. With an open window,
 * two words send the elevator to a floor or lock and unlock it, and three words open or close the
 * doors. Both are refused while the elevator is under XANA pressure or hack.
 */
using IFSCL.RealWorld;
using UnityEngine;
using static IFSCL.MSG;
using static IFSCL.Programs.ProgramsF;
using static IFSCL.Programs.PrgAnomaly;
using IFSCL.Database;

namespace IFSCL.Programs
{
    using Database;

    public class PrgElevatorCMD : MonoBehaviour
    {

        /// <summary>
        /// Accepted first words, passed to PrgCmd.Begin.
        /// </summary>
        static readonly string[] cmdNames = new[] { "montecharges", "elevateur", "elevator" };

        public static bool CheckCMD(CmdContext c)
        {
            if (!IsUsingScOrBranchedLp())
                return false;

            // Begin checks the name and the install on c.os and returns the program instance for
            // that OS.
            if (!PrgCmd.Begin(c, cmdNames, out PrgElevator _action))
                return false;

            string[] cmdValues = c.cmdValues;
            string cutValeur0 = c.cutValeur0;
            string cutValeur1 = c.cutValeur1;

            if (_action.OnCmd_MinMax(cutValeur0, cmdValues.Length))
                return true;

            // While the TPElevatorLock story constant is on, even a bare "elevator" is refused
            // with the blocked anomaly.
            if (StoryConstantList.GetREF(StoryConstantType.TPElevatorLock).IsOn())
            {
                _action.CompAnomaly(AnomalyString.elevatorBlocked);
                return true;
            }

            switch (cmdValues.Length)
            {
                case 1:
                    _action.ExecuteOrClose();
                    return true;

                case 2:
                    // A closed window gets the not-opened message, and the command still counts as
                    // handled.
                    if (!_action.IsOpen())
                        _action.PrintNotOpened();
                    else
                    {
                        // Either XANA flag on the elevator scene instance denies every floor, lock
                        // and door command.
                        if (Elevator3D.instance.underXanaPressure || Elevator3D.instance.underXanaHack)
                        {
                            ExecuteSentence("accessDenied", true);
                            return true;
                        }

                        switch (cutValeur0)
                        {
                            // Each floor accepts a name and a number, with or without a minus
                            // sign. For example "-2" and "2" both call StackMoveCallCmd(2), and
                            // "0" maps to index 0.
                            case "cathedrale":
                            case "cathedral":
                            case "0":
                                _action.StackMoveCallCmd(0);
                                break;

                            case "lab":
                            case "labo":
                            case "-1":
                            case "1":
                                _action.StackMoveCallCmd(1);
                                break;

                            case "scanner":
                            case "scanners":
                            case "-2":
                            case "2":
                                _action.StackMoveCallCmd(2);
                                break;

                            case "sc":
                            case "supercalculateur":
                            case "supercomputer":
                            case "-3":
                            case "3":
                                _action.StackMoveCallCmd(3);
                                break;

                            // "off" and "on" lock and unlock the elevator from the console.
                            case "off":
                                _action.LockFromCommand();
                                break;
                            case "on":
                                _action.UnlockFromCommand();
                                break;

                            // Unknown floor words print an error but still return true, so no
                            // other handler sees them.
                            default:
                                PrintIncorrect();
                                break;
                        }
                    }
                    return true;
                case 3:

                    if (!_action.IsOpen())
                        _action.PrintNotOpened();
                    else
                    {
                        if (Elevator3D.instance.underXanaPressure || Elevator3D.instance.underXanaHack)
                        {
                            ExecuteSentence("accessDenied", true);
                            return true;
                        }

                        // Four singular and plural, English and French spellings select the door
                        // sub-command; only "open" and "close" are valid after them.
                        if (cutValeur0 == "portes" || cutValeur0 == "doors" || cutValeur0 == "porte" || cutValeur0 == "door")
                        {
                            switch (cutValeur1)
                            {
                                case "open":
                                    _action.CallOpenFromCommand();
                                    break;
                                case "close":
                                    _action.CallCloseFromCommand();
                                    break;
                                default:
                                    PrintIncorrect();
                                    break;
                            }
                        }
                        else
                        {
                            // Any other three-word command is answered as incorrect and consumed
                            // here.
                            PrintIncorrect();
                            return true;
                        }
                    }
                    return true;
            }
            // Four or more words are not claimed.
            return false;
        }
    }
}
