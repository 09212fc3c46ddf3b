/*
 * Parses the arguments of a tower-scan command and acts on a Generic_PrgTowerscan instance.
 * HandleScanArgs branches on the argument count. One argument toggles the window. Two arguments
 * require an open window and go to BaseCmd's keyword switch. Three arguments go to
 * HandleTerritoryTower, which reads a sector name and a tower number. Every path, including every
 * error message, ends by returning true, so callers always see the command as handled.
 */
using IFSCL;
using IFSCL.Database;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs {

	public class GenericPrgTowerScanCMD {

		protected static bool HandleScanArgs(Generic_PrgTowerscan _action, int valuesCount,
			string cutValeur0, bool cutValeur1_isINT, int cutValeurX1, string cutValeur2) {

			// switch on number of arguments (1, 2 or 3)
			switch(valuesCount) {
				case 1:
					if(_action.etat == OpenCloseStatus.closed) {
						bool isDisplayingEmpty = false;
						// True when the Lyoko connection program on the same OS reports success;
						// only then is the empty display shown instead of the unavailable message.
						bool isRebooting = ProgramsF.GetAByOS<PrgLyokoConnect>(_action.osTarget).GetStatus() == ConnexionStatus.success;
						if(isRebooting) {
							isDisplayingEmpty = true;
							_action.DisplayEmpty();
						}
						// The flag is set only in the branch above, so the red message prints
						// exactly when the connection status is not success.
						if(isDisplayingEmpty == false) {
							_action.PrintText(VarG.twoPointsIndispo+MSG.GetWord("connexionLyoko")+" "+MSG.GetWord("noinit"), MSGcolor.red);
						}
					} else {
						_action.CloseWin(false);
					}
					break;
				case 2:
					if(!_action.IsOpen(true))
						_action.PrintNotOpened();
					else
						return BaseCmd(_action, cutValeur0);
					break;
				case 3:
					return HandleTerritoryTower(_action, cutValeur0, cutValeur1_isINT, cutValeurX1, cutValeur2);
				default:
					MSG.PrintIncorrect();
					break;
			}
			return true;
		}

		private static bool HandleTerritoryTower(Generic_PrgTowerscan _action,
			string cutValeur0, bool cutValeur1_isINT, int cutValeurX1, string cutValeur2) {

			// Accepts only a known sector name, an integer second argument and an empty third
			// argument.
			if(Territoire.IsATerritoire(cutValeur0) && cutValeur1_isINT && cutValeur2=="") {
				var terri = Territoire.GetByName(cutValeur0);
				// The tower number is 1-based: with three towers, 2 selects towerList[1], while 0
				// and 4 are rejected. The range tests come before the index, so short-circuit
				// evaluation never reads out of bounds.
				if(cutValeurX1 > terri.towerList.Count || cutValeurX1 <= 0
					|| terri.towerList[cutValeurX1-1].IsAvailable() == false || terri.IsCreated() == false) 
					MSG.PrintIncorrect();
				else 
					_action.DisplayTower(terri.towerList[cutValeurX1-1].inUniverseID);
			} else 
				MSG.PrintIncorrect();

			return true;
		}

		public static bool BaseCmd(Generic_PrgTowerscan _action, string cutValeur0) {

			// Cases that end with break fall through to the final return true, so rejected
			// keywords still count as handled.
			switch(cutValeur0) {
				case "exe":
					_action.Start_ScanTillFindAny();
					return true;
				// All four spellings share one case, and the search is refused while the
				// isJeremieLaidenf story constant is on.
				case "jérèmie":
				case "jérémie":
				case "jeremie":
				case "jeremy":
					if(StoryConstantList.GetREF(StoryConstantType.isJeremieLaidenf).IsOn()) {
						MSG.PrintIncorrect();break;
					}
					_action.SearchTowerCamp(Camp.bluePlayer);
					return true;
				case "franz":
					if(StoryConstantList.GetREF(StoryConstantType.is_franziska_truceOn).IsOff()) {
						MSG.PrintIncorrect();break;
					}
					_action.SearchTowerCamp(Camp.sectorFranz);
					return true;
				case "xana":
					_action.SearchTowerCamp(Camp.redXana);
					return true;
				case "tmap":
					// tmap, interface and inhib work only when the console is currently using
					// MainPC_1; from another OS they print notAvailableViaRemote.
					if(Pupitre.GetCurrentlyUsedOS() != OSTarget.MainPC_1){
						_action.PrintSentence("notAvailableViaRemote", MSGcolor.red);
						break;
					}
					if(Tour.GetVmapTower() != null) {
						_action.DisplayTower(Tour.GetVmapTower().inUniverseID);
						ProgramsF.GetA_SC<PrgVirtualMap>().DoLightSyncFeedback();
						return true;
					} else _action.PrintWord("noTowerSelected", MSGcolor.red);
					break;
				case "tskid":
					if(VarG.skidbladnir.GetStatus() == VirtualBuildStatus.notCreated) {
						MSG.PrintIncorrect();break;
					} else {
						// The displayed tower comes from the skidbladnir guide's
						// UnivIDAccessibleTower, resolved through Tour.GetByUnivID.
						if(VarG.skidbladnir.IsDockedToTower()) {
							_action.DisplayTower(Tour.GetByUnivID(VarG.skidbladnir.linkedLGuide.UnivIDAccessibleTower).inUniverseID);
						} else _action.PrintText(VarG.twoPointsIndispo + MSG.GetSentence("targetXisntDockedTower").Replace("[X]", VarG.skidbladnir.GetTranslatedName()), MSGcolor.white);
					}
					return true;
				case "interface":
					if(Pupitre.GetCurrentlyUsedOS() != OSTarget.MainPC_1){
						_action.PrintSentence("notAvailableViaRemote", MSGcolor.red);
						break;
					}
					if(_action.GetScannedTower() != null) {
						// The MainPC_1 data-interface program receives the scanned tower's
						// interface, has its current user cleared, and is then executed, in that
						// order.
						ProgramsF.GetAByOS<PrgTowerDataInterface>(OSTarget.MainPC_1).SetDataInterface(_action.GetScannedTower().dataInterface);
						ProgramsF.GetAByOS<PrgTowerDataInterface>(OSTarget.MainPC_1).SetCurrentUser(null);
						ProgramsF.GetAByOS<PrgTowerDataInterface>(OSTarget.MainPC_1).Execution();
					} else _action.PrintWord("noTowerSelected", MSGcolor.red);
					return true;
				case "inhib":
					if(Pupitre.GetCurrentlyUsedOS() != OSTarget.MainPC_1){
						_action.PrintSentence("notAvailableViaRemote", MSGcolor.red);
						break;
					}
					if(_action.GetScannedTower() != null) {
						ProgramsF.GetAByOS<PrgInhibitors>(OSTarget.MainPC_1).SetTowerAndExecute(_action.GetScannedTower());
					} else _action.PrintWord("noTowerSelected", MSGcolor.red);
					return true;
				case "stop":
					_action.OnCmd_Stop();
					return true;
				default:
					MSG.PrintIncorrect();break;
			}
			return true;
		}

	}
}
