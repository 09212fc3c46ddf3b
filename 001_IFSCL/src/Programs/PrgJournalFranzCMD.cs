/*
 * Handles diary commands: it plays video entries of the diary by day number, or controls playback.
 * It needs the diary in the player's possession and accepts only its listed aliases. The diary and
 * the video player are both taken from the closest OS. A bare command toggles the window. Anything
 * more needs decryption finished (lock state 2), exactly two words and an open window. A number
 * then queues the matching day's video, and a playback word is passed to the video player.
 */
using IFSCL.Database;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    using static ProgramsF;
    using static MSG;
    using static PrgVideoPlayer;

    public static class PrgJournalFranzCMD
    {
        /// <summary> Check CMD for the diary. </summary>
        public static bool CheckCMD(CmdContext c)
        {
            string[] cmdValues = c.cmdValues;
            string cutDebut = c.cutDebut;
            string cutValeur0 = c.cutValeur0;
            bool cutValeur0_isINT = c.cutValeur0_isINT;
            int cutValeurX0 = c.cutValeurX0;

            // Without the diary item every diary command is left to other handlers.
            if (!VarG.otherData.diaryF_possessed)
                return false;

            // With no OS in use, the diary must still be installed on the closest OS for the
            // command to count.
            if (Pupitre.GetCurrentlyUsedOS() == OSTarget.none && !GetAByClosestOS<PrgJournalFranz>().installed)
                return false;

            if (cutDebut != "df" && cutDebut != "diaryf" && cutDebut != "journalf" && cutDebut != "diary_f" && cutDebut != "journal_f"
                && cutDebut != "diaryfranz" && cutDebut != "journalfranz" && cutDebut != "diary_franz" && cutDebut != "journal_franz")
                return false;

            // The closest OS is used instead of the OS in use, so commands still resolve when no
            // console is active.
            PrgJournalFranz _action = GetAByClosestOS<PrgJournalFranz>();
            PrgVideoPlayer videoPlayer = GetAByClosestOS<PrgVideoPlayer>();

            if (_action.OnCmd_MinMax(cutValeur0, cmdValues.Length))
                return true;

            if (cmdValues.Length == 1)
            {
                _action.ExecuteOrClose();
                return true;
            }

            // Any lock state other than 2 prints the decryption-incomplete alert, and the command
            // is still consumed.
            if (VarG.otherData.diaryLockState != 2)
            {
                _action.PrintText(GetSentence("decryptIncomplete"), MSGcolor.alert);
                return true;
            }

            // Only two-word commands continue; other lengths are not claimed.
            if (cmdValues.Length != 2)
                return false;

            if (!_action.IsOpen())
            {
                _action.PrintNotOpened();
                return true;
            }

            if (cutValeur0_isINT)
            {
                bool notFound = true;
                // For example "df 3" queues the first file whose day number is 3, is no longer
                // cyphered and comes from the franz source. The scan stops at that first match.
                foreach (VideoDiaryFile file in VideoDiaryFile.liste)
                {
                    if (file.GetDayNumber() == cutValeurX0 && !file.GetFileRef().cyphered && file.source == DiarySource.franz)
                    {
                        videoPlayer.QueueFile(file);
                        notFound = false;
                        break;
                    }
                }
                // When nothing matches, a value-error alert is printed, but the command is still
                // handled.
                if (notFound)
                    MSG.PrintText(GetWord("valuesError"), Pupitre.GetCurrentlyUsedOS(), MSGcolor.alert);
                return true;
            }

            // GetFromCMD maps a word to a playback action, and none means the word is not a
            // playback command.
            if (PlaybackCMD.GetFromCMD(cutValeur0) != PlaybackActions.none)
            {
                videoPlayer.graph.CallPlaybackAction(PlaybackCMD.GetFromCMD(cutValeur0));
                return true;
            }

            return false;
        }
    }
}
