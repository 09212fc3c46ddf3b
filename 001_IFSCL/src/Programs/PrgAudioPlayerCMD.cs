/*
 * Handles the audio player command on the given OS, which needs the player installed there; a
 * false return leaves the command unhandled.
 */
namespace IFSCL.Programs {
	public abstract class PrgAudioPlayerCMD { 
		public static bool CheckCMD (CmdContext c) {
			var os = c.os;
			var cmdValues = c.cmdValues;
			var cutDebut = c.cutDebut;
			var cutValeur0 = c.cutValeur0;
			var cutValeur1 = c.cutValeur1;

			// Replacing "audiop" with "audio" lets both spellings pass this test.
			if(cutDebut.Replace("audiop", "audio") != "audio") return false;		
			if(ProgramsF.CheckInstall<PrgAudioPlayer>(os) == false) return false;
			var action = ProgramsF.GetAByOS<PrgAudioPlayer>(os);

			// Minimize and maximize requests are checked before the argument-count switch.
			if(action.OnCmd_MinMax(cutValeur0, cmdValues.Length)) {
				return true;
			}

			switch (cmdValues.Length)
			{
				case 1:
					action.ExecuteOrClose();
					return true;
				case 2:
					if(action.IsOpen(true).Not()) { action.PrintNotOpened(); return true; }
					switch (cutValeur0)
					{
						case "play":
							action.OnPlaybackActionConfirmed(PlaybackActions.playOrResume);
							return true;
						case "stop":
						case "pause":
							action.OnPlaybackActionConfirmed(PlaybackActions.pause);
							return true;
					}
					break;
				default:
					// With more than two arguments, a closed window prints the not-opened message;
					// an open one returns false.
					if(cmdValues.Length > 2 && action.IsOpen(true).Not()) { action.PrintNotOpened(); return true; }
					break;
			}
			return false;
		}
	}
}
