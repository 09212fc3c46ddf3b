/*
 * Handles the video recorder's console commands, but only on the PDM console and only in IFSCL
 * game mode. Outside chapter 0 it shows a thought bubble instead of running. The bare command name
 * toggles the program. With one argument, a word that PlaybackCMD recognizes is passed as a
 * playback action to the recorder's graph.
 */
using UnityEngine;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    public static class PrgVideoRecorderCMD
    {
        #region CMD
        public static bool CheckCMD(CmdContext c)
        {
            if(!(Pupitre.GetCurrentlyUsedOS()== OSTarget.PDM))
            {
                return false;
            }


            if(!((c.cutDebut == "recorder")
                || (c.cutDebut == "record")
                || (c.cutDebut == "videor")
                || (c.cutDebut == "videorecorder")))
            {
                return false;
            }

            if (VarG.gameMode == GameMode.IFSCL)
            {

                // Any chapter id other than 0 blocks the recorder and consumes the command.
                if (ChapterManager.currentChapter.id!=0)
                {
                    UI.BubbleThoughtManager.Call(BubbleT.Aelita, "video_", "0", "hey"); // C'est pas vraiment comme ça qu'on l'emploi
                    return true;
                }

                var recPrg = ProgramsF.GetAByClosestOS<PrgVideoRecorder>();
                // c.Len counts the command name, so 1 means no argument and 2 means exactly one.
                if (recPrg.OnCmd_MinMax(c.cutValeur0, c.Len)) return true;

                if (c.Len == 1)
                {
                    recPrg.ExecuteOrClose();
                    return true;
                }
                else if (c.Len == 2)
                {


                    if (recPrg.IsOpen())
                    {

                        // Unrecognized words drop past this block to the final return false. A
                        // two-token command with the window open is therefore consumed only when
                        // it names a playback action.
                        if (PlaybackCMD.GetFromCMD(c.cutValeur0) != PlaybackActions.Invalid)
                        {
                            recPrg.graph.CallPlaybackAction(PlaybackCMD.GetFromCMD(c.cutValeur0));
                            return true;
                        }
                    }
                    else
                    {
                        recPrg.PrintNotOpened();
                        return true;
                    }
                }
                else return false;
            }

            return false;
        }

        #endregion
    }
}
