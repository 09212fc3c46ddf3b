/*
 * Maps one console word, in English or French, to a PlaybackActions value so that command handlers
 * can drive playback with it. Any word it does not know yields PlaybackActions.Invalid, which
 * callers test before acting.
 */
using UnityEngine;
using IFSCL.Programs;
using IFSCL.VirtualWorld;
using IFSCL.UI;
using IFSCL.RealWorld;

namespace IFSCL.Programs
{
    public class PlaybackCMD
    {
        #region CMD
        #region GetFromCMD
        public static PlaybackActions GetFromCMD(string cutValeur0)
        {

            // The match is exact and case-sensitive, so "Play" falls to Invalid. The x-suffixed
            // words are listed apart from the plain ones, so "fwdx" returns ForwardX while "fwd"
            // returns Forward.
            switch (cutValeur0)
            {

                case "play":
                case "lecture": return PlaybackActions.Play;

                case "pause": return PlaybackActions.Pause;

                case "fwdx":
                case "forwardx":
                case "forwardsx":
                case "avancerx":
                    return PlaybackActions.ForwardX;

                case "rwdx":
                case "rewindx":
                case "backwardx":
                case "backwardsx":
                case "reculerx":
                    return PlaybackActions.BackwardX;

                case "fwd":
                case "forward":
                case "forwards":
                case "avancer":
                    return PlaybackActions.Forward;

                case "rwd":
                case "rewind":
                case "backward":
                case "backwards":
                case "reculer":
                    return PlaybackActions.Backward;

                default: return PlaybackActions.Invalid;

            }
        }
        #endregion

        #endregion
    }
}
