/*
 * Stores longer text rows under IDs such as "ch_00" and serves them through one lazily built
 * shared instance, with the same layout as ChNames. The constructor calls AddRow in sequence,
 * which appends the ID to rowIDs and a matching Row to Rows, so the two lists grow in step and
 * share indices. GetRow checks the ID with Contains, finds its index with IndexOf, and returns the
 * Row at that index. If the ID is absent, it logs through UnityEngine.Debug and returns null.
 * Because lookup takes the first index found, an ID added more than once always resolves to its
 * earliest row.
 */
using System;
using System.Collections.Generic;

namespace Translations
{
	/// <summary>
	/// Sealed, with a constructor that is private by default, so code outside the class can reach
	/// the table only through Instance and cannot build a second copy.
	/// </summary>
	public sealed class ChSynopsis : DB
	{
		/// <summary>
		/// Exposes _rowIDs under a property name. Assigning a new list here replaces the keys
		/// GetRow searches without touching Rows, so any replacement must keep the same count and
		/// order as Rows for index i to still name Rows[i].
		/// </summary>
		public List<string> rowIDs { get { return _rowIDs; } set { _rowIDs = value; } }
		/// <summary>
		/// Rows in the order AddRow received them. After construction it holds 39 entries, indices
		/// 0 to 38, and rowIDs holds the same number.
		/// </summary>
		public List<Row> Rows = new List<Row>();

		/// <summary>
		/// The same list object the rowIDs property returns and sets; both names are public and
		/// refer to one storage.
		/// </summary>
		public List<string> _rowIDs = new List<string>();

