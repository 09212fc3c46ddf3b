/*
 * Builds one in-memory table of localized diary text and returns rows by string ID. The private
 * constructor fills two parallel lists through AddRow: one of IDs and one of Row objects. GetRow
 * finds an ID's position in the first list and reads the Row at that position in the second. The
 * only instance sits in a static readonly field of the nested NestedDB class and is reached
 * through Instance, so the constructor's rows are added once. ClearRows empties both lists
 * together, and nothing in this class refills them afterward.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
	/// <summary>
	/// Sealed with a private constructor, so the object NestedDB creates is the only DiaryDalrenor
	/// there is.
	/// </summary>
	public sealed class DiaryDalrenor : DB
	{
		/// <summary>
		/// Wraps _rowIDs. Assigning a new list here leaves Rows untouched, so that list must hold
		/// the same IDs in the same order as Rows; otherwise GetRow returns the wrong row or
		/// indexes past the end of Rows.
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
		/// Rows[i] belongs to the ID at index i of _rowIDs. Both lists are public, so any direct
		/// edit has to change them in step.
		/// </summary>
		public List<Row> Rows = new List<Row>();
		/// <summary>
		/// Holds IDs in insertion order. Lookups scan this list linearly, so their cost grows with
		/// the number of rows.
		/// </summary>
		public List<string> _rowIDs = new List<string>();

		/// <summary>
		/// Runs only from NestedDB's field initializer and adds 25 rows, in the order written.
		/// Every call passes an empty string as the last text column.
		/// </summary>
		private DiaryDalrenor ()
		{
			// The ID diaryName does not follow the _dalrenor_NNN pattern, so a caller has to ask for
			// it by its exact name.
			AddRow("diaryName", "Diary of Dalrenor", "Journal de Dalrenor", "Diario di Dalrenor", "Diario de Dalrenor", "Dziennik Kawy", "");
			// Most IDs share a date prefix and are numbered from 001 within it. For example, the
			// four December 2017 rows run from _dalrenor_001 to _dalrenor_004 and sit at indexes 1
			// to 4, after diaryName at index 0.
			AddRow("kdiaryDecember2017_dalrenor_001", "\"December 8th, 2017\"", "\"8 Décember 2017\"", "\"8 dicembre 2017\"", "\"8 de diciembre de 2017\"", "\"8 grudnia 2017\"", "");
			AddRow("kdiaryDecember2017_dalrenor_002", "Met the player after using the scanners.\nPresence of Lyokowarriors in bad shape.\nTalk about LyokoConquerors: Check", "Ai rencontré le joueur suite à une utilisation des scanners.\nPrésence de Lyokoguerriers mal en point.\nParler de LyokoConquerors: Check", "Ho incontrato il giocatore dopo aver utilizzato gli scanner.\nPresenza di Guerrieri Lyoko in pessime condizioni.\nParlare di LyokoConquerors: Fatto", "Encontré al jugador tras usar los escáneres.\nPresencia de Guerreros de Lyoko en mala forma.\nHablar sobre LyokoConquerors: Hecho", "Spotkałem gracza po użyciu skanera.\nObecność Wojowników Lyoko w słabym stanie.\nRozmowa o LyokoConquerors: Check.", "");
			AddRow("kdiaryDecember2017_dalrenor_003", "Need to find more items of the future to show them to the player.", "Il faut trouver d'autres objets du futur pour les montrer au joueur.", "Devo trovare più elementi del futuro da far vedere al giocatore.", "Necesito encontrar más elementos del futuro que enseñarle al jugador.", "Muszę znaleźć\u00A0więcej przedmiotów z przyszłości, żeby móc pokazać\u00A0je graczowi.", "");
			AddRow("kdiaryDecember2017_dalrenor_004", "Note: need to buy more tea.", "Note: besoin de racheter du thé.", "Nota: c'è bisogno di comprare più tè.", "Nota: tengo que comprar más té.", "Notka: muszę kupić\u00A0więcej herbaty.", "");
			// The June 2019 group also has four rows, 001 to 004, at indexes 5 to 8.
			AddRow("kdiaryJune2019_dalrenor_001", "\"June 9th, 2019\"", "\"9 Juin 2019\"", "\"9 giugno 2019\"", "\"9 de junio de 2019\"", "\"9 czerwca 2019\"", "");
			AddRow("kdiaryJune2019_dalrenor_002", "Had to move one of my shelves of secret chests to the new boiler secret room.\nIt was damn heavy...", "Ai effectuer le déménagement de l'une de mes étagères de coffres à secrets dans la chaufferie.\nC'était sacrément lourd...", "Ho dovuto spostare uno dei miei scaffali dei bauli segreti nella nuova stanza segreta della caldaia.\nEra davvero pesante...", "He tenido que mover una de mis estanterías de cofres secretos a la nueva sala de calderas secreta.\nPesaba un montón.", "Musiałem przenieść\u00A0jedną z moich półek z tajnymi skrzyniami do nowego sekretnego pokoju w kotłowni.\nByła cholernie ciężka...", "");
			AddRow("kdiaryJune2019_dalrenor_003", "Lost the key to the special trunk.\nWell worth the customization...", "Dans la précipitation, ai perdu la clef du coffre spécial.\nCa valait bien le coup de le personnaliser...", "Ho perso la chiave dello scrigno speciale.\nNe è valsa la pena personalizzarlo...", "He perdido la llave del cofre especial.\nHa valido la pena la personalización...", "Zgubiłem klucz do specjalnej skrzyni.\nTyle było z jej customizacji...", "");
			AddRow("kdiaryJune2019_dalrenor_004", "I should stop drinking so much soda. Not good for the digestion...", "Faudrait que j'arrête de boire autant de soda. Pas bon pour la digestion...", "Dovrei smettere di bere così tanta soda. Non è il massimo per la digestione...", "Debería parar de beber tanta soda. No es bueno para la digestión...", "Powinienem przestać pić tyle napojów gazowanych. Nie służy to mojemu żołądkowi...", "");
			// The November 2020 group is the longest, with seven rows numbered 001 to 007.
			AddRow("kdiaryNovember2020_dalrenor_001", "\"November 22nd, 2020\"", "\"22 Novembre 2020\"", "\"22 novembre 2020\"", "\"22 de noviembre de 2020\"", "\"22 listopada 2020\"", "");
			AddRow("kdiaryNovember2020_dalrenor_002", "Spotted a glitch in the plant's boiler room. Established a security perimeter and created a half-copy of the initial model.", "Ai repérer un glitch dans la salle de la chaufferie de l'usine. Etablissement d'un périmètre de sécurité et création d'une semie copie du modèle initial.", "Ho trovato un glitch nella zona caldaie della fabbrica. Ho stabilito un perimetro di sicurezza e ho creato una semi-copia del modello iniziale.", "He encontrado un glitch en la sala de calderas de la fábrica. He establecido un perímetro de seguridad y creado una semi-copia del modelo inicial.", "Zauważyłem glitcha w kotłowni. Zabezpieczyłem teren i utworzyłem pół-kopię oryginalnego modelu.", "");
			AddRow("kdiaryNovember2020_dalrenor_003", "Found a prototype of a lever from 2018.\nApparently the creator of the game likes hidden systems.", "Ai trouver le prototype d'un levier datant de 2018.\nApparemment le créateur aime bien les systèmes un peu planqués.", "Ho trovato un prototipo di una leva del 2018.\nApparentemente, sembra che al creatore del gioco piacciano i sistemi nascosti.", "He encontrado un prototipo de una palanca de 2018.\nAparentemente, al creador del juego le gustan los sistemas ocultos.", "Znalazłem prototyp dźwigni z 2018 roku.\nNajwyraźniej twórca gry lubi ukryte systemy.", "");
			AddRow("kdiaryNovember2020_dalrenor_004", "Where is the final lever now?", "Où se trouve le levier final maintenant ?", "Dov'è la leva finale ora?", "¿Dónde está la palanca final ahora?", "Gdzie jest teraz ostatnia dźwignia?", "");
			AddRow("kdiaryNovember2020_dalrenor_005", "Sidenote: Does not support save system.\nTexture and modeling to be improved...", "Note: Ne supporte pas le système de sauvegarde.\nTexture et modélisation à revoir...", "Nota a margine: Non supporta il sistema di salvataggio.\nTexture e modellistica da rivedere...", "Nota al margen: No soporta sistema de guardado.\nTexturas y modelado por revisar...", "Notka: Nie wspieramy systemu zapisu.\nTekstury i modele - do poprawy...", "");
			AddRow("kdiaryNovember2020_dalrenor_006", "And does collide with the desk 3D mesh...\nIt's primitive...", "Et entre en collision avec le modèle 3D du pupitre...\nC'est primitif...", "E si compenetra con il modello 3D della console...\nÈ grezzo...", "Y entra en colisión con el modelo 3D del pupitre...\nEs primitivo...", "I nachodzi na model 3D biurka...\nPrymitywne...", "");
			AddRow("kdiaryNovember2020_dalrenor_007", "Anomaly investigation to continue next month.", "Poursuite de l'enquête sur les anomalies le mois prochain.", "L'indagine sulle anomalie verrà ripresa il mese prossimo.", "Investigación de anomalías pendiente para el próximo mes.", "Badanie anomalii zostanie kontynuowane w następnym miesiącu.", "");
			// The December 2022 group has only three _dalrenor_ rows, 001 to 003.
			AddRow("kdiaryDecember2022_dalrenor_001", "\"December 10th, 2022\"", "\"10 Décembre 2022\"", "\"10 dicembre 2022\"", "\"10 de diciembre de 2022\"", "\"20 grudnia 2022\"", "");
			AddRow("kdiaryDecember2022_dalrenor_002", "Made good progress on Operation Yellow Sky.\nI've got a lead... But it's risky.", "Ai effectué de bons progrès sur l'opération 'Ciel Jaune'.\nJ'ai une piste... Mais c'est risqué.", "Ho fatto ottimi progressi sull'operazione Cielo Giallo.\nHo una pista... Ma è rischiosa.", "He hecho buen progreso en la Operación Cielo Amarillo.\nTengo una pista... Pero es arriesgado.", "Spory postęp w operacji \"Żółte Niebo\".\nMam trop... ale jest ryzykowny.", "");
			AddRow("kdiaryDecember2022_dalrenor_003", "I'll try that in the next few days.", "Je tenterais ça dans les jours à venir.", "Nei prossimi giorni andrò fino in fondo.", "Intentaré eso en los próximos días.", "Spróbuję go zbadać w ciągu następnych kilku dni.", "");
			// This ID uses noteB in place of dalrenor, so building a _dalrenor_NNN key never
			// reaches it. Ask for it by its exact name.
			AddRow("kdiaryDecember2022_noteB_001", "Note: Provide an emergency space in case of a fall into the white space.", "Note: Prévoir un espace de secours en cas de chute dans l'espace blanc.", "Nota: fornire uno spazio di emergenza in caso di caduta nello spazio bianco.", "Nota: Proveer un espacio de emergencia en caso de caída al espacio blanco.", "Notka: Zapewnić zabezpieczenie w razie upadku do białej otchłani.", "");
			// noteA and the four findMe IDs have no date prefix and must also be looked up by
			// exact name.
			AddRow("noteA", "Note: hideaways in places like this are nice.\nTo be repeated.", "Note: les planques dans ce genre d'endroits sont agréables.\nA refaire.", "Nota: i nascondigli in posti come questo sono carini.\nDa ripetere.", "Nota: los escondites de este estilo son bonitos.\nRepetir esto.", "Notka: kryjówki w miejscach takie jak to, są fajne.\nTrzeba to powtórzyć.", "");
			AddRow("findMe", "You still haven't destroyed the Replikas ?", "Vous n'avez toujours pas détruit les Replikas ?", "Non hai ancora distrutto le replike?", "¿Aún no has destruído las Replikas?", "Dalej nie zniszczyłeś Replik?", "");
			AddRow("findMeA", "Destroying the replikas is just the beginning.", "La destruction des replikas n'est qu'un début.", "Distruggere le replike è solo l'inizio.", "Destruir las Replikas es el principio.", "Zniszczenie replik to dopiero początek.", "");
			AddRow("findMeB", "There must be glitches somewhere...", "Il doit bien y avoir des glitchs quelque part...", "Ci devono essere dei glitch da qualche parte...", "Debe haber glitches en alguna parte.", "Gdzieś\u00A0tu muszą być\u00A0glitche...", "");
			AddRow("findMeC", "Move around!", "Deplacez-vous !", "Datti da fare!", "¡Muévete!", "Poruszaj się\u00A0po okolicy!", "");
		}

		/// <summary>
		/// Returns the Row at the same index as in_RowString in rowIDs, or logs an error and
		/// returns null when the ID is absent. Matching uses ordinal string equality, so case must
		/// match. If an ID appears twice, IndexOf finds the first one. Example:
		/// "kdiaryJune2019_dalrenor_001" is at index 5, so Rows[5] is returned.
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			Row row = null;
			// The guard keeps IndexOf from returning -1, which would make the indexer throw
			// ArgumentOutOfRangeException. It costs a second linear scan of the list.
			if (!this.rowIDs.Contains(in_RowString))
			{
				// A null ID concatenates as empty text, so the message then shows two quotes with
				// nothing between them.
				Debug.LogError((object)("\"" + in_RowString + "\" is not a member of the \"DiaryDalrenor\" IDs enumeration."));
				// A missing ID does not throw, so callers must check the result for null.
				return row;
			}

			row = this.Rows[this.rowIDs.IndexOf(in_RowString)];
			return row;
		}

		/// <summary>
		/// Appends to both lists in one step, which keeps rowIDs[i] matched to Rows[i]. It does not
		/// check for an existing ID, so a repeated ID adds a second row that GetRow can never
		/// return.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			this.rowIDs.Add(ID);
			this.Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

		/// <summary>
		/// Clears both lists so they stay aligned. Afterwards every GetRow call logs an error and
		/// returns null until rows are added again, because the constructor that filled them does
		/// not run a second time.
		/// </summary>
		public void ClearRows()
		{
			this.rowIDs.Clear();
			this.Rows.Clear();
		}

		/// <summary>
		/// Holds the single instance. The runtime runs a static readonly initializer once under its
		/// type-initialization lock, so concurrent first reads of Instance get the same object.
		/// </summary>
		private class NestedDB
		{
			public NestedDB()
			{
			}

			internal static readonly DiaryDalrenor instance = new DiaryDalrenor();
		}

		/// <summary>
		/// Every access returns the same object, so a ClearRows or AddRow call made by one caller
		/// is seen by all others.
		/// </summary>
		public static DiaryDalrenor Instance
		{
			get
			{
				return NestedDB.instance;
			}
		}
	}
}
