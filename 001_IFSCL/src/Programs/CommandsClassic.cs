/*
 * Routes one typed terminal command to whatever handles it and returns true when the command was
 * consumed, even when it was only answered with an error message or popup, and false when nothing
 * took it or the needed program is missing. ClavierCMD first offers the raw string to
 * PrgOvervehicule.CheckCMD, then matches exact strings for frame rate, closing the terminal,
 * blocked commands and a few program shortcuts. Any other string is parsed once into a CmdContext
 * for the OS in use, and numbers outside ±999999 are rejected. The context then goes in a fixed
 * order to a long chain of per-program checkers, and the first one that accepts stops the search,
 * so a checker placed earlier can hide a command from later ones.
 */
using UnityEngine;
using IFSCL.UI;
using IFSCL.RealWorld;
using IFSCL.Database;

namespace IFSCL.Programs
{
	/// <summary>
	/// Has no fields and only static methods, so the MonoBehaviour base adds no state here.
	/// </summary>
	public class CommandsClassic : MonoBehaviour
	{
		/// <summary>
		/// The switch compares the whole string exactly and with case, so "Quit" or "quit " misses
		/// every case label and falls to the parsed path.
		/// </summary>
		public static bool ClavierCMD(string cmd)
		{
			// Runs before the switch, so it can take any exact string, including the ones listed
			// below.
			if(PrgOvervehicule.CheckCMD(cmd)){return true;}
            switch(cmd){

		// Only these four rates have commands; a string such as "setfps30" is not matched here and
		// goes to the parsed path.
		case "setfps5":			ChangeFPS(5);		return true;
		case "setfps15":		ChangeFPS(15);		return true;
        case "setfps60":        ChangeFPS(60);      return true;
        case "setfps120":       ChangeFPS(120);     return true;

        // All five spellings close the terminal window of the OS currently in use.
        case "quitter":
        case "quit":
        case "exit":
        case "arreter":
        case "shutdown": 
            ProgramsF.GetAByOS<PrgTerminal>(Pupitre.GetCurrentlyUsedOS()).CloseWin(false);
            return true;

        // These commands are always answered with the on/off "impossible" popup and never reach
        // the parsed checkers.
        case "scann(start)":
        case "transf(start)":
        case "virt(start)":
        case "lyoko(start)":
        case "clone(exe)":
        case "clone.exe":
        case "cooldown":
        case "climsc":
        case "kadikeon":
        case "mataelita.exe":
        case "mataelita.min":
        case "mataelita.max":
        case "cmap":
            PopupManager.DisplayImpossible(TypePopup.OnOff, "");
            return true;


        // The install check and the program lookup both use the closest OS; returning false leaves
        // the command unhandled.
        case "chat":
        case "tchat":
            if(!ProgramsF.CheckInstall<PrgChat>(Pupitre.GetClosestOs()))
			{return false;}
            ProgramsF.GetAByClosestOS<PrgChat>().Execution();
            return true;

		case "parefeu":
        case "firewall":
            if(!ProgramsF.CheckInstall<PrgFirewall>(Pupitre.GetClosestOs()))
            {return false;}
            ProgramsF.GetAByClosestOS<PrgFirewall>().Execution();
            return true;

		// Four spellings minimise the legend and the next four maximise it, each after the same
		// install check on the closest OS.
		case "legende.min":
        case "legende(min)":
        case "legend.min":
        case "legend(min)":
            if(!ProgramsF.CheckInstall<PrgLegend>(Pupitre.GetClosestOs()))
            {return false;}
            ProgramsF.GetAByClosestOS<PrgLegend>().Minimiser();
            return true;

        case "legende.max":
        case "legende(max)":
        case "legend.max":
        case "legend(max)":
            if(!ProgramsF.CheckInstall<PrgLegend>(Pupitre.GetClosestOs()))
            {return false;}
            ProgramsF.GetAByClosestOS<PrgLegend>().Maximiser();
			return true;

		// Only works on the Kadic OS. In Web game mode it shows the Online thought bubble instead
		// of toggling the kernel updater, and on any other OS it returns false.
		case "kernel":	
			if(Pupitre.GetCurrentlyUsedOS() == OSTarget.Kadic){
				if(VarG.gameMode == GameMode.Web){
					BubbleThoughtManager.Call(BubbleT.Online, "");
				}
				else{
					PupitreSc.instance.kernelUpdater.LaunchOrClose(false);
				}
				return true;
			}
			return false;	
				

		// Same gating as "kernel", but it starts the update instead of toggling the updater.
		case "kernel(update)":
        case "kernel.update":
            if(Pupitre.GetCurrentlyUsedOS() == OSTarget.Kadic){
				if(VarG.gameMode == GameMode.Web){
					BubbleThoughtManager.Call(BubbleT.Online, "");
				}
				else{
					PupitreSc.instance.kernelUpdater.StartUpdate();
				}
				return true;
			}
			return false;

        // Unlike the kernel commands, a wrong OS still returns true, because the warning popup
        // counts as handling the command.
        case "fkeys":
		case "raccourcis":
        case "shortcuts":
            if(Pupitre.GetCurrentlyUsedOS() == OSTarget.Kadic){
                ProgramsF.GetAByOS<PrgTerminal>(OSTarget.Kadic).graph.shortcutSetterContainer.Show();
            }
            else{
                PopupManager.DisplayWarning(TypePopup.Default, MSG.GetPopupSentence("unavailableOnInterface"));
            }
            return true;
			
				

		default:
			// Parsed once, and the same context goes to every checker below.
			CmdContext c = CmdContext.Parse(cmd, Pupitre.GetCurrentlyUsedOS());	
			
			// The telephone checker runs before the range checks, so its numeric arguments are not
			// bound by the ±999999 limit.
			if(PrgTelephoneCMD.CheckCMDmultiple(c))																			{return true;}
			// Only the first four values are range-checked. For example, 1000000 in the first slot
			// prints the incorrect message and the command counts as handled.
			if(c.cutValeur0_isINT && (c.cutValeurX0d >  999999 || c.cutValeurX0d < -999999 )){MSG.PrintIncorrect();	return true;}
			if(c.cutValeur1_isINT && (c.cutValeurX1d >  999999 || c.cutValeurX1d < -999999 )){MSG.PrintIncorrect();	return true;}
			if(c.cutValeur2_isINT && (c.cutValeurX2d >  999999 || c.cutValeurX2d < -999999 )){MSG.PrintIncorrect();	return true;}
			if(c.cutValeur3_isINT && (c.cutValeurX3d >  999999 || c.cutValeurX3d < -999999 )){MSG.PrintIncorrect();	return true;}
			// "f clear <number>" with at least three values gets the impossible popup.
			if(c.cmdValues.Length >= 3 && c.cutDebut == "f" && c.cutValeur0 == "clear" && c.cutValeur1_isINT){
				PopupManager.DisplayImpossible(TypePopup.OnOff, ""); return true;
			}
			// "f <n> …" with n from 4 to 12 and three to six values is blocked: "f 5 x" has three
			// values and n = 5, so it is stopped here, while "f 3 x" passes on.
			if(c.cmdValues.Length >= 3 && c.cmdValues.Length < 7 && c.cutDebut == "f" && c.cutValeur0_isINT 
                                                                    && c.cutValeurX0 > 3 && c.cutValeurX0 < 13)
			{
				PopupManager.DisplayImpossible(TypePopup.OnOff, ""); return true;
			}
			// Checkers are tried in this order and the first true result ends the command.
			if(PrgVirtualBuilderCMD.CheckCMD(c)){																		return true;}
			if(PrgWhiteboardCMD.CheckCMD(c)){																			return true;}
			if(PrgCostumeExtrapolatorCMD.CheckCMD(c)){																	return true;}
			if(PrgVirtualPackerCMD.CheckCMD(c)){																		return true;}
			if(PrgTransitionCMD.CheckCMD(c)){																			return true;}		
			if(TransferBarCMD.CheckCMD(c)){																				return true;}		
			if(ReadmeOverlay.CheckCMD(c.cutDebut)){																		return true;}
			if(PrgMultiagentCMD.CheckCMDmultiple(c)){																	return true;}
			if(PrgRebootCMD.CheckCMDmultiple(c)){																		return true;}
			if(PrgSupersonarCMD.CheckCMDmultiple(c)){																	return true;}
			if(PrgScanners.CheckCMDmultiple(c)){																		return true;}
			if(PrgFolderCMD.CheckCMDmultiple(c)){																		return true;}
			if(PrgVirtualCom.CheckCMDmultiple(c)){																		return true;}
			if(PrgWebCMD.CheckCMDmultiple(c)){																			return true;}
			if(PrgRemoteStatus.CheckCMDmultiple(c)){																	return true;}
			if(PrgSurveillance.CheckCMDmultiple(c)){																	return true;}
			if(PrgScStatusCMD.CheckCMD(c)){																				return true;}
			if(PrgJeremificationCMD.CheckCMDmultiple(c)){																return true;}
            if(PrgOvervehicule.CheckCMDmultiple(c)){                                                                    return true;}
            if(MacroCMD.CheckCMDmultiple(c)){                                                                           return true;}
            if(ConsoleCodeCMD.CheckCMDmultiple(c)){                                                                     return true;}
            if(PrgMonoscanCMD.CheckCMD(c)){                                                                             return true;}
			if(PrgSuperscanCMD.CheckCMD(c)){                                                                            return true;}
			if(PrgUltrascanCMD.CheckCMD(c)){                                                                            return true;}
			if(PrgHyperscanCMD.CheckCMD(c)){                                                                            return true;}
			if(VoiceModifierCMD.CheckCMDmultiple(c)){                                                                   return true;}
            if(PrgLyokoConnect.CheckCMDmultiple(c)){                                                                    return true;}
            // The null check comes first, so the floppy checker is only asked when the current
            // console has an fdPlayer.
            if(Pupitre.GetCurrentlyUsed().fdPlayer != null && PrgFdPlayerCMD.CheckCMDmultiple(c))                       {return true;}
            if(PrgCdPlayerCMD.CheckCMDmultiple(c))                                                                      {return true;}
            if(PrgMasterCodeSolverCMD.CheckCMDmultiple(c))                                                              {return true;}
            if(PrgEquipmentCMD.CheckCMDmultiple(c))                                                                     {return true;}
            if(SkidContent.SkidbladnirCMD.CheckCMDmultiple(c))                                                          {return true;}
            if(PrgGMapCMD.CheckCMD(c)){																					return true;}
            if(PrgNetHackCMD.CheckCMD(c)){																				return true;}
            if(PrgTryoNetCMD.CheckCMD(c)){                                                                              return true;}
            if(PrgFrontierExpressCMD.CheckCMD(c)){                                                                      return true;}
            if(PrgVideoWebmPlayerCMD.CheckCMD(c)){                                                                      return true;}
            if(PrgNetControlCMD.CheckCMD(c)){                                                                           return true;}
            if(PrgFenleren.CheckCMD(c)){                                                                                    return true;}
            if(PrgSeaMapCMD.CheckCMD(c)){                                                                               return true;}
            if(PrgTransferProtocols.CheckCMDmultiple(c)){                                                               return true;}
            if(PrgElevatorCMD.CheckCMD(c)){                                                                             return true;}
            if(PrgJournalFranzCMD.CheckCMD(c)){                                                                         return true;}
            if(PrgVideoRecorderCMD.CheckCMD(c)){                                                                        return true;}
            if(PrgCodeEarthCMD.CheckCMD(c)){                                                                            return true;}
            if(PrgCodeLiberatorCMD.CheckCMD(c)){                                                                        return true;}
            if(PrgCodeHopperCMD.CheckCMD(c)){                                                                           return true;}
            if(PrgReplikaFactoryMapCMD.CheckCMDmultiple(c)){                                                            return true;}
            if(PrgReplikaFactoryPlanCMD.CheckCMDmultiple(c)){                                                           return true;}
            if(CarthageCMD.CheckCMD(c)){																				return true;}
            if(PrgHoloCMD.CheckCMDmultiple(c)){                                                                        return true;}
            if(PrgCamUsineCMD.CheckCMDmultiple(c)){                                                                    return true;}
            if(PrgAudioPlayerCMD.CheckCMD(c)){                                                                         return true;}
			// Fallback for commands no checker above accepted, keyed on the first word only.
			switch(c.cutDebut){
				case "energystat":
				case "energiestat":
            		// Installation is checked on the closest OS, but the program is always taken
            		// from the Kadic OS. The bare command toggles it; other forms that
            		// OnCmd_MinMax rejects return false.
            		if(!ProgramsF.CheckInstall<PrgEnergyStat>(Pupitre.GetClosestOs()))
                    {return false;}
                    if(ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.Kadic).OnCmd_MinMax(c.cutValeur0, c.cmdValues.Length)){return true;}
				    if(c.cmdValues.Length == 1){ProgramsF.GetAByOS<PrgEnergyStat>(OSTarget.Kadic).ExecuteOrClose();	return true;}
				    return false;
				
				case "horloge":
				case "clock":
            		// Only the bare command is accepted; any argument returns false.
            		if(!ProgramsF.CheckInstall<PrgHorloge>(Pupitre.GetClosestOs()))
                    {return false;}
				    if(c.cmdValues.Length == 1){ProgramsF.GetAByOS<PrgHorloge>(Pupitre.GetCurrentlyUsedOS()).ExecuteOrClose();	return true;}
				    return false;
				
				// A "kiwi" or "kiwiengine" argument acts like the bare command. Any other single
				// argument, or three or more values, prints the incorrect message and still
				// returns true, unlike energystat and clock.
				case "web":
            		if(!ProgramsF.CheckInstall<PrgWebBrowser>(Pupitre.GetClosestOs()))
                    {return false;}
				    if(ProgramsF.GetAByClosestOS<PrgWebBrowser>().OnCmd_MinMax(c.cutValeur0, c.cmdValues.Length)){				return true;}
				    if(c.cmdValues.Length == 1){ProgramsF.GetAByClosestOS<PrgWebBrowser>().ExecuteOrClose();				return true;}
				    if(c.cmdValues.Length == 2){
				    	switch(c.cutValeur0){
				    		case "kiwiengine":
				    		case "kiwi":    ProgramsF.GetAByClosestOS<PrgWebBrowser>().ExecuteOrClose();						return true;
				    		default: 		MSG.PrintIncorrect();															return true;
				    	}
				    }
				    MSG.PrintIncorrect(); 																	
					return true;
				
				case "tv":
            		if(!ProgramsF.CheckInstall<PrgTelevision>(Pupitre.GetClosestOs()))
                    {return false;}
					// In Web mode, once the TelevisionOnce story constant is on, the command only
					// shows a thought bubble.
					if(VarG.gameMode == GameMode.Web){
						if(StoryConstantList.GetREF(StoryConstantType.TelevisionOnce, null).IsOn()){
							BubbleThoughtManager.Call(BubbleT.AlreadyTvOnline, "");return true;
						}
					}	
					if(ProgramsF.GetAByClosestOS<PrgTelevision>().OnCmd_MinMax(c.cutValeur0, c.cmdValues.Length)){				return true;}
					if(c.cmdValues.Length == 1){	ProgramsF.GetAByClosestOS<PrgTelevision>().ExecuteOrClose();	return true;}
					return false;
				
				// Last checkers; when none accepts, the command is reported as unhandled.
				default:
					if(PrgVirtualCloningCMD.CheckMultiple(c)){														return true;}
					if(PrgCryptosmasherCMD.CheckCMD(c)){															return true;}
					if(PrgEnergyTransmCMD.CheckCMD(c)){																return true;}
					if(PrgWayTowerInfoCMD.CheckMultiple(c)){														return true;}
					if(PrgVirtualMapCMD.CheckMultiple(c)){															return true;}
					return false;
			}
		}
		}		

		/// <summary>
		/// Turning vsync off is needed because Unity ignores targetFrameRate while vSyncCount is
		/// above zero. For example, "setfps60" sets the target to 60 and prints "vsync disabled -
		/// set FPS to 60" in the terminal.
		/// </summary>
		static void ChangeFPS(int i)
		{
			QualitySettings.vSyncCount = 0;
			Application.targetFrameRate = i;
			ProgramsF.GetA_SC<PrgTerminal>().PrintText("vsync disabled - set FPS to " + i);
		}		
	}
}
