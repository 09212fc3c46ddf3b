/*
 * Builds one shared, in-memory table of display texts for items, objects, doors and places. Each
 * row is keyed by a string ID and holds one text per language slot, in the order en, fr, it, es,
 * pl, pt. The private constructor fills the table with 492 AddRow calls, and the nested holder
 * class creates the single instance that Instance returns. Two public lists stay index-aligned:
 * rowIDs[i] is the ID of Rows[i], because AddRow appends to both in the same call. GetRow turns an
 * ID into that index by linear search and returns the matching row, or logs an error and returns
 * null; ClearRows empties both lists together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
    /// <summary>
    /// Sealed subclass of DB. Its only constructor is private, and the only call to it is in
    /// NestedDB. Code outside this class can therefore reach an Inventory only through Instance.
    /// Every caller works on the same two lists, so a change made by one caller through ClearRows,
    /// AddRow, Rows or the rowIDs setter is seen by all the others.
    /// </summary>
    public sealed class Inventory : DB
    {
        /// <summary>
        /// Public wrapper around _rowIDs: get returns the field and set replaces it, so rowIDs and
        /// _rowIDs always name the same list object. GetRow and AddRow go through this property, so
        /// after a set they search and append to the new list while Rows stays unchanged. GetRow
        /// relies on rowIDs[i] naming Rows[i], so an assigned list must hold the same IDs in the
        /// same order. For example, if index 0 were missing, "book_sinoJapanWars" would move from
        /// index 2 to 1, and GetRow would return Rows[1], the row just before the one asked for.
        /// </summary>
        public List<string> rowIDs {set { _rowIDs = value; } get { return _rowIDs; }}
		/// <summary>
		/// One Row per AddRow call, in call order, so Rows[i] is built from the call whose ID is
		/// rowIDs[i]. The list is created at its declaration, so it exists before the constructor
		/// body starts adding. It is public and mutable: inserting or removing entries here without
		/// the same change in rowIDs shifts the index mapping that GetRow uses for every later
		/// entry.
		/// </summary>
		public List<Row> Rows = new List<Row>();
		/// <summary>
		/// Backing list for rowIDs. Field initialisers run before the constructor body, so this
		/// list is empty but not null when the first AddRow call reaches rowIDs.Add. Without this
		/// initialiser, that first Add would throw a NullReferenceException during construction.
		/// Because the field is public, writes through it and through rowIDs change the same list.
		/// </summary>
		public List<string> _rowIDs = new List<string>();

        /// <summary>
        /// Private constructor that fills the whole table from string literals; nothing is read
        /// from disk or from other classes. The order of the calls fixes each row's index: the
        /// first call gets 0 and each later call is one higher. With 492 calls, the last row,
        /// flowerDESCR, lands at 491 and both lists end with Count 492. The constructor runs inside
        /// NestedDB's type initialisation, so an exception thrown here would reach callers as a
        /// TypeInitializationException when Instance is read, and every later read of Instance
        /// would throw the same way.
        /// </summary>
        private Inventory()
        {
            // Each AddRow call passes the ID first and then six texts in the positional order en,
            // fr, it, es, pl, pt. Every call in this constructor passes "" as the sixth text. This
            // first row lands at index 0 in both lists. The rows are neither sorted nor grouped
            // for lookup, because GetRow scans linearly; their order only decides each row's
            // index.
            AddRow("book_punicWars",
                "Punic Wars",
				"Guerres Puniques",
				"Le Guerre Puniche",
				"Las Guerras Púnicas",
				"Wojny Punickie",
				""
			);

            // An item's description is a separate row whose ID is the item's ID plus the suffix
            // "DESCR": here book_punicWars is at index 0 and book_punicWarsDESCR at index 1.
            // Nothing in this class links the two rows, so getting a name and its description
            // takes two GetRow calls with two exact IDs. A suffix built with different case, such
            // as "Descr", finds no row.
            AddRow("book_punicWarsDESCR",
                "Useful to decode virtual worlds hearts passwords",
				"Utile pour décoder les mots de passe des coeurs de mondes virtuels",
				"Utile per decodificare le password per i nuclei dei mondi virtuali",
				"Útil para descodificar las contraseñas de los núcleos de los mundos virtuales",
				"Przydatne w dekodowaniu haseł do rdzeni światów wirtualnych",
				""
			);

            AddRow("book_sinoJapanWars",
                "Sino-Japan Conflicts",
				"Conflits Sino-Japonais",
				"Conflitti Sino-Giapponesi",
				"Conflictos Sino-Japoneses",
				"Konflikty Chińsko-Japońskie",
				""
			);
			
			// Index 3. In this opening run, items sit at even indexes and their descriptions at
			// the next odd index (0 and 1, 2 and 3, and so on through archivesFolder at 42 and
			// 43). The run breaks at notebook, index 44, which has no description right after it.
			// A description's position can therefore never be worked out from its item's index;
			// only a lookup by ID finds it.
			AddRow("book_sinoJapanWarsDESCR",
                "Useful to decode virtual worlds hearts passwords",
				"Utile pour décoder les mots de passe des coeurs de mondes virtuels",
				"Utile per decodificare le password per i nuclei dei mondi virtuali",
				"Útil para descodificar las contraseñas de los núcleos de los mundos virtuales",
				"Przydatne w dekodowaniu haseł do rdzeni światów wirtualnych",
				""
			);

            AddRow("book_africaWars",
                "Battles of Ancient Africa",
				"Batailles de l'Afrique Ancienne",
				"Battaglie dell'Africa Antica",
				"Batallas de la Antigua África",
				"Bitwy Starożytnej Afryki",
				""
			);
			
			AddRow("book_africaWarsDESCR",
                "Useful to decode virtual worlds hearts passwords",
				"Utile pour décoder les mots de passe des coeurs de mondes virtuels",
				"Utile per decodificare le password per i nuclei dei mondi virtuali",
				"Útil para descodificar las contraseñas de los núcleos de los mundos virtuales",
				"Przydatne w dekodowaniu haseł do rdzeni światów wirtualnych",
				""
			);

            AddRow("book_mayanWars",
                "Mayans Warfare",
				"Batailles Maya",
				"Guerra dei Maya",
				"Batallas Mayas",
				"Wojny Majów",
				""
			);
			
			AddRow("book_mayanWarsDESCR",
                "Useful to decode virtual worlds hearts passwords",
				"Utile pour décoder les mots de passe des coeurs de mondes virtuels",
				"Utile per decodificare le password per i nuclei dei mondi virtuali",
				"Útil para descodificar las contraseñas de los núcleos de los mundos virtuales",
				"Przydatne w dekodowaniu haseł do rdzeni światów wirtualnych",
				""
			);

            AddRow("book_vikingTales",
                "Viking Tales",
				"Histoires Viking",
				"Leggende dei vichinghi",
				"Leyendas Vikingas",
				"Opowieści Wikingów",
				""
			);

            AddRow("book_vikingTalesDESCR",
                "Useful to improve some parts of the skidbladnir",
				"Utile pour améliorer certaines parties du skid",
				"Utile per alcune parti della Skidbladnir",
				"Útil para mejorar algunas partes del Skidbladnir",
				"Przydatne w ulepszaniu niektórych części Skidbladnira",
				""
			);

            AddRow("book_julesVernes",
                "20 000 leagues under the sea",
				"20 000 lieues sous les mers",
				"20.000 leghe sotto i mari",
				"20.000 Leguas de Viaje Submarino",
				"20 000 mil podmorskiej żeglugi",
				""
			);

            AddRow("book_julesVernesDESCR",
                "Useful to code navskids",
				"Utile pour coder les navskids",
				"Utile per codificare le Navskid",
				"Útil para programar los NavSkids",
				"Przydatne w kodowaniu navkidów",
				""
			);

            // Worked lookup: this is the 13th AddRow call, so GetRow("book_mobyDick") finds the ID
            // at rowIDs index 12 and returns Rows[12]. The five non-empty slots all hold the same
            // title, yet each is passed separately. AddRow has no optional parameters, so every
            // language slot must be supplied, even when the text does not change between
            // languages.
            AddRow("book_mobyDick",
                "Moby Dick",
				"Moby Dick",
				"Moby Dick",
				"Moby Dick",
				"Moby Dick",
				""
			);

            AddRow("book_mobyDickDESCR",
                "Useful to code the skidbladnir",
				"Utile pour coder le skidbladnir",
				"Utile per codificare la Skidbladnir",
				"Útil para programar el Skidbladnir",
				"Przydatne w kodowaniu Skidbladnira",
				""
			);

            AddRow("book_redOctober",
                "The Hunt for Red October",
				"Octobre Rouge",
				"Caccia a Ottobre Rosso",
				"La Caza del Octubre Rojo",
				"Polowanie na Czerwony Październik",
				""
			);

            AddRow("book_redOctoberDESCR",
                "Useful to code the garageSkid",
				"Utile pour coder le garageSkid",
				"Utile per codificare l'hangar della Skid",
				"Útil para programar el Hangar del Skid",
				"Przydatne w kodowaniu garażu skida",
				""
			);

            AddRow("book_ants",
                "our friends, ants",
				"nos amies les fourmis",
				"Nostre amiche, le formiche",
				"Nuestras amigas, las hormigas",
				"nasi przyjaciele, mrówki",
				""
			);

            AddRow("book_antsDESCR",
                "Useful to code the marabounta",
				"Utile pour coder la marabounta",
				"Utile per codificare il marabounta",
				"Útil para programar la marabunta",
				"Przydatne w kodowaniu marabunty",
				""
			);

            AddRow("book_crayManual",
                "Supercomputer Manual",
				"Manuel du Supercalculateur",
				"Manuale del Supercomputer",
				"Manual del Superordenador",
				"Instrukcja Superkomputera",
				""
			);

            // A single "-" fills every slot here, and many rows below do the same. It is an
            // ordinary one-character string, so GetRow returns a row whose texts are "-", not
            // empty strings. A caller that wants to hide such rows has to compare against "-"; a
            // null check or an empty check does not catch them.
            AddRow("book_crayManualDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("book_greekAlphabet",
                "Initiation to Greek Alphabet",
				"Initiation à l'alphabet grec",
				"Avvio all'alfabeto greco",
				"Iniciación al Alfabeto Griego",
				"Wstęp do alfabetu greckiego",
				""
			);

            AddRow("book_greekAlphabetDESCR",
                "Useful to choose supercomputer quantum circuits",
				"Utile pour choisir les circuits quantiques du supercalculateur",
				"Utile per scegliere i circuiti quantistici del Supercomputer",
				"Útil para elegir circuitos cuánticos del superordenador",
				"Przydatne przy wyborze obwodów kwantowych do superkomputera",
				""
			);

            AddRow("book_dragonTales",
                "Dragon Tales",
				"Histoires de Dragons",
				"Storie di Draghi",
				"Historias de Dragones",
				"Smocze Opowieści",
				""
			);

            AddRow("book_dragonTalesDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("book_studentManual",
                "Student manual",
				"Manuel de l'étudiant",
				"Manuale dello studente",
				"Manual del estudiante",
				"Przewodnik Ucznia",
				""
			);

            AddRow("book_studentManualDESCR",
                "Notes on Kadic Academy and its occupants",
				"Notes sur l'école Kadic et ses occupants",
				"Note sull'Accademia Kadic e i suoi occupanti",
				"Notas sobre la Academia Kadic y sus ocupantes",
				"Opis Szkoły Kadic oraz jej pracowników",
				""
			);

            AddRow("book_carthageProject",
                "Project Carthage manual",
				"Manuel du Projet Carthage",
				"Manuale progetto Cartagine ",
				"Manual del Proyecto Cartago",
				"Dokumentacja Projektu Kartagina",
				""
			);

            AddRow("book_carthageProjectDESCR",
                "Notes on Project Carthage and its employees",
				"Notes sur le Projet Carthage et ses collaborateurs",
				"Note sul progetto Cartagine e i suoi lavoratori",
				"Notas sobre el Proyecto Cartago y sus integrantes",
				"Opis Projektu Kartagina oraz pracowników biorących w nim udział",
				""
			);

            AddRow("book_sumoMag",
                "sumo mag",
				"sumo mag",
				"Rivista di sumo",
				"Revista de Sumo",
				"magazyn sumo",
				""
			);

            AddRow("book_sumoMagDESCR",
                "The favorite magazine of jim, mostly made of comic strips",
				"Le magazine préféré de Jim, essentiellement composé de bande dessinées",
				"La rivista preferita di Jim: per la maggior parte è un fumetto",
				"La revista favorita de Jim, principalmente compuesta de tiras cómicas",
				"ulubiony magazyn Jima, składa się\u00A0głównie z krótkich komiksów",
				""
			);

            // Prefixes such as comicBook_, book_, cd_, fd_, drink_ and food_ are just characters
            // of the ID. GetRow compares whole strings only, so nothing in this class groups,
            // filters or lists rows by prefix. Renaming a prefix here breaks every lookup that
            // still uses the old full ID, because GetRow then logs an error and returns null for
            // it.
            AddRow("comicBook_superpion1",
                "Superpion VOL. 1",
				"Superpion VOL. 1",
				"Superpion VOL. 1",
				"Superpion VOL. 1",
				"Superpion VOL. 1",
				""
			);

            AddRow("comicBook_superpion1DESCR",
                "A comic strip about Superpion, a supervisor who becomes a superhero.",
				"Une bande dessinée sur Superpion, un surveillant qui devient un super-héros.",
				"Un fumetto su Superpion, un supervisore che diventa un supereroe.",
				"Un cómic sobre Superpion, un supervisor que se convierte en superhéroe.",
				"Komiks o Superpionie, superwizorze, który stał się superbohaterem.",
				""
			);

            AddRow("comicBook_superpion2",
                "Superpion VOL. 2",
				"Superpion VOL. 2",
				"Superpion VOL. 2",
				"Superpion VOL. 2",
				"Superpion VOL. 2",
				""
			);

            AddRow("comicBook_superpion2DESCR",
                "A comic strip about Superpion, a supervisor who becomes a superhero.",
				"Une bande dessinée sur Superpion, un surveillant qui devient un super-héros.",
				"Un fumetto su Superpion, un supervisore che diventa un supereroe.",
				"Un cómic sobre Superpion, un supervisor que se convierte en superhéroe.",
				"Komiks o Superpionie, superwizorze, który stał się superbohaterem.",
				""
			);

            AddRow("comicBook_superpion3",
                "Superpion VOL. 3",
				"Superpion VOL. 3",
				"Superpion VOL. 3",
				"Superpion VOL. 3",
				"Superpion VOL. 3",
				""
			);

            AddRow("comicBook_superpion3DESCR",
                "A comic strip about Superpion, a supervisor who becomes a superhero.",
				"Une bande dessinée sur Superpion, un surveillant qui devient un super-héros.",
				"Un fumetto su Superpion, un supervisore che diventa un supereroe.",
				"Un cómic sobre Superpion, un supervisor que se convierte en superhéroe.",
				"Komiks o Superpionie, superwizorze, który stał się superbohaterem.",
				""
			);

            AddRow("comicBook_superpion4",
                "Superpion VOL. 4",
				"Superpion VOL. 4",
				"Superpion VOL. 4",
				"Superpion VOL. 4",
				"Superpion VOL. 4",
				""
			);

            AddRow("comicBook_superpion4DESCR",
                "A comic strip about Superpion, a supervisor who becomes a superhero.",
				"Une bande dessinée sur Superpion, un surveillant qui devient un super-héros.",
				"Un fumetto su Superpion, un supervisore che diventa un supereroe.",
				"Un cómic sobre Superpion, un supervisor que se convierte en superhéroe.",
				"Komiks o Superpionie, superwizorze, który stał się superbohaterem.",
				""
			);

            AddRow("comicBook_korg1",
                "Korg VOL. 1",
				"Korg VOL. 1",
				"Korg VOL. 1",
				"Korg VOL. 1",
				"Korg VOL. 1",
				""
			);

            AddRow("comicBook_korg1DESCR",
                "TV shows compedium of the year 2000",
				"Compilation des émissions télévisées de l'année 2000",
				"Compilation dei programmi in televisione dell'anno 2000",
				"Compilación de programas de televisión del año 2000",
				"Kompendium programów telewizyjnych z roku 2000",
				""
			);

            AddRow("comicBook_korg2",
                "Korg VOL. 2",
				"Korg VOL. 2",
				"Korg VOL. 2",
				"Korg VOL. 2",
				"Korg VOL. 2",
				""
			);

            AddRow("comicBook_korg2DESCR",
                "TV shows compedium of the year 2001",
				"Compilation des émissions télévisées de l'année 2001",
				"Compilation dei programmi in televisione dell'anno 2001",
				"Compilación de programas de televisión del año 2001",
				"Kompendium programów telewizyjnych z roku 2000",
				""
			);

            AddRow("archivesFolder",
                "Archives Folder",
				"Dossier d'archive",
				"Cartella dei file",
				"Carpeta de archivos",
				"Folder archiwum",
				""
			);

            AddRow("archivesFolderDESCR",
                "Some important documents...",
				"Des documents importants...",
				"Alcuni documenti importanti...",
				"Algunos documentos importantes...",
				"Ważne dokumenty...",
				""
			);

            // Index 44, the first item without a description directly after it. Its description
            // row, notebookDESCR, sits far below at index 71. Position does not matter for lookup,
            // because GetRow scans the whole ID list until it finds an exact match, so related
            // rows can be added anywhere in this constructor.
            AddRow("notebook",
                "Notebook",
				"Carnet de notes",
				"Taccuino",
				"Cuaderno",
				"Zeszyt",
				""
			);

            // From here the item and description pairs start on odd indexes (this row is 45 and
            // its DESCR is 46), because notebook at 44 had no partner. This is one more reason no
            // caller may assume that a description sits at its item's index plus one.
            AddRow("book_diaryYumi",
                "Yumi's personal diary",
				"Journal intime de Yumi",
				"Diario personale di Yumi",
				"Diario personal de Yumi",
				"Pamiętnik Yumi",
				""
			);

            AddRow("book_diaryYumiDESCR",
                "I should give it back to her",
				"Il faudrait peut-être lui rendre",
				"Dovrei restituirglielo",
				"Debería devolvérselo",
				"Powinienem jej go oddać",
				""
			);

            AddRow("book_diaryUlrich",
                "Ulrich's personal diary",
				"Journal intime d'Ulrich",
				"Diario personale di Ulrich",
				"Diario personal de Ulrich",
				"Pamiętnik Ulricha",
				""
			);

            AddRow("book_diaryUlrichDESCR",
                "I should give it back to him",
				"Il faudrait peut-être lui rendre",
				"Dovrei restituirglielo",
				"Debería devolvérselo",
				"Powinienem mu go oddać",
				""
			);

            AddRow("book_diarySissi",
                "Sissi's personal diary",
				"Journal intime de Sissi",
				"Diario personale di Sissi",
				"Diario personal de Sissi",
				"Pamiętnik Sissi",
				""
			);

            AddRow("book_diarySissiDESCR",
                "I should give it back to her",
				"Il faudrait peut-être lui rendre",
				"Dovrei restituirglielo",
				"Debería devolvérselo",
				"Powinienem jej go oddać",
				""
			);

            AddRow("book_7wonders",
                "Seven wonders",
				"Les Septs Merveilles",
				"Sette desideri",
				"Las Siete Maravillas",
				"Siedem cudów",
				""
			);

            AddRow("book_7wondersDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("book_quantumMechanics",
                "Applied Quantum Mechanics",
				"Mecanique Quantique Appliquée",
				"Meccanica quantistica applicata",
				"Mecánica Cuántica Aplicada",
				"Stosowana Mechanika Kwantowa",
				""
			);

            AddRow("book_quantumMechanicsDESCR",
                "Useful to configure the neural headset",
				"Utile pour configurer le casque neuronal",
				"Utile per configurare la cuffia neuronale",
				"Útil para configurar el casco neuronal",
				"Przydane w konfiguracji słuchawek neuronowych",
				""
			);

            AddRow("book_talkDog",
                "How to speak Dog",
				"Parle, nom d'un chien!",
				"Come parlare con i cani",
				"Cómo hablar perruno",
				"Jak rozmawiać z Psem",
				""
			);

            AddRow("book_talkDogDESCR",
                "Useful to learn some tricks to Kiwi",
				"Utile pour apprendre quelques tours à Kiwi",
				"Utile per insegnare qualche trucco a Kiwi",
				"Útil para aprender algunos trucos para Kiwi",
				"Przydane przy nauczaniu Kiwiego nowych sztuczek",
				""
			);

            // This row has no DESCR companion anywhere in this table.
            // GetRow("book_programmingRulesOLDDESCR") fails the Contains check, logs an error and
            // returns null. A caller that builds description IDs by adding the suffix has to
            // handle null for rows like this one, and also for cd_multiAgentOLD, winch and
            // accesswell.
            AddRow("book_programmingRulesOLD",
                "Code Editing Rules",
				"Règles d'édition de code",
				"Regole per la modifica del codice",
				"Reglas de edición de código",
				"Zasady Edycji Kodu",
				""
			);

            AddRow("book_programmingRules",
                "Macrocoding Programming",
				"Programmation en macrocode",
				"Programmazione del codice macro",
				"Programación en macrocódigo",
				"Programowanie Makrokodu",
				""
			);

            AddRow("book_programmingRulesDESCR",
                "Useful to work on programs",
				"Nécessaire pour travailler sur des programmes",
				"Utile per lavorare sui programmi",
				"Útil para trabajar en los programas.",
				"Przydatne przy pisaniu programów",
				""
			);

            AddRow("book_electricGirl",
                "The Electric Girl",
				"La fille électrique",
				"La Donna Elettrica",
				"La chica eléctrica",
				"Elektryczna Dziewczyna",
				""
			);

            AddRow("book_electricGirlDESCR",
                "Useful to develop Aelita's materialization program.",
				"Utile pour développer le programme de matérialisation d'Aelita.",
				"Utile per scrivere il programma di materializzazione di Aelita.",
				"Útil para escribir el programa de materialización de Aelita.",
				"Przydatne w pisaniu programu materializacyjnego dla Aelity.",
				""
			);

            AddRow("book_shangdu",
                "Shangdu",
				"Shangdu",
				"Shangdu",
				"Shangdu",
				"Shangdu",
				""
			);

            AddRow("book_shangduDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("book_diaryAuthor",
                "Author's Diary",
				"Journal de l'Auteur",
				"Diario dell'Autore",
				"Diario del Autor",
				"Pamiętnik autora",
				""
			);

			AddRow("book_diaryAuthorDESCR",
                "A mysterious book from another universe.",
				"Un livre mystérieux venu d'un autre univers.",
				"Un libro misterioso da un altro universo.",
				"Un libro misterioso de otro universo.",
				"Tajemnicza książka z innego wymiaru",
				""
			);

			AddRow("book_carnetSanteYumi",
                "Yumi's health booklet",
				"Carnet de santé de Yumi",
				"Cartella medica di Yumi",
				"Cartilla sanitaria de Yumi",
				"Książeczka zdrowia Yumi",
				""
			);

			AddRow("book_carnetSanteYumiDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("book_carnetSanteSissi",
                "Sissi's health booklet",
				"Carnet de santé de Sissi",
				"Cartella medica di Sissi",
				"Cartilla sanitaria de Sissi",
				"Książeczka zdrowia Sissi",
				""
			);

			AddRow("book_carnetSanteSissiDESCR",
                "An impeccable weight curve...",
				"Une courbe de poids irréprochable...",
				"Una curva del peso impeccabile...",
				"Una curva de peso intachable...",
				"Nienaganna krzywa masy ciała...",
				""
			);

			// This ID contains spaces and accented letters. GetRow compares with ordinal,
			// case-sensitive string equality, so only the exact same character sequence matches.
			// The same text in lower case, or with the 'é' written as a plain 'e' followed by a
			// combining accent, would log an error and return null. The row sits at index 70,
			// between index 69 and notebookDESCR at index 71.
			AddRow("Carnet de santé de Sissi",
				"Notebook",
				"Calepin",
				"Quaderno",
				"Cuaderno",
				"Zeszyt",
				""
			);

			// Index 71, the description belonging to notebook at index 44. A row can be added
			// anywhere in this list, because GetRow never looks at neighbouring rows.
			AddRow("notebookDESCR",
				"Information about calibration required for quantum circuits.",
				"Informations sur la calibration requise pour les circuits quantiques.",
				"Informazioni relative alla calibrazione richiesta per i circuiti quantici.",
				"Información sobre la calibración requerida para los circuitos cuánticos.",
				"Informacje o wymaganej kalibracji układów kwantowych.",
				""
			);

            // Index 72; another row with no DESCR row in the table, so a lookup of
            // "sportsTeamDESCR" logs an error and returns null.
            AddRow("sportsTeam",
                "Sports team",
				"Équipe de sport",
				"Squadra di sport",
				"Equipación deportiva",
				"Drużyna sportowa",
				""
			);

			// Only the English slot has text here; the other five hold "". The row is stored and
			// returned the same way as fully translated rows, so an empty text reaches the caller
			// unchanged. Any fallback from an empty language to another one has to happen outside
			// this class, because GetRow returns the Row exactly as AddRow built it.
			AddRow("medocVitality",
                "Riphalax",
				"",
				"",
				"",
				"",
				""
			);

			AddRow("medocVitalityDESCR",
                "Boosts vitality",
				"Remonte la vitalité",
				"Aumenta la vitalità",
				"Potencia la vitalidad",
				"Podnosi witalność",
				""
			);

            // Same shape as index 73: a name filled only in English, with "" in every other slot.
            // The DESCR row after it is fully translated, so for such items the name and the
            // description can differ in which languages have text.
            AddRow("medocInspiration",
                "Romavex",
				"",
				"",
				"",
				"",
				""
			);

            AddRow("medocInspirationDESCR",
                "Boosts inspiration",
				"Remonte l'inspiration",
				"Aumenta l'ispirazione",
				"Potencia la inspiración",
				"Podnosi inspirację",
				""
			);

            AddRow("medocMix",
                "Ispraxol",
				"",
				"",
				"",
				"",
				""
			);

			AddRow("medocMixDESCR",
                "Boosts inspiration and vitality",
				"Remonte l'inspiration et la vitalité",
				"Aumenta l'ispirazione e la vitalità",
				"Potencia la inspiración y la vitalidad",
				"Podnosi inspirację\u00A0i witalność",
				""
			);

            AddRow("medocVitalitySuper",
                "Riphalax Plus",
				"",
				"",
				"",
				"",
				""
			);

            AddRow("medocVitalitySuperDESCR",
                "Greatly boosts vitality but reduces inspiration",
				"Remonte grandement la vitalité mais réduit l'inspiration",
				"Aumenta ampiamente la vitalità ma riduce l'ispirazione",
				"Potencia ampliamente la vitalidad, pero reduce la inspiración",
				"Znacząco podnosi witalność, ale obniża inspirację",
				""
			);

            AddRow("medocInspirationSuper",
                "Romavex Plus",
				"",
				"",
				"",
				"",
				""
			);

            AddRow("medocInspirationSuperDESCR",
                "Greatly boosts inspiration but reduces vitality",
				"Remonte grandement l'inspiration mais réduit la vitalité",
				"Aumenta ampiamente l'ispirazione ma riduce la vitalità",
				"Potencia ampliamente la inspiración, pero reduce la vitalidad",
				"Znacząco podnosi inspirację, ale obniża witalność",
				""
			);

			AddRow("medocStory",
                "Medicine",
				"Médicament",
				"Medicina",
				"Medicinas",
				"Lekarstwo",
				""
			);

			AddRow("medocStoryDESCR",
                "Increases sleep quality and calm headaches.",
				"Améliore la qualité du sommeil et soulage les maux de tête.",
				"Aumenta la qualità del sonno e riduce i mal di testa.",
				"Mejoran la calidad del sueño y calman los dolores de cabeza",
				"Podnosi jakość snu i pomaga na ból głowy.",
				""
			);

			// Rows are not limited to names and descriptions; this one holds a complete sentence
			// shown as a message. GetRow treats it like any other row, so any text that needs a
			// language lookup can be added with the same AddRow call shape.
			AddRow("discretionYolandImpact",
                "Taking it from Yolande has an impact on discretion.",
				"En prendre auprès de Yolande impacte la discrétion.",
				"Prenderla da Yolanda avrà impatto sulla discrezione.",
				"Obtenerlo de Yolanda tiene un impacto en la discreción.",
				"Wzięcie tego od Yolandy będzie miało wpływ na dyskrecję.",
				""
			);

            AddRow("keysGymBoiler",
                "Boiler keys (Gym)",
				"Clef de la chaufferie (Gymnase)",
				"Chiave della Caldaia (Palestra)",
				"Llave sala de calderas (Gimnasio)",
				"Klucz do kotłowni (sala gimnastyczna)",
				""
			);

            AddRow("keysGymBoilerDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("keysComputerRoom",
                "Computer Room keys (Science building)",
				"Clef de la salle informatique (Bâtiment des sciences)",
				"Chiave della Stanza dei Computer (Edificio di Scienze)",
				"Llave de la sala de ordenadores (Edificio de ciencias)",
				"Klucze do pracowni komputerowej (Budynek nauk ścisłych)",
				""
			);

            // The four-slot "-" pattern with one "" slot shows that each language slot is
            // independent: every slot is stored exactly as written, and a row can mix
            // placeholders, empty strings and real text.
            AddRow("keysComputerRoomDESCR",
                "-",
				"-",
				"-",
				"-",
				"",
				""
			);

            AddRow("keysScienceRoof",
                "Roof keys (Science building)",
				"Clef du toit (Bâtiment des sciences)",
				"Chiave del Tetto (Edificio di Scienze)",
				"Llave del tejado (Edificio de ciencias)",
				"Klucz do drzwi na dachu (Budynek nauk ścisłych)",
				""
			);

            AddRow("keysScienceRoofDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("keysAdminArchives",
                "Archives Room keys (Administration building)",
				"Clef de la salle des Archives (Bâtiment administratif)",
				"Chiave della Sala degli Archivi (Palazzina Amministrativa)",
				"Llave de la sala del Archivo (Edificio de administración)",
				"",
				""
			);

            AddRow("keysAdminArchivesDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("keysTurbines",
                "Turbines Room keys (Factory)",
				"Clef de la salle des turbines (Usine)",
				"Chiave della Sala Turbine (Fabbrica)",
				"Llave de la sala de turbinas (Fábrica)",
				"Klucze do Hali Turbin (Fabryka)",
				""
			);

            AddRow("keysTurbinesDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("keyLabPanels",
                "Electrical panel key (Lab)",
				"Clef des panneaux électriques (Labo)",
				"Chiave del pannello elettrico (laboratorio)",
				"Llave de panel eléctrico (Laboratorio)",
				"Klucz do panelu elektrycznego (Laboratorium)",
				""
			);

            AddRow("keyLabPanelsDESCR",
                "Unveils and unlocks electrical panels on the laboratory floor.",
				"Dévoile et déverrouille les panneaux électriques sur le sol du laboratoire.",
				"Sblocca e apre i pannelli elettrici sul pavimento del laboratorio.",
				"Revela y desbloquea paneles eléctricos en el suelo del laboratorio",
				"Odsłania i odblokowuje panele elektryczne w podłodze w laboratorium.",
				""
			);

            AddRow("walletSissi",
                "Wallet",
				"Portefeuille",
				"Portafoglio",
				"Cartera",
				"Portfel",
				""
			);

            AddRow("walletSissiDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("puckPlush",
                "Mister Pûck",
				"Monsieur Pück",
				"Mister Pück",
				"Mister Pück",
				"Pan Puck",
				""
			);

            AddRow("puckPlushDESCR",
                "Aelita's favorite plush.",
				"La peluche favorite d'Aelita.",
				"Il peluche preferito di Aelita",
				"El peluche favorito de Aelita",
				"Ulubiony pluszak Aelity.",
				""
			);

            AddRow("repairTools",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("repairToolsDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("lockerKey",
                "Locker key",
				"Clef de casier",
				"Chiave dell'armadietto ",
				"Llave de taquilla",
				"Klucz do szafki",
				""
			);

            AddRow("lockerKeyDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("roomKey",
                "Bedroom key",
				"Clef de chambre",
				"Chiave della camera da letto",
				"Llave de habitación",
				"Klucz do sypialni",
				""
			);

            AddRow("roomKeyDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("screenCable",
                "Screen cable",
				"Cable d'écran",
				"Cavo dello schermo ",
				"Cable de pantalla",
				"Kabel do monitora",
				""
			);

            AddRow("screenCableDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("chip_scanner",
                "Scanner chip",
				"Puce Scanner",
				"Chip dello scanner",
				"Chip de escáner",
				"Chip skanera",
				""
			);

            AddRow("chip_scannerDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("chip_xana",
                "XANA's chip",
				"Puce de XANA",
				"Chip di XANA",
				"Chip de X.A.N.A.",
				"Chip XANY",
				""
			);

            AddRow("chip_xanaDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("chiploc_holoscan",
                "Holoscan chip",
				"Puce Holoscan",
				"Chip dell'holoscan",
				"Chip de holoescáner",
				"Chip Holoskanu",
				""
			);

            AddRow("chiploc_holoscanDESCR",
                "Holoscan system chip", 
				"Puce système holoscan",
				"Chip del sistema dell'holoscan",
				"Chip del sistema de holoescáner",
				"Chip systemowy Holoskanu",
				""
			);

            AddRow("chiploc_network_entity",
                "N.E.L. chip",
				"Puce L.E.R.",
				"Chip L.E.R.",
				"Chip L.E.R.",
				"Chip L.O.I.",
				""
			);

            AddRow("chiploc_network_entityDESCR",
                "Network entity locator chip",
				"Puce de localisation des entités du réseau",
				"Chip di localizzazione dell'entità della rete",
				"Chip de localizador de entidad de red",
				"Chip Lokalizatora Obiektów Internetowych",
				""
			);

            AddRow("chiploc_network_hub",
                "N.H.L. chip",
				"Puce L.H.R.",
				"Chip L.H.R.",
				"Chip L.H.R.",
				"Chip L.H.I.",
				""
			);

            AddRow("chiploc_network_hubDESCR",
                "Network hub locator chip",
				"Puce de localisation des hubs du réseau",
				"Chip di localizzazione dell'hub della rete",
				"Chip de localización de hub de red",
				"Chip Lokalizatora Hubów Internetowych",
				""
			);

            AddRow("chiploc_sector_entity",
                "S.E.L. chip",
				"Puce L.E.T.",
				"Chip L.E.S.",
				"Chip L.E.S.",
				"Chip L.O.S.",
				""
			);

            AddRow("chiploc_sector_entityDESCR",
                "Sector entity locator chip",
				"Puce de localisation des entités de territoire",
				"Chip di localizzazione dell'entità del settore",
				"Chip de localización de entidad de sector",
				"Chip Lokalizatora Obiektów Sektorowych",
				""
			);

            AddRow("chiploc_sector_tower",
                "S.T.L. chip",
				"Puce L.T.T.",
				"Chip L.T.S.",
				"Chip L.T.S.",
				"Chip L.W.S.",
				""
			);

            AddRow("chiploc_sector_towerDESCR",
                "Sector tower locator chip",
				"Puce de localisation des tours de territoire",
				"Chip di localizzazione della torre del settore",
				"Chip de localización de torre de sector",
				"Chip Lokalizatora Wież Sektorowych",
				""
			);

            AddRow("nuclearSuit",
                "Chemical Suit",
				"Combinaison Anti-Radiations",
				"Completo da chimico",
				"Traje anti-radiación",
				"Kombinezon przeciwpromienny",
				""
			);

            AddRow("nuclearSuitDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("nuclearPile",
                "Nuclear Pile",
				"Pile Nucleaire",
				"Pila nucleare",
				"Pila nuclear",
				"Bateria jądrowa",
				""
			);

            AddRow("nuclearPileDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("phoneYumi",
                "Yumi's phone",
				"Téléphone portable de Yumi",
				"Telefono di Yumi",
				"Teléfono de Yumi",
				"Telefon Yumi",
				""
			);

            AddRow("phoneYumiDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("phoneYumiDamaged",
                "Yumi's phone (Damaged)",
				"Téléphone portable de Yumi (cassé)",
				"Telefono di Yumi (danneggiato)",
				"Teléfono de Yumi (roto)",
				"Telefon Yumi (uszkodzony)",
				""
			);

            // Every slot in this row is "". GetRow still finds the ID and returns a non-null Row,
            // so a null result tells a caller only that the ID is missing, never that its texts
            // are empty. Code that must skip blank entries has to check the texts of the returned
            // row.
            AddRow("phoneYumiDamagedDESCR",
                "",
				"",
				"",
				"",
				"",
				""
			);

            AddRow("phoneWilliam",
                "William's phone",
				"Téléphone portable de William",
				"Telefono di William",
				"Teléfono de William",
				"Telefon Williama",
				""
			);

            AddRow("phoneWilliamDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("phoneWilliamDamaged",
                "William's phone (Damaged)",
				"Téléphone portable de William (cassé)",
				"Telefono di William (danneggiato)",
				"Teléfono de William (roto)",
				"Telefon Williama (uszkodzony)",
				""
			);

            AddRow("phoneWilliamDamagedDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("phoneOdd",
                "Odd's phone",
				"Téléphone portable d'Odd",
				"Telefono di Odd",
				"Teléfono de Odd",
				"Telefon Odda",
				""
			);

            AddRow("phoneOddDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("phoneOddDamaged",
                "Odd's phone (Damaged)",
				"Téléphone portable d'Odd (cassé)",
				"Telefono di Odd (danneggiato)",
				"Teléfono de Odd (roto)",
				"Telefon Odda (uszkodzony)",
				""
			);

            AddRow("phoneOddDamagedDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("phoneAelita",
                "Aelita's phone",
				"Téléphone portable d'Aelita",
				"Telefono di Aelita",
				"Teléfono de Aelita",
				"Telefon Aelity",
				""
			);

            AddRow("phoneAelitaDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("phoneAelitaDamaged",
                "Aelita's phone (Damaged)",
				"Téléphone portable d'Aelita (cassé)",
				"Telefono di Aelita (danneggiato)",
				"Teléfono de Aelita (roto)",
				"Telefon Aelity (uszkodzony)",
				""
			);

            AddRow("phoneAelitaDamagedDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("phoneUlrich",
                "Ulrich's phone",
				"Téléphone portable d'Ulrich",
				"Telefono di Ulrich",
				"Teléfono de Ulrich",
				"Telefon Ulricha",
				""
			);

            AddRow("phoneUlrichDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("phoneUlrichDamaged",
                "Ulrich's phone (Damaged)",
				"Téléphone portable d'Ulrich (cassé)",
				"Telefono di Ulrich (danneggiato)",
				"Teléfono de Ulrich (roto)",
				"Telefon Ulricha (uszkodzony)",
				""
			);

            AddRow("phoneUlrichDamagedDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("phoneJeremy",
                "Jeremy's Phone",
				"Téléphone portable de Jérémie",
				"Telefono di Jeremy",
				"Teléfono de Jeremy",
				"Telefon Jeremiego",
				""
			);

            AddRow("phoneJeremyDESCR",
                "Perfect to call at friends while not being on the supercomputer interface",
				"Parfait pour appeller les amis sans être sur l'interface du supercalculateur",
				"Perfetto per chiamare i miei amici quando non sono con me all'interfaccia del Supercomputer",
				"Perfecto para llamar a mis amigos cuando no estoy en la interfaz del superordenador",
				"Idealny do komunikacji z przyjaciółmi, kiedy nie jest się przy interfejsie superkomputera",
				""
			);

            AddRow("phoneJeremyDamaged",
                "Jeremy's Phone (Damaged)",
				"Téléphone portable de Jérémie (cassé)",
				"Telefono di Jeremy (danneggiato)",
				"Teléfono de Jeremy (roto)",
				"Telefon Jeremiego (uszkodzony)",
				""
			);

            AddRow("phoneJeremyDamagedDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("smartphone",
                "Smartphone ???",
				"Smartphone ???",
				"Smartphone ???",
				"Smartphone ???",
				"Smartfon ???",
				""
			);

            AddRow("smartphoneDESCR",
                "A strange smartphone",
				"Un étrange smartphone",
				"Uno strano smartphone",
				"Un teléfono extraño",
				"Dziwny smartfon",
				""
			);

            AddRow("smartphoneAelita",
                "Aelita's smartphone",
				"Smartphone d'Aelita",
				"Smartphone di Aelita",
				"Smartphone de Aelita",
				"Smartfon Aelity",
				""
			);

            AddRow("smartphoneAelitaDESCR",
                "A latest generation phone",
				"Un téléphone dernière génération",
				"Uno smartphone di ultima generazione",
				"Un teléfono de última generación",
				"Telefon najnowszej generacji",
				""
			);

            AddRow("smartphoneJeremy",
                "Smartphone",
				"Smartphone",
				"Smartphone",
				"Smartphone",
				"Smartfon",
				""
			);

            AddRow("smartphoneJeremyDESCR",
                "A latest generation phone",
				"Un téléphone dernière génération",
				"Uno smartphone di ultima generazione",
				"Un teléfono de última generación",
				"Telefon najnowszej generacji",
				""
			);

            AddRow("smartphoneJeremyDamaged",
                "Smartphone (Damaged)",
				"Smartphone (cassé)",
				"Smartphone (danneggiato)",
				"Smartphone (roto)",
				"Smartfon (uszkodzony)",
				""
			);

            AddRow("smartphoneJeremyDamagedDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("smartphoneWilliam",
                "William's smartphone",
				"Smartphone de William",
				"Smartphone di William",
				"Smartphone de William",
				"Smartfon Williama",
				""
			);

            AddRow("smartphoneWilliamDESCR",
                "A latest generation phone",
				"Un téléphone dernière génération",
				"Uno smartphone di ultima generazione",
				"Un teléfono de última generación",
				"Telefon najnowszej generacji",
				""
			);

            // Index 162. Neither this row nor accesswell at 163 has a DESCR partner, so
            // GetRow("winchDESCR") logs an error and returns null. Adding a description later only
            // takes another AddRow call with the suffixed ID; no existing index needs to change if
            // it is appended at the end.
            AddRow("winch",
                "winch",
				"treuil",
				"Argano",
				"grúa",
				"wyciągarka",
				""
			);

            AddRow("accesswell",
                "space access well",
				"puit d'accès",
				"Pozzo",
				"túnel de acceso",
				"komora dostępu",
				""
			);

            AddRow("glassesJeremy",
                "Jeremy's Glasses",
				"Lunettes de Jérémie",
				"Occhiali di Jeremy",
				"Gafas de Jeremy",
				"Okulary Jeremiego",
				""
			);

            AddRow("glassesJeremyDESCR",
                "A world without clarity.",
				"Un monde sans clarté.",
				"Un mondo senza chiarezza.",
				"Un mundo sin claridad.",
				"Świat bez przejrzystości.",
				""
			);

            AddRow("glassesJeremyFuture",
                "Jeremy's Glasses",
				"Lunettes de Jérémie",
				"Occhiali di Jeremy",
				"Gafas de Jeremy",
				"Okulary Jeremiego",
				""
			);

            AddRow("glassesJeremyFutureDESCR",
                "A world without future.",
				"Un monde sans futur.",
				"Un mondo senza futuro.",
				"Un mundo sin futuro.",
				"Świat bez przyszłości.",
				""
			);

            AddRow("glassesWaldo",
                "Round Glasses",
				"Lunettes rondes",
				"Occhiali rotondi",
				"Gafas redondas",
				"Okrągłe okulary",
				""
			);

            AddRow("glassesWaldoDESCR",
                "Makes your intentions opaque.",
				"Rend vos intentions opaques.",
				"Rendono opache le tue intenzioni.",
				"Hacen tus intenciones opacas.",
				"Czyste jak twoje intencje.",
				""
			);

            AddRow("glassesHerve",
                "Large Glasses",
				"Grandes Lunettes",
				"Occhiali larghi",
				"Gafas grandes",
				"Duże okulary",
				""
			);

            AddRow("glassesHerveDESCR",
                "Broaden your horizons.",
				"Élargit votre horizon.",
				"Estendono i tuoi orizzonti.",
				"Amplía tus horizontes.",
				"Poszerz swoje horyzonty.",
				""
			);

            AddRow("carthageSecurityBadge",
                "Security badge",
				"Badge de sécurité",
				"Distintivo di sicurezza",
				"Insignia de seguridad",
				"Identyfikator bezpieczeństwa",
				""
			);

            AddRow("carthageSecurityBadgeDESCR",
                "Project Carthage access is very restricted.",
				"L'accès au projet Carthage est très restreint.",
				"L'accesso al progetto Cartagine è davvero ristretto.",
				"El acceso al Proyecto Carthage es muy restringido.",
				"Dostęp do Projektu Kartagina jest bardzo ograniczony.",
				""
			);

            AddRow("laptop",
                "Laptop",
				"Ordinateur portable",
				"Portatile",
				"Portátil",
				"Laptop",
				""
			);

            AddRow("laptopDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            // The damaged state of an item is a separate row with its own ID (laptop and
            // laptopDamaged), not a variant of one row. Looking up one never returns the other,
            // and each keeps its own DESCR row. The generic words "damaged" and "broken" further
            // down are also separate rows and are not combined with these.
            AddRow("laptopDamaged",
                "Laptop (Damaged)",
				"Ordinateur portable (cassé)",
				"Portatile (rotto)",
				"Portátil (roto)",
				"Laptop (uszkodzony)",
				""
			);

            AddRow("laptopDamagedDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("kiwisFood",
                "Dog's Pâté",
				"Pâté pour chien",
				"Cibo del cane",
				"Paté para perros",
				"Karma dla psa",
				""
			);

            AddRow("kiwisFoodDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("sodaCan",
                "Can of soda",
				"Canette de soda",
				"Lattina di soda ",
				"Lata de soda",
				"Puszka napoju",
				""
			);

            AddRow("sodaCanDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("keyFactory",
                "Factory key",
				"Clef de l'usine",
				"Chiave della fabbrica",
				"Llave de la fábrica",
				"Klucz do fabryki",
				""
			);

            AddRow("keyFactoryDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("samPhoto",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("samPhotoDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            AddRow("giftYumi",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("giftAelita",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			// Index 188. The texts here use the colon after a spaced "Code" in some slots and not
			// in others. Every slot is taken verbatim, so punctuation and spacing per language are
			// exactly what callers receive.
			AddRow("cd_codeEarth",
                "CD - Code : Earth",
				"CD - Code : Terre",
				"CD - Codice:Terra",
				"CD - Código: Tierra",
				"CD - Kod: Ziemia",
				""
			);

			AddRow("cd_codeEarthDESCR",
                "Simulates the missing materKey of an LW (allows devirt from a tower).",
				"Simule la materKey manquante d'un LG (permet la devirt depuis une tour).",
				"Simula la materKey mancante di un GL (consente la devirtualizzazione da una torre).",
				"Simula la materKey ausente de un Guerrero de Lyoko (permite la desvirtualización desde una torre).",
				"Symuluje brakujący materKey Wojownika Lyoko (pozwala na dewirtualizację\u00A0z wieży).",
				""
			);

			AddRow("cd_frontierExpress",
                "CD - Frontier-Express",
				"CD - Frontière-Express",
				"CD - Frontiera-Express",
				"CD - Frontera-Express",
				"CD - Ekspres na Granicę",
				""
			);

			AddRow("cd_frontierExpressDESCR",
                "Forces virtualizations within the frontier to collect their data.",
				"Force les virtualisations dans la frontière pour en recueillir ses données.",
				"Forza la virtualizzazione nella frontiera per recuperare i suoi dati.",
				"Fuerza las virtualizaciones a la frontera para recuperar sus datos.",
				"Wymusza wirutalizację na Granicy, aby zebrać dane.",
				""
			);

			AddRow("cd_codeEarthFront",
                "CD - Code : Earth - Frontier",
				"CD - Code : Terre - Frontière",
				"CD - Codice:Terra - Frontiera",
				"CD - Código: Tierra - Frontera",
				"CD - Kod: Ziemia - Granica",
				""
			);

			AddRow("cd_codeEarthFrontDESCR",
                "Allows devirt from a tower through the frontier.",
				"Permet la devirt depuis une tour en passant par la frontiere.",
				"Consente la devirtualizzazione da una torre passando per la frontiera.",
				"Permite la desvirtualización desde una torre a través de la frontera.",
				"Pozwala na dewirtualizację z wieży poprzez Granicę.",
				""
			);

			AddRow("cd_codeLiberator",
                "CD - Code : Liberator",
				"CD - Code : Liberator",
				"CD - Codice:Liberatore",
				"CD - Código: Liberador",
				"CD - Kod: Uwolnienie",
				""
			);

			AddRow("cd_codeLiberatorDESCR",
                "Frees a Xanawarrior from its master when devirtualized.",
				"Libère un Xanaguerrier de son maître lorsqu'il est devirtualisé.",
				"Libera un Guerriero xanificato dal suo maestro al momento della devirtualizzazione.",
				"Libera a un Guerrero de X.A.N.A. de su maestro al desvirtualizarse.",
				"Uwalnia Wojownika Xany spod władania jego Pana, kiedy zostanie on zdewirtualizowany w trakcie działania tego programu w tle",
				""
			);

			AddRow("cd_codeHopper",
				"CD - Code : Resurectis",
				"CD - Code : Resurrectis",
				"CD - Codice:Resurrectis",
				"CD - Código: Resurrectis",
				"CD - Kod: Hopper",
				""
			);

			AddRow("cd_codeHopperDESCR",
                "Recreates an LW whose physical and virtual form has been corrupted.",
				"Recrée un LG dont la forme physique et virtuelle a été corrompue.",
				"Ricrea un GL il cui involucro fisico e virtuali sono stati corrotti.",
				"Recrea un Guerrero de Lyoko cuyas formas física y virtual han sido corrompidas.",
				"-",
				""
			);

			AddRow("cd_neuralRttp",
                "CD - Neural RTTP",
				"CD - FENLEREN neuronal",
				"CD - RTTP Neuronale",
				"CD - RTTP neuronal",
				"CD - Neuronowy RTTP",
				""
			);

			AddRow("cd_neuralRttpDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("cd_enhancedRttp",
                "CD - Enhanced RTTP",
				"CD - FENLEREN amélioré",
				"CD - RTTP Perfezionato",
				"CD - RTTP mejorada",
				"CD - Ulepszony RTTP",
				""
			);

			// "???" is stored literally, like "-": it is ordinary text, so GetRow returns it as a
			// normal string, and any code hiding unfinished texts must compare against this value
			// too.
			AddRow("cd_enhancedRttpDESCR",
                "???",
				"???",
				"???",
				"???",
				"???",
				""
			);

			AddRow("cd_enhancedRttpMk2",
                "CD - Enhanced RTTP - MK II",
				"CD - FENLEREN amélioré - MK II",
				"CD - RTTP Perfezionato - MK II",
				"CD - RTTP mejorada - MK II",
				"CD - Ulepszony RTTP - MK II",
				""
			);

			AddRow("cd_enhancedRttpMk2DESCR",
                "???",
				"???",
				"???",
				"???",
				"???",
				""
			);

			// No DESCR row follows this ID, unlike the CD rows around it. The "OLD" suffix is only
			// part of the string; nothing in this class treats such rows differently from others.
			AddRow("cd_multiAgentOLD",
                "CD - MultiAgent",
				"CD - Multi-Agents",
				"CD - Multi Agente",
				"CD - Multiagente",
				"CD - Multi Agent",
				""
			);

			AddRow("cd_antiXana",
                "CD - AntiXANA",
				"CD - AntiXANA",
				"CD - AntiXANA",
				"CD - Anti-X.A.N.A.",
				"CD - AntiXANA",
				""
			);

			AddRow("cd_antiXanaDESCR",
                "A multiagent program to destroy XANA.",
				"Un programme multi-agents pour détruire XANA.",
				"Un programma multiagente per distruggere XANA.",
				"Un programa multiagente para destruir a X.A.N.A.",
				"Program multiagentowy służący do zniszczenia XANY.",
				""
			);

			// The floppy disk row and the CD row for the same program repeat one description text
			// under different IDs. Because lookup is keyed by the full ID, each medium needs its
			// own pair of rows; changing the text in one pair leaves the other pair as it is.
			AddRow("fd_antiXana",
                "Floppy Disk - AntiXANA",
				"Disquette - AntiXANA",
				"Dischetto - AntiXANA",
				"Disquete - Anti-X.A.N.A.",
				"Dyskietka - AntiXANA",
				""
			);

			AddRow("fd_antiXanaDESCR",
                "A multiagent program to destroy XANA.",
				"Un programme multi-agents pour détruire XANA.",
				"Un programma multiagente per distruggere XANA.",
				"Un programa multiagente para destruir a X.A.N.A.",
				"Program multiagentowy służący do zniszczenia XANY.",
				""
			);

			AddRow("fd_blank",
                "Blank Floppy Disk",
				"Disquette vierge",
				"Dischetto Vuoto",
				"Disquete en blanco",
				"Pusta dyskietka",
				""
			);

			AddRow("fd_blankDESCR",
                "Ready to be used to create a new program.",
				"Prêt à être utilisé pour créer un nouveau programme.",
				"Pronto per essere usato per creare un nuovo programma.",
				"Listo para ser utilizado para crear un nuevo programa.",
				"Gotowa do użycia w celu stworzenia nowego programu.",
				""
			);

			AddRow("cd_blank",
                "Blank CD-Rom",
				"CD-Rom vierge",
				"CD-Rom Vuoto",
				"CD-Rom en blanco",
				"Pusta płyta CD-Rom",
				""
			);

			AddRow("cd_blankDESCR",
                "Ready to burn.",
				"Prêt à graver.",
				"Pronto per la masterizzazione.",
				"Listo para grabar",
				"Gotowa do wypalenia.",
				""
			);

			AddRow("cd_antiXanaMk2",
                "CD - AntiXANA - MK II",
				"CD - AntiXANA - MK II",
				"CD - AntiXANA - MK II",
				"CD - Anti-X.A.N.A. - MK II",
				"CD - AntiXANA - MK II",
				""
			);

			AddRow("cd_antiXanaMk2DESCR",
                "A multiagent program to destroy XANA.",
				"Un programme multi-agents pour détruire XANA.",
				"Un programma multiagente per distruggere XANA.",
				"Un programa multiagente para destruir a X.A.N.A.",
				"Program multiagentowy służący do zniszczenia XANY.",
				""
			);

			AddRow("cd_antiXanaMk13",
                "CD - AntiXANA - MK XIII",
				"CD - AntiXANA - MK XIII",
				"CD - AntiXANA - MK XIII",
				"CD - Anti-X.A.N.A. - MK XIII",
				"CD - AntiXANA - MK XIII",
				""
			);

			AddRow("cd_antiXanaMk13DESCR",
                "A multiagent program to destroy XANA.",
				"Un programme multi-agents pour détruire XANA.",
				"Un programma multiagente per distruggere XANA.",
				"Un programa multiagente para destruir a X.A.N.A.",
				"Program multiagentowy służący do zniszczenia XANY.",
				""
			);

			AddRow("cd_paco",
                "CD - Paco King of Disco",
				"CD - Paco Roi du Disco",
				"CD - Paco il re della disco",
				"CD - Paco el Rey de la Disco",
				"CD - Paco Król Disco",
				""
			);

			AddRow("cd_pacoDESCR",
                "Glory days of Jim, found by Odd.",
				"Les jours de gloire de Jim, trouvé par Odd",
				"I giorni di gloria di Jim, trovato da Odd",
				"Los días gloriosos de Jim, encontrado por Odd.",
				"Dni świetności Jima, znalezione przez Odda.",
				""
			);

			AddRow("cd_subsonics",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("cd_subsonicsDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("cd_aelitaRemix",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("cd_aelitaRemixDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("cd_breakdance",
                "CD - Breakdance",
				"CD - Breakdance avec les relous",
				"CD - Breakdance",
				"CD - Breakdance",
				"CD - Breakdance",
				""
			);

			AddRow("cd_breakdanceDESCR",
                "The craziest song Odd ever made",
				"Le titre le plus déjanté d'Odd",
				"La musica più assurda composta da Odd",
				"Lo más loco que Odd ha grabado.",
				"Najbardziej porąbana muzyka, jaką stworzył Odd.",
				""
			);

			AddRow("cd_remoteSc",
                "CD - Remote SC",
				"CD - SC Distant",
				"CD - Accesso remoto SC",
				"CD - Remoto SC",
				"CD - Zdalny SK",
				""
			);

			AddRow("cd_remoteScDESCR",
                "Access some of the supercomputer programs from other distant computers.",
				"Accéder à certains programmes du supercalculateur depuis d'autres ordinateurs distants.",
				"Accede ad alcuni dei programmi del Supercomputer da un altro computer distante.",
				"Acceder a algunos programas del superordenador desde otros ordenadores distantes.",
				"Uzyskaj zdalny dostęp do niektórych programów superkomputera z innych komputerów.",
				""
			);

			AddRow("cd_reboot",
                "CD - Lyoko Reboot",
				"CD - Reboot Lyoko",
				"CD - Riavvio Lyoko",
				"CD - Reinicio Lyoko",
				"CD - Restart Lyoko",
				""
			);

			AddRow("cd_rebootDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("fd_reboot",
                "Floppy Disk - Lyoko Reboot",
				"Disquette - Reboot Lyoko",
				"Dischetto - Riavvio di Lyoko",
				"Disquete - Reinicio Lyoko",
				"Dyskietka - Restart Lyoko",
				""
			);

			AddRow("fd_rebootDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("fd_monoscan",
                "Floppy Disk - Monoscan",
				"Disquette - Monoscan",
				"Dischetto - Monoscan",
				"Disquete - Monoescáner",
				"Dyskietka - Monoskan",
				""
			);

			AddRow("fd_monoscanDESCR",
                "Manual detection of towers that are activated in a virtual world.",
				"Détection manuelle des tours de données activées dans un monde virtuel.",
				"Ricerca manualmente le torri attive in un mondo virtuale.",
				"Detección manual de torres que están activadas en un mundo virtual.",
				"Ręczne wykrywanie aktywowanych w wirtualnym świecie wież.",
				""
			);

			AddRow("cd_monoscan",
                "CD - Monoscan",
				"CD - Monoscan",
				"CD - Monoscanner",
				"CD - Monoescáner",
				"CD - Monoskan",
				""
			);

			AddRow("cd_monoscanDESCR",
                "Manual detection of towers that are activated in a virtual world.",
				"Détection manuelle des tours de données activées dans un monde virtuel.",
				"Ricerca manualmente le torri attive in un mondo virtuale.",
				"Detección manual de torres que están activadas en un mundo virtual.",
				"Ręczne wykrywanie aktywowanych w wirtualnym świecie wież.",
				""
			);

			AddRow("fd_superscan",
                "Floppy Disk - Superscan",
				"Disquette - Superscan",
				"Dischetto - Superscanner",
				"Disquete - Superescáner",
				"Dyskietka - Superskan",
				""
			);

			AddRow("fd_superscanDESCR",
                "Automatic detection of towers that are activated in a virtual world.",
				"Détection automatique des tours de données activées dans un monde virtuel.",
				"Ricerca automaticamente le torri attive in un mondo virtuale.",
				"Detección automática de torres que están activadas en un mundo virtual.",
				"Automatyczne wykrywanie aktywowanych w wirtualnym świecie wież.",
				""
			);

			AddRow("cd_superscan",
                "CD - Superscan",
				"CD - Superscan",
				"CD - Superscanner",
				"CD - Superescáner",
				"CD - Superskan",
				""
			);

			AddRow("cd_superscanDESCR",
                "Automatic detection of towers that are activated in a virtual world.",
				"Détection automatique des tours de données activées dans un monde virtuel.",
				"Ricerca automaticamente le torri attive in un mondo virtuale.",
				"Detección automática de torres que están activadas en un mundo virtual.",
				"Automatyczne wykrywanie aktywowanych w wirtualnym świecie wież.",
				""
			);

			AddRow("cd_supersonar",
                "CD - Supersonar",
				"CD - Supersonar",
				"CD - Supersonar",
				"CD - Supersónar",
				"CD - Supersonar",
				""
			);

			AddRow("cd_supersonarDESCR",
                "Allows for the skid to locate scrambled signals in the digital sea.",
				"Permet au skid de localiser des signals brouillés dans la mer numérique.",
				"Permette alla Skid di localizzare i segnali disturbati nel mare digitale.",
				"Permite al Skid ubicar las señales dañadas del Mar Digital.",
				"Umożliwia skidowi lokalizowanie zakłóconych sygnałów w cyfrowym morzu.",
				""
			);

			AddRow("fd_marabounta",
                "Floppy Disk - Marabounta",
				"Disquette - Marabounta",
				"Dischetto - Marabunta",
				"Disquete - Marabunta",
				"Dyskietka - Marabounta",
				""
			);

			AddRow("fd_marabountaDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("cd_marabounta",
                "CD - Marabounta",
				"CD - Marabounta",
				"CD - Marabounta",
				"CD - Marabunta",
				"CD - Marabounta",
				""
			);

			AddRow("cd_marabountaDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("cd_brokenData",
                "Broken CD",
				"CD cassé",
				"CD Rotto",
				"CD roto",
				"Zniszczona płyta CD",
				""
			);

			// The \" escapes put double-quote characters into the stored text, and the five filled
			// slots all carry them. They reach any caller as part of the string, so code that
			// writes these texts into a quoted format has to escape them again.
			AddRow("cd_brokenDataDESCR",
                "A CD in pieces on which we can read: \"For Aelita\".",
				"Un CD en morceaux sur lequel on peut lire : \"Pour Aelita\"",
				"Un CD in frantumi su cui è possibile leggere: \"Per Aelita\".",
				"Un CD hecho trozos en el que se puede leer: \"Para Aelita\".",
				"Płyta CD połamana na kawałki, z których można odczytać: \"Dla Aelity\".",
				""
			);

			AddRow("fd_codeEarth",
                "Floppy Disk - Code : Earth",
				"Disquette - Code : Terre",
				"Dischetto - Codice: Terra",
				"Disquete - Código: Tierra",
				"Dyskietka - Kod: Ziemia",
				""
			);

			AddRow("fd_codeEarthDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("fd_codeEarthFront",
                "Floppy Disk - Code : Earth - Frontier",
				"Disquette - Code : Terre - Frontière",
				"Dischetto - Codice: Terra - Frontiera",
				"Disquete - Código: Tierra - Frontera",
				"Dyskietka - Kod: Ziemia - Granica",
				""
			);

			AddRow("fd_codeEarthFrontDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("fd_codeLiberator",
                "Floppy Disk - Code : Liberator",
				"Disquette - Code : Liberator",
				"Dischetto - Codice: Liberatore",
				"Disquete - Código: Liberador",
				"Dyskietka - Kod: Uwolnienie",
				""
			);
			
			AddRow("fd_codeLiberatorDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("fd_codeHopper",
                "Floppy Disk - Code : Resurrectis",
				"Disquette - Code : Resurrectis",
				"Dischetto - Codice: Resurrectis",
				"Disquete - Código: Resurrectis",
				"Dyskietka - Kod: Zmartwychwstanie",
				""
			);

			AddRow("fd_codeHopperDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("fd_frontierExpress",
                "Floppy Disk - Frontier-Express",
				"Disquette - Frontière-Express",
				"Dischetto - Frontiera-Express",
				"Disquete - Frontera-Express",
				"Dyskietka - Ekspres na Granicę",
				""
			);

			AddRow("fd_frontierExpressDESCR",
                "To go to the frontier and analyze the processes of materialization",
				"Pour se rendre en frontière et analyser les processus de matérialisation",
				"Per andare nella frontiera e analizzare i processi di materializzazione.",
				"Para ir a la frontera y analizar los procesos de materialización",
				"Umożliwia przejście na Granicę i analizę procesu materializacji",
				""
			);

			AddRow("fd_plansKadic",
                "Floppy Disk - Kadic Schematics",
				"Disquette - Schémas Kadic",
				"Dischetto - Schemi del Kadic",
				"Disquete - Esquemáticos de Kadic",
				"Dyskietka - Plany Kadic",
				""
			);

			AddRow("fd_plansKadicDESCR",
                "Everything you've always wanted to know about Kadic but were afraid to ask.",
				"Tout ce que vous avez toujours voulu savoir sur Kadic sans jamais oser le demander.",
				"Tutto ciò che hai sempre voluto sapere del Kadic ma di cui avevi timore a chiedere.",
				"Todo lo que siempre has querido saber de Kadic pero no te atrevías a preguntar.",
				"Wszystko co chciałeś wiedzieć o Kadic, ale bałeś się zapytać.",
				""
			);

			// Only the English and French slots have text here and in the fd_plans rows for
			// Factory, Carthage and Diderot below; their Italian, Spanish and Polish slots are "",
			// and their DESCR rows are "" in every slot. The Kadic row above is filled in every
			// language, so coverage differs from row to row.
			AddRow("fd_plansHermitage",
                "Floppy Disk - Hermitage Schematics",
				"Disquette - Schémas Hermitage",
				"",
				"",
				"",
				""
			);

			AddRow("fd_plansHermitageDESCR",
                "",
				"",
				"",
				"",
				"",
				""
			);

			AddRow("fd_plansFactory",
                "Floppy Disk - Factory Schematics",
				"Disquette - Schémas Usine",
				"",
				"",
				"",
				""
			);

			AddRow("fd_plansFactoryDESCR",
                "",
				"",
				"",
				"",
				"",
				""
			);

			AddRow("fd_plansCarthage",
                "Floppy Disk - Carthage Schematics",
				"Disquette - Schémas Carthage",
				"",
				"",
				"",
				""
			);

			AddRow("fd_plansCarthageDESCR",
                "",
				"",
				"",
				"",
				"",
				""
			);

			AddRow("fd_plansDiderot",
                "Floppy Disk - Diderot Schematics",
				"Disquette - Schémas Diderot",
				"",
				"",
				"",
				""
			);

			AddRow("fd_plansDiderotDESCR",
                "",
				"",
				"",
				"",
				"",
				""
			);

			AddRow("fd_supersonar",
                "Floppy Disk - Supersonar",
				"Disquette - Supersonar",
				"Dischetto - Supersonar",
				"Disquete - Supersónar",
				"Dyskietka - Supersonar",
				""
			);

			AddRow("fd_supersonarDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("fd_securityBoot",
                "Floppy Disk - Security Boot",
				"Disquette - Démarrage Sécurisé",
				"Dischetto - Avvio Protetto",
				"Disquete - Arranque seguro",
				"Dyskietka - Bezpieczny Rozruch",
				""
			);

			AddRow("fd_securityBootDESCR",
                "Allows access to basic functionalities of the computer.",
				"Permet l'accès aux fonctionnalités de base de l'ordinateur.",
				"Permette l'accesso alle funzionalità di base del computer.",
				"Permite acceso a funcionalidades básicas del ordenador.",
				"Umożliwia dostęp do podstawowych funkcjonalności komputera.",
				""
			);

			AddRow("floppyDisk",
                "Bootstrap Floppy Disk",
				"Disquette de démarrage",
				"Dischetto di ripristino",
				"Disquete de arranque",
				"Dyskietka startowa",
				""
			);

			AddRow("floppyDiskDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("lifePhoto01",
                "Photo",
				"Photo",
				"Foto",
				"Foto",
				"Zdjęcie",
				""
			);

			AddRow("lifePhoto01DESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("weddingPhoto01",
                "Wedding Photo #01",
				"Photo de mariage #01",
				"Foto del matrimonio #1",
				"Foto de boda #01",
				"Zdjęcie ślubne #01",
				""
			);

			AddRow("weddingPhoto01DESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("weddingPhoto02",
                "Wedding Photo #02",
				"Photo de mariage #02",
				"Foto del matrimonio #2",
				"Foto de boda #02",
				"Zdjęcie ślubne #02",
				""
			);

			AddRow("weddingPhoto02DESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

            // Index 279. Drinks and foods use the drink_ and food_ prefixes and follow the item
            // plus DESCR pairing; each pair adds two entries, so the table grows by two for every
            // new item with a description.
            AddRow("drink_blackChocolate",
                "Black Chocolate",
				"Chocolat Noir",
				"Cioccolato nero",
				"Chocolate Negro",
				"Ciemna czekolada",
				""
			);

            AddRow("drink_blackChocolateDESCR",
                "Good for the morale",
				"Bon pour le moral",
				"Ottimo per l'umore",
				"Bueno para la moral.",
				"Podnosi na duchu",
				""
			);

            AddRow("drink_sunsetMental",
                "Sunset Mental",
				"Sunset Mental",
				"Tramonto mentale",
				"Atardecer Mental",
				"Sunset Mental",
				""
			);

            AddRow("drink_sunsetMentalDESCR",
                "Increase concentration",
				"Améliore la concentration",
				"Aumenta la concentrazione",
				"Mejora la concentración.",
				"Podnosi koncentrację",
				""
			);

            AddRow("drink_orangeEnergyze",
                "Orange Energyze",
				"Orange Energie",
				"Energia arancione",
				"Energía Naranja",
				"Pomarańczowa Energia",
				""
			);

            AddRow("drink_orangeEnergyzeDESCR",
                "For daytime fatigue",
				"Contre les coups de fatigue en journée",
				"Per la stanchezza quotidiana",
				"Para el cansancio diurno.",
				"Na śróddzienne zmęczenie",
				""
			);

            AddRow("drink_blackTea",
                "Black Tea",
				"Thé noir",
				"Tè nero",
				"Té Negro",
				"Czarna herbata",
				""
			);

            AddRow("drink_blackTeaDESCR",
                "Stay alert all night",
				"Rester vigilant toute la nuit",
				"Per restare vigile tutta la notte",
				"Mantente alerta toda la noche.",
				"Zachowaj czujność przez całą noc",
				""
			);

            AddRow("food_blueberryPie",
                "Blueberry Pie",
				"Tarte aux myrtilles",
				"Torta di mirtilli",
				"Tarta de arándanos",
				"Placek jagodowy",
				""
			);

            AddRow("food_blueberryPieDESCR",
                "To enjoy with friends",
				"À déguster entre amis",
				"Da condividere con gli amici",
				"Para disfrutar con amigos.",
				"Do podziału z przyjaciółmi",
				""
			);

            AddRow("food_chocolateCake",
                "Chocolate Cake",
				"Gâteau au chocolat",
				"Torta al cioccolato",
				"Tarta de chocolate",
				"Ciasto czekoladowe",
				""
			);

            AddRow("food_chocolateCakeDESCR",
                "For adults only",
				"Seulement pour les adultes",
				"Soltanto per gli adulti",
				"Sólo para adultos.",
				"Tylko dla dorosłych",
				""
			);

            AddRow("food_cakeBox",
                "Lovers Cake",
				"Gâteau des amoureux",
				"Torta degli innamorati",
				"Tarta de enamorados",
				"Ciasto zakochanych",
				""
			);

            AddRow("food_cakeBoxDESCR",
                "A tasty gift for a loved one.",
				"Un cadeau savoureux pour un être cher.",
				"Un regalo gustoso per la persona amata",
				"Un sabroso regalo para un ser querido.",
				"Smakowity prezent dla ukochanej osoby.",
				""
			);

            // Ticket rows hold film titles; some slots keep the same title across languages and
            // others translate it. Each slot is stored as written, with no copying from the
            // English slot.
            AddRow("ticket_warOfTheMoons",
                "War of the Moons",
				"La Guerre des Lunes",
				"La Guerra delle Lune",
				"Guerra de las Lunas",
				"Księżyczowe Wojny",
				""
			);

            AddRow("ticket_warOfTheMoonsDESCR",
                "An Italian science fiction film about an intergalactic war during the XVIe century.",
				"Un film de science-fiction italien sur une guerre intergalactique au XVIe siècle.",
				"Un film fantascientifico italiano su una guerra intergalattica durante il XVI secolo",
				"Una película italiana de ciencia-ficción sobre una guerra intergaláctica durante el siglo XVI.",
				"Włoski film science-fiction o międzygalaktycznej wojnie w okresie XVI wieku.",
				""
			);

            AddRow("ticket_solitudeAndAtome",
                "Solitude and Atome",
				"Solitude et Atôme",
				"Solitudine e atomo",
				"Soledad y Átomo",
				"Wolność i Atom",
				""
			);

            AddRow("ticket_solitudeAndAtomeDESCR",
                "A highly intellectual Lithuanian film",
				"Un film lituanien très intellectuel",
				"Un film lituano molto intellettuale",
				"Una película lituana muy intelectual.",
				"Bardzo intelektualny film litewski",
				""
			);

            AddRow("ticket_annihilatorTheMovie",
                "Annihilator : The Movie",
				"Annihilator : Le Film",
				"Annihilator: Il Film",
				"Aniquilador: La Película",
				"Anihilator: Film",
				""
			);

            AddRow("ticket_annihilatorTheMovieDESCR",
                "The film adaptation of the hit action series of the same name.",
				"Le film adapté de la série d'action à succès du même nom.",
				"L'adattamento cinematografico dell'omonima serie d'azione di successo.",
				"La adaptación al cine de la exitosa serie de acción homónima.",
				"Filmowa adaptacja hitowego serialu akcji o tym samym tytule.",
				""
			);

            AddRow("ticket_shearsMassacre3",
                "Shears Massacre III",
				"Massacre au Sécateur III",
				"Il Massacro del Giardiniere III",
				"La Masacre del Jardinero III",
				"Masakra Ogrodnika III",
				""
			);

            AddRow("ticket_shearsMassacre3DESCR",
                "The next installment in the horror film series about a killer gardener.",
				"La suite de la saga de film d'horreur d'un jardinier tueur.",
				"Il capitolo successivo della saga horror incentrata su un giardiniere assassino.",
				"La siguiente entrega de la serie de películas de terror sobre un jardinero asesino.",
				"Nowa część filmu grozy o seryjnym mordercy-ogrodniku.",
				""
			);

			AddRow("malletteWS",
                "W.S. Case",
				"Mallette W.S.",
				"Valigetta W.S.",
				"Maleta W.S.",
				"Teczka W.S.",
				""
			);

			AddRow("malletteWSDESCR",
                "A briefcase stamped with the initials W.S.",
				"Une mallette estampillée des initiales W.S.",
				"Una valigetta stampata con le iniziali W.S.",
				"Una maleta estampada con las iniciales W.S.",
				"Aktówka ostemplowana inicjałami W.S.",
				""
			);

			AddRow("malletteFH",
                "F.H. Case",
				"Mallette F.H.",
				"Valigetta F.H.",
				"Maleta F.H.",
				"Teczka F.H.",
				""
			);

			AddRow("malletteFHDESCR",
                "A briefcase stamped with the initials F.H.",
				"Une mallette estampillée des initiales F.H.",
				"Una valigetta stampata con le iniziali F.H.",
				"Una maleta estampada con las iniciales F.H.",
				"Aktówka ostemplowana inicjałami F.H.",
				""
			);

			AddRow("clothesPyjamas",
                "Pyjamas",
				"Pyjama",
				"Pigiama",
				"Pijama",
				"Piżama",
				""
			);

			AddRow("clothesPyjamasDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("clothesSports",
                "Sportswear",
				"Tenue de sport",
				"Outfit sportivo",
				"Chándal",
				"Strój sportowy",
				""
			);

			AddRow("clothesSportsDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("clothesRegular",
                "Regular outfit",
				"Tenue régulière",
				"Abiti quotidiani",
				"Ropa normal",
				"Ubranie codzienne",
				""
			);

			AddRow("clothesRegularDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("clothesFiesta",
                "Party wear",
				"Tenue de fêtes",
				"Abiti da festa",
				"Ropa de fiesta",
				"Ubranie imprezowe",
				""
			);

			AddRow("clothesFiestaDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			// Four different IDs in a row carry the same "Button" texts, as does btnDefault below.
			// Each needs its own entry because GetRow maps one exact ID to one row; there is no
			// alias or fallback from one ID to another, so a missing ID is never replaced by a
			// similar one.
			AddRow("scBtnHolopanel",
                "Button",
				"Bouton",
				"Bottone",
				"Botón",
				"Przycisk",
				""
			);

			AddRow("scBtnCircuitPanneau",
                "Button",
				"Bouton",
				"Bottone",
				"Botón",
				"Przycisk",
				""
			);

			AddRow("scBtnPanel",
                "Button",
				"Bouton",
				"Bottone",
				"Botón",
				"Przycisk",
				""
			);

			AddRow("scBtnPanelLever",
                "Button",
				"Bouton",
				"Bottone",
				"Botón",
				"Przycisk",
				""
			);

			AddRow("panneau",
                "Panel",
				"Panneau",
				"Pannello",
				"Panel",
				"Panel",
				""
			);

			AddRow("btnDefault",
                "Button",
				"Bouton",
				"Bottone",
				"Botón",
				"Przycisk",
				""
			);

			AddRow("btnCalibration",
                "Calibration Button",
				"Bouton de calibration",
				"Pulsante di calibrazione",
				"Botón de calibración",
				"Przycisk Kalibracji",
				""
			);

			AddRow("btnChipUpdater",
                "Updater Button",
				"Bouton de mise à jour",
				"Pulsante di aggiornamento",
				"Botón de actualización",
				"Przycisk Aktualizacji",
				""
			);

			// Index 321. Supercomputer and lab object rows have no DESCR rows; lookups by the
			// suffixed ID log an error and return null.
			AddRow("scCircuitPanneau",
                "Quantum circuit slot",
				"Emplacement de circuit quantique",
				"Spazio per il circuito quantico",
				"Ranura de circuito cuántico",
				"Slot układu kwantowego",
				""
			);

			AddRow("scSilotBatterie",
                "Nuclear battery silot",
				"Silot de batterie nucléaire",
				"Spazio per la batteria nucleare",
				"Ranura de batería nuclear",
				"Slot baterii atomowej",
				""
			);

			AddRow("scPanneauIndicateurBatterie",
                "Power indicator",
				"Indicateur d'alimentation",
				"Indicatore di energia",
				"Indicador de alimentación",
				"Wskaźnik energii",
				""
			);

			AddRow("scPanneauIndicateurDerivateur",
                "Energy derivated inside hooked item",
				"Energie dérivée dans l'objet accroché",
				"Energia ricavata dall'elemento all'interno",
				"Energía derivada al objeto anclado",
				"Energia pozyskiwana z podłączonego obiektu",
				""
			);

			AddRow("scDerivatorHook",
                "Derivator's hook",
				"Accroche du dérivateur",
				"Gancio del deviatore",
				"Ancla del derivador",
				"Zaczep pobornika",
				""
			);

			AddRow("scDerivator",
                "Quantum derivator",
				"Dérivateur quantique",
				"Derivatore quantico",
				"Derivador cuántico",
				"Pobornik kwantowy",
				""
			);

			AddRow("scPanel",
                "supercomputer panel",
				"panneau du supercalculateur",
				"Pannello supercomputer",
				"panel del superordenador",
				"panel superkomputera",
				""
			);

			AddRow("scPanelStartup",
                "starting panel",
				"panneau de démarrage",
				"Pannello di avvio",
				"panel de arranque",
				"panel startowy",
				""
			);

			AddRow("scPanelCircuits",
                "quantum circuits panel",
				"panneau des circuits quantiques",
				"Pannello dei circuiti quantici",
				"panel de circuitos cuánticos",
				"panel obwodów kwantowych",
				""
			);

			AddRow("scPanelBattery",
                "nuclear battery panel",
				"panneau de la batterie nucléaire",
				"Pannello della batteria nucleare",
				"panel de la batería nuclear",
				"panel baterii atomowej",
				""
			);

			AddRow("scPanelDerivator",
                "energy derivator panel",
				"panneau du dérivateur d'énergie",
				"Pannello del derivatore di energia",
				"panel del derivador de energía",
				"panel pobornika energii",
				""
			);

			AddRow("labPanelHoloscan",
                "holoscan panel",
				"panneau de l'holoscan",
				"Pannello dell'holoscann",
				"panel holoescáner",
				"panel holoskanu",
				""
			);

			AddRow("doorManette",
                "Release lever",
				"Levier de déblocage",
				"Leva di rilascio",
				"Maneta de liberación",
				"Dźwignia zwalniająca",
				""
			);

			AddRow("scManette",
                "Startup lever",
				"Levier de démarrage",
				"Leva di azionamento",
				"Maneta de arranque",
				"Dźwignia startowa",
				""
			);

			AddRow("labHolosocleManette",
                "Opening lever",
				"Levier d'ouverture",
				"Leva di apertura",
				"Maneta de apertura",
				"Dźwignia otwierająca",
				""
			);

			// The ID and every text contain the literal marker [LETTER]. This class stores it
			// unchanged, and GetRow returns the texts with the marker still in place. To find the
			// row, the key must be the exact string "scCircuit[LETTER]", brackets included.
			AddRow("scCircuit[LETTER]",
                "Quantum circuit board '[LETTER]'",
				"Circuit quantique '[LETTER]'",
				"Tavola del Circuito Quantico \"[LETTER]\" ",
				"Placa de circuitos cuánticos '[LETTER]'",
				"Kwantowa płytka drukowana '[LETTER]'",
				""
			);

			AddRow("scCircuitDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			// The Greek-letter IDs start with a capital letter. Lookup is case-sensitive, so
			// GetRow("Alpha") returns the row at index 338, while GetRow("alpha") logs an error
			// and returns null. The Spanish and Polish slots spell some letters differently, which
			// is why even these near-identical names are passed per language.
			AddRow("Alpha",
                "Alpha",
				"Alpha",
				"Alpha",
				"Alfa",
				"Alfa",
				""
			);

			AddRow("Beta",
                "Beta",
				"Beta",
				"Beta",
				"Beta",
				"Beta",
				""
			);

			AddRow("Delta",
                "Delta",
				"Delta",
				"Delta",
				"Delta",
				"Delta",
				""
			);

			AddRow("Gamma",
                "Gamma",
				"Gamma",
				"Gamma",
				"Gamma",
				"Gamma",
				""
			);

			AddRow("Zeta",
                "Zeta",
				"Zeta",
				"Zeta",
				"Zeta",
				"Dzeta",
				""
			);

			AddRow("Theta",
                "Theta",
				"Theta",
				"Theta",
				"Theta",
				"Theta",
				""
			);

			AddRow("Iota",
                "Iota",
				"Iota",
				"Iota",
				"Iota",
				"Jota",
				""
			);

			AddRow("Kappa",
                "Kappa",
				"Kappa",
				"Kappa",
				"Kappa",
				"Kappa",
				""
			);

			AddRow("Sigma",
                "Sigma",
				"Sigma",
				"Sigma",
				"Sigma",
				"Sigma",
				""
			);

			AddRow("Omega",
                "Omega",
				"Omega",
				"Omega",
				"Omega",
				"Omega",
				""
			);

			// The Mk4 rows append "Mk4" to a base letter's ID, so AlphaMk4 at index 348 is a
			// different row from Alpha at 338. Both are looked up by their exact full strings;
			// GetRow never strips a suffix to fall back to the base row.
			AddRow("AlphaMk4",
                "Alpha - Mark IV",
				"Alpha - Mark IV",
				"Alpha - Mark IV",
				"Alfa - Mark IV",
				"Alfa - Mark IV",
				""
			);

			AddRow("BetaMk4",
                "Beta - Mark IV",
				"Beta - Mark IV",
				"Beta - Mark IV",
				"Beta - Mark IV",
				"Beta - Mark IV",
				""
			);

			AddRow("DeltaMk4",
                "Delta - Mark IV",
				"Delta - Mark IV",
				"Delta - Mark IV",
				"Delta - Mark IV",
				"Delta - Mark IV",
				""
			);

			AddRow("GammaMk4",
                "Gamma - Mark IV",
				"Gamma - Mark IV",
				"Gamma - Mark IV",
				"Gamma - Mark IV",
				"Gamma - Mark IV",
				""
			);

			AddRow("ZetaMk4",
                "Zeta - Mark IV",
				"Zeta - Mark IV",
				"Zeta - Mark IV",
				"Zeta - Mark IV",
				"Dzeta - Mark IV",
				""
			);

			AddRow("ThetaMk4",
                "Theta - Mark IV",
				"Theta - Mark IV",
				"Theta - Mark IV",
				"Theta - Mark IV",
				"Theta - Mark IV",
				""
			);

			AddRow("IotaMk4",
                "Iota - Mark IV",
				"Iota - Mark IV",
				"Iota - Mark IV",
				"Iota - Mark IV",
				"Jota - Mark IV",
				""
			);

			AddRow("KappaMk4",
                "Kappa - Mark IV",
				"Kappa - Mark IV",
				"Kappa - Mark IV",
				"Kappa - Mark IV",
				"Kappa - Mark IV",
				""
			);

			AddRow("SigmaMk4",
                "Sigma - Mark IV",
				"Sigma - Mark IV",
				"Sigma - Mark IV",
				"Sigma - Mark IV",
				"Sigma - Mark IV",
				""
			);

			AddRow("OmegaMk4",
                "Omega - Mark IV",
				"Omega - Mark IV",
				"Omega - Mark IV",
				"Omega - Mark IV",
				"Omega - Mark IV",
				""
			);

			// The Exp rows follow the same scheme with the suffix "Exp": AlphaExp lands at index
			// 358, ten rows after AlphaMk4, because each group holds the same ten letters in the
			// same order.
			AddRow("AlphaExp",
                "Alpha - Exp",
				"Alpha - Exp",
				"Alpha - Exp",
				"Alfa - Exp",
				"Alfa - Exp",
				""
			);

			AddRow("BetaExp",
                "Beta - Exp",
				"Beta - Exp",
				"Beta - Exp",
				"Beta - Exp",
				"Beta - Exp",
				""
			);

			AddRow("DeltaExp",
                "Delta - Exp",
				"Delta - Exp",
				"Delta - Exp",
				"Delta - Exp",
				"Delta - Exp",
				""
			);

			AddRow("GammaExp",
                "Gamma - Exp",
				"Gamma - Exp",
				"Gamma - Exp",
				"Gamma - Exp",
				"Gamma - Exp",
				""
			);

			AddRow("ZetaExp",
                "Zeta - Exp",
				"Zeta - Exp",
				"Zeta - Exp",
				"Zeta - Exp",
				"Dzeta - Exp",
				""
			);

			AddRow("ThetaExp",
                "Theta - Exp",
				"Theta - Exp",
				"Theta - Exp",
				"Theta - Exp",
				"Theta - Exp",
				""
			);

			AddRow("IotaExp",
                "Iota - Exp",
				"Iota - Exp",
				"Iota - Exp",
				"Iota - Exp",
				"Jota - Exp",
				""
			);

			AddRow("KappaExp",
                "Kappa - Exp",
				"Kappa - Exp",
				"Kappa - Exp",
				"Kappa - Exp",
				"Kappa - Exp",
				""
			);

			AddRow("SigmaExp",
                "Sigma - Exp",
				"Sigma - Exp",
				"Sigma - Exp",
				"Sigma - Exp",
				"Sigma - Exp",
				""
			);

			AddRow("OmegaExp",
                "Omega - Exp",
				"Omega - Exp",
				"Omega - Exp",
				"Omega - Exp",
				"Omega - Exp",
				""
			);

			// doorDefault, door and doorMetal carry the same texts under three IDs. Callers must
			// use the exact ID they need; for this class the three rows are unrelated entries.
			AddRow("doorDefault",
                "door",
				"porte",
				"porta",
				"puerta",
				"drzwi",
				""
			);

			AddRow("doorGym",
                "gym",
				"gymnase",
				"palestra",
				"gimnasio",
				"sala gimnastyczna",
				""
			);

			AddRow("doorShop",
                "shop",
				"magasin",
				"negozio",
				"tienda",
				"sklep",
				""
			);

			AddRow("doorDonators",
                "Donators room",
				"Chambre des Donateurs",
				"Camera dei donatori",
				"Habitación de donantes",
				"pokój wspierających",
				""
			);

			AddRow("doorTranslators",
                "Translators room",
				"Chambre des Traducteurs",
				"Camera dei traduttori",
				"Habitación de traductores",
				"pokój tłumaczy",
				""
			);

			AddRow("doorTesters",
                "Testers room",
				"Chambre des Testeurs",
				"Camera dei tester",
				"Habitación de probadores",
				"pokój testerów",
				""
			);

			AddRow("doorRefGatherers",
                "Consultants room",
				"Chambre des Consultants",
				"Camera dei consulenti",
				"Habitación de consultores",
				"pokój konsultantów",
				""
			);

			AddRow("doorTheorizers",
                "Theorists room",
				"Chambre des Théoriciens",
				"Camera dei teorizzatori",
				"Habitación de teorizadores",
				"pokój teoretyków",
				""
			);

			AddRow("doorAssistant",
                "Assistant's room",
				"Chambre de l'Assistant",
				"Camera dell'assistente",
				"Habitación del asistente",
				"pokój asystenta",
				""
			);

			AddRow("doorJim",
                "Jim's bedroom",
				"Chambre de Jim",
				"Camera da letto di Jim",
				"Habitación de Jim",
				"pokój Jima",
				""
			);

			AddRow("doorJeremie",
                "Jeremy's bedroom",
				"Chambre de Jérémie",
				"Camera da letto di Jeremy",
				"Habitación de Jeremy",
				"pokój Jeremiego",
				""
			);

			AddRow("doorSissi",
                "Sissi's bedroom",
				"Chambre de Sissi",
				"Camera da letto di Sissi",
				"Habitación de Sissi",
				"pokój Sissi",
				""
			);

			AddRow("doorMathias",
                "Mathias's bedroom",
				"Chambre de Mathias",
				"Camera da letto di Mathias",
				"Habitación de Mathias",
				"pokój Mathiasa",
				""
			);

			AddRow("doorMatthieu",
                "Matthieu's bedroom",
				"Chambre de Matthieu",
				"Camera da letto di Matthieu",
				"Habitación de Matthieu",
				"pokój Matthieu",
				""
			);

			AddRow("doorJulien",
                "Julien's bedroom",
				"Chambre de Julien",
				"Camera da letto di Julien",
				"Habitación de Julien",
				"pokój Julien",
				""
			);

			AddRow("doorMillyTamiya",
                "Milly and Tamiya's bedroom",
				"Chambre de Milly et Tamiya",
				"Camera da letto di Milly e Tamiya",
				"Habitación de Milly y Tamiya",
				"pokój Milly i Tamiyi",
				""
			);

			AddRow("doorUlrichOdd",
                "Ulrich and Odd's bedroom",
				"Chambre d'Odd et Ulrich",
				"Camera da letto di Ulrich e Odd",
				"Habitación de Ulrich y Odd",
				"pokój Urlicha i Odda",
				""
			);

			AddRow("doorUlrich",
                "Ulrich's bedroom",
				"Chambre d'Ulrich",
				"Camera da letto di Ulrich",
				"Habitación de Ulrich",
				"pokój Urlicha",
				""
			);

			AddRow("doorNicoHerve",
                "Nicolas and Herb's bedroom",
				"Chambre de Nicolas et Hervé",
				"Camera da letto di Herb e Nicholas",
				"Habitación de Nicolas y Herb",
				"pokój Nicolasa i Herba",
				""
			);

			AddRow("doorAelita",
                "Aelita's bedroom",
				"Chambre d'Aelita",
				"Camera da letto di Aelita",
				"Habitación de Aelita",
				"pokój Aelity",
				""
			);

			AddRow("doorChristophe",
                "Christophe's bedroom",
				"Chambre de Christophe",
				"Camera da letto di Cristophe",
				"Habitación de Christophe",
				"pokój Chritopha",
				""
			);

			AddRow("doorBastien",
                "Bastien's bedroom",
				"Chambre de Bastien",
				"Camera da letto di Bastien",
				"Habitación de Bastien",
				"pokój Bastiena",
				""
			);

			AddRow("doorCagibi",
                "Storage room",
				"Cagibi",
				"sgabuzzino",
				"Trastero",
				"kanciapa",
				""
			);

			// Door rows use the door prefix only in their IDs. The texts are room names, and each
			// slot is passed through exactly as written here.
			AddRow("doorShowers",
                "Douches",
				"Showers",
				"docce",
				"Duchas",
				"prysznice",
				""
			);

			AddRow("doorDouble",
                "Exit door",
				"Porte de sortie",
				"porta di uscita",
				"Puerta de salida",
				"drzwi wyjściowe",
				""
			);

			AddRow("noteDalrenor",
                "Dalrenor's diagram",
				"schéma de Dalrenor",
				"Diagramma di Dalrenor",
				"Diagrama de Dalrenor",
				"szkic Kawy",
				""
			);

			AddRow("noteDalrenorDESCR",
                "Some notes regarding the supercomputer circuits",
				"Des notes sur les circuits du supercalculateur",
				"Qualche appunto riguardante i circuiti del Supercomputer",
				"Algunas notas sobre los circuitos del superordenador",
				"Jakieś notatki dotyczące układów superkomputera",
				""
			);

			AddRow("planDoor",
                "Security door diagram",
				"Schéma de porte sécurisée",
				"Diagramma della porta blindata",
				"Diagrama de la puerta de seguridad",
				"Plan drzwi bezpieczeństwa",
				""
			);

			// The "\n" escape puts a newline character into every filled slot, so each stored text
			// spans two lines. A caller that shows the text on one line, or splits or trims it,
			// has to handle that character.
			AddRow("planDoorDESCR",
                "Notes regarding laboratory security door.\nAuthor: Lucas Ferrand.",
				"Des notes sur la porte de sécurité du laboratoire.\nAuteur: Lucas Ferrand.",
				"Note relative alla porta blindata del laboratorio.\nAutore: Lucas Ferrand.",
				"Notas sobre la puerta de seguridad del laboratorio.\nPor Lucas Ferrand.",
				"Uwagi dotyczące drzwi bezpieczeństwa do laboratorium.\nAutor: Lucas Ferrand.",
				""
			);

			AddRow("scPistonDown",
                "Elevate Pillar",
				"Elever le pilier",
				"Pilastro elevato",
				"Elevar el pilar",
				"Podnieś Filar",
				""
			);

			AddRow("scPistonUp",
                "Lower Pillar",
				"Abaisser le pilier",
				"Pilastro inferiore",
				"Bajar el pilar",
				"Opuść Filar",
				""
			);

			// Two IDs with identical texts; only the second has a DESCR row, so a description
			// lookup for the first ID logs an error and returns null.
			AddRow("stickyNote",
                "Sticky note",
				"Post-It",
				"Post-It",
				"Post-It",
				"Karteczka samoprzylepna",
				""
			);

			AddRow("stickyNoteDalrenor",
                "Sticky note",
				"Post-It",
				"Post-It",
				"Post-It",
				"Karteczka samoprzylepna",
				""
			);

			AddRow("stickyNoteDalrenorDESCR",
                "\"Don't forget our pending tea.\"",
				"\"N'oublie pas le thé que je t'ai promis\".",
				"\"Non dimenticare il tè che abbiamo in sospeso.\"",
				"\"No olvides el té que tenemos pendiente.\"",
				"\"Nie zapomnij o naszej umówionej herbacie.\"",
				""
			);

			AddRow("vendingMachine",
                "vending machine",
				"distributeur",
				"macchinette",
				"máquina de autoventa",
				"automat sprzedający",
				""
			);

			AddRow("bakery",
                "bakery",
				"pâtisserie",
				"pasticceria",
				"panadería",
				"piekarnia",
				""
			);

			AddRow("infirmary",
                "infirmary",
				"infirmerie",
				"infermeria",
				"enfermería",
				"szpital",
				""
			);

			AddRow("kiosque",
                "kiosk",
				"kiosque",
				"chioschetto",
				"kiosco",
				"kiosk",
				""
			);

			AddRow("cinema",
                "theater",
				"cinema",
				"cinema",
				"cine",
				"kino",
				""
			);

			AddRow("drawerBedroomJ",
                "drawer",
				"tiroir",
				"cassetto",
				"cajón",
				"szuflada",
				""
			);

			AddRow("photobooth",
                "photobooth",
				"photomaton",
				"photomaton",
				"fotomatón",
				"budka fotograficzna",
				""
			);

			AddRow("neuralHeadset",
                "Neural headset",
				"Casque neuronal",
				"Cuffia neuronale",
				"Casco neuronal",
				"Słuchawki neuronowe",
				""
			);

			AddRow("neuralHeadsetDESCR",
                "Act in many different ways on the user's brain",
				"Agit de plusieurs façons sur le cerveau de l'utilisateur",
				"Agisce in maniera differente a seconda del cervello di chi la utilizza",
				"Actúa de diferentes maneras en el cerebro del usuario",
				"Wpływają na mózg użytkownika na wiele różnych sposobów",
				""
			);

			AddRow("neuralHeadsetV2",
                "Neural headset Mark II",
				"Casque neuronal Mark II",
				"Cuffia neuronale Mark II",
				"Casco neuronal Mark II",
				"Słuchawki neuronowe Mark II",
				""
			);

			AddRow("neuralHeadsetV2DESCR",
                "Act in many different ways on the user's brain",
				"Agit de plusieurs façons sur le cerveau de l'utilisateur",
				"Agisce in maniera differente a seconda del cervello di chi la utilizza",
				"Actúa de diferentes maneras en el cerebro del usuario",
				"Wpływają na mózg użytkownika na wiele różnych sposobów",
				""
			);

			AddRow("neuralHeadsetV3",
                "Neural headset Mark III",
				"Casque neuronal Mark III",
				"Cuffia neuronale Mark III",
				"Casco neuronal Mark III",
				"Słuchawki neuronowe Mark III",
				""
			);

			AddRow("neuralHeadsetV3DESCR",
                "Act in many different ways on the user's brain",
				"Agit de plusieurs façons sur le cerveau de l'utilisateur",
				"Agisce in maniera differente a seconda del cervello di chi la utilizza",
				"Actúa de diferentes maneras en el cerebro del usuario",
				"Wpływają na mózg użytkownika na wiele różnych sposobów",
				""
			);

			AddRow("neuralHeadsetCable",
                "Neural headset cable",
				"Cable du casque neuronal",
				"Cavo della cuffia neuronale",
				"Cable del casco neuronal",
				"Kabel do słuchawek neuronowych",
				""
			);

			AddRow("neuralHeadsetCableDESCR",
                "Connects the headset to any computer",
				"Connecte le casque à n'importe quel ordinateur",
				"Collega la cuffia con qualsiasi computer",
				"Conecta el casco a cualquier ordenador",
				"łączy słuchawki z dowolnym komputerem",
				""
			);

			AddRow("fakeId",
                "Fake identity papers",
				"Faux papiers d'identité",
				"False carte d'identità",
				"Falsos documentos de identidad",
				"fałszywe dokumenty",
				""
			);

			AddRow("fakeIdDESCR",
                "Perfect to live a life hidden from the government",
				"Parfait pour vivre une vie à l'abri du gouvernement",
				"Perfetta per condurre una vita nascosta al governo",
				"Perfectos para vivir una vida oculta del gobierno",
				"idealne do życia w ukryciu przed rządem",
				""
			);

			AddRow("stolenAdminPapers",
                "Stolen administrative documents",
				"Documents administratifs volés",
				"Documenti amministrativi rubati",
				"Documentos administrativos robados",
				"Skradzione dokumenty administracyjne",
				""
			);

			AddRow("stolenAdminPapersDESCR",
                "Sometimes you have to break the law to help someone...",
				"Il faut parfois enfreindre la loi pour aider quelqu'un...",
				"A volte è necessario infrangere la legge per aiutare qualcuno...",
				"A veces hay que romper las normas para ayudar a alguien...",
				"Czasem trzeba złamać prawo, aby komuś pomóc...",
				""
			);

			AddRow("fuse",
                "Fuse",
				"Fusible",
				"Fusibile",
				"Fusible",
				"Bezpiecznik",
				""
			);

			AddRow("fuseDESCR",
                "Perfect to replace blown up fuses.",
				"Parfait pour remplacer les fusibles cramés.",
				"Perfetto per sostituire i fusibili saltati.",
				"Perfecto para cambiar fusibles fundidos",
				"Idealny do wymiany spalonych bezpieczników.",
				""
			);

			AddRow("energyBar",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("energyBarDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("thermometer",
                "Thermometer",
				"Thermomètre",
				"Termometro",
				"termómetro",
				"termometr",
				""
			);

			AddRow("thermometerDESCR",
                "Gives the temperature of a room compared to the temperature of the exterior.",
				"Donne la température d'une salle par rapport à la température de l'exterieur.",
				"Fornisce la temperatura di una stanza rispetto alla temperatura esterna",
				"Indica la temperatura de una sala comparada a la del exterior",
				"Pokazuje temperaturę pomieszczenia w porównaniu do temperatury zewnętrznej",
				""
			);

			AddRow("empBomb",
                "EMP Bomb",
				"Bombe EMP",
				"Granata EMP",
				"Bomba EMP",
				"Bomba EMP",
				""
			);

			AddRow("empBombDESCR",
                "-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("skateboard",
                "Skateboard",
				"Skateboard",
				"Skateboard",
				"Skate",
				"Deskorolka",
				""
			);

			AddRow("skateboardDESCR",
                "Allows to fast travel through the sewers.",
				"Permet de voyager rapidement dans les égouts.",
				"-",
				"-",
				"-",
				""
			);

			AddRow("usbKey",
				"Usb Key",
				"Clef Usb",
				"Chiavetta USB",
				"Pen-drive USB",
				"Pendrive",
				""
			);

			AddRow("usbKeyDESCR",
				"-",
				"-",
				"-",
				"-",
				"-",
				""
			);

			AddRow("pocketMoney",
				"pocket money",
				"argent de poche",
				"Paghetta",
				"Paga",
				"kieszonkowe",
				""
			);

			// Worked example: the English text is "Received on a regular basis.", a newline, then
			// "Use sparingly.". The one escape becomes one newline character, so the text shows as
			// two lines, and each language slot here has the same two-line shape.
			AddRow("pocketMoneyDESCR",
				"Received on a regular basis.\nUse sparingly.",
				"Reçu à intervalles réguliers.\nA utiliser avec parcimonie.",
				"Ricevuta a intervalli regolari.\nFanne buon uso.",
				"Recibida en intervalos regulares.\nDebe gastarse con moderación.",
				"Otrzymywane w regularnych odstępach czasu.\nWydawaj oszczędnie.",
				""
			);

			AddRow("blackboard",
				"Black board",
				"Tableau d'école",
				"Lavagna",
				"Pizarra",
				"Tablica",
				""
			);

			// Generic words such as "damaged" and "broken" are rows like any item. Their IDs are
			// lower case, so a lookup with "Damaged" logs an error and returns null.
			AddRow("damaged",
				"damaged",
				"endommagé",
				"Danneggiato",
				"dañado",
				"uszkodzony",
				""
			);

			AddRow("broken",
				"broken",
				"cassé",
				"Rotto",
				"roto",
				"popsuty",
				""
			);

			AddRow("holomap",
				"Holomap",
				"Holomap",
				"Holomappa",
				"Holomapa",
				"Holomapa",
				""
			);

			AddRow("cdPlayer",
				"cd drive",
				"lecteur cd",
				"Lettore cd",
				"lector de cd",
				"odtwarzacz cd",
				""
			);

			AddRow("fdPlayer",
				"floppy drive",
				"lecteur de disquette",
				"Lettore dischetto",
				"lector de disquete",
				"stacja dyskietek",
				""
			);

			AddRow("chipPlayer",
				"chip drive",
				"lecteur de puce",
				"Lettore chip",
				"lector de chip",
				"stacja chipów",
				""
			);

			AddRow("cdTray",
				"cd slot",
				"emplacement cd",
				"Slot cd",
				"ranura cd",
				"slot napędu cd",
				""
			);

			AddRow("chipTray",
				"chip slot",
				"emplacement puce",
				"Slot chip",
				"ranura de chip",
				"slot chipa",
				""
			);

			AddRow("fdTray",
				"fd slot",
				"emplacement disquette",
				"Slot dischetto",
				"ranura disquete",
				"slot napędu dyskietek",
				""
			);

			// The same word fills all five slots. It is still passed once per language, because
			// AddRow takes every slot positionally.
			AddRow("digicode",
				"digicode",
				"digicode",
				"Digicode",
				"digicode",
				"digicode",
				""
			);

			AddRow("ladder",
				"ladder",
				"échelle",
				"Scala",
				"escalera",
				"drabina",
				""
			);

			AddRow("turbine",
				"turbine",
				"turbine",
				"Turbina",
				"turbina",
				"turbina",
				""
			);

			AddRow("turbinePanel",
				"turbine panel",
				"panneau turbine",
				"Pannello della turbina",
				"panel de la turbina",
				"panel turbiny",
				""
			);

			AddRow("muret",
				"low wall",
				"muret",
				"Muretto",
				"murete",
				"niski murek",
				""
			);

			AddRow("controlBox",
				"control box",
				"boîtier de contrôle",
				"Scatola di controllo",
				"caja de controles",
				"skrzynka kontrolna",
				""
			);

			AddRow("computerTower",
				"computer tower",
				"tour d'ordinateur",
				"Torre del computer",
				"torre del ordenador",
				"wieża komputerowa",
				""
			);

			AddRow("button",
				"button",
				"bouton",
				"Bottone",
				"botón",
				"przycisk",
				""
			);

			AddRow("hatch",
				"hatch",
				"trappe",
				"Botola",
				"trampilla",
				"klapa",
				""
			);

			AddRow("scanograph",
				"scanner",
				"scanner",
				"Scanner",
				"escáner",
				"skaner",
				""
			);

			AddRow("scannerBox",
				"scanner box",
				"boitier de scanner",
				"Scatola dello scanner",
				"caja de escáner",
				"skrzynka skanera",
				""
			);

			AddRow("scannerMasterBox",
				"scanners master box",
				"boitier maître des scanners",
				"Scatola matrice degli scanner",
				"caja maestra de los escáneres",
				"główna skrzynka skanerów",
				""
			);

			AddRow("assemblyLineController",
				"assembly line controller",
				"contrôleur de ligne d'assemblage",
				"Controllo della linea di assemblamento",
				"controlador de la cadena de montaje",
				"kontroler linii montażowej",
				""
			);

			AddRow("door",
				"door",
				"porte",
				"Porta",
				"puerta",
				"drzwi",
				""
			);

			AddRow("doorMetal",
				"door",
				"porte",
				"Porta",
				"puerta",
				"drzwi",
				""
			);

			AddRow("fuseHolder",
				"fuse holder",
				"porte-fusible",
				"Portafusibili",
				"portafusibles",
				"uchwyt bezpiecznika",
				""
			);

			AddRow("armChair",
				"armchair",
				"fauteuil",
				"Poltrona",
				"sillón",
				"fotel",
				""
			);

			AddRow("chairDefault",
				"chair",
				"chaise",
				"Sedia",
				"silla",
				"krzesło",
				""
			);

			AddRow("sofa",
				"sofa",
				"canapé",
				"Divano",
				"sofá",
				"sofa",
				""
			);

			AddRow("towerInterface",
				"tower interface",
				"interface de la tour",
				"Interfaccia della torre",
				"interfaz de la torre",
				"interfejs wieży",
				""
			);

			AddRow("scInterface",
				"supercomputer interface",
				"interface du supercalculateur",
				"Interfaccia del Supercomputer ",
				"interfaz del superordenador",
				"interfejs superkomputera",
				""
			);

			AddRow("lpInterface",
				"laptop interface",
				"interface du portable",
				"Interfaccia del Portatile",
				"interfaz del portátil",
				"interfejs laptopa",
				""
			);

			AddRow("pcInterface",
				"pc interface",
				"interface du pc",
				"Interfaccia del PC",
				"interfaz del ordenador fijo",
				"interfejs komputera",
				""
			);

			AddRow("caInterface",
				"carthage interface",
				"interface de carthage",
				"Interfaccia di cartagine",
				"interfaz de Cartago",
				"interfejs kartaginy",
				""
			);

			AddRow("icInterface",
				"immu's interface",
				"interface d'immu",
				"Interfaccia di Immu",
				"interfaz de Immu",
				"interfejs immu",
				""
			);

			// fcInterface and kingInterface carry identical texts; as with the Button rows, two
			// IDs need two rows because lookup has no aliasing.
			AddRow("fcInterface",
				"interface",
				"interface",
				"Interfaccia",
				"interfaz",
				"interfejs",
				""
			);

			AddRow("kingInterface",
				"interface",
				"interface",
				"Interfaccia",
				"interfaz",
				"interfejs",
				""
			);

			AddRow("pcJeremy",
				"Jeremy's pc",
				"pc de Jérémie",
				"PC di Jeremy",
				"ordenador de Jeremy",
				"komputer Jeremiego",
				""
			);

			AddRow("spoilerChest",
				"chest of spoilers",
				"coffre à spoiler",
				"Scatola di spoilers",
				"caja de spoilers",
				"skrzynia spoilerów",
				""
			);

			AddRow("scInterfaceCables",
				"interface cables",
				"cables de l'interface",
				"Cavi dell'interfaccia",
				"cables de la interfaz",
				"kable interfejsu",
				""
			);

			AddRow("valve",
				"valve",
				"vanne",
				"Valvola",
				"válvula",
				"zawór",
				""
			);

			AddRow("manhole",
				"manhole",
				"bouche d'égout",
				"Tombino",
				"boca de alcantarilla",
				"właz",
				""
			);

			AddRow("lockerSmall",
				"locker",
				"casier",
				"Armadietto",
				"taquilla",
				"szafka",
				""
			);

			AddRow("lockerBig",
				"big locker",
				"grand casier",
				"Armadietto grande",
				"taquilla grande",
				"duża szafka",
				""
			);

			AddRow("armoire",
				"closet",
				"armoire",
				"Armadio",
				"armario",
				"szafa",
				""
			);

			AddRow("drawer",
				"drawer",
				"tiroir",
				"Cassetto",
				"cajón",
				"szuflada",
				""
			);

			AddRow("bed",
				"bed",
				"lit",
				"Letto",
				"cama",
				"łóżko",
				""
			);

			AddRow("telescope",
				"telescope",
				"télescope",
				"telescopio",
				"telescopio",
				"teleskop",
				""
			);

			AddRow("aerationGrid",
				"aeration grid",
				"grille d'aération",
				"griglia di areazione",
				"rejilla de ventilación",
				"siatka napowietrzająca",
				""
			);

			AddRow("labFloorRemovablePlate",
				"removable plate",
				"plaque amovible",
				"lastra removibile",
				"placa móvil",
				"zdejmowalna płyta",
				""
			);

			AddRow("labFloorElectronics",
				"floor electronics",
				"électronique au sol",
				"elettronica del pavimento",
				"electrónica del suelo",
				"elektronika podłogowa",
				""
			);

			AddRow("diaryK",
				"diary of Dalrenor",
				"journal de Dalrenor",
				"diario di Dalrenor",
				"diario de Dalrenor",
				"dziennik Kawy",
				""
			);

			AddRow("pulleyRope",
				"pulley rope",
				"corde à poulie",
				"corda con puleggia",
				"cuerda con polea",
				"bloczek linowy",
				""
			);

			AddRow("informationSign",
				"information sign",
				"panneau d'information",
				"pannello informativo",
				"panel de información",
				"znak informacyjny",
				""
			);

			AddRow("virtSecurity",
				"virtualization security",
				"sécurité de virtualisation",
				"sicurezza della virtualizzazione",
				"seguridad de virtualización",
				"zabezpieczenie wirtualizacji",
				""
			);

			AddRow("flower",
				"flower",
				"fleur",
				"fiore",
				"flor",
				"kwiat",
				""
			);

            // Last call of the constructor: this row gets index 491, and afterwards both lists
            // hold 492 entries. Any row added later through AddRow starts at index 492.
            AddRow("flowerDESCR",
                "Mr. Chardin could easily write a poem about it...",
                "Monsieur Chardin ferait facilement un poème sur cette dernière...",
                "Il Sig. Chardin potrebbe scriverci su una poesia a occhi chiusi...",
                "flor",
                "Pan Chardin mógłby napisać o nim wiersz...",
                ""
            );
        }
        
        /// <summary>
        /// Finds a row by exact ID. The method scans rowIDs twice, first with Contains and then
        /// with IndexOf, and returns the Row at the index where the ID was found. For flowerDESCR
        /// at index 491, each scan checks 492 entries, about 984 string comparisons in all; for
        /// book_punicWars both stop at the first entry. When the ID is not found, the method logs
        /// an error and returns null, so every caller must check the result before using it.
        /// </summary>
        public Row GetRow(string in_RowString)
        {
            // ret starts as null, so the not-found branch can return it directly without creating
            // a Row.
            Row ret = null;
            // Contains uses the default string equality, which is ordinal and case-sensitive, so
            // "Alpha" and "alpha" are different keys. A null argument gives false unless some
            // AddRow call added a null ID; in that case the log message below, built by string
            // concatenation, shows the null as an empty string between the quotes.
            if (!rowIDs.Contains(in_RowString))
            {
                // Unity's Debug.LogError writes the message to the log and does not throw, so
                // execution goes on to return null. The quotes around the ID make stray whitespace
                // visible: a lookup of "Alpha " with a trailing space logs the ID as "Alpha "
                // inside the quotes.
                Debug.LogError("\"" + in_RowString + "\" is not a member of the \"Inventory\" IDs enumeration.");
                // Returning here keeps IndexOf from being called for a missing ID; that call would
                // return -1, and Rows[-1] would throw ArgumentOutOfRangeException.
                return ret;
            }
            // IndexOf returns the first match. AddRow does not reject duplicates, so if an ID is
            // added a second time, later entries with that ID are never returned. Contains has
            // just succeeded, so the index is at least 0; it is within Rows only as long as Rows
            // has at least as many entries as rowIDs.
            ret = Rows[rowIDs.IndexOf(in_RowString)];
            return ret;
        }
		
		/// <summary>
		/// Public append used by the constructor and open to other code. It takes the ID and six
		/// texts, in the same positional order it passes on to Row. It does not check for null,
		/// duplicate IDs or empty texts. A row added after construction gets index Count before the
		/// call, for example 492 for the first extra row.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt) {
			// The ID is appended first. If the Row constructor threw on the next line, rowIDs
			// would keep an ID with no Row at that index, and from then on GetRow would pair IDs
			// with the wrong rows or index past the end of Rows.
			rowIDs.Add(ID);
			// The Row also receives the ID along with all six texts, so each row is built from
			// exactly the arguments paired with rowIDs at the same index.
			Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

		/// <summary>
		/// Empties both lists in one call, so their counts stay equal (both 0). Afterwards every
		/// GetRow logs an error and returns null until AddRow adds rows again. The constructor does
		/// not run a second time, because the one instance is created once, so the 492 original
		/// rows come back only if something calls AddRow for them.
		/// </summary>
		public void ClearRows ()
		{
			// rowIDs is cleared before Rows. Both calls run in sequence with nothing between them,
			// so no lookup on this thread sees one list empty and the other full.
			rowIDs.Clear();
			Rows.Clear();
		}

		/// <summary>
		/// Returns NestedDB.instance. The first read triggers NestedDB's type initialisation, which
		/// runs the private constructor. Every read returns the same object, so all callers share
		/// one table.
		/// </summary>
		public static Inventory Instance { get { return NestedDB.instance; } }

		/// <summary>
		/// Private nested holder class, reachable only from inside Inventory. Its static readonly
		/// field is set by its type initialiser, which the CLR runs once per application domain and
		/// guards against concurrent first use, so two threads reading Instance at the same time
		/// still get one Inventory.
		/// </summary>
		private class NestedDB
		{
			/// <summary>
			/// readonly fixes only the reference: the instance can never be swapped, but the lists
			/// it holds still change through AddRow, ClearRows, Rows and the rowIDs setter.
			/// </summary>
			internal static readonly Inventory instance = new Inventory();
		}
    }
}