		/// <summary>
		/// Runs once, from NestedDB's field initializer. Each AddRow call takes the next index, so
		/// "ch_00" lands at 0, "ch_31" at 31, "ch_32" at 32 and "ch_60" at 33.
		/// </summary>
		ChSynopsis()
		{
			AddRow("ch_00", "2010. In an abandoned factory, a group of young adults and a professor fail to continue a fight started years before.", "2010. Dans une usine désaffectée, un groupe de jeunes adultes et un professeur échouent à continuer un combat commencé des années auparavant.", "2010. All'interno di una fabbrica abbandonata, un gruppo di giovani adulti e un professore non riescono più a portare avanti una lotta iniziata anni prima.", "2010. En una fábrica abandonada, un grupo de jóvenes adultos y un profesor fallan al continuar la pelea que empezaron años atrás.", "2010. W opuszczonej fabryce, grupa młodych dorosłych wraz z profesorem ponoszą porażkę w rozpoczętej lata temu walce.", "2010. Numa fábrica abandonada, um grupo de jovens adultos e um professor não conseguem continuar uma luta iniciada anos antes.");
			AddRow("ch_01", "2003. A schooler discovers a supercomputer and its host, a young virtual girl. However, there is an air of déjà vu about these events.", "2003. Un collégien découvre un superordinateur et son hôte, une jeune fille virtuelle. Cependant, un air de-déjà vu s'invite à ces évènements.", "2003. Un collegiale scopre un supercomputer e il suo ospite, una giovane fanciulla virtuale. Tuttavia, c'è una sensazione di déjà vu che avvolge questi eventi.", "2003. Un estudiante descubre un superordenador y su anfitriona, una joven chica virtual. Sin embargo, hay una sensación de déjà vu en estos eventos.", "2003. Uczeń odkrywa superkomputer oraz jego mieszkańca, młodą\u00A0wirtualną dziewczynę. Wydarzenia te zdają się\u00A0być dziwnie znajome.", "2003. Um estudante descobre um supercomputador e a sua hospedeira, uma jovem rapariga virtual. No entanto, há uma sensação de déjà vu sobre estes acontecimentos.");
			AddRow("ch_02", "Discovering friends he forgot, Jeremy starts to fight Xana, an evil AI who tries to eliminate them.", "Découvrant des amis dont il ne se souvenait pas, Jérémie commence à combattre Xana, une IA qui tente de les éliminer.", "Riscoprendo gli amici che aveva dimenticato, Jeremy inizia a combattere contro Xana, un'IA malvagia che intende far fuori tutti loro.", "Descubriendo a los amigos que olvidó, Jeremy empieza a luchar contra X.A.N.A., una IA malvada que intenta eliminarlos.", "Odkrywając zapomnianych przyjaciół, Jeremy rozpoczyna walkę\u00A0z Xaną, złą SI, która próbuje ich wyeliminować.", "Descobrindo amigos que esqueceu, Jeremy começa a lutar contra Xana, uma IA maléfica que tenta eliminá-los.");
			AddRow("ch_03", "2004. A year after the discovery of the supercomputer, Jeremy is still leading the fight to save Aelita from Xana's grasp.", "2004. Un an après la découverte du Supercalculateur, Jérémie mène toujours le combat pour sauver Aelita de l'emprise de Xana.", "2004. Un anno dopo la scoperta del supercomputer, Jeremy sta ancora combattendo per salvare Aelita dalle grinfie di Xana.", "2004. Un año tras el descubrimiento del superordenador, Jeremy aún encabeza la lucha para salvar a Aelita de las garras de X.A.N.A.", "2004. Po roku od odkrycia superkomputera, Jeremy dalej toczy walkę, aby uratować Aelitę\u00A0ze szponów Xany.", "2004. Um ano após a descoberta do supercomputador, Jeremy continua a liderar a luta para salvar a Aelita das garras de Xana.");
			AddRow("ch_04", "Worried about his sleepwalking, Jeremy tries to find clues in the forest. But the weather and an unwanted guest thwart his plans.", "Préoccupé par son somnambulisme, Jérémie tente de trouver des indices dans la forêt. Mais la météo et une invitée non désirée contrarient ses plans.", "Preoccupato dal suo sonnambulismo, Jeremy cerca di trovare indizi nel bosco. Ma il meteo e un ospite inatteso stravolgono i suoi piani.", "Preocupado por su sonambulismo, Jeremy intenta encontrar pistas en el bosque. Pero el tiempo y un invitado inesperado chafan sus planes.", "Zmartwiony swoim lunatykowaniem, Jeremy próbuje znaleźć\u00A0jakieś\u00A0wskazówki w lesie. Jednak przeszkadzają mu w tym pogoda oraz pewien nieproszony gość.", "Preocupado com o seu sonambulismo, Jeremy tenta encontrar pistas na floresta. Mas o tempo e um convidado indesejado contrariam os seus planos.");
			AddRow("ch_05", "Whether in the virtual or real world, Lyokowarriors are attacked from all sides by Xana's creatures.", "Que ce soit dans le monde virtuel ou réel, les Lyokoguerriers sont attaqués de toutes parts par les créatures de Xana.", "Che si tratti del mondo virtuale o di quello reale, i Guerrieri Lyoko sono attaccati su tutti i fronti dalle creature di Xana.", "Ya sea en el mundo virtual o en el real, los Guerreros de Lyoko reciben ataques de las criaturas de X.A.N.A. por todas partes.", "Zarówno w świecie wirtualnym, jak i prawdziwym, Wojownicy Lyoko są z każdej strony atakowani przez potwory Xany.", "Seja no mundo virtual ou real, os Guerreiros de Lyoko são atacados de todos os lados pelas criaturas da XANA.");
			AddRow("ch_06", "A dream assails Jeremy. What if things had been different?", "Un rêve assaille Jérémie. Et si les choses avaient été différentes ?", "Uno sogno assale Jeremy. E se le cose si fossero svolte diversamente?", "Un sueño asalta a Jeremy. ¿Y si las cosas hubiesen sido diferentes?", "Sny dręczą Jeremiego. A co by było, gdyby sprawy potoczyły się inaczej?", "Um sonho ataca o Jeremy. E se as coisas tivessem sido diferentes?");
			AddRow("ch_07", "Convinced that he will succeed in materializing Aelita, Jeremy rushes in with a solution too good to be true.", "Certain de réussir la matérialisation d'Aelita, Jérémie se précipite sur une solution trop belle pour être vraie.", "Certo di riuscire nella materializzazione di Aelita, Jeremy si affretta con una soluzione troppo bella per essere vera.", "Convencido de que logrará materializar a Aelita, Jeremy se apresura a sacar adelante una solución demasiado buena para ser verdad.", "Przekonany, że uda mu się\u00A0zmaterializować Aelitę, Jeremy decyduje się\u00A0na rozwiązanie, które wydaje się być zbyt łatwe, aby było prawdziwe.", "");
			AddRow("ch_08", "As the situation in Kadic grows worse for everyone, Jeremy tries once again to use the mysterious Frontier.", "Alors que la situation à Kadic empire pour tout le monde, Jérémie tente une nouvelle fois d'utiliser la mystérieuse frontière.", "Mentre nel Kadic la situazione peggiora per tutti, Jeremy prova a utilizzare la misteriosa Frontiera ancora una volta.", "A medida que la situación en Kadic empeora para todos, Jeremy intenta una vez más utilizar la misteriosa Frontera.", "Podczas gdy sytuacja w Kadic się coraz bardziej pogarsza, Jeremy próbuje po raz kolejny wykorzystać tajemniczą Granicę.", "");
			// Some arguments contain \n, so that text carries a line break inside the string. Rows
			// from here on also pass "" for the last four text arguments, which AddRow accepts
			// without checking.
			AddRow("ch_09", "Jeremy is caught in a trap that Xana started a long time ago, but what happens when the trap has a mind of its own?", "Jérémie est pris dans un piège que Xana à entamer depuis bien longtemps.\nMais que se passe-t-il quand le piège à une consience qui lui est propre ?", "", "", "", "");
			AddRow("ch_10", "With the help of two unexpected allies, Aelita is finally brought down to earth, but for how long?", "A l'aide de deux alliés inoppinés, Aelita est enfin materialisée sur terre!\nMais pour combien de temps?...\n", "", "", "", "");
			AddRow("ch_11", "As Aelita settles on Earth, a familiar house resurfaces.", "Tandis que Aelita s'installe sur Terre, une maison familière refait surface.", "", "", "", "");
			AddRow("ch_12", "Jeremy is Xana's target, but the intruder in his mind seems ready to protect him.", "Jérémie est la cible de Xana, mais l'intrus dans son esprit semble prêt à le protéger.", "", "", "", "");
			AddRow("ch_13", "Lisa is Jeremy's protector. The revelation turns the newly-formed group upside down.", "Lisa est la protectrice de Jérémie. La révélation chamboule le groupe nouvellement formé.", "", "", "", "");
			AddRow("ch_14", "The neural helmet is the key, and experiments are progressing well... Thus Kael was born.", "Le casque neuronal est la clef, et les expérimentations vont bon train... Ainsi naquit Kael.", "", "", "", "");
			AddRow("ch_15", "Xana pulls out his most impressive card, triggering a nuclear winter.", "Xana abat sa carte la plus impressionante en déclenchant un hiver nucléaire.", "", "", "", "");
			AddRow("ch_16", "Anthea is ready for the manifestation, but the wolf thwarts her plans.", "Anthéa est prête pour la matérialisation mais le loup contrarie ses plans.", "", "", "", "");
			AddRow("ch_17", "Aelita's dream wolf is back, but in a new form...", "Le loup des rêves d'Aelita est de retour, mais sous une nouvelle forme...", "", "", "", "");
			AddRow("ch_18", "Franz dies in a tragic accident. Or at least that's what we're led to believe.", "Franz meurt dans un accident tragique. Où c'est ce qui nous est laissé à penser.", "", "", "", "");
			AddRow("ch_19", "The Skidbladnir is developed while the Lyoko Warriors meet Kael.", "Le Skidbladnir est mis au point tandis que les LyokoGuerriers font la connaissance de Kael.", "", "", "", "");
			AddRow("ch_20", "Kael is back with Simone, but an attack disturbs them at the worst possible moment.", "Kael est de retour auprès de Simone, mais une attaque les dérange au pire moment.", "", "", "", "");
			AddRow("ch_21", "Disturbed by her visions, Aelita discovers that the Red Phoenix is \u200B\u200Battacking Kael and kidnaps Anthea for good.", "Troublée par ses visions, Aelita découvre que la Red Phoenix s'attaque à Kael et kidnappe Anthéa pour de bon.", "", "", "", "");
			AddRow("ch_22", "William is back, and so is Hervé. But which one is real? Kael is the only one who can decide.", "William est de retour, et Hervé aussi. Mais lequel est vrai? Kael est le seul en mesure de décider.", "", "", "", "");
			AddRow("ch_23", "Kael merges Blue and Orange RTTP, much to Jeremy's dismay.", "Kael fusionne le FENLEREN Bleu et le FENLEREN Orange, pour le plus grand malheur de Jérémie.", "", "", "", "");
			AddRow("ch_24", "It's time to travel to the past, but Kael and Xana come into conflict.\nThe journey brings its share of revelations, and a mysterious Kankrelat appears on the rope of time.", "Il est temps de voyager dans le passé, mais Kael et Xana rentrent en conflit.\nLe voyage amène son lot de révélations et un mystérieux Kankrelat apparait sur la corde du temps.", "", "", "", "");
			AddRow("ch_25", "The pre-programmed Kankrelat returns to correct the timeline, but Jeremy doesn't think so...", "Le Kankrelat pré-programmé est de retour pour corriger la ligne temporelle, mais Jérémie n'est pas de cet avis...", "", "", "", "");
			AddRow("ch_26", "Since Yumi's accident, Odd and Aelita have been forced to leave Ulrich out of the group.", "Depuis l'accident de Yumi, Odd et Aelita se voient contraints de laisser Ulrich hors du groupe.", "", "", "", "");
			AddRow("ch_27", "In 1988, Lisa revolutionized quantum travel. Twenty years later, Kael revolutionized time stopping.", "En 1988, Lisa révolutionne le voyage quantique. Vingts ans plus tard, Kael révolutionne l'arrêt temporel.", "", "", "", "");
			AddRow("ch_28", "Having fallen into the limbo of Red Phoenix, Simone attacks the foundations of Carthage in 2077", "Tombée dans les limbes de la Red Phoenix, Simone s'attaque aux fondations de Carthage en 2077", "", "", "", "");
			AddRow("ch_29", "Distraught by Red's visions, Simone tells Franz her biggest secret. The Lyokowarriors remain convinced, however, that they can destroy Xana.", "Affolée par les visions de Red, Simone apprends à Franz son plus grand secret. Les LyokoGuerriers restent cependant convaincus de pouvoir détruire Xana.", "", "", "", "");
			AddRow("ch_30", "Jeremy & Yumi's death paralyzes Aelita, and the group is at a loss as to what to do next. Hope lies in an abandoned Replika.", "La mort de Jérémie et Yumi paralyse Aelita alors que le groupe ne sait plus que faire. Un espoir réside dans un Replika abandonné.", "", "", "", "");
			AddRow("ch_31", "Ulrich, the only survivor, has to face his demons for 50 years.", "Ulrich, seul survivant, doit faire face à ses démons durant 50 ans.", "", "", "", "");
			// "ch_32" exists only in this table; ChNames has no row with that ID, so using this
			// one ID against both tables returns a row here but a logged error and null from
			// ChNames.
			AddRow("ch_32", "Epilogue. Despite the Blue FENLEREN, Ulrich is now alone and dealing with the new government in place; Kael has achieved his ultimate goal of complementarity.", "Épilogue. Malgré le FENLEREN Bleu, Ulrich est désormais seul et compose avec le nouveau gouvernement en place, Kael à réussi son objectif final de complémentarité. ", "", "", "", "");
			AddRow("ch_60", "1975. In Geneva, a team of scientists meet to seal their participation in a secret extra-governmental project. Code name: Carthage.", "1975. A Genève, une équipe de scientifiques se rencontre pour sceller leur participation à un projet extra-gouvernemental secret. Nom de code: Carthage.", "", "", "", "");
			AddRow("ch_61", "1978. Waldo is a brilliant scientist assigned to Project Carthage. But the departure of his boss puts him in a difficult position.", "1978. Waldo est un brillant scientifique affecté au projet Carthage. Mais le départ de son chef le met dans une position difficile.", "", "", "", "");
			AddRow("ch_62", "-", "-", "", "", "", "");
			// Second use of "ch_61" (index 36), followed on the next line by a second "ch_62"
			// (index 37). AddRow accepts them, but GetRow("ch_61") returns Rows[34] and
			// GetRow("ch_62") returns Rows[35], because IndexOf stops at the first match; these
			// two later rows are reached only by indexing Rows directly.
			AddRow("ch_61", "-", "-", "", "", "", "");
			AddRow("ch_62", "-", "-", "", "", "", "");
			AddRow("ch_63", "-", "-", "", "", "", "");
		}

