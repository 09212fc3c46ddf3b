/*
 * Holds one table of diary text rows keyed by string ID, built once in the private constructor and
 * read through GetRow. AddRow writes each ID and its Row to two parallel lists at the same index.
 * GetRow uses the ID's index in the first list to pick the Row from the second. The one instance
 * comes from the static field of the nested NestedDB class and is exposed through Instance.
 * ClearRows empties both lists, and nothing in this class refills them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
	/// <summary>
	/// Sealed with a private constructor, so NestedDB.instance is the only DiaryJim that exists.
	/// </summary>
	public sealed class DiaryJim : DB
	{
		/// <summary>
		/// Wraps _rowIDs. A list assigned here must list the IDs in the same order and count as
		/// Rows, because GetRow turns an index in this list straight into an index into Rows.
		/// </summary>
		public List<string> rowIDs
		{
			get
			{
				return _rowIDs;
			}
			set
			{
				_rowIDs = value;
			}
		}
		/// <summary>
		/// Entry i matches the ID at _rowIDs[i]. Both lists are public fields, so any direct change
		/// must be made to both at the same position.
		/// </summary>
		public List<Row> Rows = new List<Row>();
		/// <summary>
		/// IDs in insertion order. GetRow scans this list from the start, so lookups of later IDs
		/// take longer.
		/// </summary>
		public List<string> _rowIDs = new List<string>();

		/// <summary>
		/// Adds 96 rows in 24 groups of four. Each group shares a prefix, and its IDs end in
		/// _jim_001 to _jim_004. Only the second argument carries text; the other five text columns
		/// are empty strings in every call.
		/// </summary>
		private DiaryJim ()
		{
			// Because each group is written in order, the row for group k (counting from 0) and
			// number n lands at index 4k + n - 1. For example, sewerWorker is group 2, so
			// sewerWorker_jim_001 is at index 8.
			AddRow("martialArtist_jim_001", "In my early days, I learned the Raging Hand of Lei Fu Chang, I was fortunate enough to be selected as his protégé, and won many competitions.", "", "", "", "", "");
			AddRow("martialArtist_jim_002", "Lei Fu Chang not only taught me the physical aspects of combat but also instilled in me the profound philosophy that underlies this ancient art.\nHe was the best teacher I ever had and let me go once he completed my training (secte, le mec est arrêté)", "", "", "", "", "");
			AddRow("martialArtist_jim_003", "I then took a trip to Burmese and found an old master on a high mountain. \nI learn Pencak Silat from him and the philosophy that “serenity is vital in order to stay calm”.", "", "", "", "", "");
			AddRow("martialArtist_jim_004", "I quickly learn that his teachings were unvaluable and once he thank me, I was happy to discover inner peace.", "", "", "", "", "");
			AddRow("dancerAndReporter_jim_001", "J'étais un danseur professionel émérite, j'ai rencontré des stars, et des gens au destin incroyable.", "", "", "", "", "");
			AddRow("dancerAndReporter_jim_002", "Et croyez moi Juanita Banana ne jouait pas seulement du bandonéon, c'était aussi une sacrée pilote, et sur tout type d'appareil.", "", "", "", "", "");
			AddRow("dancerAndReporter_jim_003", "Suite à une blessure à la jambe, j'ai repris ma première passion, la photographie.\nBref, quand j'ai débarqué à Buenos Air avec mes appareils photos, elle m'a bluffer avec son biplan !", "", "", "", "", "");
			AddRow("dancerAndReporter_jim_004", "Aah Juanita, une sacrée charmeuse !", "", "", "", "", "");
			AddRow("sewerWorker_jim_001", "Ca me rappelle le temps où je travaillais dans les égouts.", "", "", "", "", "");
			AddRow("sewerWorker_jim_002", "dream", "", "", "", "", "");
			AddRow("sewerWorker_jim_003", "reality", "", "", "", "", "");
			AddRow("sewerWorker_jim_004", "dream", "", "", "", "", "");
			AddRow("forestRanger_jim_001", "Forest ranger in Quebec, where he hunted down arsonists while covered in caribou poop (Prequel “XANA Awakens”, episode 68 “Opening Act”, episode 74 “I'd Rather Not Talk About It”, episode 76 “The Lake”)", "", "", "", "", "");
			AddRow("forestRanger_jim_002", "dream", "", "", "", "", "");
			AddRow("forestRanger_jim_003", "reality", "", "", "", "", "");
			AddRow("forestRanger_jim_004", "dream", "", "", "", "", "");
			AddRow("supervisingTeacher_jim_001", "20 years as a supervising teacher (episode 3 “Holiday in the Fog”)", "", "", "", "", "");
			AddRow("supervisingTeacher_jim_002", "dream", "", "", "", "", "");
			AddRow("supervisingTeacher_jim_003", "reality", "", "", "", "", "");
			AddRow("supervisingTeacher_jim_004", "dream", "", "", "", "", "");
			AddRow("psychiatricDoctor_jim_001", "Employee of a psychiatric hospital (episode 47 “Tip-Top Shape”", "", "", "", "", "");
			AddRow("psychiatricDoctor_jim_002", "dream", "", "", "", "", "");
			AddRow("psychiatricDoctor_jim_003", "reality", "", "", "", "", "");
			AddRow("psychiatricDoctor_jim_004", "dream", "", "", "", "", "");
			AddRow("tvCameraman_jim_001", "TV cameraman (episode 56 “False Lead”)", "", "", "", "", "");
			AddRow("tvCameraman_jim_002", "dream", "", "", "", "", "");
			AddRow("tvCameraman_jim_003", "reality", "", "", "", "", "");
			AddRow("tvCameraman_jim_004", "dream", "", "", "", "", "");
			AddRow("paranormalInvestigator_jim_001", "Paranormal phenomena investigator for a highly special secret service (episode 58 “The Pretender”)", "", "", "", "", "");
			AddRow("paranormalInvestigator_jim_002", "dream", "", "", "", "", "");
			AddRow("paranormalInvestigator_jim_003", "reality", "", "", "", "", "");
			AddRow("paranormalInvestigator_jim_004", "dream", "", "", "", "", "");
			AddRow("guineaPigSpace_jim_001", "Guinea-pig for a space research program (episode 53 “Straight to Heart”)", "", "", "", "", "");
			AddRow("guineaPigSpace_jim_002", "dream", "", "", "", "", "");
			AddRow("guineaPigSpace_jim_003", "reality", "", "", "", "", "");
			AddRow("guineaPigSpace_jim_004", "dream", "", "", "", "", "");
			AddRow("proBasketPlayer_jim_001", "Pro basketball player (episode 53 “Straight to Heart”)", "", "", "", "", "");
			AddRow("proBasketPlayer_jim_002", "dream", "", "", "", "", "");
			AddRow("proBasketPlayer_jim_003", "reality", "", "", "", "", "");
			AddRow("proBasketPlayer_jim_004", "dream", "", "", "", "", "");
			AddRow("playwrighter_jim_001", "Playwright of a one-act play (episode 60 “Temporary Insanity”)", "", "", "", "", "");
			AddRow("playwrighter_jim_002", "dream", "", "", "", "", "");
			AddRow("playwrighter_jim_003", "reality", "", "", "", "", "");
			AddRow("playwrighter_jim_004", "dream", "", "", "", "", "");
			AddRow("rollerDerbyChampion_jim_001", "Roller derby champion (episode 65 “Final Round”)", "", "", "", "", "");
			AddRow("rollerDerbyChampion_jim_002", "dream", "", "", "", "", "");
			AddRow("rollerDerbyChampion_jim_003", "reality", "", "", "", "", "");
			AddRow("rollerDerbyChampion_jim_004", "dream", "", "", "", "", "");
			AddRow("proWrestler_jim_001", "Fighting and defeating a certain “Hurricane Windstorm” in Las Vegas (episode 68 “Opening Act”)", "", "", "", "", "");
			AddRow("proWrestler_jim_002", "dream", "", "", "", "", "");
			AddRow("proWrestler_jim_003", "reality", "", "", "", "", "");
			AddRow("proWrestler_jim_004", "dream", "", "", "", "", "");
			AddRow("pingPongPlayer_jim_001", "On m'appelait la raquette tueuse", "", "", "", "", "");
			AddRow("pingPongPlayer_jim_002", "dream", "", "", "", "", "");
			AddRow("pingPongPlayer_jim_003", "reality", "", "", "", "", "");
			AddRow("pingPongPlayer_jim_004", "dream", "", "", "", "", "");
			AddRow("mathTeacher_jim_001", "Maths teacher in the tropics (episode 70 “Skidbladnir”)", "", "", "", "", "");
			AddRow("mathTeacher_jim_002", "dream", "", "", "", "", "");
			AddRow("mathTeacher_jim_003", "reality", "", "", "", "", "");
			AddRow("mathTeacher_jim_004", "dream", "", "", "", "", "");
			AddRow("ramboAndPilot_jim_001", " Survival in the jungle armed with a lighter and nail file (episode 70 “Skidbladnir”)", "", "", "", "", "");
			AddRow("ramboAndPilot_jim_002", "Military fighter pilot who had to jump out of his plane in the middle of a storm in the North Atlantic", "", "", "", "", "");
			AddRow("ramboAndPilot_jim_003", "reality", "", "", "", "", "");
			AddRow("ramboAndPilot_jim_004", "dream", "", "", "", "", "");
			AddRow("firefighter_jim_001", "Firefighter (episode 71 “Maiden Voyage”)", "", "", "", "", "");
			AddRow("firefighter_jim_002", "dream", "", "", "", "", "");
			AddRow("firefighter_jim_003", "reality", "", "", "", "", "");
			AddRow("firefighter_jim_004", "dream", "", "", "", "", "");
			// The \n escape puts a newline character into the string, so the two bullets come out
			// as separate lines of one text.
			AddRow("parachuteInstructor_jim_001", "• Parachute instructor in the SIF (episode 74 “I'd Rather Not Talk About It”)\n• Orbiting the Earth (episode 74 “I'd Rather Not Talk About It”)", "", "", "", "", "");
			AddRow("parachuteInstructor_jim_002", "dream", "", "", "", "", "");
			AddRow("parachuteInstructor_jim_003", "reality", "", "", "", "", "");
			AddRow("parachuteInstructor_jim_004", "dream", "", "", "", "", "");
			AddRow("diver_jim_001", "Tout à commencer le jour où j'ai commencer ma formation de professeur d'éducation physique. Comme j'avais aussi un brevet de plongée, la marine nationale m'a recruter pour effectuer disons.. des OP. Des opérations spéciales.", "", "", "", "", "");
			AddRow("diver_jim_002", "Dream part", "", "", "", "", "");
			AddRow("diver_jim_003", "C'est là que la NASA m'a fait appel à moi pour tester les scaphandres en piscine.", "", "", "", "", "");
			AddRow("diver_jim_004", "Dream part", "", "", "", "", "");
			AddRow("fbiAgent_jim_001", "Après avoir été décoré par le président pour services rendus, j'ai reçu mon affectation dans les services secrets", "", "", "", "", "");
			AddRow("fbiAgent_jim_002", "In my early days as an FBI agent, I had the privilege of working alongside Special Agent Reynolds, a seasoned veteran in the bureau. He became my mentor and guide, offering me insights beyond the textbooks.", "", "", "", "", "");
			AddRow("fbiAgent_jim_003", "Those early days were filled with challenges, but they forged a tight-knit bond among my fellow agents and me. We were united by a shared mission and an unwavering dedication to making the world safer.", "", "", "", "", "");
			AddRow("fbiAgent_jim_004", "It was a dream come true", "", "", "", "", "");
			AddRow("indianAncestor_jim_001", "• Finding out he has Indian ancestors (episode 74 “I'd Rather Not Talk About It”)\n• Handling large boars in the jungle of Burma (episode 74 “I'd Rather Not Talk About It”, episode 86 “Canine Conundrum”)", "", "", "", "", "");
			AddRow("indianAncestor_jim_002", "dream", "", "", "", "", "");
			AddRow("indianAncestor_jim_003", "reality", "", "", "", "", "");
			AddRow("indianAncestor_jim_004", "dream", "", "", "", "", "");
			AddRow("newMexico_jim_001", "• Living in a tipi in New Mexico (episode 76 “The Lake”)\n• Seeing electric eels (episode 76 “The Lake”)", "", "", "", "", "");
			AddRow("newMexico_jim_002", "dream", "", "", "", "", "");
			AddRow("newMexico_jim_003", "reality", "", "", "", "", "");
			AddRow("newMexico_jim_004", "dream", "", "", "", "", "");
			AddRow("policeOfficer_jim_001", "• Directing interrogations (episode 90 “Wrong Exposure”)", "", "", "", "", "");
			AddRow("policeOfficer_jim_002", "dream", "", "", "", "", "");
			AddRow("policeOfficer_jim_003", "reality", "", "", "", "", "");
			AddRow("policeOfficer_jim_004", "dream", "", "", "", "", "");
			AddRow("richMariage_jim_001", "Married a jet-setting, rich heiress (PS2/Wii game: Quest for Infinity)", "", "", "", "", "");
			AddRow("richMariage_jim_002", "dream", "", "", "", "", "");
			AddRow("richMariage_jim_003", "reality", "", "", "", "", "");
			// richMariage is group 23, so its _004 row is at index 4 × 23 + 3 = 95, the last entry
			// of both lists.
			AddRow("richMariage_jim_004", "dream", "", "", "", "", "");
		}

		/// <summary>
		/// Returns the Row whose position in Rows equals the ID's position in rowIDs, or null after
		/// an error log if the ID is unknown. Matching is exact and case-sensitive. With duplicate
		/// IDs, IndexOf returns the first match. Example: "richMariage_jim_004" gives index 95 and
		/// returns Rows[95].
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			Row row = null;
			// Checking Contains first prevents IndexOf's -1 result from reaching the indexer,
			// which would throw ArgumentOutOfRangeException. It means the list is scanned twice on
			// a hit.
			if (!this.rowIDs.Contains(in_RowString))
			{
				// If the ID is null, string concatenation treats it as empty, so the logged name
				// appears as "".
				Debug.LogError((object)("\"" + in_RowString + "\" is not a member of the \"DiaryJim\" IDs enumeration."));
				// A miss is reported only through the log and the null result, so callers must
				// null-check before using the Row.
				return row;
			}

			row = this.Rows[this.rowIDs.IndexOf(in_RowString)];
			return row;
		}

		/// <summary>
		/// Adds to rowIDs and Rows together, which is what keeps their indexes aligned. No
		/// duplicate check is made, so a second row with an existing ID is stored but GetRow never
		/// returns it.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			this.rowIDs.Add(ID);
			this.Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

		/// <summary>
		/// Empties both lists at once so they stay the same length. After this, every GetRow call
		/// fails until AddRow is used again, because the constructor is not rerun.
		/// </summary>
		public void ClearRows()
		{
			this.rowIDs.Clear();
			this.Rows.Clear();
		}

		/// <summary>
		/// Holds the single DiaryJim. The runtime initializes its static readonly field once under
		/// the type-initialization lock, so threads reading Instance at the same time get the same
		/// object.
		/// </summary>
		private class NestedDB
		{
			public NestedDB()
			{
			}

			internal static readonly DiaryJim instance = new DiaryJim();
		}

		/// <summary>
		/// Always returns the same object, so rows added or cleared by one caller are visible to
		/// every other caller.
		/// </summary>
		public static DiaryJim Instance
		{
			get
			{
				return NestedDB.instance;
			}
		}
	}
}
