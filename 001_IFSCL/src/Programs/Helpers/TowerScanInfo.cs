/*
 * Builds the rich-text info block shown for a tower scan. It also answers whether a team
 * LyokoGuerrier with IsVirt set, whose guide's accessible tower matches a given universe ID, is
 * exchanging DNA, repairing DNA or running a given interface action. GetInfo appends one line per
 * fact: universal ID, inhibitor state, controlling camp, each camp's nonzero energy, DNA activity,
 * whether this tower's data interface is the open one, limited access and passage coordinates.
 * Text is colored with TextMeshPro color tags, and monoscan output adds a translucent highlight
 * mark.
 */
using System.Linq;
using IFSCL.RealWorld;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs.Helpers {

	/// <summary>
	/// Abstract and holding only static members, so it cannot be instantiated directly and serves
	/// as a holder for helpers.
	/// </summary>
	public abstract class TowerScanInfo {
		// https://uicolorpalettes.com/?p=12
		private const string xanaRedTextColor = "<color=#FF8493>";
		/// <summary>
		/// Each constant is only an opening color tag; every use appends its own closing tag.
		/// </summary>
		private const string jeremyGreenTextColor = "<color=#76CB9E>";
		private const string hopperWhiteTextColor = "<color=#DDE3E5>";

		/// <summary>
		/// Returns true at the first matching warrior, which behaves like Any; it returns false
		/// when none match, including when the list is empty.
		/// </summary>
		public static bool IsExchangingDNA(int IDUniv_tour_aff) {

			foreach (LyokoGuerrier LG in LyokoGuerrier.listeLG.Where(LG => LG.IsInTeam() && ((RealUnit)LG).IsVirt() && LG.GetGuide().UnivIDAccessibleTower == IDUniv_tour_aff && LG.dnaProtocols.GetState() == DnaModes.dnaExchange)) {
				
				return true;
			}

			return false;
		}

		public static bool IsRepairingDNA(int IDUniv_tour_aff) {

			foreach (LyokoGuerrier LG in LyokoGuerrier.listeLG.Where(LG => LG.IsInTeam() && ((RealUnit)LG).IsVirt() && LG.GetGuide().UnivIDAccessibleTower == IDUniv_tour_aff && LG.dnaProtocols.isRepairing)) {
				
				return true;
			}

			return false;
		}

		public static bool IsActionInterface(ActionInterface aa, int IDUniv_tour_aff) {

			foreach (LyokoGuerrier LG in LyokoGuerrier.listeLG.Where(LG => LG.IsInTeam() && ((RealUnit)LG).IsVirt() && LG.GetGuide().UnivIDAccessibleTower == IDUniv_tour_aff && LG.GetGuide().dataInterfaceProfile.currentAction == aa)) {
				
				return true;
			}

			return false;
		}

		public static string GetInfo(Tour t, bool forMonoscan) {

			// While a restart is in progress, returns an empty string before reading any tower or
			// warrior state.
			if (RAZ.isRestarting) {
				return "";
			}

			// inUniverseID is zero-based, so adding one shows, for example, ID 0 as 1.
			string infoTxt = MSG.GetWord("idUniversel") + VarG.twoPoints + (t.inUniverseID+1) + "\n" + MSG.GetWindowTitleName(ProgramConfigName.mapParamTour) + VarG.twoPoints + MSG.TranslateOnOff(t.inhibitorsActivated) + "\n";
			// A tower activated by the neutral camp gets no control line.
			if (!t.IsActivatedBy(Camp.neutre)) {

				string _col = Camps.GetByName(t.activation).nomTraduit;
				// For monoscan, the translated camp name also gets a translucent mark highlight;
				// any camp other than these three keeps the plain name.
				if (forMonoscan) {
					switch (t.activation) {

						case Camp.xana: _col = "<mark=#F0000040>" + xanaRedTextColor + _col + "</color></mark>";
							break;
						case Camp.jeremie: _col = "<mark=#3B935580>" + jeremyGreenTextColor + _col + "</color></mark>";
							break;
						case Camp.franz: _col = "<mark=#FFFFFF20>" + hopperWhiteTextColor + _col + "</color></mark>";
							break;
					}
				}

				// Only these three camps add a control line, so any other activating camp adds
				// nothing here.
				switch (t.activation) {
					case Camp.franz: 
						infoTxt = infoTxt + "\n" + MSG.GetWord("controle") + VarG.twoPoints + hopperWhiteTextColor + _col + "</color>";
						break;
					case Camp.jeremie: 
						infoTxt = infoTxt + "\n" + MSG.GetWord("controle") + VarG.twoPoints + jeremyGreenTextColor + _col + "</color>";
						break;
					case Camp.xana: 
						infoTxt = infoTxt + "\n" + MSG.GetWord("controle") + VarG.twoPoints + xanaRedTextColor + _col + "</color>";
						break;
				}
			}

			// A camp's energy is listed only when it is above zero, and GetTauxByName is called
			// again to print the value.
			if (t.energyProfile.GetTauxByName(Camp.xana) > 0) {
				infoTxt = infoTxt + "\n" + xanaRedTextColor + "xana" + VarG.twoPoints + t.energyProfile.GetTauxByName(Camp.xana) + "</color>";
			}

			if (t.energyProfile.GetTauxByName(Camp.jeremie) > 0) {
				infoTxt = infoTxt + " \n" + jeremyGreenTextColor + MSG.GetCharacter("jeremie") + VarG.twoPoints + t.energyProfile.GetTauxByName(Camp.jeremie) + "</color>";
			}

			if (t.energyProfile.GetTauxByName(Camp.franz) > 0) {
				infoTxt = infoTxt + " \n" + hopperWhiteTextColor + MSG.GetCharacter("franz") + VarG.twoPoints + t.energyProfile.GetTauxByName(Camp.franz) + "</color>";
			}

			if (t.energyProfile.GetTauxByName(Camp.neutre) > 0) {
				infoTxt = infoTxt + " \nDEBUG NEUTRE" + VarG.twoPoints + t.energyProfile.GetTauxByName(Camp.neutre);
			}

			if (IsExchangingDNA(t.inUniverseID)) {
				infoTxt = infoTxt + "\n" + MSG.GetState("dnaXInProgress").Replace("[X]", MSG.GetWord("exchange"));
			}

			if (IsRepairingDNA(t.inUniverseID)) {
				infoTxt = infoTxt + "\n" + MSG.GetState("dnaXInProgress").Replace("[X]", MSG.GetWord("repair"));
			}

			// Compares this tower's data interface with the one currently open in the
			// PrgTowerDataInterface program.
			if (ProgramsF.GetA_SC<PrgTowerDataInterface>(false).graph.dataAccess.currentDataInterface == t.dataInterface) {
				infoTxt = infoTxt + "\n" + MSG.GetState("dataInterfaceOpened");
			}

			if (t.IsActivatedBy(Camp.xana)) {
				infoTxt = infoTxt + "\n" + MSG.GetWord("limitedAccess") + VarG.twoPoints + MSG.TranslateYesNo(true);
			}

			// Formats the passage as sector, two-digit per-sector ID, then a smaller 00; for
			// example, sector 2 with ID 5 gives 2:05:00.
			if (t.GetPassage() != null) {
				infoTxt = infoTxt + "\n" + MSG.GetWord("passage") + VarG.twoPoints + t.GetPassage().GetTerritoire().sectorID + ":" + string.Format("{0:00}:", t.GetPassage().GetDisplayableID_perSector_INT()) + "<size=85%>00</size>";
			}
			return infoTxt;
		}
	}
}