		/// <summary>
		/// Returns the Row whose ID equals in_RowString under ordinal, case-sensitive comparison,
		/// or null. Example: "ch_60" passes Contains, IndexOf gives 33, and Rows[33] comes back.
		/// Each lookup scans rowIDs linearly, up to twice.
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			Row row = null;

			// Guard for unknown IDs: "CH_00" fails because the comparison is case-sensitive, and a
			// null argument fails because the constructor adds no null ID.
			if (!rowIDs.Contains(in_RowString))
			{
				// Reports the miss with this table's name in the message, then returns the
				// still-null row; no exception is thrown, so the caller must handle null.
				UnityEngine.Debug.LogError("\"" + in_RowString + "\" is not a member of the \"" + "ChSynopsis" + "\" IDs enumeration.");
				return row;
			}

			// Indexing Rows with a position taken from rowIDs relies on both lists having been
			// filled and cleared together; IndexOf returns the first match, so duplicate IDs
			// resolve to their earliest row.
			row = Rows[rowIDs.IndexOf(in_RowString)];

			return row;
		}

		/// <summary>
		/// Adds one entry at the end of both lists. The ID goes into rowIDs, and the Row built from
		/// the ID and the six text arguments, in the order given, goes into Rows at the same index;
		/// no duplicate or empty check is made.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			// Both appends happen together here. Adding to only one of the lists anywhere else
			// would shift every later ID-to-row pairing by one.
			rowIDs.Add(ID);
			Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

		/// <summary>
		/// Resets the table to empty by clearing both lists in one call. Afterwards GetRow logs and
		/// returns null for every ID, and nothing refills the table, since the constructor runs
		/// only once for the single instance.
		/// </summary>
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}

		/// <summary>
		/// Returns the one instance held by NestedDB; the first read triggers construction, which
		/// adds all 39 rows before the value is returned.
		/// </summary>
		public static ChSynopsis Instance { get { return NestedDB.instance; } }

		/// <summary>
		/// Private holder for the single instance; nothing outside ChSynopsis can name it, so
		/// Instance is its only reader.
		/// </summary>
		private class NestedDB
		{
			/// <summary>
			/// Set once by the runtime's type initialization for NestedDB, which is guarded against
			/// concurrent first access, and readonly, so it cannot be reassigned afterwards.
			/// </summary>
			internal static readonly ChSynopsis instance = new ChSynopsis();
		}
	}
}
