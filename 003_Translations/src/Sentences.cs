/*
 * Holds the game's localized text table as one shared object. The private constructor registers
 * each row through AddRow, which appends the ID to rowIDs and a Row built from that ID and six
 * texts to Rows in the same call, so an ID's position in rowIDs is its row's position in Rows.
 * GetRow looks an ID up by that position: an unknown ID logs an error and returns null. ClearRows
 * empties both lists together. Instance returns the one object created through NestedDB, so every
 * caller reads and changes the same two lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{

/// <summary>
/// Sealed and given only a private constructor, so no subclass or outside code can build a second
/// table; callers reach it through Instance.
/// </summary>
public sealed class Sentences : DB
{
    /// <summary>
    /// Thin wrapper over the public _rowIDs field; both names reach the same list, and GetRow and
    /// AddRow go through this property.
    /// </summary>
    public List<string> rowIDs
    {
        // Returns the live list, not a copy, so a caller that adds or removes IDs here changes
        // what GetRow can find.
        get
        {
            return _rowIDs;
        }
        // Replaces only the ID side of the table. Rows is not touched, so lookups stay correct
        // only if the new list holds the same IDs in the same order as Rows.
        set
        {
            // No null check: assigning null makes the next GetRow or AddRow throw when it calls a
            // method on the list.
            _rowIDs = value;
        }
    }

	/// <summary>
	/// Row objects in registration order; Rows[i] belongs to rowIDs[i]. The list is public and
	/// mutable, so inserting or removing here without the matching ID change shifts every later
	/// lookup onto the wrong text.
	/// </summary>
	public List<Row> Rows = new List<Row>();

    /// <summary>
    /// Backing list for rowIDs. It keeps IDs in the order AddRow was called and keeps repeated IDs
    /// as separate entries.
    /// </summary>
    public List<string> _rowIDs = new List<string>();


    /// <summary>
    /// Runs once, when NestedDB's static field is initialised, and fills both lists in the order of
    /// the calls below. That order fixes each ID's index; for an ID registered twice, the first
    /// call is the one GetRow returns. Every call here passes "" as the last (pt) argument.
    /// </summary>
    private Sentences()
    {
		// First registration, so it sits at index 0 in both lists: GetRow("legal") gets 0 from
		// IndexOf and returns Rows[0]. Each of the five texts uses \n to split the notice into two
		// lines.
		AddRow("legal",
					"This is a fangame made by a fan for the fans, no commercial profit is made.\nThe rights from the Code Lyoko brand belong to their respective owners.",
                    "Ce jeu est fait par un fan, pour les fans, aucun profit commercial n'en est fait.\nLes droits de la marque Code Lyoko appartiennent à leurs propriétaires respectifs.",
					"Questo gioco è stato sviluppato da un fan e si rivolge a tutti gli altri fan, senza ricavarne alcun profitto economico.\nI diritti del marchio 'Code Lyoko' appartengono ai loro rispettivi proprietari.",
					"Este juego está hecho por un fan para fans, sin ningún beneficio comercial.\nLos derechos de propiedad de Código Lyoko pertenecen a sus respectivos dueños.",
					"Ta gra jest tworzona przez fanów dla fanów, jej tworzenie nie przynosi mi żadnych zysków.\nWszelkie prawa do marki Kod Lyoko należą do ich aktualnych posiadaczy.",
					"");

		// Second registration, at index 1 in both lists, which is where IndexOf finds it.
		AddRow("decryptIncomplete",
					"decyphering not complete: use aelita in a way tower",
                    "decryptage incomplet : utilise Aelita dans une tour de passage",
					"decodificazione fallita: utilizza aelita in una torre con ripetitore",
					"desencriptación incompleto: utiliza a Aelita en una torre de paso",
					"deszyfrowanie nieukończone: użyj aelity w wieży przejścia",
				"");
				
		// Index 2. Texts are stored verbatim, so each language keeps its own punctuation; only the
		// Polish text ends with a period.
		AddRow("configImpossible",
					"Terminal configuration unavailable: a procedure is already launched",
                    "Configuration du terminal indisponible : une procédure est déjà en cours",
					"Configurazione del terminale impossibile, una procedura è già stata avviata",
					"Configuración de la terminal no disponible: ya se ha inciado un proceso",
					"Nie można zmienić konfiguracji terminala: procedura została już rozpoczęta.", 
				"");
				
		// The blank line between the French and Italian arguments is layout only; the call still
		// passes six texts in en, fr, it, es, pl, pt order.
		AddRow("skidUndockingFailing",
					"Skidbladnir undocking failing",
                    "Désarrimage du skid défaillant",

					"Fallimento nell'operazione di disormeggio della Skid",
					"Falló el desanclaje del Skidbladnir",
					"Niepowodzenie rozłączenia Skidbladnira",
				"");
		// IDs are compared with case-sensitive ordinal equality by Contains and IndexOf, so this
		// mixed-case key has to be requested exactly as written.
		AddRow("skidCannotUndockGarageNoLw",
					"Undocking from the garage can only be performed manually by a pilot",
                    "Le désarrimage du garage ne peux être effectué que manuellement par un pilote",
					"Lo sgancio dall'hangar può solo essere eseguito manualmente da un pilota",
					"Sólo se puede desanclar del garaje de forma manual, por un piloto",
					"Oddokowanie z garażu może zostać przeprowadzone tylko ręcznie przez pilota",
				"");
		// Another call split by a blank line; only argument position decides the language, so the
		// Italian text is still the third argument.
		AddRow("cannotLeaveRkWithoutLg",
					"Cannot leave the Replika without lyokowarriors",
                    "Impossible de quitter le Réplika sans les Lyokoguerriers",

					"Impossibile abbandonare la Replika senza i Guerrieri Lyoko",
					"Imposible abandonar la Replika sin todos los guerreros de lyoko",
					"Nie można opuścić repliki bez wojowników lyoko",
				"");
		// All but the Italian text break into two lines with \n; the strings are stored as given.
		AddRow("lwWillBeLostOnLeavingReplika",
					"Skid is leaving Replika.\nImminent loss of Lyokowarriors left behind.",
                    "Skid quittant le Réplika.\nPerte imminente des Lyokoguerriers laissés derrière.",
					"La Skid sta abbandonando la replika. Perdita imminente dei Guerrieri Lyoko rimasti indietro.",
					"El Skid está abandonando la Replika.\nPérdida inminente de los Guerreros de Lyoko abandonados en ella.",
					"Skid opuszcza Replikę.\nNieodwracalna utrata pozostawionych Wojowników Lyoko.",
				"");
		// The ID is all lowercase; a request for "commandesIntro" would fail the Contains check,
		// log an error and return null.
		AddRow("commandesintro",
					"Enter the commands in this window.",
                    "Entrez les commandes dans cette fenêtre.",
					"Inserisci i comandi in questa finestra.",
					"Introduce los comandos en esta ventana",
					"Wprowadzaj komendy w tym oknie.",
				"");
		// One-line texts with no bracketed token, so they carry no value to fill in.
		AddRow("comAssembleImpoReduite",
					"Com cards attachement unavailable : some cards are reduced",
                    "Accrochage indisponible: certaines cartes sont réduites",
					"Ulteriore riduzione delle tessere di com. non disponibile: alcune schede sono già ridotte",
					"Bloqueo de tarjetas com no disponible: se han reducido algunas tarjetas",
					"Nie można złączyć kart komunikatora: niektóre karty są zminimalizowane",
				"");

		// The [CMD] token appears unchanged at the start of all five texts; only the word after
		// the colon is translated. The closing parenthesis on its own line is layout only.
		AddRow("fullscreenInventoryFeedback",
					"[CMD]: fullscreen",
                    "[CMD]: plein écran",
					"[CMD]: schermo intero",
					"[CMD]: pantalla completa",
					"[CMD]: pełny ekran",
					""
			);

		// First of five insert prompts registered back to back. None of them carries a bracketed
		// token.
		AddRow("insertCircuit",
					"Insert Quantum Circuit Board",
                    "Insérer Circuit Quantique",
					"Inserire Tavola del Circuito Quantico",
					"Insertar Placa De Circuitos Cuánticos",
					"Włóż Płytkę Obwodu Kwantowego",
					"");

		// The Polish text adds a noun before "cd" that the other languages leave out; the texts do
		// not need to match word for word.
		AddRow("insertCd",
					"Insert Cd",
                    "Insérer Cd",
					"Inserire Cd",
					"Insertar Cd",
					"Włóż Płytę cd",
					"");
		// The blank line before the Italian text is layout only and does not shift the argument
		// order.
		AddRow("insertUsbKey",
					"Insert Usb Key",
                    "Insérer Clef Usb",
					
					"Inserire Memoria Usb",
					"Insertar Almacenamiento Usb",
					"Włóż Pendrive",
					"");
		// Same blank-line layout as the row above; the Italian text is still the third argument.
		AddRow("insertFloppyDisk",
					"Insert Floppy Disk",
                    "Insérer Disquette",

					"Inserire Dischetto",
					"Insertar Disquete",
					"Włóż Dyskietkę",
					"");
		// Last of the five insert prompts.
		AddRow("insertChip",
					"Insert Chip",
                    "Insérer Puce",
					"Inserire Chip",
					"Insertar Chip",
					"Włóż Chip",
					"");

		// Starts a run of three "choose a ..." prompts that share one sentence frame in each
		// language.
		AddRow("selectBookToRead",
					"Choose a book to read",
                    "Choisissez un livre à lire",
					"Scegli un libro da leggere",
					"Escoge un libro para leer",
					"Wybierz książkę do czytania",
					"");
		// Differs from the row above only in the verb, in every language.
		AddRow("selectBookToStudy",
					"Choose a book to study",
                    "Choisissez un livre à étudier",
					"Scegli un libro da studiare",
					"Escoge un libro para estudiar",
					"Wybierz książkę do nauki",
					"");
		// Closes the three-prompt run; the Spanish text adds a trailing phrase, so texts for one
		// ID can differ in length.
		AddRow("selectFdToWorkOn",
					"Choose a program to work on",
                    "Choisissez un programme sur lequel travailler",
					"Scegli un programma su cui lavorare",
					"Escoge un programa para trabajar en él",
					"Wybierz program, nad którym chcesz pracować",
					"");

		// The closing parenthesis on its own line, as in other multi-line calls here, does not
		// change the six-argument order.
		AddRow("gameSubName",
					"Simulated Fictional Interfaces of Code Lyoko",
                    "Interfaces Fictionnelles Simulées de Code Lyoko",
					"Interfaccia finzionale simulata di Code Lyoko",
					"Interfaces Ficticias Simuladas de Código Lyoko",
					"Symulowany Fikcyjny Interfejs Kod Lyoko",
					""
			);
		// [PROGRAM] appears once in every text, always in English capitals inside brackets, after
		// the translated preposition.
		AddRow("indispoTourX",
					"Missing assignated tower on [PROGRAM]",
                    "Manque tour assignée au [PROGRAM]",
					"Torre designata assente nel [PROGRAM]",
					"Falta torre asignada en el [PROGRAM]",
					"Brak przypisanej wieży w [PROGRAM]",
					""
			);
		// Two tokens, [X] and [Z], appear once each in all five texts, always with [X] first.
		AddRow("softwareXAssignedtoZ",
					"[X] assigned to [Z]",
                    "[X] assigné à [Z]",
					"[X] assegnato a [Z]",
					"[X] asignado a [Z]",
					"[X] przypisano do [Z]",
					"");

		// First of three texts about assault timing: unknown, minimum, any time.
		AddRow("unknownTimeAssault",
					"unknown time before next assault",
                    "temps inconnu avant le prochain assaut",
					"tempo sconosciuto prima del prossimo assalto",
					"Tiempo antes del próximo ataque desconocido",
					"czas przed następnym atakiem nieznany",
					"");
		// The Spanish text starts with a capital where the other four do not; casing is stored per
		// language.
		AddRow("minimumTimeAssault",
					"minimum time before next assault",
                    "temps minimum avant le prochain assaut",
					"tempo minimo prima del prossimo assalto",
					"Tiempo mínimo antes del próximo ataque",
					"minimalny czas przed następnym atakiem",
					"");
		// Third of the assault-timing texts; each is a single line.
		AddRow("anyTimeAssault",
					"assault can happen at any time",
                    "un assaut peut arriver à tout moment",
					"potrebbe verificarsi un assalto in qualsiasi momento",
					"Puede haber un ataque en cualquier momento",
					"atak może nastąpić w każdym momencie",
					"");
		// Shares the fenleren stem with the next ID; each text is a single line.
		AddRow("shutdownProcessFenlerenError",
					"a sub system is being executed",
                    "un sous système est en cours d'execution",
					"un sottosistema è in esecuzione",
					"un subsistema está en ejecución",
					"podsystem w trakcie wykonywania",
					"");
		// Second fenleren error text; it sits directly after the first, at the next index.
		AddRow("stopFenlerenError",
					"sub system not responding",
                    "pas de réponse du sous système",
					"il sottosistema non risponde",
					"el subsistema no responde",
					"podsystem nie odpowiada",
					"");
		// Every text ends with a colon and nothing after it.
		AddRow("adrift",
					"adrift - losing signal in:",
                    "dérive - perte du signal dans:",
					"alla deriva - perdendo il segnale in:",
					"a la deriva - perdiendo señal en:",
					"dryf - utrata sygnału za:",
					"");
		// Registered directly after adrift; each text is a short two- or three-word phrase.
		AddRow("signalLost",
					"signal scrambled",
                    "signal brouillé",
					"segnale danneggiato",
					"señal dañada",
					"sygnał zakłócony",
					"");

		// First of a required/acquired pair whose IDs differ only in the last word.
		AddRow("reconDataRequired",
					"recon data required",
                    "données de reconnaissance requises",
					"dati di riconoscimento richiesti",
					"necesarios datos de reconocimiento",
					"wymagane dane rekonesansu",
					"");
		// Second half of the pair above, at the next index.
		AddRow("reconDataAcquired",
					"recon data acquired",
                    "données de reconnaissance acquises",
					"dati di riconoscimento acquisiti",
					"obtenidos datos de reconocimiento",
					"zdobyto dane rekonesansu",
					"");
		// Each text has three lines joined by two \n breaks.
		AddRow("needsPilotTransfer",
					"Skidbladnir cockpit empty\nNavskid pilot available\nTransfer the pilot to the cockpit",
                    "Cockpit du skidbladnir vide\nPilote de navskid disponible\nTransférez le pilote dans le cockpit",
					"Cabina della Skidbladnir vuota\nPilota della Navskid disponibile\nTrasferisci il pilota nella cabina",
					"Cabina de Skidbladnir vacía\nPiloto en Navskid disponible\nTransfiere el piloto a la cabina",
					"Kokpit Skidbladnira pusty\nPilot Navskida dostępny\nPrzenieś pilota do kokpitu",
					"");
		// Three lines per text, split by two \n breaks in every language.
		AddRow("needsNavskidPilotDevirt",
					"Skidbladnir cockpit empty\nAutopilot cannot be activated while navskids are still occupied.\nDevirt navskids pilots left",
                    "Cockpit du skidbladnir vide\nAutopilote ne pouvant être activé en présence de navskids occupés\nDévirtualisez les pilotes de navskids restants",
					"Cabina della Skidbladnir vuota\nL'autopilota non può essere attivato mentre le Navskid sono ancora occupate\nDevirtualizza i piloti delle Navskid rimasti",
					"Cabina del Skidbladnir vacía\nNo se puede activar el piloto automático si los Navskids están ocupados.\nDesvirtualiza los pilotos de Navskids.",
					"Kokpit Skidbladnira pusty\nAutopilot nie może być aktywowany, jeżeli navskidy są zajęte.\nZdewirtualizuj pozostałych pilotów navskidów.",
					"");

		// Single-line texts, stored with each language's own casing.
		AddRow("autopilotUnavailable",
					"emergency autopilot unavailable",
                    "autopilotage d'urgence indisponible",
					"Pilota automatico di emergenza non disponibile",
					"Piloto automático de emergencia no disponible",
					"awaryjny autopilot niedostępny",
					"");
		// "&" is stored literally in the English and Italian texts; a C# string needs no escaping
		// for it, and the other languages spell the word out.
		AddRow("pilotsMustBeDifferent",
					"Pilots of navskids & skid must be different.",
                    "Les pilotes des navskids et du skid doivent être différents.",
					"I piloti delle Navskid & della Skid devono essere differenti.",
					"Los pilotos de los Navskids y del Skid deben ser diferentes.",
					"Piloci navskidów i skida muszą być różni.",
					"");
        // The parenthesised word in each text is plain text, not a bracketed token.
        AddRow("pilotNeededForSkidbladnir",
					"A captain (pilot) is needed for the skidbladnir",
                    "Un capitaine (pilote) est nécessaire pour le skidbladnir",
					"Un capitano (pilota) è necessario per la Skidbladnir",
					"Un capitán (piloto) es necesario para el Skidbladnir",
					"Skidbladnir wymaga wybrania kapitana (pilota)",
					"");
		// Single sentence per language; only the Polish and English texts end with a period.
		AddRow("skidNeedsGarageDockBeforeUse",
					"The skidbladnir must be docked back to the garage to be used again.",
                    "Le skidbladnir doit être rentré au garage avant de pouvoir être réutilisé",
					"La Skidbladnir dev'essere attracata nell'hangar prima di poter essere utilizzata di nuovo",
					"El Skidbladnir necesita anclarse al garaje antes de volverse a usar",
					"Skidbladnir musi zostać zadokowany z powrotem w garażu, aby mógł być ponownie użyty.",
					"");
		// The ID is spelled as it stands; lookups have to use "noEnoughNavskids" exactly.
		AddRow("noEnoughNavskids",
					"Not enough navskids for the number of pilots",
                    "Pas assez de navskids pour le nombre de pilotes",
					"Non ci sono abbastanza navskid per il numero di piloti",
					"No hay suficientes Navskids para el número de pilotos",
					"Brak wystarczającej liczby navskidów dla podanej ilości pilotów",
					"");
		// One-line texts with no token.
		AddRow("pupitreScBootNeeded",
					"start-up of the supercomputer interface required",
                    "démarrage de l'interface du supercalculateur nécessaire",
					"avvio dell'interfaccia del supercomputer necessaria",
					"arranque de la interfaz del superordenador necesario",
					"wymagane uruchomienie interfejsu superkomputera",
					"");
		// Here the French argument is indented like the English one; indentation never changes the
		// stored strings.
		AddRow("lwInTransporter",
					"LyokoWarrior in the transporter",
					"Lyokoguerrier dans le transporteur",
					"guerriero lyoko nel trasportatore",
					"Guerrero de Lyoko en el transportador",
					"Wojownik Lyoko w transporterze",
					"");
		// The Spanish text abbreviates its first word, so the texts need not have matching
		// lengths.
		AddRow("connexionLyokoNeeded",
					"lyoko connection required",
					"connexion lyoko nécessaire",
					"connessione a lyoko necessaria",
					"conex. lyoko necesaria",
					"wymagane połączenie z Lyoko",
					"");
		// One-line status text in every language.
		AddRow("loadingInProgress",
					"loading in progress",
					"chargement en cours",
					"caricamento in corso",
					"carga en curso",
					"ładowanie w toku",
					"");

		// The French text names the sector in words, while the other four use the digit 5.
		AddRow("sector5anomaly",
					"anomalies detected in sector 5",
                    "anomalies détectées dans le cinquième territoire",
					"rilevate anomalie nel settore 5",
					"anomalías detectadas en el Sector 5",
					"wykryto anomalie w sektorze 5",
					"");
		// First of two core texts registered together.
		AddRow("coreIsUnderAttack",
					"the core is under attack",
                    "le coeur est attaqué",
					"il nucleo è sotto attacco",
					"el núcleo está siendo atacado",
					"rdzeń jest atakowany",
					"");
		// Second core text, at the next index.
		AddRow("coreContainsMonsters",
					"monsters detected in core room",
                    "monstres détectés dans la salle du coeur",
					"rilevati mostri nella stanza del nucleo",
					"monstruos detectados en la sala del núcleo",
					"wykryto potwory w komorze rdzenia",
					"");
		// The ID ends in an uppercase suffix; the casing has to match exactly for Contains to
		// succeed.
		AddRow("selectionAutoForEBQ",
					"selection is automatic for energise-in",
                    "la selection est automatique pour l'embarquement",
					"selezione per l'imbarco: automatica",
					"la selección es automática para el embarque",
					"wybór jest automatyczny dla przeniesienia na pokład",
					"");
		// [X] ends every text, and the English text also keeps a trailing space after it; the
		// other four end right at the token.
		AddRow("selectXForSkTrans",
					"skid transfer - selection: [X] ",
                    "transfert skid - selection : [X]",
					"trasferimento skid - selezione: [X]",
					"transferencia skid - selección: [X]",
					"transfer skida - wybór: [X]",
					"");
		// Same frame as the selection row above, with no trailing space in any language.
		AddRow("deselectXForSkTrans",
					"skid transfer - deselection: [X]",
                    "transfert skid - deselection : [X]",
					"trasferimento skid - deselezione: [X]",
					"transferencia skid - deselección: [X]",
					"transfer skida - anuluj wybór: [X]",
					"");
		
		// One-line status text.
		AddRow("vBuildIsOpen",
					"virtual builder is opened",
                    "le constructeur virtuel est ouvert",
					"Il costruttore virtuale è aperto",
					"el constructor virtual está abierto",
					"wirtualny konstruktor jest otwarty",
					"");
		// Polish puts [X] at the end while the other four start with it, so the token's position
		// in the text depends on the language.
		AddRow("XLaunched",
					"[X] launched",
                    "[X] lancé",
					"[X] lanciato",
					"[X] lanzado",
					"uruchomiono [X]",
					"");
		
		// The Italian text ends with a trailing space.
		AddRow("hyperscanLaunch",
					"full hyperscan launched",
                    "hyperscan complet lancé",
					"Hyperscanner completo lanciato ",
					"Hiperescáner completo lanzado",
					"uruchomiono pełen hiperskan",
					"");
		// Pairs with the row above, with "specific" in place of "full".
		AddRow("hyperscanLaunchSpecific",
					"specific hyperscan launched",
                    "hyperscan spécifique lancé",
					"Hyperscanner specifico lanciato",
					"Hiperescáner específico lanzado",
					"uruchomiono wybrany hiperskan",
					"");
		// First of two mode-setting texts; this one carries no token.
		AddRow("hyperscanSetToGlobal",
					"hyperscan set to global mode",
                    "hyperscan défini sur le mode global",
					"Hyperscanner impostato sulla modalità globale",
					"hiperescáner establecido en modo global",
					"hiperskan przełączony na tryb globalny",
					"");
		// Uses [CONTINENT_NAME] rather than [X]; it appears once in every text, and only the
		// English text has a space before the colon.
		AddRow("hyperscanSetToSpecific",
					"hyperscan set to : [CONTINENT_NAME]",
                    "hyperscan défini sur: [CONTINENT_NAME]",
					"Hyperscanner impostato su: [CONTINENT_NAME]",
					"hiperescáner establecido en: [CONTINENT_NAME]",
					"hiperskan ustawiony na: [CONTINENT_NAME]",
					"");
		// [X] ends all five texts; the English and Italian texts keep a space before the colon.
		AddRow("supersonarSetToX",
					"supersonar set to : [X]",
                    "supersonar défini sur: [X]",
					"supersonar impostato su : [X]",
					"supersónar establecido en: [X]",
					"supersonar ustawiony na: [X]",
					"");
		

		// The French and Italian texts each fold both grammatical genders into one stored string,
		// with "bloqué.e" and "bloccato/a".
		AddRow("bloqueEntreMonde",
					"locked between two worlds, more memory needed",
                    "bloqué.e entre les mondes, mémoire supplémentaire requise",
					"bloccato/a tra i due mondi: richiesta maggiore energia della memoria",
					"atrapado entre dos mundos - se necesita más memoria",
					"zablokowano pomiędzy światami, wymagane jest więcej pamięci",
					"");
		// Single sentence with a dash separating two clauses in every language.
		AddRow("virtWithIssues",
					"virtualization made too soon - regeneration incomplete",
                    "virtualisation effectuée trop tôt - régénération incomplète",
					"virtualizzazione effettuata troppo presto - rigenerazione incompleta",
					"virtualización realizada demasiado pronto - regeneración incompleta",
					"wirtualizacja wykonana zbyt wcześnie - nie ukończono regeneracji",
					"");
		// First of four "unavailable: ... is being executed" texts that share one frame per
		// language.
		AddRow("impoDiffvirtInProgress",
					"unavailable: deferred virt is being executed",
                    "indisponible: virtualisation différée en cours d'exécution",
					"non disponibile: virt. differita in corso",
					"no disponible: virtualización diferida en curso",
					"niedostępne: opóźniona wirtualizacja w toku",
					"");
		// Second of the four, differing in the operation named after the colon.
		AddRow("impoScanInProgress",
					"unavailable: scan is being executed",
                    "indisponible: scan en cours d'exécution",
					"non disponibile: scan. in esecuzione",
					"no disponible: escaneo en curso",
					"niedostępne: wykonywany jest skan",
					"");
		// Third of the four.
		AddRow("impoRevirtInProgress",
					"unavailable: revirt is being executed",
                    "indisponible: revirt en cours d'exécution",
					"non disponibile: revirt. in esecuzione",
					"no disponible: revirtualización en curso",
					"niedostępne: wykonywana jest rewirt.",
					"");
		// Fourth of the four.
		AddRow("impoVirtInProgress",
					"unavailable: virt is being executed",
                    "indisponible: virt en cours d'exécution",
					"non disponibile: virt. in esecuzione",
					"no disponible: virtualización en curso",
					"niedostępne: wykonywana jest wirt.",
					"");
		// Short abbreviated text ending in "unavailable" or its translation.
		AddRow("devirtIndispo",
					"devirt. unavailable",
                    "devirt. indisponible",
					"devirt. non disponibile",
					"desvirt. imposible",
					"dewirt. niedostępna",
					"");
		// Abbreviated status text; some languages keep a period after the abbreviation and some do
		// not.
		AddRow("devirtInProcess",
					"devirt ongoing",
                    "devirt en cours",
					"devirt. in corso",
					"desvirt. en curso",
					"dewirt. w toku",
					"");
		// Abbreviated status text paired in style with the row above.
		AddRow("virtOngoing",
					"virt ongoing",
                    "virt en cours",
					"virt. in corso",
					"virt. en curso",
					"wirt. w toku",
					"");
		// [X] leads every text, followed by a colon-separated reason.
		AddRow("impoXDnaFused",
					"[X] unavailable: dna fused",
                    "[X] indisponible: adn fusionné",
					"[X] non disponibile: dna fuso",
					"[X] no disponible: A.D.N. fusionado",
					"[X] niedostępne: złączone DNA",
					"");


		
		// The word MaterKey is kept in each text with varying capitals; texts are stored as
		// written.
		AddRow("materKeyRequired",
					"materKey required",
                    "materKey requise",
					"MaterKey necessaria",
					"MaterKey necesaria",
					"wymagany MaterKey",
					"");

		// First of three bug-report texts: create, submitting, sent.
		AddRow("createBugReport",
					"create bug report",
                    "creer un rapport de bugs",
					"Crea una segnalazione per un bug",
					"crear informe de bugs",
					"utwórz raport błędów",
					"");		
		// Every text ends in three dots.
		AddRow("submittingBugReport",
					"submitting bug report...",
                    "envoi du rapport de bugs...",
					"Inviando la tua segnalazione...",
					"enviando el informe...",
					"wysyłanie raportu błędów...",
					"");
		// The Spanish text opens with an inverted exclamation mark, stored as a normal string
		// character.
		AddRow("bugReportSent",
					"bug report submitted!",
                    "rapport de bugs envoyé!",
					"Segnalazione inviata!",
					"¡Informe de bugs enviado!",
					"raport błędów wysłany!",
					"");
		// Two sentences split by \n in every text; CHANGELOG stays in capitals in each language,
		// with Polish adding a case ending.
		AddRow("bugReportWarning",
					"Please check that your bug isn't already listed in the next version CHANGELOG before submitting it.\nThanks for your understanding.",
                    "N'hésitez pas à vérifier que votre bug n'est pas déjà listé dans le CHANGELOG avant de l'envoyer.\nMerci pour votre compréhension.",
					"Per favore, assicurati che il bug in questione non sia già nella lista del CHANGELOG prima di inviarlo.\nGrazie per la tua comprensione!",
					"Por favor comprueba que tu bug no ha sido ya añadido al CHANGELOG de la siguiente versión antes de continuar con el informe.\nGracias por tu comprensión.",
					"Sprawdź, czy błąd nie jest już obecny w CHANGELOGU następnej wersji, przez jego zgłoszeniem.\nDzięki za zrozumienie.",
					"");

		// First of four code-editing error texts registered together.
		AddRow("syntaxNotRecognized",
					"syntax not found",
                    "syntaxe non trouvée",
					"sintassi non trovata",
					"sintaxis no encontrada",
					"nie znaleziono składni",
					"");
		// Second code-editing error; one line per language.
		AddRow("codeBlockTypeNotRecognized",
					"codeblock type not found",
                    "type de codeblock non trouvé",
					"tipo di blocco di codice non trovato",
					"tipo de bloque de código no encontrado",
					"nie znaleziono typu kodu bloku",
					"");
		// First of a too-high/too-low pair.
		AddRow("blockNumTooHigh",
					"block number is too high",
                    "numéro de bloc trop élevé",
					"il numero del blocco è troppo alto",
					"número de bloque de código demasiado alto",
					"numer bloku jest za wysoki",
					"");
		// Counterpart of the row above, differing only in the last word.
		AddRow("blockNumTooLow",
					"block number is too low",
                    "numéro de bloc trop bas",
					"il numero del blocco è troppo basso",
					"número de bloque de código demasiado bajo",
					"numer bloku jest za niski",
					"");

		// The blank line between the French and Italian arguments is layout only.
		AddRow("skidbladnirNeedsToBeCreatedInSameTime",
					"skidbladnir must be built in the same time",
                    "le skidbladnir doit être construit en même temps",

					"la Skidbladnir dev'essere costruita nello stesso tempo",
					"el Skidbladnir ha de ser creado en la misma línea temporal",
					"skidbladnir musi zostać stworzony w tym samym czasie",
					"");
		// Same frame as the skidbladnir row above, naming a different subject.
		AddRow("carthageNeedsToBeCreatedInSameTime",
					"5th sector must be  built in the same time",
                    "le 5e territoire doit être construit en même temps",
					"il settore 5 dev'essere creato nello stesso tempo",
					"el Sector 5 ha de ser creado en la misma línea temporal",
					"sektor 5. musi zostać stworzony w tym samym czasie",
					"");
		// Pairs with the row above, with "beforehand" in place of "in the same time".
		AddRow("carthageNeedsToBeCreatedBefore",
					"5th sector must be built beforehand",
                    "le 5e territoire doit être préalablement construit",
					"il settore 5 dev'essere costruito in precedenza",
					"el Sector 5 ha de ser creado con anterioridad",
					"sektor 5. musi zostać wcześniej stworzony",
					"");
		// One-line build message with no token.
		AddRow("missingBuildCommands",
					"missing build commands",
                    "commandes de construction manquantes",
					"comandi di costruzione mancanti",
					"faltan comandos de construcción",
					"brakujące komendy budowy",
					"");
		// One-line build message.
		AddRow("missingNavskids",
					"missing navskids",
                    "navskids manquants",
					"navskids mancanti",
					"faltan los Navskids",
					"brakujące navskidy",
					"");
		// Subject-less phrase in each language.
		AddRow("mustBeCreatedSeparately",
					"must be created separately",
                    "doit être créé séparément",
					"deve essere creato separatamente",
					"ha de ser creado por separado",
					"musi zostać stworzone oddzielnie",
					"");
		// The Italian text ends in three dots; the other four do not.
		AddRow("addingBuildCommand",
					"adding build command",
                    "ajout de commande de construction",
					"aggiungendo comando di costruzione...",
					"añadiendo comando de construcción",
					"dodawanie komend budowy",
					"");
		// One sentence per language.
		AddRow("simNotPerformed",
					"successful simulation must be performed beforehand",
                    "une simulation réussie doit d'abord être effectuée",
					"dev'essere eseguita innanzitutto una simulazione con esito affermativo",
					"simulación exitosa necesaria previamente",
					"musi zostać wcześniej przeprowadzona pomyślna symulacja",
					"");
		// One sentence per language with no token.
		AddRow("skidCannotBeLocated",
					"the skidbladnir cannot be located",
                    "le skidbladnir ne peut être localisé",
					"la Skidbladnir non può essere localizzata",
					"no se puede localizar el Skidbladnir",
					"nie można zlokalizować skidbladnira",
					"");
		// One sentence per language.
		AddRow("noModeWithoutSkid",
					"mode cannot be used without skidbladnir",
                    "le mode n'est pas utilisable sans skidbladnir",
					"modalità non disponibile senza la Skidbladnir",
					"modo no disponible sin el Skidbladnir",
					"tryb nie może zostać użyty bez skidbladnira",
					"");
		// One-line status text.
		AddRow("skidNotReady",
					"skidbladnir isn't ready",
                    "le skidbladnir n'est pas prêt",
					"la Skidbladnir non è pronta",
					"el Skidbladnir no está listo",
					"skidbladnir nie jest gotowy",
					"");
		// First of three build-parameter texts: restored, not found, saved.
		AddRow("buildParametersRestored",
					"build parameters restored",
                    "paramètres de build restaurés",
					"parametri di costruzione ripristinati",
					"parámetros de construcción reestablecidos",
					"parametry budowy przywrócone",
					"");
		// Second of the three build-parameter texts.
		AddRow("buildParametersNotFound",
					"build parameters not found",
                    "aucun paramètre de build trouvé",
					"parametri di costruzione non trovati",
					"parámetros de construcción no encontrados",
					"nie znaleziono parametrów budowy",
					"");
		// Third of the three build-parameter texts.
		AddRow("buildParametersSaved",
					"build parameters saved",
                    "paramètres de build sauvegardés",
					"parametri di costruzione salvati",
					"parámetros de construcción guardados",
					"parametry budowy zapisane",
					"");
		// The Polish text ends with a period after the sector number.
		AddRow("cannotBeCreatedWithMaze",
					"cannot be created in the same time as the 5th sector maze",
                    "ne peut pas être créé en même temps que le labyrinthe du 5e territoire",
					"non può essere creato insieme al labirinto del settore 5",
					"no puede ser creado a la vez que el laberinto del Sector 5",
					"nie może zostać stworzone jednocześnie z labiryntem w sektorze 5.",
					"");

		// One-line waiting text.
		AddRow("waitingForCompilationConfirm",
					"waiting for compiling confirmation",
                    "en attente pour une confirmation de la compilation",
					"in attesa per la conferma di compilazione",
					"esperando confirmación de compilación",
					"oczekiwanie na potwierdzenie kompilacji",
					"");
		// [X] sits mid-sentence in English, French, Italian and Spanish and at the end in Polish.
		AddRow("towerActivatedByXDetected",
					"tower activated by [X] detected",
                    "tour activée par [X] détectée",
					"torre attivata da [X] rilevata",
					"torre activada por [X] detectada",
					"wykryto wieżę aktywowaną przez [X]",
					"");
		// One-line detection text with no token.
		AddRow("towerNeutralDetected",
					"neutral tower detected",
                    "tour neutre localisée",
					"torre neutrale rilevata",
					"torre neutral detectada",
					"wykryto neutralną wieżę",
					"");
		// One-line recognition text.
		AddRow("surfaceTowerNotRecognized",
					"surface tower not recognized",
                    "tour de surface non reconnue",
					"superficie della torre non riconosciuta",
					"torre superficial no reconocida",
					"wieża powierzchniowa nie rozpoznana",
					"");
		// One-line availability text.
		AddRow("towerIsntAvailable",
					"tower isn't available",
                    "tour non disponible",
					"torre non disponibile",
					"torre no disponible",
					"wieża nie jest dostępna",
					"");
		// First of an engaged/disengaged pair for the combined mode.
		AddRow("combinedTowerModeEngaged",
					"combined tower activation mode engaged",
                    "mode d'activation combiné de tours engagé",
					"modalità di attivazione combinata della torre attivata",
					"modo de activación combinada de torres activado",
					"tryb łączonej aktywacji wież włączony",
					"");
		// Counterpart of the row above; it sits at the next index.
		AddRow("combinedTowerDisengaged",
					"simultaneous tower activation mode disengaged",
                    "mode d'activation combiné de tours désengagé",
					"modalità di attivazione simultanea della torre disattivata",
					"activación simultánea de torres desactivada",
					"tryb jednoczesnej aktywacji wież wyłączony",
					"");
		// First of an engaged/disengaged pair for the separated mode.
		AddRow("separatedTowerModeEngaged",
					"separated tower activation mode engaged",
                    "mode d'activation séparé de tours engagé",
					"modalità di attivazione separata della torre attivata",
					"modo de activación individual de torre activado",
					"tryb oddzielnej aktywacji wież włączony",
					"");
		// Counterpart of the row above.
		AddRow("separatedTowerDisengaged",
					"separated tower activation mode disengaged",
                    "mode d'activation séparé de tours désengagé",
					"modalità di attivazione separata della torre disattivata",
					"modo de activación individual de torre desactivado",
					"tryb oddzielnej aktywacji wież wyłączony",
					"");
		// First of two targeting texts that share the text before the colon.
		AddRow("combineTowerModeToSkid",
					"combined tower activation targetting: skidbladnir",
                    "activation combinée de tours ciblée sur: skidbladnir",
					"obiettivo per l'attivazione combinata della torre: Skidbladnir",
					"objetivo de activación combinada de torres: Skidbladnir",
					"łączona aktywacja wież skierowana do: skidbladnir",
					"");
		// Same frame as the row above with a different target word; French keeps the English word
		// "none".
		AddRow("combineTowerModeToNone",
					"combined tower activation targetting: none",
                    "activation combinée de tours ciblée sur: none",
					"obiettivo per l'attivazione combinata della torre: nessuno",
					"objetivo de activación combinada de torres: ninguno",
					"łączona aktywacja wież skierowana do: brak",
					"");
		// One-line error text.
		AddRow("errorOnCombinedActivation",
					"error while activating combined towers",
                    "erreur lors de l'activation combinée de tours",
					"errore durante l'attivazione combinata delle torri",
					"error al activar torres combinadas",
					"błąd w trakcie łączonej aktywacji wież",
					"");
		// One-line error text with no token.
		AddRow("missingTargetOnCombineActivation",
					"missing target while activating combined towers",
                    "cible manquante pour l'activation combinée de tours",
					"obiettivo assente durante l'attivazione delle torri combinate",
					"falta objetivo para activación combinada de torres",
					"brak wskazanego celu podczas połączonej aktywacji wież",
					"");
		// The texts differ a lot in length across languages; each is stored as given.
		AddRow("skidWaitForEnergyInput",
					"skidbladnir is on hold for combined activated tower raw computing power reception",
                    "le skidbladnir est en attente d'une reception de puissance de calcul de tours combinées",
					"la Skidbladnir è in attesa per la ricezione della potenza di calcolo per l'attivazione combinata della torre",
					"el Skidbladnir está pendiente de redistribución de energía",
					"skidbladnir oczekuje na odbiór połączonej mocy obliczeniowej aktywowanych wież",
					"");
		// One sentence per language.
		AddRow("skidHasNoPreviousDockedTower",
					"skidbladnir hasn't any previous docked tower registered",
                    "le skidbladnir n'a pas de tour d'arrimage précédente enregistrée",
					"la Skidbladnir non è ormeggiata a nessuna torre precedentemente registrata",
					"el Skidbladnir no tiene ninguna torre de anclaje previamente registrada",
					"skidbladnir nie ma zarejestrowanej żadnej poprzedniej wieży do dokowania",
					"");
		// [X] is wrapped in single quotes in all five texts.
		AddRow("cannotFoundTargetX",
					"target '[X]' cannot be found",
                    "la cible '[X]' est introuvable",
					"l'obiettivo '[X]' non può essere trovato",
					"el objetivo '[X]' no se puede encontrar",
					"cel '[X]' nie może zostać znaleziony",
					"");
		// Same quoting of [X] as the row above, in every language.
		AddRow("targetXisntOverGround",
					"target '[X]' isn't over ground terrain",
                    "la cible '[X]' n'est pas au dessus d'un sol",
					"l'obiettivo '[X]' non si trova sul terreno",
					"el objetivo '[X]' no está sobre el suelo",
					"cel '[X]' nie znajduje się na powierzchni terenu",
					"");
		// Same quoting of [X] as the two rows above.
		AddRow("targetXisntDockedTower",
					"target '[X]' isn't docked to a tower",
                    "la cible '[X]' n'est pas amarrée à une tour",
					"l'obiettivo '[X]' non è ormeggiato a una torre",
					"el objetivo '[X]' no está anclado a ninguna torre",
					"cel '[X]' nie jest zadokowany do wieży",
					"");
		// First of a solo/combined pair of shutdown texts.
		AddRow("shuttingSoloTower",
					"shutting down energy transmission for solo tower",
                    "desactivation de transmission d'énergie pour tour solo",
					"interruzione della trasmissione di energia per l'unica torre",
					"desconectando la transmisión de energía para una sola torre",
					"wyłączanie transmisji energii dla pojedynczej wieży",
					"");
		// Counterpart of the row above.
		AddRow("shuttingCombinedTower",
					"shutting down energy transmission for combined tower",
                    "desactivation de transmission d'énergie pour tour combinée",
					"interruzione della trasmissione di energia per le torri combinate",
					"desconectando la transmisión de energía para torres combinadas",
					"wyłączanie transmisji energii dla połączonej wieży",
					"");
		// One-line text; the ID is spelled as it stands.
		AddRow("noEnoughCombinedTowers",
					"not enough combined tower activated",
                    "pas assez de tours combinées actives",
					"non sono state attivate abbastanza torri combinate",
					"no hay suficientes torres combinadas activadas",
					"aktywowano za mało połączonych wież",
					"");
		// Mirrors coreContainsMonsters registered earlier, with a different location.
		AddRow("garageContainsMonsters",
					"monsters detected in garage skid",
                    "monstres détectés dans le garage skid",
					"rilevati mostri nell'hangar della skid",
					"monstruos detectados en el Hangar del Skid",
					"wykryto potwory w garażu skida",
					"");
		// One-line progress text.
		AddRow("transitionActionInProgress",
					"an action of link window is in progress",
                    "une action de la fenêtre de transition est en cours",
					"un'azione della finestra di transizione è in corso",
					"una acción de la ventana de enlace está en curso",
					"operacja w oknie połączenia jest w toku",
					"");
		// Same frame as coreIsUnderAttack, with a different subject.
		AddRow("skidIsUnderAttack",
					"the skidbladnir is under attack",
                    "le skidbladnir est attaqué",
					"la skidbladnir è sotto attacco",
					"el Skidbladnir está siendo atacado",
					"skidbladnir jest atakowany",
					"");
		// The English text starts with a capital letter; the Italian text does not.
		AddRow("xanaLwInteractingWithTower",
					"A xanatified lyokowarrior is interacting with a tower",
                    "Un lyokoguerrier xanatifié est en cours d'interaction avec une tour",
					"un guerriero lyoko xanificato è in procinto di interagire con una torre",
					"Un Guerrero de Lyoko xanificado está interactuando con una torre",
					"Zxanafaikowany wojownik lyoko wchodzi w interakcję z wieżą",
					"");

		// The ID is spelled as it stands; only an exact match reaches this row.
		AddRow("noEnoughFocus",
					"No enough focus",
                    "Pas assez de focus",
					"Non c'è abbastanza concentrazione",
					"No hay suficiente concentración",
					"Niewystarczający poziom skupienia",
					"");

		// [X] leads all five texts, followed by a colon and the reason.
		AddRow("XnotEntirelyInBattle",
					"[X] unavailable: incomplete combat engagement",
                    "[X] indisponible : engagement dans le combat incomplet",
					"[X] non disponibile: intervento nel combattimento incompleto",
					"[X] no disponible: incorporación al combate incompleta",
					"[X] niedostępne: dołączanie do walki nie zostało zakończone",
					"");

		// One-line build-limit text.
		AddRow("cannotAddSteps",
					"cannot add additional build steps",
                    "impossible d'ajouter des étapes de construction supplémentaires",
					"impossibile aggiungere ulteriori passaggi di costruzione",
					"no se pueden añadir pasos de construcción adicionales",
					"nie można dodać więcej etapów budowy",
					"");
		// First of three build prerequisite texts registered together.
		AddRow("garageSkidCannotBeCreated",
					"cannot build garage skid without carthage",
                    "garage skid non constructible sans carthage",
					"impossibile costruire l'hangar della skid senza il settore 5",
					"no se puede construir el Hangar del Skid sin el Sector 5",
					"nie można zbudować garażu skida bez kartaginy",
					"");
		// Second prerequisite text.
		AddRow("navskidCannotBeCreated",
					"cannot build navskid without skidbladnir in the garage",
                    "navskid non constructible sans skidbladnir dans le garage",
					"impossibile costruire le navskid senza la skid nell'hangar",
					"no se pueden construir los Navskids sin el Skidbladnir en su hangar",
					"nie można zbudować navsikda bez skidbladnira w garażu",
					"");
		// Third prerequisite text.
		AddRow("skidbladnirCannotBeCreated",
					"cannot build skidbladnir without garage",
                    "skidbladnir non constructible sans garage",
					"impossibile costruire la skid senza hangar",
					"no se puede construir el Skidbladnir sin el Hangar",
					"nie można zbudować skidbladnira bez garażu",
					"");
		// The Italian text ends with a trailing space.
		AddRow("skidSubSystemAdded",
					"skid subsystem added",
                    "sous sytème du skid ajouté",
					"Sottosistema della Skid aggiunto ",
					"subsistema del skid añadido",
					"dodano podsystem skida",
					"");

		// One sentence per language.
		AddRow("clonesForbidCarthage",
					"clones cannot be used on sector 5",
                    "clones inutilisables sur le cinquième territoire",
					"I cloni non possono essere utilizzati nel settore 5",
					"los clones no se pueden utilizar en el Sector 5",
					"nie można używać klonów w sektorze 5.",
					"");
		// The longest single-line texts in this group; no \n is used.
		AddRow("xanaWarriorLocSectorImpo",
					"xana warrior localization cannot be performed outside sector displayed in virtual map",
                    "localisation de xana guerrier impossible en dehors du territoire affiché dans la carte virtuelle",
					"La localizzazione del guerriero xanificato non può essere eseguita al di fuori del settore visualizzato nella mappa virtuale",
					"la localización de Guerreros de X.A.N.A. no puede realizarse fuera de un sector mostrado en el mapa virtual",
					"lokalizacja wojownika xany nie może zostać wykonana poza sektorem wyświetlanym na mapie wirtualnej",
					"");
		// One-line text.
		AddRow("noDataToRetrieve",
					"no data to retrieve",
                    "aucune donnée à récupérer",
					"nessun dato da recuperare",
					"no hay datos que recuperar",
					"brak danych do odzyskania",
					"");
		// One-line failure text.
		AddRow("ultrascanAutoCounterFailed",
					"auto counter attack failed",
                    "échec de la contre-attaque automatique",
					"contrattacco automatico fallito",
					"contraataque automático fallido",
					"automatyczny kontratak nieudany",
					"");
		// Short courtesy text with no trailing punctuation.
		AddRow("pleaseWait",
					"Please wait",
                    "Veuillez patienter",
					"Attendere prego",
					"Por favor espera",
					"Proszę czekać",
					"");
		// First of three "... is KO/destroyed - action is unavailable" texts.
		AddRow("impoTowerKo",
					"Tower is KO - action is unavailable",
                    "Tour KO: l'action demandée est indisponible",
					"torre abbattuta - azione non disponibile",
					"Torre dañada: Acción no disponible",
					"Wieża jest zniszczona - akcja niedostępna",
					"");
		// Second of the three, naming a sector.
		AddRow("impoSectorKo",
					"Sector is KO - action is unavailable",
                    "Territoire KO: l'action demandée est indisponible",
					"settore distrutto - azione non disponibile",
					"Sector destruido: Acción no disponible",
					"Sektor jest zniszczony - akcja niedostępna",
					"");
		// Third of the three.
		AddRow("impoCocoonKo",
					"Cocoon is destroyed - action is unavailable",
                    "Cocon détruit: l'action demandée est indisponible",
					"guscio distrutto - azione non disponibile",
					"Coraza destruida: Acción no disponible",
					"Kokon jest zniszczony - akcja niedostępna",
					"");

		// The blank line before the Italian argument is layout only.
		AddRow("waitingForHyperscanInfoTransfer",
					"waiting for supercomputer location transfer to digital sea map",
                    "en attente du transfert de la localisation du supercalculateur dans la carte de la mer numérique",

					"In attesa del trasferimento della posizione del supercomputer sulla mappa del mare digitale",
					"esperando a la transferencia de la ubicación del superordenador al mapa del mar digital",
					"oczekiwanie na przeniesienie lokalizacji superkomputera na mapę morza cyfrowego",
					"");
		// The ID carries an OLD_ prefix; it is still appended and found by GetRow like any other
		// ID.
		AddRow("OLD_hyperscanCannotLocateUntilReset",
					"latest research needs to be transfered or resetted before starting a new one",
                    "la dernière recherche doit être transférée ou remise à zéro avant d'en lançer une nouvelle",
					"Prima di iniziare una nuova ricerca, devi resettare o trasferire la più recente",
					"la última búsqueda ha de ser transferida o reseteada antes de empezar una nueva",
					"ostatnie skanowanie musi zostać przeniesione lub zresetowane, przed rozpoczęciem nowego",
					"");
		// One-line waiting text.
		AddRow("previousResearchAwaitingTransfer",
					"previous research awaiting transfer",
                    "recherche précédente en attente de transfert",
					"ricerca precedente in attesa del trasferimento",
					"búsqueda anterior esperando transferencia",
					"poprzednie wyszukiwanie oczekuje na transfer",
					"");

		// First of two "undefined hub" texts.
		AddRow("undefinedHubRoute",
					"undefined hub route",
                    "trajet à travers les hubs non défini",
					"Itinerario dell'hub indefinito",
					"ruta de hubs indefinida",
					"niezdefiniowana trasa węzła",
					"");
		// Second of the pair.
		AddRow("undefinedHubDestination",
					"undefined hub destination",
                    "destination du hub non définie",
					"Destinazione dell'hub indefinita",
					"destino de hubs indefinido",
					"niezdefiniowany cel węzła",
					"");
		// One-line failure text.
		AddRow("calculRouteImpo",
					"cannot calculate the route",
                    "impossible de calculer le trajet",
					"Impossibile calcolare il percorso",
					"imposible calcular la ruta",
					"nie można obliczyć trasy",
					"");
		// One of three skidbladnir requirement texts registered in a row.
		AddRow("hubProximityIsNecessary",
					"skidbladnir needs to be close from hub",
                    "le skidbladnir doit être proche d'un hub",
					"La Skidbladnir deve essere vicina a un hub",
					"el Skidbladnir necesita estar cerca de un hub",
					"skidbladnir musi znajdować się blisko węzła",
					"");
		// Second requirement text.
		AddRow("skidIsNecessary",
					"skidbladnir is needed",
                    "le skidbladnir est nécessaire",
					"È necessaria la Skidbladnir",
					"skidbladnir necesario",
					"wymagany jest Skidbladnir",
					"");
		// Third requirement text.
		AddRow("skidInSeaIsNecessary",
					"skidbladnir needs to be in the digital sea",
                    "le skidbladnir doit être dans la mer numérique",
					"La Skidbladnir deve essere nel mare digitale",
					"el skidbladnir necesita estar en el mar digital",
					"Skidbladnir musi znajdować się w cyfrowym morzu",
					"");
		
		// [MODULENAME] opens the English and Italian texts and follows the word for module in
		// French, Spanish and Polish.
		AddRow("skidModuleBoostStart",
					"[MODULENAME] module - boost started",
                    "module [MODULENAME] - boost démarré",
					"[MODULENAME] modulo - potenziamento avviato",
					"módulo [MODULENAME] - mejora iniciada",
					"moduł [MODULENAME] - rozpoczęto doładowanie",
					"");
		// Same token placement as the row above, with "interrupted" in place of "started".
		AddRow("skidModuleBoostStop",
					"[MODULENAME] module - boost interrupted",
                    "module [MODULENAME] - boost interrompu",
					"[MODULENAME] modulo - potenziamento interrotto",
					"módulo [MODULENAME] - mejora interrumpida",
					"moduł [MODULENAME] - przerwano doładowanie",
					"");
		// The blank line before the Italian argument is layout only.
		AddRow("cmpSkidModuleCannotBoost",
					"complementary skid module cannot receive boosts",
                    "les modules complémentaires du skid ne peuvent pas recevoir de boost",

					"I moduli complementari della Skid non possono ricevere potenziamenti",
					"el módulo complementario del skid no puede recibir mejoras",
					"nie można doładowywać uzupełniających modułów skida",
					"");

		// [X] appears once in each text; the Italian text ends with a trailing space after it, and
		// the blank line before the Spanish argument is layout only.
		AddRow("skidCannotEmbarkLW",
					"energyze-in cannot be performed for [X]",
                    "embarquement impossible pour [X]",
					"Impossibile effettuare l'imbarco per [X] ",

					"embarque imposible para [X]",
					"nie można przenieść [X] na pokład",
					"");
		// [X] appears once in each text; the Italian text again ends with a trailing space.
		AddRow("skidCannotDebarkLW",
					"energyze-out cannot be performed for [X]",
                    "débarquement impossible pour [X]",
					"Impossibile effettuare lo sbarco per [X] ",
					"desembarque imposible para [X]",
					"nie można przenieść [X] z pokładu",
					"");
		// [X] appears once per text; the blank line before the Italian argument is layout only.
		AddRow("skidCannotTranslateLW",
					"teleport-in cannot be performed for [X]",
                    "translation impossible pour [X]",

					"Impossibile effettuare il teletrasporto per [X]",
					"traslación imposible para [X]",
					"nie można teleportować [X] do celu",
					"");
		// Fourth of the transfer-failure texts, each carrying [X] once.
		AddRow("skidCannotDetranslateLW",
					"teleport-out cannot be performed for [X]",
                    "détranslation impossible pour [X]",
					"Impossibile effettuare il teletrasporto inverso per [X]",
					"traslación de regreso imposible para [X]",
					"nie można teleportować [X] z powrotem",
					"");

		// Its texts end with the same wording as the next row's texts, with a "docking
		// unavailable" prefix in front.
		AddRow("cannotDockNoVirtualShell",
					"docking unavailable: connection to virtual shell is missing",
                    "arrimage impossible: connexion à l'enveloppe virtuelle manquante",
					"Impossibile attraccare la Skid: connessione assente allo scudo virtuale",
					"anclaje imposible: sin conexión a la coraza virtual",
					"dokowanie niedostępne: brak połączenia z powłoką wirtualną",
					"");
		// Same reason text as the row above, without the docking prefix.
		AddRow("missingCoVirtualShell",
					"connection to virtual shell is missing",
                    "connexion à l'enveloppe virtuelle manquante",
					"connessione assente allo scudo virtuale",
					"sin conexión a la coraza virtual",
					"brak połączenia z powłoką wirtualną",
					"");
		// Docking refusal with a reason after the colon.
		AddRow("cannotDockToDamagedTower",
					"docking unavailable: tower is damaged",
                    "arrimage impossible: tour endommagée",
					"Impossibile ormeggiare la Skid: la torre è danneggiata",
					"anclaje imposible: torre dañada",
					"dokowanie niedostępne: wieża jest uszkodzona",
					"");
		// Docking refusal naming the cause after the colon.
		AddRow("cannotDockXana",
					"docking unavailable: tower is activated by xana",
                    "arrimage impossible: tour activée par xana",
					"Ormeggio impossibile: torre attivata da Xana",
					"anclaje imposible: torre activada por X.A.N.A.",
					"dokowanie niedostępne: wieża jest aktywowana przez Xanę",
					"");
		// Two lines split by \n in every text.
		AddRow("cannotDockAgainDuringThisTime",
					"unavailable: a docking has already been performed on this replika\ncome back later",
                    "indisponible: un arrimage à déjà été effectué sur le replika\nrevenez plus tard",
					"non disponibile: è stato già effettuato un ormeggio su questa replika\ntorna più tardi",
					"no disponible: un anclaje ya ha sido realizado en esta Replika\nvuelve más tarde",
					"niedostępne: dokowanie zostało już przeprowadzone w tej replice\nwróć tutaj później",
					"");
		// Emergency text with the cause after the colon.
		AddRow("emergencyUndocking",
					"emergency undocking: tower activated by Xana",
                    "désarrimage d'urgence: tour activée par Xana",
					"disormeggio d'emergenza: torre attivata da Xana",
					"desanclaje de emergencia: torre activada por X.A.N.A.",
					"awaryjne odłączenie: wieża aktywowana przez Xanę",
					"");
		// Emergency text with the cause after the colon.
		AddRow("emergencyDetranslation",
					"emergency teleport back: tower deactivated",
                    "détranslation d'urgence: tour désactivée",
					"teletrasporto inverso d'emergenza: torre disattivata",
					"traslación de regreso de emergencia: torre desactivada",
					"awaryjna teleportacja powrotna: wieża dezaktywowana",
					"");
		
		// The word transm is kept untranslated in all five texts.
		AddRow("dockField_useTransmTooltip",
					"Use transm to refill docking field and enable auto-skid repairing (hull, shield, modules)",
                    "Utilisez transm pour recharger le champ d'amarrage et activer la réparation auto du skid (coque, boucliers, modules)",
					"Utilizza transm per ripristinare il campo di attracco e abilitare la riparazione automatica della Skid (scafo, scudo, moduli)",
					"Usa transm para recargar el campo de amarre y activar la autoreparación del Skid (casco, escudo, módulos)",
					"Użyj transm, aby doładować pole dokujące oraz włączyć auto-naprawę skida (kadłub, tarcza, moduły)",
					"");
		// transm again stays untranslated in every language.
		AddRow("skidFinalize_useTransmTooltip",
					"Use transm to finalize skid materialization",
                    "Utilisez transm pour terminer la matérialisation du skid",
					"Utilizza transm per ultimare la materializzazione della Skid",
					"Usa transm para acabar la materialización del Skid",
					"Użyj transm, aby sfinalizować materializację skida",
					"");
		// One-line text with no token.
		AddRow("cannotFindDestination",
					"destination couldn't be found",
                    "destination introuvable",
					"La destinazione non può essere trovata",
					"no se encontró el destino",
					"nie można odnaleźć celu",
					"");
		// First of three repair-status texts: completed, started, cancelled.
		AddRow("skidModulesRepairCompleted",
					"skid modules repairing completed",
                    "réparation des modules du skid terminée",
					"Riparazione dei moduli della Skid: completata",
					"reparación de módulos del Skid completada",
					"naprawa modułów skida zakończona",
					"");
		// Second of the three.
		AddRow("skidModulesRepairStarted",
					"skid modules repairing started",
                    "réparation des modules du skid commençée",
					"Riparazione dei moduli della Skid: avviata",
					"reparación de módulos del Skid iniciada",
					"naprawa modułów skida rozpoczęta",
					"");
		// Third of the three.
		AddRow("skidModulesRepairCancelled",
					"skid modules repairing cancelled",
                    "reparation des modules du skid annulée",
					"Riparazione dei moduli dela Skid: cancellata",
					"reparación de módulos del Skid cancelada",
					"naprawa modułów skida anulowana",
					"");
		// One-line text.
		AddRow("noSkidModuleToRepair",
					"no damaged skid module to repair",
                    "aucun module du skid n'est endommagé",
					"Non vi è alcun danno ai moduli della Skid",
					"ningún módulo del Skid está dañado para repararlo",
					"brak uszkodzonych modułów skida do naprawy",
					"");
		// Uses [SKIDMODULENAME], a token distinct from [MODULENAME] above; it opens the English
		// and Italian texts and follows the word for module in the others.
		AddRow("skidModuleRepaired",
					"[SKIDMODULENAME] module: repaired",
                    "module [SKIDMODULENAME]: réparé",
					"[SKIDMODULENAME] modulo: riparato",
					"módulo [SKIDMODULENAME]: reparado",
					"moduł [SKIDMODULENAME]: naprawiony",
					"");
		// Same token placement as the row above.
		AddRow("skidModuleDamaged",
					"[SKIDMODULENAME] module: damaged",
                    "module [SKIDMODULENAME]: endommagé",
					"[SKIDMODULENAME] modulo: danneggiato",
					"módulo [SKIDMODULENAME]: dañado",
					"moduł [SKIDMODULENAME]: uszkodzony",
					"");
		// [CAPVALUE] ends every text.
		AddRow("skidSetCap",
					"skid cap set to: [CAPVALUE]",
                    "cap du skid défini: [CAPVALUE]",
					"Angolazione delle Skid impostata su: [CAPVALUE]",
					"rumbo del skid establecido en: [CAPVALUE]",
					"kurs skida ustawiony na: [CAPVALUE]",
					"");
		// [SPEEDVALUE] ends every text.
		AddRow("skidSetHelixSpeed",
					"turbohelix speed set to: [SPEEDVALUE]",
                    "vitesse turbo-hélices définie: [SPEEDVALUE]",
					"Velocità della turboelica impostato a: [SPEEDVALUE]",
					"velocidad de la turbohélice establecida en: [SPEEDVALUE]",
					"prędkość turbośruby ustawiona na: [SPEEDVALUE]",
					"");
		
		// [LWNAME] leads every text; French and Spanish fold both genders into the following word.
		AddRow("setAsPilotOfSkid",
					"[LWNAME] set as pilot of the skid",
                    "[LWNAME] défini.e en tant que pilote du skidbladnir",
					"[LWNAME] impostato come pilota della Skid",
					"[LWNAME] establecido/a piloto del Skid",
					"[LWNAME] wybrany na pilota skida",
					"");
		// [LWNAME] leads every text.
		AddRow("isAlreadyPilot",
					"[LWNAME] already is pilot of the skid",
                    "[LWNAME] est déjà pilote du skidbladnir",
					"[LWNAME] è già pilota della Skid",
					"[LWNAME] ya es piloto del skid",
					"[LWNAME] jest już pilotem skida",
					"");
		// The mode name is set off by dashes in most texts; stored as written.
		AddRow("needsEbqMode",
					"skid needs to be in -energyze in- mode",
                    "le skid doit être en mode -embarquement-",
					"La Skid deve essere in modalità -imbarco-",
					"el Skid ha de estar en modo embarque",
					"skid musi być w trybie -przeniesienia do-",
					"");
		// One-line text.
		AddRow("skidCockpitIsUsed",
					"skid cockpit is being used",
                    "le cockpit du skid est en cours d'utilisation",
					"La cabina di comando è già occupata",
					"la cabina del piloto ya está ocupada",
					"kokpit skida jest używany",
					"");
		// [LWNAME] leads all five texts.
		AddRow("cannotSetAsPilotWhileNavskid",
					"[LWNAME] cannot be set as pilot while being inside a navskid",
                    "[LWNAME] ne peut être défini en tant que pilote du skid si il est dans un navskid",
					"[LWNAME] non può essere designato come pilota mentre si trova all'interno di una navskid",
					"[LWNAME] no puede establecerse como piloto del Skid si está en un Navskid",
					"[LWNAME] nie może być wybrany na pilota, kiedy jest w navskidzie",
					"");
		// One-line refusal text.
		AddRow("cannotBoostDamagedModule",
					"cannot boost damaged module",
                    "impossible de boosté un module endommagé",
					"Impossibile potenziare il modulo danneggiato",
					"no se puede mejorar un módulo dañado",
					"nie można doładować uszkodzonego modułu",
					"");
		// One sentence per language, with the reason after a colon.
		AddRow("cannotRepairWhileDocked",
					"skid module repairing unavailable: skid undocked from garage skid",
                    "reparation des modules du skid impossible: skid désarrimé du garage skid",
					"Riparazione del modulo della Skid non disponibile: Skid non attraccata nell'hangar",
					"reparación de módulos del Skid imposible: Skid no anclado en el Hangar",
					"naprawa modułów skida niedostępna: skid nie jest zadokowany w garażu skida",
					"");
		// Same frame as the row above with a different reason.
		AddRow("cannotRepairWhileDrained",
					"skid module repairing unavailable: skid is under attack",
                    "reparation des modules du skid impossible: skid attaqué",
					"Riparazione del modulo della Skid non disponibile: Skid sotto attacco",
					"reparación de módulos del Skid imposible: Skid atacado",
					"naprawa modułów skida niedostępna: skid jest atakowany",
					"");
		// One-line text.
		AddRow("alreadyChangingMode",
					"skid mode is already being modified",
                    "le mode du skid est déjà en changement",
					"La modalità della Skid è già in fase di modifica",
					"ya se está modificando el modo del Skid",
					"skid jest już w trakcie zmiany trybu",
					"");
		// The abbreviation for the warrior differs by language.
		AddRow("diffVirtNoRef",
					"required: one LW already virtualized, conscious and reachable",
                    "requis: LG déjà virtualisé, conscient et atteignable",
					"requisito: un GL già virtualizzato, cosciente e raggiungibile",
					"requisito: un Guerrero de Lyoko virtualizado, consciente y localizable",
					"wymagane: jeden zwirtualizowany WL, przytomny i osiągalny",
					"");
		// One-line status text.
		AddRow("skidIsManoeuvering",
					"skid is manoeuvering",
                    "le skid est en manoeuvre",
					"La Skid sta compiendo la manovra",
					"el skid está maniobrando",
					"skid jest w ruchu",
					"");
		// The ID mixes camel case with an underscore; it must be requested exactly as written.
		AddRow("cannotAddValue_SimInProgress",
					"cannot add value: simulation is in progress",
                    "impossible d'ajouter la valeur : simulation en cours",
					"impossibile aggiungere il valore: simulazione in corso",
					"imposible añadir valor: simulación en curso",
					"nie można dodać wartości: symulacja w toku",
					"");
		// First of three mission title texts whose IDs differ only by a B or 2 suffix; each suffix
		// is just part of the key string.
		AddRow("createMissionTitle",
					"New mission",
                    "Nouvelle mission",
					"Nuova missione",
					"Nueva misión",
					"Nowa misja",
					"");
		// Second mission title text.
		AddRow("createMissionTitleB",
					"Custom mission",
                    "Mission personnalisée",
					"Missione personalizzata",
					"Misión personalizada",
					"Misja własna",
					"");
		// Third mission title text.
		AddRow("createMissionTitle2",
					"Automatic mission",
                    "Mission automatique",
					"Missione automatica",
					"Misión automática",
					"Misja automatyczna",
					"");
		// [ICON_STARTMISSION] appears once in each of the five texts.
		AddRow("createMissionTuto",
					"Use [ICON_STARTMISSION] in the radial menu to launch your own mission on Lyoko and more",
                    "Utilisez [ICON_STARTMISSION] dans le menu radial pour lancer votre propre mission sur Lyoko et plus encore.",
					"Utilizza [ICON_STARTMISSION] nel menu radiale per iniziare la tua missione a Lyoko e altro ancora",
					"Usa [ICON_STARTMISSION] en el menú radial para empezar tu propia misión en Lyoko",
					"Użyj [ICON_STARTMISSION] w okrągłym menu, aby rozpocząć swoją własną misję w Lyoko oraz wiele więcej",
					"");
		// [ICON_ENDMISSION] appears once in each of the five texts.
		AddRow("endMissionTuto",
					"Use [ICON_ENDMISSION] in the radial menu to end the mission",
                    "Utilisez [ICON_ENDMISSION] dans le menu radial pour terminer la mission",
					"Utilizza [ICON_ENDMISSION] nel menu radiale per terminare la missione",
					"Usa [ICON_ENDMISSION] en el menú radial para acabar la misión",
					"Użyj [ICON_ENDMISSION] w okrągłym menu, aby zakończyć misję",
					"");
		// One-sentence tutorial text.
		AddRow("createMissionTuto2",
					"Use the clock on the agenda to wait for an attack from Xana",
                    "Utilisez l'horloge sur l'agenda pour attendre une attaque de Xana",
					"Utilizza l'orologio nell'agenda per attendere un attacco di Xana",
					"Usa el reloj en la agenda para esperar a un ataque de X.A.N.A.",
					"Użyj zegara w terminarzu, aby poczekać na atak Xany",
					"");
		// Short title text.
		AddRow("endMissionTitle",
					"Alerts resolved",
                    "Alertes résolues",
					"Allarmi risolti",
					"Alertas resueltas",
					"Alerty rozwiązane",
					"");

		//__________________________________________interactions & Alert info____________________________________________________
		AddRow("noMoreInfo",
					"No more information",
                    "Pas plus d'informations",
					"Non sono disponibili altre informazioni",
					"No hay más información",
					"Brak dodatkowych informacji",
					"");
		// One sentence per language.
		AddRow("noActionOnFollowHere",
					"Actions unavailable while following lyokowarrior here",
                    "Actions indisponibles en suivant un lyokoguerrier ici",
					"Azioni non disponibili quando si segue un Guerriero Lyoko da qui",
					"Acciones no disponibles al seguir a un guerrero de lyoko aquí",
					"Akcje są niedostępne, kiedy podążający wojownik lyoko się tu znajduje",
					"");
		// The French, Italian, Spanish and Polish texts are worded differently from the English.
		AddRow("rttpTooClose",
					"Rttp countdown is too advanced",
                    "Le compte à rebours du fenleren est trop avançé",
					"Il timer del ritorno al passato è troppo elevato",
					"La cuenta atrás de la vuelta al pasado está demasiado avanzada",
					"Zostało zbyt mało czasu przed powrotem do przeszłości",
					"");
		// One-sentence text.
		AddRow("lastAttackNotResolved",
					"Previous attack isn't completely resolved",
                    "L'attaque précédente n'est pas complètement résolue",
					"L'attacco precedente non è stato completamente risolto",
					"El último ataque no ha sido resuelto completamente",
					"Poprzedni atak nie został całkowicie zneutralizowany",
					"");
		// One-sentence text.
		AddRow("cannotStartMissionWarning",
					"Resolve current mission before starting a new one",
                    "Résolvez la mission en cours avant d'en commencer une nouvelle",
					"Completa la missione corrente prima di iniziarne una nuova",
					"Resuelve la misión actual antes de empezar una nueva",
					"Zakończ aktualną misję przed rozpoczęciem nowej",
					"");
		// One-sentence text.
		AddRow("cannotStartSessionWarning",
					"Choose elements to start session",
                    "Choisissez des éléments pour lancer une session de travail",
					"Scegli gli elementi per iniziare una sessione",
					"Elige elementos para empezar una sesión de trabajo",
					"Wybierz elementy, aby rozpocząć sesję",
					"");
		// One-sentence text.
		AddRow("cannotStartSessionBcMissionWarning",
					"Resolve current mission before starting a work session",
                    "Résolvez la mission en cours avant de lancer une session de travial",
					"Risolvi la missione corrente prima di iniziare una sessione di lavoro",
					"Resuelve la misión actual antes de empezar una sesión de trabajo",
					"Zakończ aktualną misję przed rozpoczęciem sesji pracy",
					"");
		// Two short sentences on one line, with no \n.
		AddRow("mightStartSessionWarnXana",
					"Xana initiative zone. Risk of cancellation.",
                    "Zone d'initiative de Xana. Risque d'annulation.",
					"Spazio d'iniziativa di Xana. Rischio di annullamento.",
					"Zona de iniciativa de X.A.N.A. Riesgo de cancelación.",
					"Strefa działań Xany. Ryzyko anulowania.",
					"");
		// One-sentence requirement text.
		AddRow("oneScannerRequired",
					"Minimum of one scanner plugged and available required.",
                    "Nécessite au moins un scanner branché et fonctionnel",
					"C'è bisogno di almeno uno scanner collegato e disponibile",
					"Necesita al menos un escáner enchufado y disponible",
					"Wymaga co najmniej jednego podłączonego i dostępnego skanera",
					"");
		// Short requirement text.
		AddRow("lyokoIsRequired",
					"Lyoko is required",
                    "Lyoko est requis",
					"Lyoko è necessario",
					"Lyoko es necesario",
					"Lyoko jest wymagane",
					"");

		// Two sentences on one line.
		AddRow("virtSecurityOffRequiredOrElse",
					"No surface sector left. Virt manual security off is required.",
                    "Pas de territoire de surface restant. La désactivation de la sécurité manuelle de virt est nécessaire.",
					"Nessun settore di superficie rimasto. La disattivazione della sicurezza manuale della virtualizzazione è necessaria.",
					"No quedan sectores superficiales. Es necesario desactivar la seguridad manual de virtualización.",
					"Brak sektora powierzchniowego. Wymagane ręczne wyłączenie zabezpieczeń wirtualizacji.",
					"");
		// One-line status text.
		AddRow("blocVirtualComInProgress",
					"virtual communication in progress",
                    "communication virtuelle en cours",
					"Comunicazione virtuale in corso",
					"comunicación virtual en progreso",
					"Komunikacja wirtualna w trakcie działania.",
					"");
		// Only the Spanish text lacks a final period.
		AddRow("noReplikaFoundYetWarning",
					"No Replika has been discovered yet.",
                    "Aucun Réplika n'a été découvert pour le moment.",
					"Non è stata ancora scoperta nessuna replika.",
					"Ninguna Replika descubierta aún",
					"Nie odkryto jeszcze żadnej Repliki.",
					"");
		// One-sentence status text.
		AddRow("fenlerenRunningWarning",
					"Return to the past program is running",
                    "Le programme de retour vers le passé est en cours d'exécution",
					"Il programma del ritorno al passato è in corso",
					"El programa de Vuelta al Pasado está ejecutándose",
					"Program Powrotu do Przeszłości w trakcie działania.",
					"");
		// One-sentence status text.
		AddRow("firewallWarning",
					"Firewall is running",
                    "Le parefeu est en cours d'exécution",
					"Il firewall è in esecuzione",
					"El Firewall se está ejecutando",
					"Firewall jest uruchomiony",
					"");
		// One-line status text.
		AddRow("sectorIsMutating",
					"Sector mutation in progress",
                    "Mutation de territoire en cours",
					"Mutazione del settore in corso",
					"Mutación del sector en curso",
					"Mutacja sektora w toku",
					"");
		// One-sentence text.
		AddRow("noSurfaceWarning",
					"No surface sector could be found",
                    "Aucun territoire de surface n'a pu être trouvé",
					"Nessun settore superficiale trovato",
					"No se encontró ningún sector superficial",
					"Nie znaleziono żadnego sektora powierzchniowego",
					"");
		// [X] appears once in each text, and the blank line before the Italian argument is layout
		// only.
		AddRow("sectorXCreated",
					"Sector [X] created",
                    "Territoire [X] créé",

					"Settore [X] creato",
					"Sector [X] creado",
					"Stworzono sektor [X]",
					"");
		// One-sentence text.
		AddRow("xanaCannotAttackYet",
					"XANA cannot attack yet",
                    "XANA ne peut pas attaquer pour le moment",
					"Xana non può ancora attaccare",
					"X.A.N.A. aún no puede atacar",
					"xana nie może jeszcze zaatakować",
					"");
		// One-sentence text.
		AddRow("coreNotFound",
					"Virtual core cannot be found",
                    "Coeur virtuel introuvable",
					"Il nucleo virtuale non può essere localizzato",
					"No se puede encontrar el núcleo virtual",
					"Nie można znaleźć wirtualnego rdzenia",
					"");
		// The blank line before the Italian argument is layout only.
		AddRow("unknownIdentifier",
					"Identifier unknown to the supercomputer",
                    "Identifiant inconnu au supercalculateur",

					"Identificatore sconosciuto al supercomputer",
					"Identificador desconocido para el superordenador",
					"Identyfikator nierozpoznany przez superkomputer",
					"");
		// One-line text.
		AddRow("skidOutOfBounds",
					"Skid out of detectable zone",
                    "Skid en dehors de la zone détectable",
					"Skid al di fuori di una zona rilevabile",
					"Skid fuera de la zona detectable",
					"Skid poza wykrywalną strefą",
					"");
		// Each language uses its own abbreviation for the warrior.
		AddRow("noLgFoundToDoSkidTransfer",
					"no LW found to do skid transfer",
                    "aucun LG trouvé pour faire un transfert de skid",
					"nessun GL trovato per effettuare il trasferimento nella skid",
					"no se han encontrado Guerreros de Lyoko para transferir al skid",
					"brak WL do przeprowadzenia transferu Skida",
					"");
		
		// First of four alert texts registered in a row.
		AddRow("towerBeingTakenByXana",
					"An activated tower is being taken by xana",
                    "Une tour activée est en train d'être prise de contrôle par Xana",
					"Una torre attivata sta per essere presa da Xana",
					"Una torre activada está siendo robada por X.A.N.A.",
					"Aktywowana wieża jest przejmowana przez Xanę",
					"");
		// Second alert text.
		AddRow("towerActivatedByXana",
					"A tower is activated by Xana",
                    "Une tour est activée par Xana",
					"Una torre è stata attivata da Xana",
					"Una torre está activada por X.A.N.A.",
					"Wieża aktywowana przez Xanę",
					"");
		// Third alert text.
		AddRow("towerBeingActivatedByXana",
					"A tower is being activated by Xana",
                    "Une tour est en cours d'activation par Xana",
					"Una torre sta per essere attivata da Xana",
					"Una torre está siendo activada por X.A.N.A.",
					"Wieża jest w trakcie aktywacji przez Xanę",
					"");
		// Fourth alert text.
		AddRow("xanaIsAboutToAttack",
					"Xana is about to attack",
                    "Xana est sur le point d'attaquer",
					"Xana è sul punto di attaccare",
					"X.A.N.A. está a punto de atacar",
					"XANA wkrótce zaatakuje",
					"");
		// One-sentence status text.
		AddRow("cooldownDisabled",
					"Supercomputer cooling system is unstable",
                    "Le système de refroidissement du supercalculateur est instable",
					"Il sistema di raffreddamento del Supercomputer è instabile",
					"El sistema de refrigeración del superordenador es inestable",
					"System chłodzenia superkomputera jest niestabilny",
					"");
        // The call is indented with spaces; layout does not change its arguments.
        AddRow("functionProtectedByMC",
					"Function is protected by mastercode",
                    "Fonction protégée par le code maître",
					"La funzione è protetta dal codice principale",
					"Función protegida por código maestro",
					"Funkcja jest chroniona przez masterkod",
					"");
		
		// Question text; the Spanish text opens with an inverted question mark.
		AddRow("secret",
					"Can you keep a secret?",
                    "Sauras-tu garder un secret ?",
					"Sai tenere un segreto?",
					"¿Puedes guardar un secreto?",
					"Potrafisz dochować tajemnicy?",
					"");
		// The ID ends in _0, which is only part of the key string; GetRow matches it as text, not
		// as a number. The English text uses a typographic apostrophe.
		AddRow("clue_0",
					"Only manually you’ll find me",
                    "Manuellement, tu me trouveras",
					"Solo manualmente puoi trovarmi",
					"Sólo me encontrarás manualmente",
					"Możesz mnie znaleźć tylko ręcznie",
					"");
		// Second of the clue texts, found only as the exact string "clue_1".
		AddRow("clue_1",
					"Only one character can see me",
                    "Un seul personnage pourra me voir",
					"Solo un personaggio può vedermi",
					"Sólo un personaje puede verme",
					"Tylko jedna postać może mnie zobaczyć",
					"");

		// The bracketed key name is [ESC] in English, Italian, Spanish and Polish but [ECHAP] in
		// French, so unlike [X] it is not the same in every language.
		AddRow("stopWaitingKey",
					"[ESC] to stop waiting",
                    "[ECHAP] pour arrêter d'attendre",
					"[ESC] per fermare la modalità di attesa",
					"[ESC] para dejar de esperar",
					"[ESC] aby przerwać oczekiwanie",
					"");
		// Same key-name split as the row above; the blank line before the Italian argument is
		// layout only.
		AddRow("skipKey",
					"[ESC] to skip credits",
                    "[ECHAP] pour passer les crédits",

					"[ESC] per saltare i crediti",
					"[ESC] para saltar créditos",
					"[ESC] aby pominąć napisy końcowe",
					"");
		// One-sentence text.
		AddRow("cutsceneCannotBeSkipped",
					"This cutscene cannot be skipped",
                    "Cette cinématique ne peux être passée",
					"Questo filmato non può essere saltato",
					"Esta escena no se puede saltar",
					"Ten przerywnik nie może zostać pominięty",
					"");

		// Short title text for the object rows that follow.
		AddRow("objectGiven",
					"Loaned object",
                    "Objet prêté",
					"Oggetto prestato",
					"Objeto prestado",
					"Pożyczony obiekt",
					"");
		// Every language text is a single "-".
		AddRow("objectGivenDESCR",
					"-",
		            "-",
					"-",
					"-",
					"-",
					"");
		// Short title text.
		AddRow("objectDamaged",
					"Damaged object",
                    "Objet endommagé",
					"Oggetto danneggiato",
					"Objeto dañado",
					"Obiekt uszkodzony",
					"");
		// Question text.
		AddRow("objectDamagedDESCR",
					"Maybe a return to the past will fix it?",
                    "Peut être qu'un retour vers le passé le réparera?",
					"Potrebbe aggiustarlo un ritorno al passato?",
					"¿Puede que una vuelta al pasado lo arregle?",
					"Może powrót do przeszłości to naprawi?",
					"");
		// Title text; its DESCR partner is registered right after it.
		AddRow("compilationSuccessful",
					"Compilation Successful",
                    "Compilation réussie",
					"Compilazione Conseguita",
					"Compilación exitosa",
					"Kompilacja pomyślna",
					"");
		// One long line per language with no \n.
		AddRow("compilationSuccessfulDESCR",
					"On bedroom's computer, sync the macrocode data to the cd player and burn a blank cd",
                    "Sur l'ordinateur de la chambre, synchroniser les données de l'éditeur de macrocode avec le lecteur cd et graver un cd vierge avec le programme",
					"Sul computer della camera da letto, sincronizza i dati della console del macro con il lettore cd e masterizza un cd vuoto",
					"En el ordenador de la habitación, sincroniza los datos de la consola de macros con el lector de CD y graba un CD en blanco.",
					"Na komputerze w sypialni, zsynchronizuj dane makro-kodu z napędem CD i wypal czystą płytę",
					"");
		// Title text; its DESCR partner follows.
		AddRow("programInstalable",
					"Installable Program",
                    "Programme Installable",
					"Programma installabile",
					"Programa instalable",
					"Program Instalowalny",
					"");
		// One-sentence description.
		AddRow("programInstalableDESCR",
					"Require to be installed on the computer to run",
                    "Nécessite d'être installé sur l'ordinateur pour être exécuté",
					"Richiede di essere installato sul computer per poter funzionare",
					"Necesita ser instalado en el ordenador para funcionar",
					"Musi zostać zainstalowany na komputerze przed uruchomieniem",
					"");
		// Title text; its DESCR partner follows.
		AddRow("programStandalone",
					"Standalone Program",
                    "Programme Autonome",
					"Programma Autonomo",
					"Programa autoejecutable",
					"Program Natywny",
					"");
		// One-sentence description.
		AddRow("programStandaloneDESCR",
					"Runs directly on the computer, without installation",
                    "S'exécute directement sur l'ordinateur, sans installation",
					"Si avvia direttamente sul computer, senza installazione",
					"Se ejecuta directamente en el ordenador, sin instalación",
					"Działa od razu na komputerze, nie wymaga instalacji",
					"");
		// Title text; its DESCR partner follows.
		AddRow("programStandaloneSecured",
					"Standalone Secured Program",
                    "Programme Autonome Securisé",
					"Programma Autonomo Protetto",
					"Programa autoejecutable seguro",
					"Zabezpieczony Program Natywny",
					"");
		// Two lines split by \n in every text.
		AddRow("programStandaloneSecuredDESCR",
					"Runs directly on the computer, without installation.\nProtected by the Master Code system.",
                    "S'exécute directement sur l'ordinateur, sans installation.\nProtégé par le système de Code Maitre.",
					"Si avvia direttamente sul computer, senza installazione.\nProtetto dal sistema di Codice Principale.",
					"Se ejecuta directamente en el ordenador, sin instalación.\nProtegido por el sistema de Código Maestro.",
					"Działa od razu na komputerze, nie wymaga instalacji.\nChroniony przez system Master Kodów.",
					"");

		// Title text; its DESCR partner follows.
		AddRow("needsStudySession",
					"Study session required",
                    "Session d'étude requise",
					"Sessione di studio richiesta",
					"Sesión de estudio requerida",
					"Wymagana sesja nauki",
					"");
		// The parenthesised list is plain text in each language.
		AddRow("needsStudySessionDESCR",
					"Rendezvous to a study spot (library, bedroom, big park tree...)",
                    "Rendez vous à un lieu d'étude (libraire, chambre, grand arbre dans le parc...)",
					"Dirigiti verso un luogo di studio (biblioteca, camera da letto, l'albero grande del bosco,...)",
					"Ve a un lugar de estudio (biblioteca, habitación, el Gran Árbol del parque...)",
					"Udaj się do miejsca nauki (biblioteka, sypialnia, duże drzewo w parku...)",
					"");
		// Title text; its DESCR partner follows.
		AddRow("needsResearchSession",
					"Research session required",
                    "Session de recherche requise",
					"Sessione di ricerca richiesta",
					"Sesión de investigación requerida",
					"Wymagana sesja researchu",
					"");
		// [X] ends all five texts.
		AddRow("needsResearchSessionDESCR",
					"Look out for inspiration with the subject [X]",
                    "Cherchez de l'inspiration avec le sujet de recherche [X]",
					"Cerca ispirazione per il soggetto di ricerca [X]",
					"Busca inspiración sobre el tema [X]",
					"Poszukaj inspiracji w temacie [X]",
					"");
		// Title text; its DESCR partner follows.
		AddRow("readyToStructure",
					"Ready for structuring",
                    "Prêt à structurer",
					"Pronto per l'inizializzazione",
					"Listo para estructurar",
					"Gotowe do konstrukcji",
					"");
		// Three lines per text, the last two starting with a dash after \n.
		AddRow("readyToStructureDESCR",
					"On bedroom's computer:\n-load the floppy disk\n-use the floppy drive program to set up the program structure",
                    "Sur l'ordinateur de la chambre:\n-charger la disquette\n-utilisez le programme du lecteur de disquette pour établir la structure du programme",
					"Sul computer della camera da letto:\n-carica il dischetto\n-utilizza i comandi del programma del dischetto per stabilire la struttura del programma",
					"En el ordenador de la habitación:\n-carga un disquete\n-usa los comandos del programa de disquete para establecer la estructura del programa",
					"Na komputerze w sypialni:\n- załaduj dyskietkę\n- użyj programu z dyskietki, aby ustawić konstrukcję programu",
					"");
		// Title text; its DESCR partner follows.
		AddRow("readyToCompile",
					"Ready to compile",
                    "Prêt à compiler",
					"Pronto per la compilazione",
					"Listo para compilar",
					"Gotowe do kompilacji",
					"");
		// The command name is wrapped in escaped double quotes and kept untranslated in all five
		// texts.
		AddRow("readyToCompileDESCR",
					"On bedroom's computer:\n-load floppy disc in macrocode editor \n-use \"macroc.compile\"",
                    "Sur l'ordinateur de la chambre:\n-charger la disquette dans l'éditeur de macrocode\n-utilisez \"macroc.compile\"",
					"Sul computer della camera da letto:\n-carica il dischetto nell'editor macrocode\n-utilizza \"macroc.compile\"",
					"En el ordenador de la habitación:\n-carga un disquete en el editor de código macro\n-usa \"macroc.compile\"",
					"Na komputerze w pokoju:\n-załaduj dyskietkę w edytorze makrokodu\n-użyj \"macroc.compile\"",
					"");
		// Title text; its DESCR partner follows.
		AddRow("readyToEdit",
					"Ready to edit",
                    "Prêt à éditer",
					"Pronto per la programmazione",
					"Listo para programar",
					"Gotowe do kodowania",
					"");
		// Three lines per text split by \n.
		AddRow("readyToEditDESCR",
					"On bedroom's computer (or laptop):\n-load floppy disc in macrocode editor \n-fix issues left in the code",
                    "Sur l'ordinateur de la chambre (ou le portable):\n-charger la disquette dans l'éditeur de macrocode\n-corriger les dernières erreurs du programme",
					"Sul computer della camera da letto (o portatile):\n-carica il dischetto nell'editor macrocode\n-risolvi i problemi rimasti nel codice",
					"En el ordenador de la habitación (o en el portátil):\n-carga un disquete en el editor de código macro\n-arregla los problemas que haya en el código",
					"Na komputerze w pokoju (lub laptopie):\n-załaduj dyskietkę w edytorze makrokodu\n-napraw pozostałe błędy w kodzie",
					"");
		// Title text; its DESCR partner follows.
		AddRow("needsCodeSession",
					"Code session required",
                    "Session de code requise",
					"Sessione di programmazione richiesta",
					"Sesión de programación requerida",
					"Wymagana sesja programowania",
					"");
		// English, French and Italian quote the agenda terms with single quotes, while Spanish and
		// Polish use escaped double quotes.
		AddRow("needsCodeSessionDESCR",
					"In the agenda, select 'code session' and choose the action 'make a code session'.",
                    "Dans l'agenda, selectionnez 'session de code' et choisissez l'action 'faire une session de code'.",
					"Nell'agenda, seleziona 'sessione di programmazione' e scegli l'azione 'crea una sequenza di codice'.",
					"En la agenda, selecciona \"sesión de programación\" y elige la acción \"hacer una sesión de programación\".",
					"W terminarzu, wybierz \"sesja programowania\", a następnie wybierz akcję \"zaplanuj sesję kodowania\".",
					"");
		// Title text; its DESCR partner follows.
		AddRow("readyToSync",
					"Ready to sync and burn",
                    "Prêt à synchroniser et graver",
					"Pronto per la sincr. e masteriz.",
					"Listo para sincronizar y grabar",
					"Gotowe do synchronizacji i wypalania",
					"");
		// Four lines per text; the command name in escaped quotes is identical in all five.
		AddRow("readyToSyncDESCR",
					"On bedroom's computer:\n-load floppy disk in macrocode editor \n-load an empty disk (get one in the drawer next to the closet)\n-use \"cd.syncfrom.macro\"",
                    "Sur l'ordinateur de la chambre:\n-charger la disquette dans l'éditeur de macrocode\n-charger un cd vierge (prenez en un dans le tiroir à côté de l'armoire)\n-utilisez \"cd.syncfrom.macro\"",
					"Sul computer della camera da letto:\n-carica il dischetto nell'editor macrocode\n-carica un dischetto vuoto (prendine uno nel cassetto accanto al guardaroba)\n-utilizza \"cd.syncfrom.macro\"",
					"En el ordenador de la habitación:\n-carga un disquete en el editor de código macro\n-inserta un disco vacío (coge uno del cajón junto al armario)\n-usa \"cd.syncfrom.macro\"",
					"Na komputerze w pokoju:\n-załaduj dyskietkę w edytorze makrokodu\n-załaduj pustą płytę (weź jedną z szuflady obok szafy)\n-użyj \"cd.syncfrom.macro\"",
					"");
		// Title text; needsRevision_Earth below has the same texts in every language under its own
		// ID.
		AddRow("needsRevision",
					"Revisions required",
                    "Revisions requises",
					"Revisione richiesta",
					"Revisiones requeridas",
					"Wymaga poprawek",
					"");
		// Both command names stay in escaped quotes, unchanged in every language.
		AddRow("needsRevisionDESCR",
					"Upload the code to Aelita so she can revise it.\n-\"lyokoc\"\n-\"lyokoc.upload.fd\"",
                    "Mettez le code en ligne pour qu'Aelita puisse l'améliorer.\n-\"lyokoc\"\n-\"lyokoc.upload.fd\"",
					"Invia il codice ad Aelita in modo tale che lei possa revisionarlo.\n-\"lyokoc\"\n-\"lyokoc.upload.fd\"",
					"Sube el código para que Aelita lo revise.\n-\"lyokoc\"\n-\"lyokoc.upload.fd\"",
					"Wyślij kod do Aelity, aby mogła go przejrzeć.\n-\"lyokoc\"\n-\"lyokoc.upload.fd\"",
					"");
		// Same texts as needsRevision; the separate ID lets each be looked up on its own.
		AddRow("needsRevision_Earth",
					"Revisions required",
                    "Revisions requises",
					"Revisione richiesta",
					"Revisiones requeridas",
					"Wymaga poprawek",
					"");
		// One-sentence description.
		AddRow("needsRevision_EarthDESCR",
					"Give the floppy disk to Aelita.",
                    "Remettez la disquette à Aelita.",
					"Consegna il dischetto ad Aelita.",
					"Dale el disquete a Aelita.",
					"Daj dyskietkę Aelicie.",
					"");
		// Title text; its DESCR partner follows.
		AddRow("underRevision",
					"Under revision",
                    "En cours de revision",
					"In revisione",
					"En revisión",
					"W trakcie poprawek",
					"");
		// Most texts split into two lines with \n; the Italian text is one line.
		AddRow("underRevisionDESCR",
					"Aelita has the code on her side and is fixing it.\nShe'll inform you when it will be available again for editing.",
                    "Aelita fait des corrections du code de son côté.\nElle vous informera lorsqu'il sera de nouveau éditable",
					"Aelita possiede il codice dall'altra parte e ci sta lavorando su. Ti avviserà non appena quest'ultimo sarà nuovamente disponibile per ulteriori modifiche.",
					"Aelita tiene el código con ella y lo está arreglando.\nTe informará cuando lo vuelva a tener disponible para editar.",
					"Aelita ma kod u siebie i jest w trakcie jego poprawiania.\nPoinformuje cię, kiedy będzie znowu dostępny do edycji.",
					"");
		// [FRIEND] appears once in every text; the _OLD suffix is part of the key and does not
		// stop the row being found.
		AddRow("needsRevisionDESCR_OLD",
					"Ask for a revision of your code. ([FRIEND])",
                    "Demandez une revision de votre code ([FRIEND])",
					"Chedi per una revisione del tuo codice. ([FRIEND])",
					"Pide a un amigo que revise tu código ([FRIEND])",
					"Poproś o poprawienie swojego kodu. ([FRIEND])",
					"");
		// Short status text.
		AddRow("waiting",
					"Pending",
                    "En attente",
					"In attesa",
					"Pendiente",
					"Oczekiwanie",
					"");
		// [FRIEND] appears once in every text.
		AddRow("waitingDESCR",
					"Wait for code revisions ([FRIEND])",
                    "Attendez les revisions de code ([FRIEND])",
					"Attendi le revisioni del codice ([FRIEND])",
					"Espera a las revisiones del código ([FRIEND])",
					"Czekaj na poprawienie kodu ([FRIEND])",
					"");
		// Two lines split by \n in every text.
		AddRow("pocketMoneyCartoucheDESCR",
					"For use in city stores.\n(Not yet available in custom game)",
                    "À utiliser dans les magasins en ville.\n(Pas encore disponible en mode libre)",
					"Da spendere nei negozi della città.\n(Non ancora disponibile nella modalità libera)",
					"Para usar en las tiendas de la ciudad.\n(Aún no disponible en el modo libre)",
					"Do wykorzystania w sklepach w mieście.\n(Jeszcze niedostępne w trybie gry dowolnej)",
					"");
        // The call is indented with spaces; layout only.
        AddRow("showObjectiveInfos",
					"Display objective's informations",
                    "Afficher les informations de l'objectif",
					"Mostra le informazioni dell'obiettivo",
					"Mostrar la información del objetivo",
					"Wyświetl informacje o celu",
					"");
		// Its ID differs from the next one only by the OLD suffix, and the two hold different
		// texts.
		AddRow("chapterToBeCompletedOLD",
					"Chapter to be completed",
                    "Chapitre à compléter",
					"Capitolo da completare",
					"Capítulo por completar",
					"Rozdział do ukończenia",
					"");
		// Exclamation text; the Spanish text opens with an inverted exclamation mark.
		AddRow("chapterToBeCompleted",
					"Ready to play!",
                    "Prêt à jouer !",
					"Pronto per giocare!",
					"¡Listo para jugar!",
					"Gotowy do gry!",
					"");
		// Start of the gameOver_-prefixed texts registered together.
		AddRow("gameOver_chapterFail",
					"Chapter Failed",
                    "Echec du chapitre",
					"Capitolo non completato",
					"Capítulo no superado",
					"Rozdział zakończony niepowodzeniem",
					"");
		// Counterpart of the row above.
		AddRow("gameOver_chapterComplete",
					"Chapter Completed",
                    "Chapitre complété",
					"Capitolo completato",
					"Capítulo completado",
					"Rozdział ukończony",
					"");
        // Objective failure text.
        AddRow("gameOver_objectiveFailed",
					"Objective Failed",
                    "Echec de l'objectif",
					"Obiettivo fallito",
					"Objetivo fallado",
					"Cel niespełniony",
					"");
        // Objective success text; the ID keeps its own spelling, which has to be matched exactly.
        AddRow("gameOver_objectiveSucceded",
					"Objective Succeded",
                    "Objectif atteint",
					"Obiettivo conseguito",
					"Objetivo conseguido",
					"Cel wypełniony",
					"");
		// One-sentence game-over text.
		AddRow("gameOver_dataStolen",
					"Xana has stolen all data from supercomputer",
                    "Xana a volé toutes les données du supercalculateur",
					"Xana ha rubato tutti i dati dal supercomputer",
					"X.A.N.A. ha robado todos los datos del superordenador",
					"Xana ukradł wszystkie dane z superkomputera",
					"");
		// The Italian text ends with a trailing space.
		AddRow("gameOver_hopper",
					"Franz Hopper lost",
                    "Franz Hopper perdu",
					"Franz Hopper perso ",
					"Franz Hopper perdido",
					"Franz Hopper utracony",
					"");
        // Short game-over text.
        AddRow("gameOver_skidbladnir",
					"Skidbladnir lost",
                    "Skidbladnir perdu",
					"Skidbladnir persa",
					"Skidbladnir perdido",
					"Skidbladnir utracony",
					"");
        // Short game-over text.
        AddRow("gameOver_navskid",
					"Navskid and Lyokowarrior lost",
                    "Navskid et Lyokoguerrier perdu",
					"Navskid e Guerriero Lyoko persi",
					"Navskid y Guerrero de Lyoko perdidos",
					"Navskid oraz Wojownik Lyoko utraceni",
					"");
		// The ID and English text share the call's first line; layout does not change the argument
		// order.
		AddRow("gameOver_xanaClefsLyoko", "Xana has stolen the keys of Lyoko from Aelita",
                    "Xana a volé les clefs de Lyoko d'Aelita",
					"Xana ha rubato le chiavi di Lyoko da Aelita",
					"X.A.N.A. ha robado a Aelita las llaves de Lyoko",
					"Xana ukradł Aelicie klucze do Lyoko",
					"");
		// One-sentence game-over text.
		AddRow("gameOver_pylon",
					"Nuclear power plant has been destroyed",
                    "La centrale nucléaire a été détruite",
					"La centrale nucleare è stata distrutta",
					"La central nuclear ha sido destruida",
					"Elektrownia atomowa została zniszczona",
					"");
		// One-sentence game-over text.
		AddRow("gameOver_meteor",
					"The meteorite has destroyed the factory",
                    "La météorite a détruit l'usine",
					"Il meteorite ha distrutto la fabbrica",
					"El meteorito ha destruido la fábrica",
					"Meteoryt zniszczył fabrykę",
					"");
		// One-sentence game-over text.
		AddRow("gameOver_autobus",
					"Electric bus has collided with petrochemical plant.",
                    "L'autobus est rentré en colision avec l'usine pétrochimique",
					"L'autobus si è scontrato con l'impianto petrolchimico",
					"El bus eléctrico ha chocado con la planta petroquímica",
					"Elektryczny autobus uszkodził zakład petrochemiczny.",
					"");
		// One-sentence game-over text.
		AddRow("gameOver_train",
					"Train collision occurred",
                    "La colision de trains s'est produite",
					"I treni si sono collisi",
					"Se ha producido una colisión de trenes",
					"Pociągi zderzyły się",
					"");
		// The English text uses an acute accent as its apostrophe.
		AddRow("gameOver_spectre",
					"Xana´s attack - too much damages has been done",
                    "L'attaque de xana a fait trop de dégâts sur terre",
					"Attacco di Xana - sono stati inflitti troppi danni",
					"El ataque de X.A.N.A. ha causado demasiados daños",
					"Atak Xany spowodował zbyt duże zniszczenia",
					"");
		// The blank line before the Italian argument is layout only.
		AddRow("gameOver_lyokoCore",
					"Lyoko's core has been destroyed",
                    "Le coeur de lyoko a été détruit",

					"Il nucleo di Lyoko è stato distrutto",
					"El núcleo de lyoko ha sido destruido",
					"Rdzeń lyoko został zniszczony",
					"");
		// One-sentence game-over text.
		AddRow("gameOver_discretion",
					"Your secret has been uncovered by the authorities!",
                    "Votre secret a été révélé aux autorités",
					"Il vostro segreto è stato smascherato dalle autorità!",
					"¡las autoridades han descubierto tu secreto!",
					"Twój sekret został odkryty przez służby!",
					"");
		// Only the English text is filled in; the French, Italian, Spanish and Polish arguments
		// are empty strings, like pt.
		AddRow("gameOver_vitality",
					"vitality game over",
					"",
					"",
					"",
					"",
					"");
		// One-sentence game-over text.
		AddRow("gameOver_lostLw",
					"You've lost definitely a lyokowarrior",
                    "Vous avez perdu un lyokoguerrier de manière définitive",
					"Un Guerriero Lyoko è stato perso definitivamente",
					"Has perdido definitivamente un Guerrero de Lyoko",
					"Utraciłeś bezpowrotnie wojownika lyoko",
					"");
		// One-sentence game-over text.
		AddRow("gameOver_noWakeUp",
					"Nobody was available to wake you up during the attack",
                    "Personne n'a pu vous réveiller pendant l'attaque",
					"Nessuno era disponibile per svegliarti durante un attacco",
					"Nadie ha podido despertarte durante un ataque",
					"Nikt nie mógł cię obudzić podczas ataku",
					"");
		// One-sentence game-over text.
		AddRow("gameOver_surchauffe",
					"Supercomputer has overheated too much!",
                    "Le supercalculateur a trop surchauffé !",
					"Il supercomputer si è surriscaldato troppo!",
					"¡el superordenador de ha sobrecalentado!",
					"Superkomputer za bardzo się przegrzał!",
					"");
		// One-sentence game-over text.
		AddRow("gameOver_securitybreach",
					"XANA compromised the supercomputer by taking over your activated tower.",
                    "XANA a compromis le supercalculateur en prenant le contrôle de votre tour activée.",
					"Xana ha compromesso il supercomputer assumendo il controllo della torre che avevi attivato.",
					"X.A.N.A. ha comprometido el superordenador tomando el control de la torre que habías activado.",
					"XANA przejął superkomputer poprzez przejęcie aktywowanej przez ciebie wieży.",
					"");
		// Short game-over text.
		AddRow("gameOver_aelitaDefXana",
					"Aelita definitely xanafied",
                    "Aelita xanatifiée définitivement",
					"Aelita xanificata definitivamente",
					"Aelita xanificada definitivamente",
					"Aelita została bezpowrotnie zxanafikowana",
					"");
		// Short game-over text.
		AddRow("gameOver_aelitaLost",
					"Aelita lost",
                    "Aelita perdue",
					"Aelita perduta",
					"Aelita perdida",
					"Aelita zginęła",
					"");
		// Short game-over text.
		AddRow("gameOver_gameEnd",
					"Game ended",
                    "Fin de partie",
					"Partita conclusa",
					"Fin del juego",
					"Koniec gry",
					"");
		// Short game-over text.
		AddRow("gameOver_jeremie",
					"Jeremy lost",
                    "Jeremie perdu",
					"Jeremy perso",
					"Jeremy perdido",
					"Jeremy odniósł porażkę",
					"");
		// Short game-over text.
		AddRow("gameOver_demoEnd",
					"End of the demo",
                    "Fin de la démo",
					"Fine della demo",
					"Fin de la demo",
					"Koniec demo",
					"");
		// The OLD suffix is part of the key; the row is still registered and found by GetRow.
		AddRow("gameOver_skidbreachOLD",
					"XANA compromised the Skidbladnir by taking over your activated tower.",
                    "XANA a compromis le Skidbladnir en prenant le contrôle de votre tour activée.",
					"Xana ha compromesso la Skidbladnir assumendo il controllo della torre che avevi attivato.",
					"X.A.N.A. ha comprometido el Skidbladnir tomando el control de la torre que habías activado.",
					"XANA przejął Skidbladnir poprzez przejęcie aktywowanej przez ciebie wieży.",
					"");
		// One-line text.
		AddRow("skidDataCompromised",
					"Skidbladnir data compromised by XANA",
                    "Données du Skidbladnir compromises par XANA",
					"I dati della Skidbladnir sono stati compromessi da Xana",
					"Datos del Skidbladnir comprometidos por X.A.N.A.",
					"Dane Skidbladnira przejęte przez Xanę",
					"");
		// Exclamation text.
		AddRow("allChallengesCompleted",
					"All challenges have been completed!",
                    "Tous les défis ont été relevés!",
					"Tutte le challenge sono state completate!",
					"¡Se han completado todos los desafíos!",
					"Wszystkie wyzwania zostały ukończone!",
					"");
		// Short status text.
		AddRow("clockNoSafeOut",
					"Lyokowarriors outside tower",
                    "Lyokoguerriers en dehors des tours",
					"Guerrieri lyoko al di fuori dalla torre",
					"Guerreros de lyoko fuera de una torre",
					"Wojownicy lyoko poza wieżą",
					"");
		// Extends the row above with a second location.
		AddRow("clockNoSafeOutAndSkid",
					"Lyokowarriors outside tower or Skid",
                    "Lyokoguerriers en dehors des tours ou du Skid",
					"Guerrieri lyoko al di fuori dalla torre o della Skid",
					"Guerreros de lyoko fuera de una torre o del Skid",
					"Wojownicy lyoko poza wieżą lub Skidem",
					"");
		// First of three save-conflict texts.
		AddRow("saveGameOptionsConflict",
					"Save game conflict",
                    "Erreur de sauvegarde du jeu",
					"Conflitto nel salvataggio di gioco",
					"Conflicto en el guardado del juego",
					"Błąd zapisu gry",
					"");
		// Second save-conflict text.
		AddRow("saveSettingsConflict",
					"Save settings conflict",
                    "Erreur de sauvegarde de la configuration",
					"Conflitto nel salvataggio di configurazione",
					"Conflicto en el guardado de los ajustes",
					"Błąd zapisu ustawień",
					"");
		// Third save-conflict text.
		AddRow("saveProfileConflict",
					"Save profile conflict",
                    "Erreur de sauvegarde du profil de joueur",
					"Conflitto nel salvataggio del profilo",
					"Conflicto en el guardado del perfil",
					"Błąd zapisu profilu",
					"");
		// One-line text.
		AddRow("selectProfilePrevious",
					"Select profile from a previous cycle",
                    "Sélectionner le profil d'un cycle précédent",
					"Seleziona un profilo da un ciclo precedente",
					"Selecciona un perfil de un ciclo anterior",
					"Wybierz profil z poprzedniego cyklu",
					"");

		// One-sentence request text.
		AddRow("doWhitelist",
					"Please whitelist the game from your antivirus",
                    "Merci de whitelister le jeu dans vos antivirus",
					"Per favore, crea un'eccezione per il gioco dal tuo antivirus",
					"Por favor agrega el juego a las excepciones de tu antivirus",
					"Proszę wykluczyć grę ze skanowania w swoim antywirusie",
					"");

		// Short menu text.
		AddRow("saveAndQuitDiary",
					"Save and quit",
                    "Sauvegarder et quitter",
					"Salva ed esci",
					"Salir y guardar",
					"Zapisz I wyjdź",
					"");

		// First of two "unavailable for the rest of ..." texts.
		AddRow("unavailableTillAttackEnds",
					"Unavailable for the rest of the attack",
                    "Indisponible jusqu'à la fin de l'attaque",
					"Non disponibile per il resto dell'attacco",
					"No disponible hasta que acabe el ataque",
					"Niedostępne przez resztę ataku",
					"");
		// Counterpart of the row above.
		AddRow("unavailableTillMissionEnds",
					"Unavailable for the rest of the mission",
                    "Indisponible jusqu'à la fin de la mission",
					"Non disponibile per il resto della missione",
					"No disponible hasta que acabe la misión",
					"Niedostępne przez resztę misji",
					"");
		// Short status text.
		AddRow("unavailableBlockedUsePhone",
					"Absent, reachable by phone",
                    "Absent, joignable par téléphone",
					"Assente, raggiungibile con cellulare",
					"Ausente, alcanzable con el teléfono",
					"Nieobecny, dostępny przez telefon",
					"");
		// Status text with a dash between two clauses.
		AddRow("linkToSkidLostClone",
					"Link to skid lost - dematerializing clone",
                    "Lien au skid perdu - dematérialisation du clone",
					"Collegamento alla skid perso - dematerializzazione del clone",
					"Vínculo con el Skid perdido - desmaterializando clon",
					"Połączenie ze skidem utracone - dematerializacja klona",
					"");
		// Variant of the row above for a named entity.
		AddRow("linkToSkidLost_DematerX",
					"Link to skid lost : dematerializing [X]",
                    "Lien au skid perdu : dematérialisation [X]",
					"Collegamento con la skid perduto : dematerializzazione",
					"Vínculo con el Skid perdido: desmaterializando [X]",
					"Połączenie ze skidem utracone: dematerializowanie [X]",
					"");
		// One-line status text.
		AddRow("cloneBeingMater",
					"clone is being materialized",
                    "clone en cours de materialisation",
					"clone in fase di materializzazione",
					"un clon está siendo materializado",
					"Klon w trakcie materializacji",
					"");
		// Short status text.
		AddRow("inDevirt",
					"In devirtualization",
                    "En dévirtualisation",
					"in devirtualizzazione",
					"En desvirtualización",
					"W trakcie dewirtualizacji",
					"");
		// Short status text.
		AddRow("inVirtualWorld",
					"In a virtual world",
                    "Dans un monde virtuel",
					"In un mondo virtuale",
					"En un mundo virtual",
					"W świecie wirtualnym",
					"");
		// The French text folds both genders into one word.
		AddRow("inFrontier",
					"Trapped in the frontier",
                    "Piégée.e dans la frontiere",
					"Intrappolato nella frontiera",
					"Atrapado en la frontera",
					"Uwięziony na granicy",
					"");
		// One-line text.
		AddRow("notAvailableViaRemote",
					"Unavailable through remote access",
                    "Indisponible via l'accès distant",
					"Non disponibile attraverso accesso remoto",
					"No disponible en remoto",
					"Niedostępne poprzez dostęp zdalny",
					"");
		// The digit 0 appears in every text.
		AddRow("onlyWorksIfEarthAttacks0",
					"can only be used when earth attacks option is at 0",
                    "ne peut être utilisé que lorsque l'option 'attaques terrestres' de Xana est à 0",
					"Può essere utilizzato solamente quando l'opzione 'attacchi sulla terra' è su 0",
					"sólo puede ser utilizado cuando la opción de Ataques en la Tierra está a 0",
					"może być używane tylko wtedy, kiedy opcja ataku na ziemię ma wartość 0",
					"");
		// [A] and [B] each appear once in all five texts, always with [A] first.
		AddRow("saveOlderButCompatible",
					"Older version ([A]) but same cycle ([B]), the save should be compatible.",
                    "Ancienne version ([A]) mais cycle identique ([B]), la sauvegarde devrait être compatible.",
					"La versione più vecchia ([A]) ma dello stesso ciclo ([B]), il salvataggio dovrebbe essere compatibile.",
					"Versión antigua ([A]) pero del mismo ciclo([B]), el guardado debería ser compatible.",
					"Starsza wersja ([A]) ale z tego samego cyklu ([B]), zapis powinien być kompatybilny.",
					"");
		// [A] and [B] each appear once in every text.
		AddRow("saveIsNewer",
					"Save version ([A]) is newer than current version ([B]).",
                    "La version de la sauvegarde ([A]) est plus récente que la version actuelle ([B]).",
					"La versione del salvataggio ([A]) è più recente della versione attuale ([B]).",
					"La versión del guardado ([A]) es más reciente que la versión actual ([B]).",
					"Wersja zapisu ([A]) jest nowsza od aktualnej wersji ([B]).",
					"");
		// Same [A]/[B] frame as the row above.
		AddRow("differentBuild",
					"Save build ([A]) is different from current build ([B]).",
                    "Build de la sauvegarde ([A]) différente de la build actuelle ([B]).",
					"La build del salvataggio ([A]) è differente da quella attuale ([B]).",
					"La compilación del guardado ([A]) es diferente que la actual ([B]).",
					"Build zapisu ([A]) jest inny niż aktualny build ([B]).",
					"");
		// Same [A]/[B] frame as the two rows above.
		AddRow("incompatibleBuild",
					"Save build ([A]) is incompatible with current build ([B]).",
                    "Build de la sauvegarde ([A]) incompatible avec la build actuelle ([B]).",
					"La build del salvataggio ([A]) non è compatibile con quella attuale ([B]).",
					"La compilación del guardado ([A]) no es compatible con la compilación actual ([B]).",
					"Build zapisu ([A]) jest niekompatybilny z aktualnym buildem ([B]).",
					"");
		// One-sentence text.
		AddRow("agentDematerAutomatically",
					"Multiagent systems automatically dematerialize once their task is completed.",
                    "Les systèmes multiagent se dématerialisent automatiquement une fois leur tâche terminée.",
					"I sistemi multiagente si dematerializzeranno da soli quando il loro compito si sarà concluso.",
					"Los sistemas multiagente se desmaterializan automáticamente cuando su tarea se completa.",
					"Systemy wieloczynnikowe dematerializują się automatycznie po wykonaniu swojego zadania.",
					"");
		// [SHORTCUT_BACKHELP] sits in parentheses at the end of every text.
		AddRow("backToHelpCategories",
					"back to help menu categories ([SHORTCUT_BACKHELP])",
                    "retour aux categories d'aide ([SHORTCUT_BACKHELP])",
					"Torna alle categorie del menu ([SHORTCUT_BACKHELP])",
					"Volver a las categorías del menú de ayuda ([SHORTCUT_BACKHELP])",
					"wróć do kategorii menu pomocy ([SHORTCUT_BACKHELP])",
					"");
		// First of the time-transition texts, most ending with three dots.
		AddRow("fewHoursEarlier",
					"A few hours earlier...",
                    "Quelques heures plus tôt...",
					"Qualche ora prima...",
					"Unas horas antes...",
					"Kilka godzin wcześniej...",
					"");
		// Time-transition text.
		AddRow("fewMonthsEarlier",
					"A few months earlier...",
                    "Quelques mois plus tôt...",
					"Qualche mese prima...",
					"Unos meses antes...",
					"Kilka miesięcy wcześniej...",
					"");
		// Time-transition text.
		AddRow("fewHoursLater",
					"A few hours later...",
                    "Quelques heures plus tard...",
					"Qualche ora dopo...",
					"Unas horas más tarde...",
					"Kilka godzin później...",
					"");
		// Time-transition text.
		AddRow("afterTheClass",
					"After the class...",
                    "Après le cours...",
					"Dopo la lezione...",
					"Después de clase...",
					"Po lekcjach...",
					"");
		// Time-transition text.
		AddRow("fewMinutesLater",
					"A few minutes later...",
                    "Quelques minutes plus tard...",
					"Qualche minuto dopo...",
					"Unos minutos más tarde...",
					"Kilka minut później...",
					"");
		// Time-transition text.
		AddRow("anHourLater",
					"An hour later",
                    "Une heure plus tard...",
					"Un'ora dopo...",
					"Una hora más tarde...",
					"Godzinę później...",
					"");
		// The blank line before the Italian argument is layout only.
		AddRow("weekLater",
					"A week later...",
                    "Une semaine plus tard...",

					"Una settimana dopo...",
					"Una semana más tarde...",
					"Tydzień później...",
					"");
		// Short title text with no trailing dots.
		AddRow("inOtherTimes",
					"In other times",
                    "En d'autres temps",
					"In altri tempi",
					"En otros tiempos",
					"W innych czasach",
					"");
		// The French, Italian and Spanish texts fold both genders into one word.
		AddRow("foreverLost",
					"Forever lost",
                    "Perdu.e pour toujours",
					"Perso/a per sempre",
					"Perdido/a para siempre",
					"Utracony na zawsze",
					"");
		// The French and Italian texts fold both genders into one word.
		AddRow("possessedByXana",
					"Definitely possessed by Xana",
                    "Définitivement possédé.e par Xana",
					"Posseduto/a definitivamente da Xana",
					"Definitivamente poseído por X.A.N.A.",
					"Bezpowrotnie opętany przez Xanę",
					"");
		// All five texts are in capitals, and each includes TAB+CTRL.
		AddRow("focusWindowReminder",
					"FOCUS ON WINDOW (TAB+CTRL / Double click)",
                    "FOCUS SUR LA FENETRE (TAB+CTRL / Double clic)",
					"FOCUS SULLA FINESTRA (TAB+CTRL / Doppio click)",
					"ENFOCA LA VENTANA (TAB+CTRL / Doble click)",
					"FOKUS NA OKNIE (TAB+CTRL / Podwójny klik)",
					"");
		// One-sentence prompt.
		AddRow("askCompleteDiary",
					"Press any key to fill the diary",
                    "Pressez n'importe quelle touche pour remplir le journal",
					"Premere qualsiasi tasto per riempire il diario",
					"Pulsa cualquier tecla para llenar el diario",
					"Naciśnij dowolny klawisz, aby uzupełnić dziennik",
					"");
		// The date-order hint in parentheses is translated in each language.
		AddRow("askCompleteDate",
					"Input entry date (Day/Month/Year)",
                    "Rentrez la date du jour (Jour/Mois/Année)",
					"Inserisci la data del giorno (Giorno/Mese/Anno)",
					"Introduce la fecha de la entrada (Día/Mes/Año)",
					"Wprowadź datę wpisu (Dzień/Miesiąc/Rok)",
					"");
		// One-line text.
		AddRow("alreadyInstalledProgram",
					"program is already installed",
                    "le programme est déjà installé",
					"programma già installato",
					"el programa ya está instalado",
					"program jest już zainstalowany",
					"");
		// Short text.
		AddRow("noAnswerAnybody",
					"No answer",
                    "Pas de réponse",
					"Nessuna risposta",
					"Sin respuesta",
					"Brak odpowiedzi",
					"");
		// One-line text.
		AddRow("cannotFindTower",
					"tower cannot be found",
                    "tour introuvable",
					"La torre non può essere trovata",
					"Imposible encontrar torre",
					"nie można znaleźć wieży",
					"");
		// [X] ends every text.
		AddRow("openCloseX",
					"open/close: [X]",
                    "ouvrir/fermer: [X]",
					"apri/chiudi: [X]",
					"abrir/cerrar: [X]",
					"otwórz/zamknij: [X]",
					"");
		// One-line text.
		AddRow("enableDisableTransfBar",
					"enable/disable transf bar procedure",
                    "active/désactive la procédure de transfert",
					"abilita/disabilita la procedura della barra di trasferimento",
					"activar/desactivar proceso de barra de transferencia",
					"włącz/wyłącz pasek procedury transferu",
					"");
		// Single-word title in each language.
		AddRow("cineSwitzTitle",
					"Switzerland",
                    "Suisse",
					"Svizzera",
					"Suiza",
					"Szwajcaria",
					"");
		// Title text formatted differently per language.
		AddRow("ch03introTitle",
					"October 8th, 2004_",
                    "8 Octobre 2004_",
					"8 ottobre 2004",
					"8 de octubre de 2004_",
					"8 października 2004_",
					"");
		// Title text.
		AddRow("ch01introTitle",
					"Kadic Academy",
                    "Lycée Collège Kadic",
					"Collegio Kadic",
					"Academia Kadic",
					"Akademia Kadic",
					"");
		// First of two registrations of "accessDenied": IndexOf stops here, so
		// GetRow("accessDenied") always returns these texts.
		AddRow("accessDenied",
					"access denied",
                    "accès refusé",
					"Accesso negato",
					"acceso denegado",
					"odmowa dostępu",
					"");
		// One-line text.
		AddRow("accessGranted",
					"access granted",
                    "accès autorisé",
					"Accesso concesso",
					"acceso concedido",
					"dostęp przyznany",
					"");
		// One-line text.
		AddRow("virtualShellAccess",
					"virtual shell access",
                    "accès enveloppe virtuelle",
					"Accesso all'involucro virtuale",
					"Acceso al núcleo virtual",
					"dostęp do powłoki wirtualnej",
					"");
		// Exclamation text; the Spanish text opens with an inverted exclamation mark.
		AddRow("gatherTeam",
					"Gather the team at the factory!",
                    "Rassemble l'équipe à l'usine!",
					"Raduna la squadra nella fabbrica!",
					"¡Reúne al equipo en la fábrica!",
					"Zbierz drużynę w fabryce!",
					"");
		// Two lines split by \n in every text.
		AddRow("damagesIndispoTV",
					"damages evaluation unavailable\nmonitor the TV window",
                    "estimation des degats indisponible\nsurveiller la fenêtre TV",
					"stima dei danni non disponibile\ncontrolla la finestra della TV",
					"evaluación de daños no disponible\ncomprueba la TV",
					"diagnoza zniszczeń niedostępna\nsprawdź okno TV",
					"");
		// Two lines split by \n in every text.
		AddRow("damagesAnalyzedGmap",
					"timing before impact analyzed\nmonitor the global map",
                    "temps avant impact analysé\nsurveiller la carte globale",
					"tempo prima dell'impatto analizzato\nmonitorare la mappa globale",
					"tiempo antes del impacto analizado\nmonitorizar el mapa global",
					"czas do uderzenia przeanalizowany\nmonitoruj mapę globalną",
					"");
		// Two lines split by \n in every text.
		AddRow("damagesIndispoLwState",
					"damages evaluation unavailable\nmonitor lyokowarrior's state",
                    "estimation des degats indisponible\nsurveiller l'état des lyokoguerriers",
					"stima dei danni non disponibile\ncontrolla lo stato dei guerrieri lyoko",
					"evaluación de daños no disponible\nmonitoriza el estado de los Guerreros de Lyoko",
					"diagnoza zniszczeń niedostępna\nsprawdź stan zdrowia Wojownika Lyoko",
					"");
		// Two lines split by \n in every text.
		AddRow("damagesReplikaFactory",
					"damages evaluation unavailable\nmonitor the factory replika map",
                    "estimation des degats indisponible\nsurveiller la carte de l'usine de replika",
					"stima dei danni non disponibile\ncontrolla la finestra \"mappa fabbrica replika\"",
					"evaluación de daños no disponible\nmonitoriza el mapa de la fábrica de la Replika",
					"diagnoza zniszczeń niedostępna\nsprawdź mapę replik fabryki",
					"");
		// One-sentence text.
		AddRow("locUnavailableOutsideAlert",
					"Localization info unavailable outside alert mode",
                    "Info de localisation indisponible en dehors du mode alerte",
					"Informazioni di localizzazione non disponibili al di là della modalità allarme",
					"Información de la ubicación no disponible fuera del modo alerta",
					"Informacje o lokalizacji niedostępne poza trybem alertu",
					"");
		// Short text.
		AddRow("disconnectedByHost",
					"Disconnected by host",
                    "Déconnecté par l'hôte",
					"Disconnesso dall'host",
					"Desconectado por el anfitrión",
					"Rozłączony przez hosta",
					"");
		// Every text ends in three dots.
		AddRow("disconnectionIn",
					"Disconnecting in...",
                    "Deconnexion dans...",
					"Disconnessione in...",
					"Desconectando en...",
					"Rozłączenie za...",
					"");
		// First of an increase/decrease pair.
		AddRow("increaseCalculationPower",
					"Increase calculation power",
                    "Augmentation de la puissance de calcul",
					"Incrementazione della potenza di calcolo",
					"Incremento de potencia de cálculo",
					"Zwiększ moc obliczeniową",
					"");
		// Counterpart of the row above.
		AddRow("decreaseCalculationPower",
					"Decrease calculation power",
                    "Diminution de la puissance de calcul",
					"Diminuzione della potenza di calcolo",
					"Decremento de potencia de cálculo",
					"Zmniejsz moc obliczeniową",
					"");
		// Two lines split by \n in every text.
		AddRow("warningSecurity",
					"warning: security breach\nhigh encryption activated",
                    "attention : brêche de sécurité\nchiffrement élevé activé",
					"attenzione: violazione della sicurezza\nAlta crittografia attivata",
					"Atención: Brecha de seguridad\nEncriptación máxima activada",
					"ostrzeżenie: naruszenie zabezpieczeń\naktywowano głębokie szyfrowanie",
					"");
		// [X] comes before "ID" in English, Italian and Spanish and after it in French and Polish;
		// the English text ends with a trailing space.
		AddRow("tooltipXRequest",
					"request: [X] ID ",
                    "requête: ID [X]",
					"Richiesto: [X] ID",
					"requisito: [X] ID",
					"żądanie: ID [X]",
					"");
		// Short text.
		AddRow("tooltipRequested",
					"identifier requested",
                    "identifiant requis",
					"Richiesto identificatore",
					"identificador requerido",
					"żądanie identyfikatora",
					"");
		// Short text.
		AddRow("addressRequested",
					"address requested",
                    "adresse requis",
					"Richiesto indirizzo",
					"dirección requerida",
					"żądanie adresu",
					"");
		// Short text.
		AddRow("requestResolved",
					"request resolved",
                    "requête résolue",
					"Richiesta assolta",
					"búsqueda resuelta",
					"żądanie wykonane",
					"");
		// First of four sync-status texts: ready, syncing, error, completed.
		AddRow("readyForSync",
					"sync. ready",
                    "sync. prête",
					"sincronizzazione pronta",
					"sincronización lista",
					"synch. gotowa",
					"");
		// Second sync-status text.
		AddRow("syncing",
					"syncing",
                    "synchronisation",
					"sincronizzazione",
					"sincronización",
					"synchronizowanie",
					"");
		// Third sync-status text.
		AddRow("syncingCancel",
					"syncing error",
                    "erreur de synchronisation",
					"errore di sincronizzazione",
					"error de sincronización",
					"błąd synchronizacji",
					"");
		// Fourth sync-status text.
		AddRow("syncCompleted",
					"sync. completed",
                    "sync. complétée",
					"sincr. completata",
					"sincr. completada",
					"synch. zakończona",
					"");
		// First of two compilation-status texts.
		AddRow("compilationInProgress",
					"compilation in progress",
                    "compilation en cours",
					"compilazione in corso",
					"compilación en curso",
					"kompilacja w toku",
					"");
		// Second compilation-status text.
		AddRow("compilationReady",
					"compilation ready",
                    "compilation prête",
					"compilazione pronta",
					"compilación lista",
					"kompilacja gotowa",
					"");
		// Status text.
		AddRow("simulationReady",
					"simulation ready",
                    "simulation prête",
					"simulazione pronta",
					"simulación lista",
					"symulacja gotowa",
					"");
		// One-line text.
		AddRow("unresolvedIssuesLeft",
					"issues are waiting for edit",
                    "erreurs en attente d'édition",
					"ci sono errori in attesa di essere esaminati",
					"hay problemas esperando a ser editados",
					"błędy oczekujące na edycję",
					"");
		// One line with the reason after a colon.
		AddRow("codeCompilationFailed_revisionNeeded",
					"unavailable: compilation failed, waiting for code revision",
                    "indisponible: compilation échouée, en attente de revision du code",
					"non disponibile: compilazione fallita, in attesa della revisione del codice",
					"no disponible: compilación fallida, esperando a revisión del código",
					"niedostępne: kompilacja nie powiodła się, oczekiwanie na kod",
					"");
		// Short requirement text.
		AddRow("dataSourceRequired",
					"data source required",
                    "source de données requise",
					"fonte di dati necessaria",
					"fuente de datos necesaria",
					"wymagane źródło danych",
					"");
		// Short text.
		AddRow("nothingToBreak",
					"nothing to decrypt",
                    "rien à decrypter",
					"nulla da decifrare",
					"nada que desencriptar",
					"nic do odszyfrowania",
					"");
		// One-line text.
		AddRow("lineBeingEdited",
					"line is being edited in the software code",
                    "ligne en cours d'édition dans le code du programme",
					"la riga è in fase di modifica nel codice del programma",
					"una línea está siendo editada en el código del programa",
					"linia jest w trakcie edycji w kodzie programu",
					"");
		// One-line text.
		AddRow("codeBlockNotReadySim",
					"the codeblock isn't ready for simulation",
                    "le codeblock n'est pas prêt pour la simulation",
					"il blocco di codice non è pronto per la simulazione",
					"el bloque de código no está listo para simulación",
					"blok kodu nie jest gotowy do symulacji",
					"");
		// First of the cd and install status texts registered together.
		AddRow("cdBurnInProgress",
					"cd burn in progress",
                    "gravure de cd en cours",
					"masterizzazione del cd in corso",
					"grabación de cd en curso",
					"wypalanie cd w toku",
					"");
		// Status text.
		AddRow("softwareInstallInProgress",
					"software installation in progress",
                    "installation de programme en cours",
					"installazione del programma in corso",
					"instalación de software en curso",
					"instalacja oprogramowania w toku",
					"");
		// One-line text.
		AddRow("cdCannotBeBurned",
					"this cd cannot be burned",
                    "ce cd ne peut être gravé",
					"questo cd non può essere masterizzato",
					"este cd no se puede grabar",
					"ta płyta nie może zostać wypalona",
					"");
		// Status text.
		AddRow("cdBurnCompleted",
					"cd burn completed",
                    "gravure de cd terminée",
					"masterizzazione del cd completata",
					"grabación de cd terminada",
					"zakończono wypalanie cd",
					"");
		// Status text.
		AddRow("compilationAlreadyEnded",
					"compilation already ended",
                    "compilation déjà terminée",
					"compilazione già terminata",
					"compilación ya terminada",
					"kompilacja już zakończona",
					"");
		// First of the module DESCR/DMG pairs: each DESCR text is followed by a DMG text for the
		// same module.
		AddRow("propulsorsDESCR",
					"Moves the Skid when outside the digital sea.",
                    "Déplacement hors de la mer numérique.",
					"Muove la Skid quando si trova fuori dal mare digitale.",
					"Mueve el Skid cuando está fuera del Mar Digital.",
					"Napędzają Skida, kiedy ten jest poza cyfrowym morzem",
					"");
        // Its texts are identical to turboHelixDMG's in every language; the two IDs still resolve
        // to separate rows.
        AddRow("propulsorsDMG",
					"Slows overall speed.",
                    "Vitesse diminuée.",
					"Diminuisce la velocità complessiva.",
					"Disminuye la velocidad media.",
					"Zmniejszona ogólna prędkość",
					"");
        // DESCR text for the next module.
        AddRow("turboHelixDESCR",
					"Moves the Skid while inside the digital sea.",
                    "Déplacement dans la mer numérique.",
					"Muove la Skid quando si trova all'interno del mare digitale.",
					"Mueve el Skid cuando está en el Mar Digital.",
					"Napędza Skida, kiedy ten jest w cyfrowym morzu",
					"");
        // Same texts as propulsorsDMG, under its own ID.
        AddRow("turboHelixDMG",
					"Slows overall speed.",
                    "Vitesse diminuée.",
					"Diminuisce la velocità complessiva.",
					"Disminuye la velocidad media.",
					"Zmniejszona ogólna prędkość",
					"");
        // DESCR text.
        AddRow("mainAxisDESCR",
					"Automatic main axis rotation management of the Skid.",
                    "Gestion automatique de la rotation du bras principal.",
					"Gestisce la rotazione automatica dell'asse principale della Skid.",
					"Manejo de la rotación automática del eje principal del Skid.",
					"Automatyczne zarządzanie rotacją osi głównej Skida",
					"");
		// DMG text.
		AddRow("mainAxisDMG",
					"Can damage the Skid while rotating.",
                    "Risque d'endommagement du Skid lors de la rotation.",
					"Può danneggiare la Skid durante la rotazione.",
					"Puede dañar al Skid cuando esté rotando.",
					"Możliwość uszkodzenia Skida podczas rotacji",
					"");
        // Two lines split by \n in every text; "100%" is stored literally in all five.
        AddRow("shieldsDESCR",
					"Provides full protection for the hull.\nRegenerates when the Skid is subject to a docking field (at 100%).",
                    "Fourni une protection complète de la coque.\nRégénère lorsque le Skid est soumis au champ d'amarrage (à 100%).",
					"Fornisce protezione completa allo scafo.\nSi ripristina quando la Skid è protetta da un campo di attracco (al 100%).",
					"Proporciona protección completa del casco.\nSe regenera cuando el Skid está protegido por el Campo de Amarre (y éste está al 100%).",
					"Zapewniają pełną ochronę kadłuba.\nRegenerują się, kiedy Skid znajduje się w polu dokującym (przy 100%).",
					"");
		// DMG text.
		AddRow("shieldsDMG",
					"The hull has become vulnerable.",
                    "La coque devient vulnérable.",
					"Lo scafo è diventato vulnerabile.",
					"El casco se vuelve vulnerable.",
					"Kadłub jest odsłonięty na ataki.",
					"");
        // DESCR text.
        AddRow("torpedosDESCR",
					"Weapons used in battle.",
                    "Armes utilisées en combat.",
					"Armi utilizzate in battaglia.",
					"Armas utilizadas en el combate.",
					"Broń używana podczas walki.",
					"");
		// DMG text.
		AddRow("torpedosDMG",
					"Fewer torpedos can be regenerated in battle.",
                    "Moins de torpilles peuvent être régénérées en combat.",
					"Si possono rigenerare meno siluri in battaglia.",
					"Se pueden regenerar menos torpedos durante el combate.",
					"Mniej torped może zostać zregenerowanych podczas walki.",
					"");
        // Colon-led list in one line per language.
        AddRow("clampsDESCR",
					"Navskids control : docking, undocking, shields reload, torpedos reload.",
                    "Contrôle des Navskids: arrimage, desarrimage, recharge des boucliers, recharge des torpilles.",
					"Controllo navskid: aggancio, sgancio, ricarica degli scudi e dei siluri.",
					"Control navskids: anclaje, desanclaje y recarga de escudos y torpedos.",
					"Kontrola navskidów: dokowanie, oddokowanie, przeładowanie tarczy, przeładowanie torped.",
					"");
		// DMG text.
		AddRow("clampsDMG",
					"Docking and undocking in battle can fail.",
                    "Risque d'échec de l'arrimage ou du désarrimage en combat.",
					"L'aggancio e lo sgancio delle Navskid possono fallire durante una battaglia.",
					"Anclaje y desanclaje en combate pueden fallar.",
					"Oddokowanie w trakcie walki może się nie powieść.",
					"");
        // The Spanish and Polish texts add the English device name in parentheses after their own
        // term.
        AddRow("digitalKeyDESCR",
					"Input coordinates to hubs, establishes a connection between the Skid and the Cryptosmasher.",
                    "Rentrer les crd dans les hubs, etablie la connexion entre le Skid et le cryptosmasher.",
					"Trasmette le coordinate agli Hub, stabilsce una connessione tra la Skid e il Cryptosmasher.",
					"Introduce coordenadas en hubs, establece conexión entre el Skid y el Desencriptador (Cryptosmasher).",
					"Wprowadza koordynaty do hubów, ustanawia połączenie między Skidem, a deszyfratorem (Cryptosmasher).",
					"");
		// The Spanish and Polish texts again carry the English device name in parentheses.
		AddRow("digitalKeyDMG",
					"Using the Cryptosmasher will alert Xana more than usual.",
                    "L'utilisation du cryptosmasher alertera Xana plus qu'à l'accoutumée.",
					"L'utilizzo del Cryptosmasher allerterà Xana più del solito.",
					"Usar el Desencriptador (Cryptosmasher) alertará a X.A.N.A. más de lo normal.",
					"Używanie deszyfratora (Cryptosmasher) będzie alarmować Xanę częściej niż normalnie.",
					"");
		// DESCR text.
		AddRow("sonarDESCR",
					"Provides current digital sea danger level, and enables locating of a scrambled signal Navskid.",
                    "Fourni le niveau de danger actuel de la mer numérique, permet de retrouver un navskid dont le signal est brouillé.",
					"Fornisce il livello di pericolo attuale del mare digitale, e permette la localizzazione di segnali danneggiati delle Navskid.",
					"Proporciona el nivel de peligro actual del Mar Digital, y permite encontrar la señal dañada de un Navskid.",
					"Dostarcza informacje o aktualnym poziomie zagrożenia w morzu oraz pozwala na lokalizowanie zakłóconych sygnałów Navskidów.",
					"");
        // DMG text.
        AddRow("sonarDMG",
					"Prevents usage of the supersonar.",
                    "Empêche l'utilisation du supersonar.",
					"Impedisce l'utilizzo del supersonar.",
					"Impide la utilización del supersonar.",
					"Uniemożliwia użycie supersonaru.",
					"");
        // DESCR text.
        AddRow("stabilizersDESCR",
					"Stabilize the Skid upon exiting a Hub at high speed.",
                    "Stabilise le Skid à la sortie d'un Hub.",
					"Stabilizza la Skid all'uscita da un Hub ad alta velocità.",
					"Estabilizan el Skid al salir de un Hub.",
					"Stabilizują Skida po wyjściu z Huba z dużą prędkością.",
					"");
		// DMG text.
		AddRow("stabilizersDMG",
					"The Skid can be damaged upon exiting a Hub.",
                    "Risque d'endommagement du Skid à la sortie d'un Hub.",
					"La Skid può danneggiarsi durante l'uscita da un Hub.",
					"El Skid puede dañarse al salir de un Hub.",
					"Skid może zostać uszkodzony przy wychodzeniu z Huba.",
					"");
        // DESCR text.
        AddRow("retroBrakesDESCR",
					"Protects the Skid from strong accelerations.",
                    "Protège le Skid des accélérations et décélerations importantes.",
					"Protegge la Skid da forti accelerazioni.",
					"Protege el Skid de aceleraciones bruscas.",
					"Chronią Skida przed silnym przyspieszeniem.",
					"");
		// DMG text.
		AddRow("retroBrakesDMG",
					"The Skid can be damaged upon exiting a Hub or entering a trap.",
                    "Risque d'endommagement du Skid à la sortie ou l'entrée d'un piège.",
					"La Skid può danneggiarsi durante l'uscita da un Hub o all'ingresso di una trappola.",
					"El Skid puede dañarse al salir de un Hub o al entrar en una trampa.",
					"Skid może zostać uszkodzony przy wychodzeniu z Huba lub przy wejściu w pułapkę.",
					"");

		// First of a virt/devirt bypass pair.
		AddRow("virtCodesBypassedWithSkid",
					"Missing virt codes bypassed with the Skid.",
                    "Virt codes manquants contournés avec le Skid.",
					"Codici di virtualizzazione elusi con la Skid.",
					"Códigos de virtualización ausentes puenteados con el Skid.",
					"Brakujące kody wirt. pominięte dzięki Skidowi.",
					"");
		// Counterpart of the row above.
		AddRow("devirtCodesBypassedWithSkid",
					"Missing devirt codes bypassed with the Skid.",
                    "Devirt codes manquants contournés avec le Skid.",
					"Codici di devirtualizzazione elusi con la Skid.",
					"Códigos de desvirtualización ausentes puenteados con el Skid.",
					"Brakujące kody dewirt. pominięte dzięki Skidowi.",
					"");
		// First of the code texts with a slash-joined prefix.
		AddRow("devirtCodesObtained",
					"carthage/5th sector - devirt codes obtained",
                    "carthage/5e territoire - codes de devirtualisation obtenus",
					"settore 5 - codici di devirtualizzazione ottenuti",
					"Sector 5 - códigos de materialización obtenidos",
					"kartagina/sektor piąty - uzyskano kody materializacyjne",
					"");
		// Code text.
		AddRow("virtCodesGenerated",
					"carthage/5th sector - virt codes generated",
                    "carthage/5e territoire - codes de virtualisation générés",
					"settore 5 - codici di virtualizzazione ottenuti",
					"Sector 5 - códigos de virtualización generados",
					"kartagina/sektor piąty - wygenerowano kody wirtualizacyjne",
					"");
		// Code text.
		AddRow("virtCodesGeneration",
					"generating virt codes",
                    "génération des codes de virtualisation",
					"generando i codici di virtualizzazione",
					"generando códigos de materialización",
					"generowanie kodów materializacyjnych",
					"");
		// Code text; the French text keeps part of the English wording.
		AddRow("virtCodesRequired",
					"carthage/5th sector - virt codes required",
                    "carthage/5e territoire - virt codes required",
					"settore 5 - codici di virtualizzazione richiesti",
					"Sector 5 - códigos de materialización requeridos",
					"kartagina/sektor piąty - wymagane kody materializacyjne",
					"");
		// The blank line before the Spanish argument is layout only.
		AddRow("propagatingMultiagent",
					"MultiAgent propagation: started",
                    "Propagation du Multi-agents: démarré",
					"Propagazione del MultiAgente: avviata",

					"Propagación del MultiAgente: comenzada",
					"Propagacja MultiAgenta: rozpoczęto",
					"");
		// [X] ends all five texts.
		AddRow("entityXTransfered",
					"entity transfered: [X]",
                    "entitée transférée: [X]",
					"entità trasferita: [X]",
					"entidad transferida: [X]",
					"przetransferowano obiekt: [X]",
					"");
		// [X] ends all five texts.
		AddRow("entityXScanned",
					"entity scanned: [X]",
                    "entitée scannée: [X]",
					"entità scannerizzata: [X]",
					"entidad escaneada: [X]",
					"zeskanowano obiekt: [X]",
					"");
		// [X] ends all five texts.
		AddRow("entityXVirtualized",
					"entity virtualized: [X]",
                    "entitée virtualisée: [X]",
					"entità virtualizzata: [X]",
					"entidad virtualizada: [X]",
					"zwirtualizowano obiekt: [X]",
					"");
		// First of a transfer/scan requirement pair.
		AddRow("entityTransferRequired",
					"required: entity transfer",
                    "requis: transfert d'entité",
					"necessario: trasferimento entità",
					"requisito: transferencia de entidad",
					"wymagane: transfer obiektu",
					"");
		// Counterpart of the row above.
		AddRow("entityScanRequired",
					"required: entity scan",
                    "requis: scan d'entité",
					"necessario: scanner entità",
					"requisito: escaneo de entidad",
					"wymagane: skan obiektu",
					"");
		// Text with a dash between two clauses.
		AddRow("noAvailableInDev",
					"Not available - Under development",
                    "Non disponible - En cours de développement",
					"Non disponibile - In fase di sviluppo",
					"No disponible - En desarrollo",
					"Niedostępne - W trakcie tworzenia",
					"");
		// Short text.
		AddRow("lessThanOneDay",
					"less than one day",
                    "moins d'une journée",
					"meno di un giorno",
					"menos de un día",
					"mniej niż jeden dzień",
					"");
		// One-line prompt.
		AddRow("insertFDtoLoad",
					"Insert floppy disc in the reader",
                    "Insérer une disquette dans le lecteur de disquettes",
					"Inserisci il dischetto nel lettore",
					"Inserta un disquete en el lector",
					"Włóż dyskietkę do czytnika",
					"");
		// One-line prompt.
		AddRow("selectBlockEdit",
					"Select a block to edit",
                    "Sélectionner un bloc à editer",
					"Seleziona un blocco da modificare",
					"Selecciona un bloque para editarlo",
					"Wybierz blok do edycji",
					"");
		// The key name inside quotes is translated in the French and Italian texts.
		AddRow("pressToContinueEdit",
					"press 'return' to continue editing",
                    "appuyez sur 'entrer' pour continuer l'édition",
					"premi 'invio' per continuare a editare",
					"pulsa \"enter\" para continuar editando",
					"naciśnij 'enter', aby kontynuować edycję",
					"");
		// Same quoted key name as the row above.
		AddRow("pressToExitBlock",
					"press 'return' to go back to source code",
                    "appuyez sur 'entrer' pour revenir au code source",
					"premi 'invio' per tornare indietro al codice sorgente",
					"pulsa \"enter\" para volver al código fuente",
					"naciśnij 'enter', aby wrócić do kodu źródłowego",
					"");
		// One-sentence text.
		AddRow("noTime",
					"This is not the time.",
                    "Ce n'est pas le moment.",
					"Non è il momento adatto",
					"No es el momento adecuado",
					"To nie jest odpowiedni moment",
					"");
		// The blank line before the Spanish argument is layout only.
		AddRow("nothingToDo_planCodeSession",
					"No floppy disk containg software code to work on.",
                    "Aucune disquette contenant du code à programmer.",
					"Nessun dischetto con codice software su cui lavorare.",

					"No hay disquetes con código de software en el que trabajar.",
					"Brak dyskietki zawierającej kod programu do edycji.",
					"");
		// Short text.
		AddRow("nothingToDo_planStudySession",
					"No book to study.",
                    "Aucun livre à étudier.",
					"Nessun libro da studiare.",
					"No hay libros para estudiar.",
					"Brak książki do nauki.",
					"");
		// Short text.
		AddRow("nothingToDo_planResearchSession",
					"No research to do.",
                    "Aucune recherche à faire.",
					"Nessuna ricerca da fare.",
					"Ninguna investigación por hacer.",
					"Brak researchu do zrobienia.",
					"");
		// Short text.
		AddRow("nothingToDo_planNeuralDiveSession",
					"No neural card to use.",
                    "Aucune carte neurale à utiliser.",
					"Nessuna carta neuronale da utilizzare.",
					"Ninguna tarjeta neuronal por utilizar.",
					"Brak karty neuronowej.",
					"");
		// One-sentence text.
		AddRow("nothingToDo_survival",
					"Look out in the agenda to discover new books and codes to appear.",
                    "Observez l'agenda pour découvrir les nouveaux livres et programmes qui apparaissent.",
					"Guarda nell'agenda per scoprire nuovi libri e codici da visualizzare.",
					"Mira en la agenda para descubrir nuevos libros y códigos que aparecerán.",
					"Sprawdź terminarz, aby dowiedzieć się, kiedy pojawią się nowe książki i kody źródłowe.",
					"");
		// One-line text.
		AddRow("signatureRequired",
					"Contract signature required",
                    "Signature de contrat requise",
					"Richiesta firma di contratto",
					"Firma de contrato requerida",
					"Wymagane podpisanie kontraktu",
					"");
		// The blank line before the Italian argument is layout only.
		AddRow("updateInProgress",
					"Update In Progress",
                    "Mise à jour En Cours",
					
					"Aggiornamento in corso",
					"Actualización en curso",
					"Aktualizacja w toku",
					"");
		// One-line prompt.
		AddRow("enterSecurityDisk",
					"Enter the security boot floppy disk",
                    "Entrez la disquette de démarrage sécurisé",
					"Inserisci il dischetto di avvio sicuro",
					"Introduce el disquete de arranque seguro",
					"Włóż dyskietkę bezpiecznego rozruchu",
					"");
		// [X] ends every text.
		AddRow("licenceProvidedByX",
					"Licence provided by [X]",
                    "Licence fournie par [X]",
					"Licenza fornita da [X]",
					"Licencia otorgada por [X]",
					"Licencja udzielona przez [X]",
					"");
		// Second registration of "accessDenied": both lists still grow by one, but GetRow resolves
		// the ID to the earlier row, so these capitalised texts can only be read by position in
		// Rows.
		AddRow("accessDenied",
					"Access Denied",
                    "Accès Refusé",
					"Accesso Negato",
					"Acceso denegado",
					"Odmowa dostępu",
					"");
		// The digit 5 appears in every text.
		AddRow("accessRightsRequired",
					"Access Rights Level 5 Required",
                    "Droits d'Accès Niveau 5 Requis",
					"Accesso Diritti Livello 5 Richiesti",
					"Derechos de acceso Nivel 5 Requeridos",
					"Wymagany 5 poziom uprawnień dostępu",
					"");
		// First of a performed/already-performed pair.
		AddRow("contractSignatureComplete",
					"Contract signature performed",
                    "Signature de contrat effectuée",
					"Firma di contratto eseguita",
					"Firma de contrato realizada",
					"Podpisywanie kontraktu zakończone",
					"");
		// Counterpart of the row above.
		AddRow("contractAlreadySigned",
					"Contract signatured already performed",
                    "Signature de contrat déjà effectuée",
					"Firma di contratto già eseguita",
					"Firma de contrato ya realizada",
					"Kontrakt został już podpisany",
					"");
		// One-line text.
		AddRow("readDevPlan",
					"read the development plan",
                    "consulter le plan de développement",
					"consultare il piano di sviluppo",
					"consultar el plan de desarrollo",
					"przeczytaj plan developmentu",
					"");
		// Every text except the French ends with a colon and no trailing space; the French text
		// keeps a space after it.
		AddRow("relatedSubjects",
					"Related subjects: ",
                    "Sujets en relation : ",
					"Argomenti correlati:",
					"Temas relacionados:",
					"Powiązane tematy:",
					"");
		// Two lines split by \n in every text.
		AddRow("checkFdSecurityBoot",
					"New boot floppy disc\n-> check with Ian",
                    "Nouvelle disquette de démarrage\n-> voir avec Ian",
					"Nuovo dischetto di avvio\n-> verificare con lan",
					"Nuevo disquete de arranque\n-> comprobar con Ian",
					"Nowa dyskietka rozruchowa\n-> porozmawiaj z Ianem",
					"");
		// Label before a colon, then the description, in one line.
		AddRow("sociopathAbandonLw",
					"Sociopath: Abandon a LW to skip time.",
                    "Sociopathe: Abandonner un LG pour passer le temps.",
					"Sociopatico: Hai abbandonato un GL per saltare il tempo.",
					"Sociópata: Abandona a un Guerrero de Lyoko para pasar tiempo",
					"Socjopata: Porzuć WL, aby przeskoczyć w czasie.",
					"");

		// Two lines split by \n in every text; the shortcut is in parentheses.
		AddRow("enableKeyboardInteract",
					"Enable keyboard interactions\n(Double click or CTRL+TAB)",
                    "Activer les interactions clavier\n(Double clic ou CTRL+TAB)",
					"Abilita le Interazioni della tastiera\n(Doppio Click o CTRL+TAB)",
					"Activar interacciones de teclado\n(Doble clic o CTRL+TAB)",
					"Włącz kontrolę z klawiatury\n(Podwójny klik lub CTRL+TAB)",
					"");
		// Each text contains a Unity rich-text color tag around a translated word.
		AddRow("matrixuse",
					"matrix<color=#008584>NUMBER</color>\nbased on its line below",
                    "matrix<color=#008584>CHIFFRE</color>\nbasé sur la ligne en dessous",
					"matrix<color=#008584>NUMERO</color> basato sulla riga di sotto",
					"matrix<color=#008584>NÚMERO</color>\nbasado en la línea inferior",
					"matrix<color=#008584>NUMER</color>\noparty o linię poniżej",
					"");
		// The same color tag wraps the word "infinite", which is left untranslated in all five
		// texts.
		AddRow("matrixdontuse",
					"matrix<color=#008584>infinite</color>\ndon't use line below",
                    "matrix<color=#008584>infinite</color>\nn'utilisez pas la ligne en dessous",
					"matrix<color=#008584>infinite</color> non utilizzare la riga di sotto",
					"matrix<color=#008584>infinite</color>\nno usa la línea inferior",
					"matrix<color=#008584>infinite</color>\nnie używaj linii poniżej",
					"");

		// One long sentence per language.
		AddRow("learnTab",
					"Use the Tab key to re-enter one by one the last parts of the commands issued in the terminal",
                    "Utilisez la touche Tab pour ré-entrer une par une les parties de la dernière commande émise dans le terminal",
					"Scorciatoia: Utilizza il tasto Tab per reinserire (una per una) le ultime parti del programma digitato nel terminale",
					"Utiliza la tecla Tab para volver a introducir una por una las partes del último comando utilizado en la terminal",
					"Użyj klawisza Tab, aby ponownie wprowadzać (jeden po drugim) ostatnie części komend wprowadzanych w terminalu",
					"");
		// Short title text.
		AddRow("learnDataInterface",
					"Navigating the window",
                    "Naviguer dans la fenêtre",
					"Navigando sulla finestra",
					"Navegar por la ventana",
					"Nawigacja w oknie",
					"");
		// First of two "click here" prompts.
		AddRow("clickHereToWrite",
					"click here to write",
                    "cliquez ici pour écrire",
					"clicca qui per scrivere",
					"haz clic aquí para escribir",
					"kliknij tutaj, aby pisać",
					"");
		// Variant of the row above for the daily entry.
		AddRow("clickHereToWriteTodaysDate",
					"click here to write today's entry",
                    "cliquez ici pour écrire l'entrée journalière",
					"clicca qui per inserire la data di oggi",
					"haz clic aquí para escribir la entrada de hoy",
					"kliknij tutaj, aby napisać dzisiejszy wpis",
					"");


		// One-line status text.
		AddRow("osOriginForRemoteNotBooted",
					"os origin for remote program isn't booted",
                    "le système d'exploitation d'origine du programme distant n'est pas démarré",
					"il sistema operativo originale del programma remoto non è avviato",
					"el sistema de explotación original del programa remoto no está arrancado",
					"system operacyjny dla programu zdalnego nie jest uruchomiony",
					"");
		// [X] ends every text.
		AddRow("kadicAntennaConnectedToX",
					"Kadic Antenna connected to: [X]",
                    "Antenne de Kadic connectée avec : [X]",
					"Antenna del Kadic connessa a: [X]",
					"Antena de Kadic conectada a: [X]",
					"Antena w Kadic podłączona do: [X]",
					"");
		// Counterpart of the row above, with no token.
		AddRow("kadicAntennaDisconnected",
					"Kadic Antenna disconnected",
                    "Antenne de Kadic deconnectée",
					"Antenna del Kadic disconnessa",
					"Antena de Kadic desconectada",
					"Antena w Kadic odłączona",
					"");

		// Every text ends in three dots.
		AddRow("calculationInProgress",
					"calculation in progress...",
                    "calcul en cours...",
					"calcoli in corso...",
					"cálculos en curso...",
					"obliczenia w toku...",
					"");
		// First of a started/finished pair.
		AddRow("netcontrolSlowdownStarted",
					"deceleration started",
                    "ralentissement démarré",
					"rallentamento avviato",
					"deceleración comenzada",
					"spowalnianie rozpoczęte",
					"");
		// Counterpart of the row above.
		AddRow("netcontrolSlowdownFinished",
					"deceleration finished",
                    "ralentissement terminé",
					"rallentamento terminato",
					"deceleración terminada",
					"spowalnianie zakończone",
					"");
		// Short text.
		AddRow("targetNotSpecified",
					"target not specified",
                    "cible non spécifiée",
					"obiettivo non specificato",
					"objetivo no especificado",
					"nie określono celu",
					"");
		// Short text.
		AddRow("operationAlreadyStarted",
					"operation already started",
                    "opération déjà démarrée",
					"operazione già iniziata",
					"operación ya arrancada",
					"operacja już rozpoczęta",
					"");
		// Short text.
		AddRow("firstLoadingRequired",
					"first loading required",
                    "premier chargement requis",
					"caricamento iniziale richiesto",
					"primera carga requerida",
					"wymagane pierwsze ładowanie",
					"");
		// Two lines split by \n in every text.
		AddRow("holidayEdition",
					"Holiday Edition!\n(No really. I'm just in holidays... There's nothing different)",
                    "Edition Speciale Vacances!\n(Non vraiment. Je suis juste en vacances... Y'a rien de différent)",
					"Edizione Speciale Vacanze!\n(No, seriamente. Sono solo in vacanza... Non c'è niente di diverso)",
					"¡Edición especial vacaciones!\n(No, en serio. Solo es que estoy de vacaciones... No hay nada diferente)",
					"Specjalna Edycja Wakacyjna!\n(A tak serio, po prostu jestem na wakacjach... Nic się nie zmieniło)",
					"");
		// One line with the reason after a colon.
		AddRow("cannotTransmWhileAnticipating",
					"unavailable: xana is gathering resources",
                    "indisponible : xana rassemble des ressources",
					"non disponibile: xana sta accumulando risorse",
					"no disponible: X.A.N.A. está reuniendo recursos",
					"niedostępne: xana kumuluje zasoby",
					"");
		// Exclamation text; its ID's casing has to be matched exactly.
		AddRow("sneakingTImeStarted",
					"Don't get caught!",
                    "Ne vous faites pas repérer !",
					"Non farti scoprire!",
					"¡No te dejes pillar!",
					"Nie daj się złapać!",
					"");
		// Counterpart of the row above, with the same ID casing.
		AddRow("sneakingTImeFailed",
					"You got caught!",
                    "Repéré !",
					"Ti hanno scoperto!",
					"¡Te han pillado!",
					"Dałeś się złapać!",
					"");
		
		// First of four _DESCR navigation texts.
		AddRow("emplacements_DESCR",
					"Go to a location",
                    "Prendre un lieu pour destination.",
					"Dirigiti verso un luogo del settore",
					"Ir a un lugar del sector",
					"Idź do lokalizacji.",
					"");
		// Navigation text.
		AddRow("lyokoguerriers_DESCR",
					"Go to / follow a Lyokowarrior.",
                    "Prendre un Lyokoguerrier pour destination.",
					"Drigiti verso / segui un Guerriero Lyoko",
					"Ir hacia / seguir a un Guerrero de Lyoko",
					"Idź do / podążaj za Wojownikiem Lyoko.",
					"");
		// Navigation text.
		AddRow("monstres_DESCR",
					"Go to / follow a monster.",
                    "Prendre un monstre pour destination.",
					"Dirigiti verso / segui un mostro",
					"Ir hacia / seguir a un monstruo",
					"Idź do / podążaj za potworem.",
					"");
		// Navigation text.
		AddRow("overv_DESCR",
					"Go to / follow an overvehicle.",
                    "Prendre un overvehicule pour destination.",
					"Dirigiti verso / segui un veicolo",
					"Ir hacia / seguir a un vehículo",
					"Idź do / podążaj za pojazdem.",
					"");
		// First of the RK_-prefixed DESCR texts registered together.
		AddRow("RK_CoreDESCR",
					"The main objective to take down. Protected by forcefield.",
                    "L'objectif principal à détruire. Protégé par un champ de force.",
					"Il principale obiettivo da distruggere. Protetto da un campo di forza.",
					"El objetivo principal a destruir. Protegido por un campo de fuerza.",
					"Główny cel do zniszczenia. Chroniony przez pole siłowe.",
					"");
		// RK_ text.
		AddRow("RK_GeneratorMaintenanceDESCR",
					"Provides energy of the forcefields and elevators of the facility.",
                    "Fournit de l'électricité aux champs de force et ascenceurs de l'usine.",
					"Fornisce energia ai campi di forza e agli ascensori dell'edificio.",
					"Proporciona energía a los campos de fuerza y los elevadores de las instalaciones.",
					"Dostarcza energię do pól siłowych oraz wind na terenie obiektu.",
					"");
		// RK_ text.
		AddRow("RK_GeneratorTowerDESCR",
					"Provides virtual energy for Xana to take control of Replika towers.",
                    "Fournit de l'énergie virtuelle à Xana pour prendre le contrôle des tours de Réplika.",
					"Fornisce energia virtuale a Xana per assumere il controllo delle torri della replika.",
					"Proporciona energía virtual para que X.A.N.A. tome el control de las torres de la Replika.",
					"Dostarcza wirtualną energię dla Xany, aby ten mógł przejąć kontrolę nad wieżami w Replice.",
					"");
		// Every argument is an empty string, so this row holds no text in any language.
		AddRow("RK_GeneratorAuxiliaryDESCR",
					"",
					"",
					"",
					"",
					"",
					"");
		// RK_ text.
		AddRow("RK_TerminalDESCR",
					"Controls the doors. Deactivate them to open several doors directly.",
                    "Contrôle les portes. Désactivez-les pour directement ouvrir plusieurs portes.",
					"Controlla le porte. Disattivalo per aprire direttamente più porte insieme.",
					"Controla las puertas. Desactívala para abrir directamente múltiples puertas.",
					"Kontroluje drzwi. Wyłącz, aby otworzyć bezpośrednio wiele drzwi.",
					"");
		// RK_ text.
		AddRow("RK_StairsDESCR",
					"Allows units to change floor.",
                    "Permet aux unités de changer d'étage.",
					"Consente alle unità di cambiare piano.",
					"Permite que las unidades cambien de piso.",
					"Pozwalają jednostkom na zmianę piętra.",
					"");
		// RK_ text.
		AddRow("RK_ElevatorDESCR",
					"Allow units to change floor, but can be made inoperant when related generator are damaged.",
                    "Permet aux unités de changer d'étage, mais peut être rendu inopérant lorsque le générateur associé est endommagé.",
					"Consente alle unità di cambiare piano, ma potrebbe essere messo fuori uso quando i generatori che li alimentano sono danneggiati.",
					"Permite que las unidades cambien de piso, pero puede quedar inutilizado si se daña el generador que lo alimenta.",
					"Pozwala jednostkom na zmianę piętra, ale może zostać wyłączona z użytku, jeżeli powiązany generator zostanie uszkodzony.",
					"");
		// RK_ text.
		AddRow("RK_ServerDESCR",
					"Hacking these to increase energyze time of the units.",
                    "Le piratage de ceux-ci permet d'augmenter le temps de translation des unités.",
					"Manipolarli consente di aumentare il tempo del teletrasporto delle unità.",
					"Hackéalos para incrementar el tiempo de traslación de las unidades.",
					"Jego zhackowanie przedłuża czas teleportacji jednostek.",
					"");
		// RK_ text.
		AddRow("RK_SecurityDoorDESCR",
					"Locks the rooms. Can be damaged manually or hacked.",
                    "Verrouille les pièces. Peuvent être endommagées manuellement ou piratées.",
					"Porte chiuse. Possono essere danneggiate o hackerate.",
					"Puertas bloqueadas. Pueden dañarse o hackearse manualmente.",
					"Blokują pokoje. Mogą zostać ręcznie uszkodzony lub zhackowane.",
					"");
		// Same texts as RK_TurbinesDESCR in all five languages.
		AddRow("RK_CoolingSystemDESCR",
					"As an alternative to destroying the supercomputer, you can take all of them down.",
                    "Au lieu de détruire le superordinateur, vous pouvez détruire ceux-ci.",
					"Come alternativa alla distruzione del supercomputer, potresti distruggerli tutti.",
					"Como alternativa a destruir el superordenador, puedes destruirlos todos.",
					"Zamiast niszczyć superkomputer, możesz też zniszczyć wszystkie obiekty tego typu.",
					"");
		// Same texts as RK_CoolingSystemDESCR, under its own ID.
		AddRow("RK_TurbinesDESCR",
					"As an alternative to destroying the supercomputer, you can take all of them down.",
                    "Au lieu de détruire le superordinateur, vous pouvez détruire ceux-ci.",
					"Come alternativa alla distruzione del supercomputer, potresti distruggerli tutti.",
					"Como alternativa a destruir el superordenador, puedes destruirlos todos.",
					"Zamiast niszczyć superkomputer, możesz też zniszczyć wszystkie obiekty tego typu.",
					"");
		// Same texts as RK_UnknownDESCR in all five languages.
		AddRow("RK_CryptedDESCR",
					"Crypted room",
                    "Salle cryptée",
					"Stanza criptata.",
					"Sala encriptada.",
					"Zaszyfrowany pokój",
					"");
		// Same texts as RK_CryptedDESCR, under its own ID.
		AddRow("RK_UnknownDESCR",
					"Crypted room",
                    "Salle cryptée",
					"Stanza criptata.",
					"Sala encriptada.",
					"Zaszyfrowany pokój",
					"");
		// RK_ text.
		AddRow("RK_EnergyCellDESCR",
					"Gives back energyze points back to units.",
                    "Redonne des points d'énergie aux unités.",
					"Restituisce alle unità punti di energia.",
					"Devuelve a las unidades puntos de energía de traslación.",
					"Oddaje jednostkom punkty energii teleportacji.",
					"");
		// RK_ text.
		AddRow("RK_AntennaDESCR",
					"Reveal enemy units in crypted rooms.",
                    "Révéler les unités ennemies dans les salles cryptées.",
					"Rivela le unità nemiche nelle stanze criptate.",
					"Revela unidades enemigas en las salas encriptadas.",
					"Pokazuje jednostki wroga w zaszyfrowanych pokojach.",
					"");
		// RK_ text.
		AddRow("RK_NotAvailableDESCR",
					"Not yet available",
                    "Indisponible pour le moment",
					"Non ancora disponibile.",
					"Aún no disponible.",
					"Jeszcze niedostępne",
					"");
		// First of three previouslyCh texts whose IDs end in a two-digit number that is only part
		// of the key string.
		AddRow("previouslyCh01",
					"Ex-Chapter 1 - Part 1. Enhanced.",
                    "Ex-Chapitre 1 - Partie 1. Amélioré.",
					"Ex-Capitolo 1 - Parte 1. Migliorato.",
					"Antiguo Capítulo 1 - Parte 1. Mejorado.",
					"Ex-Rozdział 1 - Część 1. Poprawiona.",
					"");
		// Second previouslyCh text.
		AddRow("previouslyCh02",
					"Ex-Chapter 1 - Part 2. Enhanced.",
                    "Ex-Chapitre 1 - Partie 2. Amélioré.",
					"Ex-Capitolo 1 - Parte 2. Migliorato.",
					"Antiguo Capítulo 1 - Parte 2. Mejorado.",
					"Ex-Rozdział 1 - Część 2. Poprawiona.",
					"");
		// Third previouslyCh text.
		AddRow("previouslyCh03",
					"Ex-Chapter 2 - Part 2. Enhanced.",
                    "Ex-Chapitre 2 - Partie 2. Amélioré.",
					"Ex-Capitolo 2 - Parte 2. Migliorato.",
					"Antiguo Capítulo 2 - Parte 2. Mejorado.",
					"Ex-Rozdział 2 - Część 2. Poprawiona.",
					"");

		// Status text.
		AddRow("unlockingDoors",
					"unlocking doors",
                    "déblocage des portes",
					"sbloccando le porte",
					"desbloqueo de puertas",
					"odblokowywanie drzwi",
					"");
		// Status text.
		AddRow("sealedDoors",
					"doors sealed",
                    "portes scellées",
					"porte sigillate",
					"puertas selladas",
					"drzwi zaryglowane",
					"");
		// Status text.
		AddRow("forcefieldInfo",
					"forcefield enabled",
                    "champ de force activé",
					"scudo di energia attivo",
					"campo de fuerza activado",
					"włączono pole siłowe",
					"");
		// Text with the reason after a colon.
		AddRow("destructionUnavailableForceField",
					"Destruction unavailable: forcefield enabled",
                    "Destruction impossible: champ de force activé",
					"Distruzione non disponibile: scudo di energia attivo",
					"Destrucción imposible: campo de fuerza activado",
					"Zniszczenie niedostępne: pole siłowe jest aktywne",
					"");
		// Two sentences on one line.
		AddRow("bugReportIssue",
					"The bug report could not be sent. Please try again later.",
                    "Le rapport de bug n'a pas pu être envoyé. Veuillez réessayer plus tard.",
					"Non è stato possibile inviare la segnalazione. Per favore, riprova più tardi.",
					"El informe de bugs no se ha podido enviar. Por favor, inténtalo de nuevo más tarde.",
					"Raport błędu nie mógł zostać wysłany. Spróbuj ponownie później.",
					"");
		// One-line text.
		AddRow("anotherActionIsAlreadyInProgress",
					"another action is already in progress",
                    "une autre action est déjà en cours",
					"è già in corso un'altra azione",
					"ya hay otra acción en curso",
					"wykonywana jest już inna akcja",
					"");
		// [X] and [NUM] each appear once in all five texts; the blank line before the Italian
		// argument is layout only.
		AddRow("setCodeBlockX_AT_NUM",
					"set codeblock [X] at [NUM]",
                    "block code défini [X] en [NUM]",

					"blocco di codice [X] definito a [NUM]",
					"bloque de código [X] definido en [NUM]",
					"ustaw blok kodu [X] w miejscu: [NUM]",
					"");
		// Every text ends in three dots.
		AddRow("uploadingFd",
					"uploading floppydisk content...",
                    "mise en ligne: contenu de la disquette...",
					"caricamento del contenuto del dischetto...",
					"subiendo contenido del disquete...",
					"przesyłanie zawartości dyskietki...",
					"");
		// Text with the reason after a colon.
		AddRow("uploadingStructuredFd",
					"unable to upload: structure not saved",
                    "mise en ligne impossible: structure non sauvegardée",
					"invio impossibile: struttura non salvata",
					"imposible subir: estructura no guardada",
					"błąd przesyłania: nie zapisano struktury",
					"");
		// [X] ends every text.
		AddRow("retrievingDnaExchangeCachefromX",
					"retrieved: DNA exchange progression from [X]",
                    "recupéré: progression de l'échange ADN de [X]",
					"recuperato: avanzamento di scambio del DNA da [X]",
					"recuperado: progreso de intercambio de ADN de [X]",
					"przywrócono: postęp wymiany DNA od [X]",
					"");
		// [X] ends every text.
		AddRow("retrievingDnaRepairCachefromX",
					"retrieved: DNA repair progression from [X]",
                    "recupéré: progression de la correction ADN de [X]",
					"recuperato: avanzamento correzione del DNA da [X]",
					"recuperado: progreso de corrección de ADN de [X]",
					"przywrócono: postęp naprawy DNA od [X]",
					"");
		// Short time-transition text.
		AddRow("syntheMorning",
					"The next day",
                    "Le lendemain",
					"Il giorno successivo",
					"Al día siguiente",
					"Następny dzień",
					"");
		// Short time-transition text.
		AddRow("synthe2DaysLater",
					"Two days later",
                    "Deux jours plus tard",
					"Due giorni dopo",
					"Dos días más tarde",
					"Dwa dni później",
					"");
		// First of three kernel texts.
		AddRow("kernelNotOpened",
					"kernel not opened",
                    "kernel non ouvert",
					"kernel non aperto",
					"kernel no abierto",
					"kernel nie otwarty",
					"");
		// Second kernel text.
		AddRow("kernelUpdateCancelled",
					"kernel update cancelled",
                    "mise à jour du kernel annulée",
					"aggiornamento del kernel annullato",
					"actualización de kernel cancelada",
					"aktualizacja kernela anulowana",
					"");
		// Third kernel text.
		AddRow("kernelUpdateCompleted",
					"kernel update completed",
                    "mise à jour du kernel terminée",
					"aggiornamento del kernel completato",
					"actualización de kernel completada",
					"aktualizacja kernela zakończona",
					"");

		// Only the English argument is filled in; the other five are empty strings.
		AddRow("20MonthAgo",
					"April 13, 2020",
					"",
					"",
					"",
					"",
					"");
		
		// One-line text.
		AddRow("wrongFileType",
					"file type not corresponding",
                    "type de fichier non correspondant",
					"tipo di file non corrispondente",
					"tipo de archivo no correspondiente",
					"nieodpowiedni typ pliku",
					"");
		// Short text.
		AddRow("noFileFound",
					"no file found",
                    "aucun fichier trouvé",
					"nessun file trovato",
					"ningún archivo encontrado",
					"nie znaleziono pliku",
					"");
		// Short text.
		AddRow("noVPackFileFound",
					"no vpack file found",
                    "aucun fichier de vpack trouvé",
					"nessun file di vpack trovato",
					"ningún archivo de vpack encontrado",
					"nie znaleziono pliku vpack",
					"");

		// One-sentence text.
		AddRow("isCodeBlockNoVPack",
					"this command is used to find vpack files, no codeblock files",
                    "Cette commande sert à rechercher des fichiers vpack, pas des fichiers codeblock.",
					"questo comando viene utilizzato per trovare file di vpack, non file di blocchi di codice",
					"Este comando sirve para buscar archivos vpack, no archivos de bloque-código",
					"ta komenda jest używana do znajdowania plików vpack, a nie plików bloków kodu",
					"");

		// English, French and Italian wrap [X] in single quotes, while Spanish and Polish use
		// escaped double quotes.
		AddRow("importVPackX",
					"importing vpack '[X]'",
                    "importation vpack '[X]'",
					"importando vpack '[X]'",
					"importando vpack \"[X]\"",
					"importowanie vpacka \"[X]\"",
					"");
		// Short text.
		AddRow("noVpackLoaded",
					"no vpack loaded",
                    "aucun vpack chargé",
					"nessun vpack da estrarre",
					"ningún vpack cargado",
					"brak vpacka to rozpakowania",
					"");
		// Short text.
		AddRow("vpackIsCyphered",
					"vpack cyphered",
                    "vpack verrouillé",
					"vpack cifrato",
					"vpack cifrado",
					"vpack zaszyfrowany",
					"");
		// Short text.
		AddRow("vpackAlreadyUnlocked",
					"vpack already unlocked",
                    "vpack déjà déverrouillé",
					"vpack già sbloccato",
					"vpack ya descifrado",
					"vpack już odblokowany",
					"");
		// Short text.
		AddRow("noRelevantDataToExtract",
					"no relevant data to extract",
                    "aucune donnée utile à extraire",
					"nessun dato rilevante da estrarre",
					"no hay datos relevantes que extraer",
					"brak istotnych danych do rozpakowania",
					"");
		// Short text.
		AddRow("similarDataAlreadyExtracted",
					"identical data already extracted",
                    "données identiques déjà extraites",
					"dati identici già estratti",
					"datos idénticos ya extraídos",
					"identyczne dane zostały już rozpakowane",
					"");

		// Two options separated by a slash in every text.
		AddRow("focusDESCR",
					"increase movement speed / add one battle turn",
                    "augmenter la vitesse de déplacement / ajouter un tour de combat",
					"aumenta la velocità di movimento / aggiunge un turno in battaglia",
					"aumentar la velocidad de desplazamiento / añadir un turno de combate",
					"zwiększ prędkość ruchu / jedna tura więcej w walce",
					"");

		// The blank line before the Italian argument is layout only.
		AddRow("locateDESCR",
					"locate the user on the virtual map",
                    "localiser l'utilisateur sur la carte virtuelle",

					"localizza l'utente sulla mappa virtuale",
					"Localizar el usuario en el mapa virtual",
					"zlokalizuj użytkownika na mapie wirtualnej",
					"");

		// Text with two comma-joined clauses.
		AddRow("dnaAnalyzed",
					"DNA analyzed, infos unlocked",
                    "ADN analysé, infos débloquées",
					"DNA analizzato, informazioni sbloccate",
					"ADN analizado, información desbloqueada",
					"DNA zanalizowane, informacje dostępne",
					"");
		// Text with a dash between two clauses.
		AddRow("dnaIssueRevirtFrontNeeded",
					"DNA issue - revirt front is needed",
                    "problème ADN - revirt front nécessaire",
					"Errore del DNA - revirt. dalla frontiera necessaria",
					"problema de ADN - revirtualización desde frontera necesaria",
					"problem z DNA - wymagana rewirtualizacja z granicy",
					"");

		// Short text.
		AddRow("deselectTarget",
					"deselect target",
                    "déselectionner la cible",
					"deseleziona il bersaglio",
					"deseleccionar objetivo",
					"odznacz cel",
					"");
		// Short text.
		AddRow("aelitaIsRequired",
					"aelita is required",
                    "Aelita est requise",
					"è necessaria aelita",
					"aelita requerida",
					"wymagana jest aelita",
					"");
		// Short text.
		AddRow("mergeWithSimCodeBlock",
					"merge with codeblock file",
                    "fusionner avec un fichier codeblock",
					"unire con un file di blocco di codice",
					"fusionar con un archivo de bloquecódigo",
					"złącz z plikiem bloku kodu",
					"");
		// Text ending in three dots.
		AddRow("isFileSearching",
					"file search...",
                    "recherche dans les fichiers...",
					"ricerca nei file...",
					"buscar en los archivos...",
					"wyszukiwanie plików...",
					"");
		// Short text.
		AddRow("noPrgInstalled",
					"no program installed",
                    "pas de programme installé",
					"nessun programma installato",
					"ningún programa instalado",
					"brak zainstalowanych programów",
					"");
		// One-line text.
		AddRow("loadingRequiredInTower",
					"loading required in a way tower",
                    "chargement requis dans une tour de passage",
					"richiesto caricamento in una torre con ripetitore",
					"carga requerida en torre de paso",
					"wymagane ładowanie w wieży przejścia",
					"");
		// One-line text.
		AddRow("noMaterkeyPrgFound",
					"no materkey cd found",
                    "Aucun cd materkey trouvé",
					"nessun cd di materkey trovato",
					"ningún cd de materkey encontrado",
					"nie znaleziono materkeya z cd",
					"");
		// One-line text.
		AddRow("materkeyCdAlreadyLoaded",
					"materkey cd already loaded in tower-memory",
                    "cd materkey déjà chargé en tour-mémoire",
					"cd di materkey già caricato nella torre-memoria",
					"cd de materkey ya cargado en memoria torre",
					"materkey z cd został już załadowany do pamięci wieży",
					"");

		// Label before a colon, then the description.
		AddRow("skidPointOfOriginReached",
					"Skid: Lyoko's point of origin reached.",
                    "Skid: Point d'origine de Lyoko atteint.",
					"Skid: punto di origine di Lyoko raggiunto.",
					"Skid: Punto de origen en Lyoko alcanzado",
					"Skid: Osiągnięto punkt początkowy Lyoko.",
					"");
		// Short text.
		AddRow("checkTchatTeacher",
					"check the teachers' chat",
                    "vérifier le tchat des profs",
					"controlla la chat dei professori",
					"comprobar el chat de los profesores",
					"sprawdź chat nauczycieli",
					"");

		// First of nine district_ DESCR rows: each has "-" as its English text and empty strings
		// for every other language.
		AddRow("district_factoryDESCR",
					"-",
					"",
					"",
					"",
					"",
					"");
		// Same "-" and empty pattern as the row above.
		AddRow("district_kadicDESCR",
					"-",
					"",
					"",
					"",
					"",
					"");
		// Same "-" and empty pattern.
		AddRow("district_shoppingDESCR",
					"-",
					"",
					"",
					"",
					"",
					"");
		// Same "-" and empty pattern.
		AddRow("district_ishihouseDESCR",
					"-",
					"",
					"",
					"",
					"",
					"");
		// Same "-" and empty pattern.
		AddRow("district_gareDESCR",
					"-",
					"",
					"",
					"",
					"",
					"");
		// Same "-" and empty pattern.
		AddRow("district_hermitageDESCR",
					"-",
					"",
					"",
					"",
					"",
					"");
		// Same "-" and empty pattern.
		AddRow("district_woodsDESCR",
					"-",
					"",
					"",
					"",
					"",
					"");
		// Same "-" and empty pattern.
		AddRow("district_westBwiyayaKiosqDESCR",
					"-",
					"",
					"",
					"",
					"",
					"");
		// Last registration in the constructor, so it holds the highest index in both lists.
		AddRow("district_eastPhotoboothDESCR",
					"-",
					"",
					"",
					"",
					"",
					"");

    }

	/// <summary>
	/// Makes two linear passes over rowIDs: Contains rejects unknown IDs, then IndexOf finds the
	/// position that also indexes Rows. An unknown or differently cased ID, or null, logs an error
	/// through Debug.LogError and returns null, so callers must handle null. For an ID registered
	/// twice, the first registration is returned. After ClearRows every call takes the error path.
	/// </summary>
	public Row GetRow(string in_RowString)
	{
		// Starts as null so the miss branch can return it unchanged.
		Row rowToReturn = null;

		// Uses the default string equality, which is ordinal and case-sensitive: "Legal" does not
		// match "legal".
		if(!rowIDs.Contains(in_RowString))
        {
			// Wraps the requested ID in quotes so an empty or space-padded key is visible in the
			// console message.
			Debug.LogError("\"" + in_RowString + "\" is not a member of the \"Sentences\" IDs enumeration.");
			return rowToReturn;
        }

		else
        {
			// IndexOf cannot return -1 here because Contains just found the ID; using its result
			// on Rows is correct only while both lists have the same length and order.
			rowToReturn = Rows[rowIDs.IndexOf(in_RowString)];
			return rowToReturn;
        }
	}

	/// <summary>
	/// Appends to both lists in one call, which keeps rowIDs[i] paired with Rows[i]. There is no
	/// duplicate check: a repeated ID adds a second entry that GetRow never reaches. All six texts,
	/// including pt, are passed on to Row.
	/// </summary>
	public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
	{
		// ID first, then the Row; doing both here keeps the two list counts equal.
		rowIDs.Add(ID);
		Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
	}

	/// <summary>
	/// Empties both lists together so they stay aligned. On the shared Instance this removes every
	/// row for all callers, and GetRow returns null for every ID until AddRow is called again.
	/// </summary>
	public void ClearRows()
    {
		rowIDs.Clear();
		Rows.Clear();
    }

    /// <summary>
    /// Reading this property reads NestedDB.instance, which makes the runtime initialise NestedDB
    /// and run the Sentences constructor once; every later read returns the same object.
    /// </summary>
    public static Sentences Instance
    {
        get
        {
            return NestedDB.instance; // This calls the nested class below
        }
    }
    /// <summary>
    /// Private holder type whose only member is the static instance field; the runtime initialises
    /// it at most once, and no later than the first read through Instance.
    /// </summary>
    private class NestedDB
    {
        /// <summary>
        /// Calls the private constructor, which is allowed because NestedDB is nested inside
        /// Sentences; readonly stops the reference from being reassigned.
        /// </summary>
        internal static readonly Sentences instance = new Sentences();
    }
}
}
