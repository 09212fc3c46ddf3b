/*
 * Handles the "video" console command for the webm player, but only while the current console's CD
 * player has V_Team content selected. The token count picks the action. The bare name toggles the
 * player. One argument of play, pause or stop is forwarded as a playback action. Larger forms only
 * report a closed window.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using IFSCL.VirtualWorld;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    public abstract class PrgVideoWebmPlayerCMD
    {
        #region CMD
        private static readonly string[] cmdNames = { "video", "vidéo" };

        public static bool CheckCMD(CmdContext c)
        {
            if (!PrgCmd.Begin<PrgVideoWebmPlayer>(c, cmdNames, out PrgVideoWebmPlayer prg)) return false;
            // Even a matching command name returns false when any other CD content type is
            // selected.
            if (ProgramsF.GetAByOS<PrgCdPlayer>(Pupitre.GetCurrentlyUsedOS()).graph.selectedType != CdContentType.V_Team) return false;


            var cmdValues = c.cmdValues;
            var tempCut0 = c.cutValeur0;
            if (prg.OnCmd_MinMax(tempCut0, cmdValues.Length)) return true;

            switch (cmdValues.Length)
            {
                case 1:
                    prg.ExecuteOrClose();
                    return true;

                case 2:
                    if (prg.IsOpen())
                    {

                        if (tempCut0 == "play")
                        {
                            prg.OnPlaybackActionConfirmed(PlaybackActions.Play);
                            return true;
                        }

                        // Both "stop" and "pause" send the same Pause action.
                        if (tempCut0 == "stop" || tempCut0=="pause")
                        {
                            prg.OnPlaybackActionConfirmed(PlaybackActions.Pause);
                            return true;
                        }
                        // Any other single argument with the window open leaves the switch and
                        // returns false.
                        break;
                    }
                    else
                    {
                        prg.PrintNotOpened();
                        return true;
                    }

                default:
                    // Three or more tokens with the window open are not handled; with the window
                    // closed, the not-opened message is printed.
                    if (cmdValues.Length > 2 && !prg.IsOpen())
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
