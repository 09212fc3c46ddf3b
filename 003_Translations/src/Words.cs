/*
 * Builds one in-memory table of interface texts, each addressed by a string key and holding one
 * text per language, and serves rows from it by key. The private constructor fills two parallel
 * lists through AddRow: rowIDs gets the keys and Rows gets Row objects made from the same
 * arguments, so a key and its Row always share an index. GetRow finds a key's position in rowIDs
 * and reads Rows at that position; when the key is absent it logs an error through Unity and
 * returns null. The single instance is created inside the nested NestedDB holder the first time
 * Instance is read, so the table is built once, on first use, and shared by every caller.
 * ClearRows empties both lists of that same object.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations {

	/// <summary>
	/// Sealed, and given only a private constructor, so the object built inside NestedDB is the
	/// only Words that can exist. Neither a subclass nor an outside caller can create a second copy
	/// of the table and its lists, and every reader sees the same rows.
	/// </summary>
	public sealed class Words : DB {

		/// <summary>
		/// Row objects kept in the order they were added. Entry i always belongs to the key at
		/// rowIDs[i], because AddRow appends to both lists in one call. The list is public and
		/// mutable, so code that adds or removes here without doing the same in rowIDs breaks the
		/// index pairing that GetRow depends on.
		/// </summary>
		public List<Row> Rows = new List<Row>();
		/// <summary>
		/// Plain pass-through to _rowIDs with a public setter. Assigning a new list replaces the
		/// keys GetRow searches, so the new list must match Rows in length and order. Otherwise
		/// GetRow returns rows for the wrong keys, or throws ArgumentOutOfRangeException once a
		/// found index is past the end of Rows.
		/// </summary>
		public List<string> rowIDs { get { return _rowIDs; } set { _rowIDs = value; } }
		/// <summary>
		/// Backing list for rowIDs, also public, so reads and writes through either name reach the
		/// same list. Keys are compared with default string equality, which is ordinal. Lookups are
		/// therefore exact and case-sensitive, and no trimming or normalising is applied to a key
		/// before it is compared.
		/// </summary>
		public List<string> _rowIDs = new List<string>();

		/// <summary>
		/// Runs once, from NestedDB's static field initialiser, and fills the whole table with one
		/// AddRow call per entry, in source order. Nothing is read from disk or resources, so a new
		/// key or a changed translation means editing these calls. Because each call appends, a
		/// key's index in both lists equals the number of AddRow calls before it: "en" sits at 0
		/// and "fr" at 1.
		/// </summary>
		private Words() {

			// Rows keyed by a language code repeat that language's own name in every filled
			// column. The label for a language therefore reads the same whichever interface
			// language is in use: GetRow("fr") returns a Row whose en, fr, it, es and pl texts are
			// all "français". Only the key differs between these six rows.
			AddRow("en", "english",  "english",  "english",  "english",  "english", "");
			AddRow("fr", "français",  "français",  "français",  "français",  "français", "");
			AddRow("it", "italiano",  "italiano",  "italiano",  "italiano",  "italiano", "");
			AddRow("es", "español",  "español",  "español",  "español",  "español", "");
			AddRow("pt", "português",  "português",  "português",  "português",  "português", "");
			AddRow("pl", "polski",  "polski",  "polski",  "polski",  "polski", "");

			// Rows keyed by an English language name hold that language's name as written in each
			// interface language instead. For example, "english" gives "anglais" under fr and
			// "angielski" under pl. With the code-keyed rows above, each of the six languages has
			// both a self-name and a translated name, stored under different keys.
			AddRow("english", "english",  "anglais",  "inglese",  "inglés",  "angielski", "");
			AddRow("french", "french",  "français",  "francese",  "francés",  "francuski", "");
			AddRow("italian", "italian", "italien", "italiano", "italiano", "włoski", "");
			AddRow("spanish", "spanish", "espagnol", "spagnolo", "español", "hiszpański", "");
			AddRow("portuguese", "portuguese",  "portugais",  "portoghese",  "portugués",  "portugalski", "");
			AddRow("polish", "polish", "polonais", "polacco", "polaco", "polski", "");

			// In every call the arguments are, in order: ID, English, French, Italian, Spanish,
			// Polish, then the final pt slot, matching AddRow's parameters. All seven are strings,
			// so two swapped arguments still compile and would only show up as wrong text. The
			// Italian text here keeps a trailing space; AddRow passes it to Row without trimming.
			AddRow("failedOperation", "operation failed", "échec de l'opération", "operazione fallita ", "operación fallida", "operacja nie powiodła się", "");
			// Keys mix French and English words and are matched exactly as written. A caller must
			// pass "commandenonEntrer" with this casing: List.Contains compares ordinally, so
			// "commandeNonEntrer" would miss, log an error and return null.
			AddRow("commandenonEntrer", "command not typed", "commande non entrée", "comando non inserito", "comando no introducido", "nie wprowadzono komendy", "");
			AddRow("commandFalse", "unknown command", "commande inconnue", "comando sconosciuto", "comando desconocido", "nieznana komenda", "");
			AddRow("enterCommand", "enter a command", "entrez une commande", "inserisci un comando", "introduce un comando", "wprowadź komendę", "");
			AddRow("enterPlayerName", "enter your player name", "entrez votre nom de joueur", "inserisci il tuo nome da giocatore", "introduce tu nombre de jugador", "wprowadź nazwę gracza", "");
			AddRow("enterPresetName", "enter a preset name", "entrez un nom de preset", "inserisci un nome predefinito", "introduce un nombre de preajuste", "wprowadź nazwę presetu", "");
			// Key names do not always describe their texts. "commandeInutilisable" holds
			// "undefined MSG", while the game-mode message sits under the JEU suffix below and the
			// mission message under the MISSION suffix. Choose keys by the texts shown here, not
			// by how a name reads.
			AddRow("commandeInutilisable", "undefined MSG", "MSG non defini", "MSG non definito", "MSG no definido", "niezdefiniowana MSG", "");
			AddRow("commandeInutilisableJEU", "command unavailable in this game mode", "commande indisponible dans ce mode de jeu", "comando non utilizzabile in questa modalità", "comando no disponible en este modo", "komenda niedostępna w tym trybie gry", "");
			AddRow("commandeInutilisableMISSION", "command unavailable in this mission", "commande indisponible dans cette mission", "comando non utilizzabile in questa missione", "comando no disponible en esta misión", "komenda niedostępna w tej misji", "");
			// The abbreviated text is the same in all five filled columns, yet each is passed as
			// its own argument. A later translation can therefore change one column without
			// touching the others, and the key still returns a single Row.
			AddRow("procedure", "proc.", "proc.", "proc.", "proc.", "proc.", "");
			AddRow("procCorresp", "corresponding proc.", "proc. correspondante", "proc. corrispondente", "proc. correspondiente", "proc. odpowiadająca", "");
			AddRow("notransport", "no vehicle", "aucun véhicule", "nessun veicolo", "sin vehículo", "brak pojazdu", "");
			
			// Singular and plural are separate keys, and nothing in this class derives one from
			// the other. Code that needs a form that depends on a count has to choose between
			// "objective" and "objectives" itself; appending an "s" to a text would be wrong for
			// most columns.
			AddRow("objective", "objective", "objectif", "obiettivo", "objetivo", "cel", "");
			AddRow("objectives", "objectives", "objectifs", "obiettivi", "objetivos", "cele", "");
			AddRow("optionalObjectives", "optional objectives", "objectifs optionnels", "obiettivi facoltativi", "objetivos opcionales", "cele opcjonalne", "");
			// Columns are not always literal translations: the Italian text for "challenges" is
			// the English word "challenge" in the singular. The table stores whatever is typed, so
			// callers should compare keys and never displayed texts.
			AddRow("challenges", "challenges", "défis", "challenge", "desafíos", "wyzwania", "");
			AddRow("missions", "missions", "missions", "missioni", "misiones", "misje", "");
			AddRow("stats", "statistics", "statistiques", "statistiche", "estadísticas", "statystyki", "");
			AddRow("duplicateV", "duplicate", "dupliquer", "crea una copia", "duplicar", "utwórz kopię", "");
			AddRow("removeChallenge", "remove", "supprimer", "rimuovi", "quitar", "usuń", "");
			AddRow("createNew", "create new", "créer nouveau", "crea nuovo", "crear nuevo", "utwórz nowy", "");
			AddRow("challengeCompleted", "challenge completed", "défi relevé", "challenge completata", "desafío completado", "wyzwanie ukończone", "");
			AddRow("newGameObjective", "new objective", "nouvel objectif", "nuovo obiettivo", "nuevo objetivo", "nowy cel", "");
			AddRow("newOptionalGameObjective", "new optional objective", "nouvel objectif optionnel", "nuovo obiettivo facoltativo", "nuevo objetivo opcional", "nowy cel opcjonalny", "");
			AddRow("teamMemberAdded", "team member added", "membre d'équipe ajouté", "membro della squadra aggiunto", "miembro del equipo añadido", "dodano członka drużyny", "");
			AddRow("noMoreAlerts", "no more alerts", "fin des alertes", "non ci sono più allarmi", "no hay más alertas", "brak alertów", "");
			AddRow("youCanEndMission", "you can end the mission", "vous pouvez terminer la mission", "puoi terminare la missione", "puedes terminar la misión", "możesz zakończyć misję", "");

			// Short forms end with a period in each column, and the Polish column uses its own
			// stem ("wirt."). Matching on displayed text instead of the key would therefore fail
			// from one language to the next. The three rows here differ only by prefix in English,
			// each under its own key.
			AddRow("virt", "virt.", "virt.", "virt.", "virt.", "wirt.", "");
			AddRow("diffvirt", "deferred virt", "virtualisation différée", "virt. differita", "virtualización diferida", "opóźniona wirt", "");
			AddRow("revirt", "revirt.", "revirt.", "revirt.", "revirt.", "rewirt.", "");
			// Here the key is the French word "tour" while the English text is "tower"; likewise
			// "territoire" below gives "sector" in English. To GetRow, keys from mixed languages
			// are just opaque strings.
			AddRow("tour", "tower", "tour", "torre", "torre", "wieża", "");
			AddRow("cocoon", "cocoon", "cocon", "guscio", "coraza", "kokon", "");
			AddRow("territoire", "sector", "territoire", "settore", "sector", "sektor", "");
			
			// The key is exactly "mvoice". The leading "m" is part of it, so GetRow("voice") finds
			// nothing, logs an error and returns null.
			AddRow("mvoice", "voice", "voix", "voce", "voz", "głos", "");
			
			AddRow("close", "close", "fermer", "chiudere", "cerrar", "zamknij", "");
			AddRow("open", "open", "ouvrir", "aprire", "abrir", "otwórz", "");
			AddRow("opening", "opening", "ouverture", "apertura", "abriendo", "otwieranie", "");
			AddRow("opened", "opened", "ouvert.e", "aperto", "abierto", "otwarte", "");
			AddRow("closed", "closed", "fermé", "chiuso", "cerrado", "zamknięte", "");
			AddRow("closing", "closing", "fermeture", "chiusura", "cerrando", "zamykane", "");
			AddRow("deja", "already", "déjà", "già", "ya", "już", "");
			AddRow("alreadyAdded", "already added", "déjà ajouté", "già aggiunto", "ya añadido", "już dodano", "");
			AddRow("alreadyInProgress", "already in progress", "déjà en cours", "già in progresso", "ya en progreso", "już w toku", "");
			AddRow("dejaMater", "already materialized", "déjà materialisé", "già materializzato", "ya materializado", "już\u00A0zmaterializowano", "");
			AddRow("dejaScan", "already scanned", "déjà scanné", "già scansionato/a", "ya está escaneado/a", "już zeskanowano", "");
			AddRow("dejaScanVirt", "already scanned and virtualized", "déjà scanné.e et virtualisé.e", "già scansionato/a e virtualizzato/a", "ya está escaneado/a y virtualizado/a", "już zeskanowano i zwirtualizowano", "");
			// Every column keeps the token "[X]" as literal text, and no code in this class
			// replaces it. A translation that drops, misspells or moves the token changes what a
			// caller finds in the returned text. Here it leads the sentence in all five columns.
			AddRow("cannotBeScanned", "[X] cannot be scanned", "[X] ne peut être scanné.e", "[X] non può essere scansionato/a", "[X] no puede ser escaneado", "[X] nie może zostać zeskanowany/a", "");
			AddRow("cannotBeAnalyzed", "[X] cannot be analyzed", "[X] ne peut être analysé.e", "[X] non può essere analizzato/a", "[X] no puede ser analizado", "[X] nie może zostać przeanalizowany/a", "");
			// Gender alternatives are written differently per column. French joins endings with a
			// dot ("prêt.e"), Italian and Spanish use a slash ("pronto/a", "listo/a"), and Polish
			// uses parentheses ("gotowy(a)"). The table stores these as plain characters with no
			// meaning attached.
			AddRow("dejaReadyForDevirt", "is already ready for devirt.", "est déjà prêt.e à la dévirtualisation", "è già pronto/a per la devirtualizzazione", "ya está listo/a para la desvirt.", "jest już gotowy(a) do dewirtualizacji", "");
			AddRow("isInDevirt", "currently in devirt.", "actuellement en dévirt.", "attualmente in devirt.", "actualmente en desvirt.", "w trakcie dewirtualizacji", "");
			AddRow("autreScan", "Another scan already ongoing", "Autre scan déjà en cours", "Un'altra scansione è già in corso", "Ya hay otro escaneo en curso", "Inne skanowanie w toku", "");
			// French inclusive forms like "completé.e" and the slash forms in Italian and Spanish
			// sit beside a single form in English and Polish. The number of gendered variants in a
			// Row therefore differs by column, and none is split out into a separate key.
			AddRow("complete", "complete", "completé.e", "completo/a", "completado/a", "gotowe", "");
			AddRow("connected", "connected", "connecté.e", "connesso/a", "conectado/a", "połączono", "");
			AddRow("connectionEstablished", "connection established", "connexion établie", "connessione stabilita", "conexión establecida", "połączenie nawiązane", "");
			AddRow("disconnected", "disconnected", "déconnecté.e", "disconnesso", "desconectado/a", "rozłączono", "");
			AddRow("missing", "missing", "manquant.e", "assente", "ausente", "nieobecny", "");
			
			// The plural is added before the singular here, the reverse of "objective" and
			// "objectives" above. The order of AddRow calls only affects indices, never which text
			// a key returns.
			AddRow("ciblePlural", "targets", "cibles", "obiettivi", "objetivos", "cele", "");
			AddRow("cible", "target", "cible", "obiettivo", "objetivo", "cel", "");
			AddRow("error", "error", "erreur", "errore", "error", "błąd", "");
			// "confirm" holds the past form "confirmed", while the verb "confirm" is stored under
			// "confirmV" on the next row. A caller reaching for the button label by the plain name
			// would get the status text instead.
			AddRow("confirm", "confirmed", "confirmé", "confermato", "confirmado", "potwierdzono", "");
			AddRow("confirmV", "confirm", "confirmer", "conferma", "confirmar", "zatwierdź", "");
			AddRow("interrupted", "interrupted", "interrompu", "interrotto", "interrumpido", "przerwano", "");
			AddRow("ready", "ready", "prêt", "pronto", "listo", "gotowe", "");
			AddRow("buildInProgress", "build in progress", "construction en cours", "costruzione in corso", "construcción en curso", "budowa w toku", "");
			AddRow("rttpInProgress", "rttp in progress", "fenleren en cours", "ritorno al passato in corso", "vuelta al pasado en curso", "powrót do przeszłości w toku", "");
			AddRow("buildCode", "build-code", "build-code", "codice di costruzione", "código de construcción", "kod-budowy", "");
			// Each column is free text, so proper nouns are not shared between languages. The
			// Italian and Spanish columns name the place as "settore 5" and "sector 5", while the
			// others use a name, and the Polish one translates that name.
			AddRow("carthageNeeded", "carthage is needed", "carthage est requis", "è necessario il settore 5", "sector 5 necesario", "wymagana jest kartagina", "");
			AddRow("alreadyInBuild", "already in build list", "déjà dans la liste", "già in lista di costruzione", "ya en la lista de construcción", "już na liście budowy", "");
			AddRow("alreadyCompiled", "already compiled", "déjà compilé", "già riassemblato", "ya compilado", "już skompilowano", "");
			AddRow("notAddedToList", "not added to the list", "non ajouté dans la liste", "non aggiunto alla lista", "no añadido a la lista", "nie dodano do listy", "");
			AddRow("unknownVirtualBuild", "virtual build unknown", "virtual build non reconnue", "costruzione virtuale sconosciuta", "construcción virtual desconocida", "nieznana konstrukcja wirtualna", "");
			AddRow("missingBuildCodes", "build codes missing", "build codes manquants", "codice di costruzione mancante ", "faltan códigos de construcción", "brakuje kodów budowy", "");
			AddRow("podOccupied", "pod is already occupied", "le pod est déjà occupé", "il trasportatore è già occupato", "el transportador ya está ocupado", "miejsce jest już zajęte", "");
			AddRow("step", "step", "étape", "passo", "paso", "etap", "");
			AddRow("actionAlreadyPerformed", "action already performed", "action déjà effectuée", "azione già eseguita", "acción ya realizada", "akcja już wykonana", "");
			
			AddRow("global", "global", "global", "globale", "global", "globalne", "");
			AddRow("displayMode", "display mode", "mode d'affichage", "modo di visualizzazione", "modo de visualización", "tryb wyświetlania", "");
			// Because "[X]" sits inside every column, each language's text decides where the value
			// goes, rather than a number being appended to the end. In these five texts the token
			// happens to come last in every language.
			AddRow("displayLevel", "display level [X]", "niveau d'affichage [X]", "livello di visualizzazione [X]", "nivel de visualización [X]", "poziom wyświetlania [X]", "");
			
			AddRow("specificity", "specificity", "specificité", "specificità", "especificidad", "szczegółowość", "");
			AddRow("init", "initialized", "initialisé.e", "inizializzato/a", "inicializado/a", "zainicjowano", "");
			AddRow("noinit", "not initialized", "non initialisé.e", "non inizializzato/a", "no inicializado/a", "nie zainicjowano", "");
			AddRow("enabled", "enabled", "activé.e", "attivato/a", "activado/a", "włączone", "");
			AddRow("disabled", "disabled", "desactivé.e", "disattivato/a", "desactivado/a", "wyłączone", "");
			// Casing is not uniform across columns: here the Spanish text starts with a capital
			// and the others do not, and the next row capitalises every column. Nothing here
			// normalises case, so each text is handed on exactly as written.
			AddRow("dispo",	"available", "disponible", "disponibile", "Disponible", "dostępny", "");
			AddRow("indispo", "Unavailable",	"Indisponible", "Non disponibile", "No disponible", "Niedostępny", "");
			// Each column embeds "\n", the C# newline escape, so the stored text always contains a
			// line break before the parenthesised part. Whatever draws it gets two lines without
			// having to wrap anything.
			AddRow("nonVirtIsRecovering", "non virtualizable\n( recovering )", "non virtualisable\n( en récupération )", "non virtualizzabile\n( recupero )", "No virtualizable\n(recuperándose)", "nie wirtualizowalny\n(w trakcie odzyskiwania)", "");
			AddRow("cancelled", "cancelled", "annulé.e", "annullato/a", "cancelado/a", "anulowano", "");
			AddRow("annulerV", "cancel", "annuler", "annullare", "cancelar", "anuluj", "");
			// Italian marks gender with parentheses here ("avviata(o)"), unlike the slash used in
			// most other Italian texts. Any code looking for a single separator per language would
			// miss these rows.
			AddRow("started", "started", "commencé.e", "avviata(o)", "iniciado/a", "rozpoczęto", "");
			AddRow("completed", "completed", "terminé.e", "completata(o)", "finalizado/a", "zakończono", "");
			AddRow("selected", "selected", "sélectionné", "selezionato/a", "seleccionado/a", "zaznaczono", "");
			AddRow("deselected", "deselected", "desélectionné", "deselezionato/a", "deseleccionado", "odznaczono", "");
			AddRow("selection", "selection", "sélection", "selezione", "selección", "wybór", "");
			AddRow("found", "found", "trouvé", "trovato/a", "encontrado/a", "znaleziono", "");
			AddRow("notfound", "not found", "non trouvé", "non trovato/a", "no encontrado/a", "nie znaleziono", "");
			AddRow("locked", "locked", "bloqué", "bloccato/a", "bloqueado/a", "zablokowano", "");
			// "chapterLocked" holds the same English, French and Polish text as "locked", but its
			// Italian and Spanish texts use a single ending ("bloccato", "bloqueado") instead of
			// the "/a" form. The separate key lets this label keep one grammatical gender.
			AddRow("chapterLocked", "locked", "bloqué", "bloccato", "bloqueado", "zablokowano", "");
			AddRow("unlocked", "unlocked", "débloqué", "sbloccato/a", "desbloqueado/a", "odblokowano", "");
			AddRow("underRedevelopment", "Under redevelopment", "En cours de redéveloppement", "In revisione", "En re-desarrollo", "W trakcie przeróbki", "");
			AddRow("previouslyCh02", "Ex-Chapter 2 - Part 2. Enhanced.", "Ex-Chapitre 2 - Partie 2. Amélioré.", "Ex-Capitolo 2 - Parte 2. Migliorato.", "Antiguo Capítulo 2 - Parte 2. Mejorado.", "Ex-Rozdział 2 - Część 2. Poprawiona.", "");

			// "localisee" gives "spot" in English and "repéré" in French, which is not a literal
			// match of the key's wording. As elsewhere, the key identifies the row and says little
			// about its text.
			AddRow("localisee", "spot", "repéré", "identificato/a", "identificado/a", "zlokalizowano", "");
			AddRow("verbelocaliser", "locate", "localiser", "localizzare", "localizar", "lokalizuj", "");
			AddRow("verbeutilise", "uses", "utilise", "utilizza", "usa", "użycia", "");
			AddRow("enCours", "ongoing", "en cours", "in corso", "en curso", "w trakcie", "");
			// Key "ctt3" holds "return" in English and "reprendre" in French. The name gives no
			// hint of the text, so finding this label means searching the texts, not the keys.
			AddRow("ctt3", "return", "reprendre", "riprendi", "reanudar", "powrót", "");
			// "OuvreF" and "CloseF" start with a capital letter, unlike most keys. Since
			// comparison is case-sensitive, GetRow("ouvreF") or GetRow("closeF") would miss and
			// log an error.
			AddRow("OuvreF", "opening window", "ouverture fenêtre", "apertura finestra", "abriendo ventana", "otwieranie okna", "");
			AddRow("CloseF", "closing window", "fermeture fenêtre", "chiusura finestra", "cerrando ventana", "zamykanie okna", "");
			AddRow("IDphoneReconnu", "recognized identity: parameters", "identité reconnue : paramètres", "identità riconosciuta: parametri", "identidad reconocida: parámetros", "tożsamość rozpoznana: parameters", "");
			AddRow("scCooldown", "sc. cooldown", "refroidissement sc.", "raffreddamento sc. ", "refrig. superordenador", "chłodzenie sk.", "");
			AddRow("inversClim", "cooldown inverted", "refroidissement inversé", "raffreddamento inverso", "refrigeración invertida", "chłodzenie odwrócone", "");
			AddRow("cooldownBonus", "cooldown.bonus", "refroidiss.bonus", "raffreddamento.bonus", "bonus.refr.", "bonus.chłodzenia", "");
			AddRow("pasTourReperee", "no activated tower identified", "aucune tour activée repérée", "nessuna torre attiva identificata", "no se han encontrado torres activadas", "nie zidentyfikowano żadnej aktywnej wieży", "");
			// The text ends with "by" / "par" and has no token, so it stops where a name would
			// follow. Unlike the "[X]" rows, anything added after it is joined by the caller,
			// outside this table.
			AddRow("tourActivePar", "tower activated by", "tour activée par", "torre attivata da", "torre activada por", "wieża aktywowana przez", "");
			AddRow("razScanSave", "reset transfers saved", "raz transferts sauvegardés", "reset trasferimenti salvati", "reiniciar transmisiones guardadas", "resetuj zapisane transfery", "");
			AddRow("razScanProgress", "reset current scans", "raz scans en cours", "reset scansioni correnti", "reiniciar escaneos guardados", "resetuj aktualne skany", "");
			AddRow("nosectordisplay", "no sector to display", "aucun territoire à afficher", "nessun settore da mostrare", "ningún sector que mostrar", "brak sektora do wyświetlenia", "");

			AddRow("back", "back", "retour", "indietro", "atrás", "wróć", "");

			// "back" and "backGame" are separate rows even though both begin with the same word in
			// English. A caller needs the longer "back to the game" text to use "backGame"; the
			// shorter key only yields "back".
			AddRow("backGame", "back to the game", "retour au jeu", "ritorna al gioco", "volver al juego", "powrót do gry", "");
			AddRow("noInternetConnexion", "no internet connection", "pas de connexion internet", "nessuna connessione a internet", "sin conexión a internet", "brak połączenia z internetem", "");
			AddRow("cannotRevirtYet", "revirt currently unavailable", "revirtualisation impossible pour l'instant", "revirtualizzazione attualmente impossibile", "revirtualización actualmente no disponible", "rewirtualizacja aktualnie niedostępna", "");
			AddRow("displayValues", "display values", "afficher valeurs", "mostra i valori", "mostrar valores", "wyświetl wartości", "");
			// The key "newUser" yields simply "user" in English, with no "new" in any column. This
			// is a case where the name and the stored text disagree.
			AddRow("newUser", "user", "utilisateur", "utente", "usuario", "użytkownik", "");
			AddRow("computerLibrary", "library", "librarie", "biblioteca", "biblioteca", "biblioteka", "");
			AddRow("demarrage", "startup", "démarrage", "inizio", "inicio", "uruchomienie", "");
			AddRow("scannerDamaged", "scanner damaged", "scanner endommagé", "scanner danneggiato", "escáner dañado", "skaner uszkodzony", "");
			AddRow("cryptedEntry", "crypted entry", "entrée cryptée", "voce crittografata", "entrada encriptada", "zaszyfrowane wejście", "");
			// The Italian, Spanish and Polish columns all hold the English word "transfer", and
			// French holds "transfert". Identical columns are still stored separately, one per
			// argument.
			AddRow("transfertBar", "transfer", "transfert", "transfer", "transfer", "transfer", "");
			
			AddRow("next_chapter", "Next chapter", "Chapitre suivant", "Prossimo Capitolo", "Siguiente capítulo", "Następny rozdział", "");
			// The English phrase "Game Over" is used in the French, Italian and Polish columns,
			// and only Spanish translates it. These columns are still independent strings.
			AddRow("gameOver", "Game Over", "Game Over", "Game Over", "Fin del juego", "Game Over", "");
			AddRow("game_restart", "Restart", "Recommencer", "Riavvia", "Reiniciar", "Zrestartuj", "");
			// This row uses the token "[CHAPTER_ID]" instead of "[X]". Token names vary from row
			// to row, so any code that fills them must know which token a given key carries; the
			// table does not record it.
			AddRow("game_restartChapter", "Restart Chapter [CHAPTER_ID]", "Recommencer le chapitre [CHAPTER_ID]", "Riavvia il Capitolo [CHAPTER_ID]", "Reiniciar el capítulo [CHAPTER_ID]", "Zrestartuj rozdział [CHAPTER_ID]", "");
			AddRow("game_restartPrologue", "Restart the Prologue", "Recommencer le Prologue", "Riavvia il Prologo", "Reiniciar el Prólogo", "Zrestartuj Prolog", "");
			AddRow("chapter_selection", "Chapter Selection", "Selection du chapitre", "Selezione del Capitolo", "Selección de capítulo", "Wybór rozdziału", "");
			AddRow("game_restartBeforeAtk", "Restart before attack", "Recommencer avant l'attaque", "Riavvia a prima dell'attacco", "Reiniciar antes del ataque", "Zrestartuj przed atakiem", "");
			AddRow("mission_failed", "Mission Failed", "Echec de la mission", "Missione Fallita", "Misión fallida", "Misja zakończona niepowodzeniem", "");
			AddRow("mission_success", "Mission Success", "Mission Réussie", "Missione Completata", "Misión completada", "Misja wykonana", "");
			AddRow("resultats", "Results", "Resultats", "Risultati", "Resultados", "Wyniki", "");
			// "gametime" and, further down, "totalTime" share the French text "Temps de jeu" and
			// the Italian "Tempo di gioco", but their English differs ("Game time", "Playing
			// time"). Identical text in one column does not mean two keys are interchangeable.
			AddRow("gametime", "Game time", "Temps de jeu", "Tempo di gioco", "Tiempo de juego", "Czas gry", "");
			AddRow("mostKilledMonster", "Most destroyed monster (in battle)", "Monstre le plus détruit (en combat)", "Mostro distrutto più volte (in battaglia) ", "Monstruo derrotado más veces (en batalla)", "Najczęściej zabijany potwór (w walce)", "");
			AddRow("virtTotal", "Virtualizations", "Virtualisations", "Virtualizzazioni", "Virtualizaciones", "Wirtualizacje", "");
			AddRow("nbXanatif", "Xanafications", "Xanatifications", "Xanificazioni", "Xanificaciones", "Xanafikacje", "");
			AddRow("nbDexanatif", "Dexanafications", "Dexanatifications", "Dexanificazioni", "Dexanificaciones", "Dexanafikacje", "");
			AddRow("timelineCreated", "Timelines created", "Lignes temporelles créées", "Linee temporali create", "Líneas temporales creadas", "Stworzone linie czasu", "");
			AddRow("rebootCaused", "Reboots done", "Reboots effectués", "Reboot effettuati", "Reinicios efectuados", "Wykonane restarty", "");
			AddRow("anomalyCaused", "Anomalies", "Anomalies", "Anomalie", "Anomalías", "Anomalie", "");
			// "lgPerdu" is the singular and "lostLG" on the next row the plural. The two keys do
			// not follow one naming pattern, so code choosing by count has to name both
			// explicitly.
			AddRow("lgPerdu", "Lyokowarrior lost", "Lyokoguerrier perdu", "Guerriero Lyoko perso", "Guerrero de Lyoko perdido", "Utracony wojownik lyoko", "");
			AddRow("lostLG", "Lyokowarriors lost", "Lyokoguerriers perdus", "Guerrieri Lyoko persi", "Guerreros de Lyoko perdidos", "Utraceni wojownicy lyoko", "");
			AddRow("dnaFusionComplete", "DNA fusion is complete", "Fusion ADN complète", "fusione del DNA completa", "Fusión de ADN completada", "Fuzja DNA zakończona", "");
			AddRow("favoritesSector", "Favorite sector", "Secteur préféré", "Settore preferito", "Sector favorito", "Ulubiony sektor", "");
			AddRow("favoriteLG", "Favorite lyokowarrior", "Lyokoguerrier préféré", "Guerriero Lyoko preferito", "Guerrero de Lyoko favorito", "Ulubiony wojownik Lyoko", "");
			
			AddRow("mission_menu", "Back to menu", "Retour au menu", "Torna al menu", "Volver al menú", "Powrót do menu", "");
			AddRow("menuprincipal", "Main menu", "Menu principal", "Menu principale", "Menú principal", "Menu główne", "");
			// "nomreadme" holds "How to play" in every column, with no "readme" wording in any of
			// them.
			AddRow("nomreadme", "How to play", "Comment jouer", "Come giocare", "Cómo jugar", "Jak grać", "");
			// Every column is upper-case and carries "[X]" at the end. Upper case is typed into
			// each string rather than applied later, so a lower-case label would need its own
			// texts.
			AddRow("storyModePart", "PART [X]", "PARTIE [X]", "PARTE [X]", "PARTE [X]", "CZĘŚĆ [X]", "");
			
			AddRow("help", "Help", "Aide", "aiuto", "Ayuda", "Pomoc", "");
			AddRow("geniusHelp", "Help of the Genius", "Aide du Génie", "aiuto dal genio ", "Ayuda del Genio", "Pomoc Geniusza", "");
			AddRow("commandsList", "Commands list", "Liste des commandes", "lista dei comandi", "Lista de comandos", "Lista komend", "");
			// "backToTutos" holds "Tutorials" with no word for "back", so the key names the target
			// rather than describing its text.
			AddRow("backToTutos", "Tutorials", "Tutoriels", "tutorial", "Tutoriales", "Tutoriale", "");
			AddRow("tuto_advancedSituations", "advanced situations", "situations avancées", "situazioni avanzate", "Situaciones avanzadas", "zaawansowane sytuacje", "");
			AddRow("tuto_basics", "basics", "bases", "basi", "Básico", "podstawy", "");
			AddRow("tuto_missions", "missions", "missions", "missioni", "Misiones", "misje", "");
			AddRow("tuto_createProgram", "program creation", "création de programme", "creare un programma", "Crear un programa", "stwórz program", "");
			AddRow("tuto_skidAndReplikas", "skid and replikas", "skid et réplikas", "skid e replike", "Skid y Replikas", "skid i repliki", "");
			AddRow("tuto_others", "others", "autres", "altro", "Otros", "inne", "");
			
			// "others" and "tuto_others" above hold identical texts in all five filled columns.
			// They are separate entries with separate indices, so editing one does not change the
			// other.
			AddRow("others", "others", "autres", "altro", "Otros", "inne", "");
			AddRow("sms", "sms", "sms", "sms", "sms", "sms", "");
			AddRow("frontiereRescue", "Frontier rescue", "Sauvetage frontière", "salvataggio dalla frontiera", "Rescates de la frontera", "Ratowanie z granicy", "");

			AddRow("overvCannotBeMat_ProtectedSpace", "Cannot be mater: protected space", "Materialisation impossible : espace protégé", "Non può essere materializzato: spazio protetto", "Materialización imposible: espacio protegido", "Nie można zmaterializować: chroniona przestrzeń", "");

			// Despite the DESCR suffix, no "letVehicleOutside" key exists in this table. GetRow
			// for that name would log an error and return null.
			AddRow("letVehicleOutsideDESCR", "You must let the vehicle outside the tower", "Vous devez laisser le vehicule hors de la tour", "Devi lasciare il veicolo fuori dalla torre", "Debes dejar tu vehículo fuera de la torre", "Musisz wyprowadzić pojazd z wieży", "");

			AddRow("medias", "Videos", "Videos", "Video", "Vídeos", "Wideo", "");
			AddRow("othergames", "Other creations", "Autres créations", "Altre Creazioni", "Otras creaciones", "Inne treści", "");
			AddRow("about", "About this version...", "À propos de cette version...", "Riguardo questa versione...", "Sobre esta versión...", "O tej wersji...", "");
			AddRow("siteOfficiel", "Official website", "Site Officiel", "sito ufficiale", "Página oficial", "Oficjalna strona", "");
			// "videos" and "medias" above hold the same texts column for column, under two keys at
			// different indices.
			AddRow("videos", "Videos", "Videos", "Video", "Vídeos", "Wideo", "");
			AddRow("noreponse", "No reply", "Pas de réponse", "nessuna risposta", "Sin respuesta", "Brak odpowiedzi", "");

			AddRow("virtCodes", "Virtualization's codes", "Codes de virtualisation", "codici di virtualizzazione", "Códigos de virtualización", "Kody wirtualizacyjne", "");
			AddRow("devirtCodes", "Devirtualization's codes", "Codes de devirtualisation", "codici di devirtualizzazione", "Códigos de desvirtualización", "Kody dewirtualizacyjne", "");
			AddRow("virtdevirtCodes", "Virt/Devirt codes", "Codes de virt/devirt", "codici di virt/devirt", "Códigos de virt/devirt", "Kody wirt./dewirt.", "");

			AddRow("accesVInterface", "interface access", "Accès Interface", "accesso all'interfaccia", "acceso a la interfaz", "Dostęp do interfejsu", "");
			AddRow("accessData", "access data", "Accès Data", "accesso ai dati", "Acceso a Datos", "Dostęp do danych", "");

			// The "on/off" part is kept as literal text in every column, and only the leading word
			// is translated.
			AddRow("fullscreenonoff", "Fullscreen on/off", "Plein écran on/off", "schermo intero on/off", "Pantalla completa on/off", "Pełny ekran on/off", "");

			// "districtTravel" and, much further down, "districttravel" are two different keys
			// because comparison is case-sensitive. Their texts differ too: this one is "district
			// travel", the other is "change district". Using the wrong casing silently returns the
			// other row.
			AddRow("districtTravel", "district travel", "déplacement", "cambio quartiere", "cambio de barrio", "zmiana lokalizacji", "");
			AddRow("inventory", "inventory", "inventaire", "inventario", "inventario", "ekwipunek", "");
			AddRow("agenda", "agenda", "agenda", "agenda", "agenda", "terminarz", "");
			AddRow("trombinoscope", "album", "trombinoscope", "album", "directorio de fotos", "szkolny album", "");
			AddRow("timeline", "timeline", "continuité", "timeline", "timeline", "timeline", "");
			
			// The category keys share the prefix "inventory" followed by an upper-case suffix. A
			// key built as "inventory" + "KEY" matches, while "inventoryKey" does not and would
			// log an error.
			AddRow("inventoryOTHER", "other", "autres", "altro", "otros", "inne", "");
			AddRow("inventoryBOOK", "books", "livres", "libri", "libros", "książki", "");
			AddRow("inventoryKEY", "keys", "clefs", "chiavi", "llaves", "klucze", "");
			AddRow("inventoryCOMPUTING", "computing", "informatique", "informatica", "informática", "informatyczne", "");

			AddRow("buy", "buy", "acheter", "compra", "comprar", "kup", "");
			AddRow("day", "day", "jour", "giorno", "día", "dzień", "");
			
			AddRow("aucun", "none", "aucun", "nessuno", "ninguno", "żaden", "");
			// Keys with the _fem suffix hold the feminine adjective where a language inflects it.
			// The French, Italian, Spanish and Polish texts change ("aucune", "nessuna",
			// "ninguna", "żadna"), while the English stays "none". The caller picks the key to
			// match the noun's gender; the table has no gender lookup.
			AddRow("aucun_fem", "none", "aucune", "nessuna", "ninguna", "żadna", "");
			
			AddRow("low", "low", "faible", "basso", "bajo", "niski", "");
			// With _fem the English text is unchanged ("low") and the others take the feminine
			// ending. This pattern repeats for normal, high and veryhigh below, one base key and
			// one _fem key each.
			AddRow("low_fem", "low", "faible", "bassa", "baja", "niska", "");
			
			AddRow("normal", "normal", "normal", "medio", "medio", "normalny", "");
			AddRow("normal_fem", "normal", "normale", "media", "media", "normalna", "");
			
			AddRow("high", "high", "élevé", "alto", "alto", "wysoki", "");
			AddRow("high_fem", "high", "élevée", "alta", "alta", "wysoka", "");
			
			AddRow("veryhigh", "very high", "très élevé", "molto alto", "muy alto", "bardzo wysoki", "");
			AddRow("veryhigh_fem", "very high", "très élevée", "molto alta", "muy alta", "bardzo wysoka", "");
			
			// No "ultimate_fem" key exists. Asking GetRow for it returns null and logs an error,
			// so code that forms keys by appending "_fem" to a level name has to treat this level
			// separately.
			AddRow("ultimate", "ultimate", "ultime", "massima", "máxima", "ultimate", "");
			
			AddRow("easy", "easy", "facile", "facile ", "fácil", "łatwy", "");
			AddRow("hard", "hard", "difficile", "difficile", "difícil", "trudny", "");
			// "yes" and "no" are capitalised only in the Spanish column ("Sí", "No"); the others
			// are lower-case. Each column is shown as typed.
			AddRow("yes", "yes", "oui", "sì", "Sí", "tak", "");
			AddRow("no", "no", "non", "no", "No", "nie", "");
			AddRow("autosps", "auto superscan", "auto-superscan", "superscan automatico", "superescáner automático", "automatyczny superskan", "");
			AddRow("williamXana", "xanafied william", "william xanatifié", "william xanificato", "william xanificado", "zxanafikowany william", "");
			AddRow("xanafied", "xanafied", "xanatifié.e", "xanificato/a", "xanificado/a", "zxanafikowany", "");
			AddRow("definitiveXanafication", "definitive xanafication", "xanatification definitive", "xanificazione definitiva", "definitivamente xanificado", "nieodwracalna xanafikacja", "");

			AddRow("saison", "season", "saison", "stagione", "temporada", "sezon", "");

			AddRow("preferences", "preferences", "préférences", "preferenze", "preferencias", "ustawienia", "");
			AddRow("readBook", "Book reading", "Lecture de livre", "Leggi un libro", "lectura de libro", "Czytanie książki", "");
			// The Spanish column writes \" around "[X]", a C# escape for a literal double quote,
			// while the other columns use single quotes. Either way the quotes become ordinary
			// characters in the stored text.
			AddRow("leaveInterfaceX", "Leave from the '[X]'", "Sortir de '[X]'", "Abbandona '[X]'", "Salir de \"[X]\"", "Opuść '[X]'", "");
			AddRow("leaveInterface", "Leave the interface", "Sortir de l'Interface", "Abbandona l'interfaccia", "Salir de la interfaz", "Opuść interfejs", "");
			AddRow("openLatestBook", "Latest book viewed", "Dernier livre consulté", "Ultimo libro letto", "Último libro consultado", "Ostatnio oglądana książka", "");
			AddRow("observeLatestItem", "Latest object observed", "Dernier objet observé", "Ultimo oggetto osservato", "Último objeto observado", "Ostatnio obserwowany obiekt", "");
			
			// "createMission2" holds the dive wording, while "createMission" below holds "Create a
			// mission". The digit does not mark a second version of the same text; the two rows
			// say different things.
			AddRow("createMission2", "Organize a dive on the virtual world", "Organiser une plongée dans le monde virtuel", "Organizza una spedizione nel mondo virtuale", "Organizar una expedición en el mundo virtual", "Zaplanuj wyprawę do wirtualnego świata", "");
			AddRow("createRDV", "Create a rendez-vous", "Créer un rendez-vous", "Definisci un appuntamento", "Crear una reunión", "Utwórz spotkanie", "");
			AddRow("createMission", "Create a mission", "Créer une mission", "Crea una missione", "Crear una misión", "Utwórz misję", "");
			AddRow("planMission", "Plan a mission", "Planifier une mission", "Pianifica una missione", "Planificar una misión", "Zaplanuj misję", "");
			AddRow("endMission", "End the mission", "Terminer la mission", "Termina una missione", "Terminar una misión", "Zakończ misję", "");

			AddRow("phone", "Phone", "Téléphone", "Telefono", "teléfono", "Telefon", "");
			
			AddRow("team", "team", "équipe", "team", "equipo", "drużyna", "");
			AddRow("protagonists", "protagonists", "protagonistes", "protagonisti", "protagonistas", "protagoniści", "");
			
			AddRow("timeManager", "time manager", "passage du temps", "gestore del tempo", "controlador del tiempo", "menedżer czasu", "");
			AddRow("stayInPosition", "stay in position", "reste en position", "Stai in posizione", "quedarse en posición", "pozostań na miejscu", "");

			AddRow("custom", "custom", "personnalisé", "personalizzato", "personalizado", "ręcznie", "");
			AddRow("aleatoire", "random", "aléatoire", "casuale", "aleatorio", "losowo", "");
			
			AddRow("peDesactiv", "fullscreen disabled", "plein écran désactivé", "schermo intero disabilitato", "pantalla completa desactivada", "pełny ekran wyłączony", "");
			AddRow("peActiv", "fullscreen enabled", "plein écran activé", "schermo intero abilitato", "pantalla completa activada", "pełny ekran włączony", "");
			AddRow("pressToAssign", "press a key to assign", "pressez une touche pour confirmer", "premere un tasto da assegnare", "pulsa una tecla para asignar", "naciśnij klawisz, aby przypisać", "");
			AddRow("resetToDefaultMapping", "reset to default mapping", "remise à zéro des contrôles", "resettare i controlli predefiniti", "resetear a los controles por defecto", "zresetuj do ustawień domyślnych", "");
			AddRow("quickControl", "quick controls setup", "contrôles rapides", "rapido setup dei controlli ", "configuración de controles rápidos", "ustawienia szybkiego sterowania", "");
			
			AddRow("supercomputer", "Supercomputer", "Supercalculateur", "Supercomputer", "Superordenador", "Superkomputer", "");
			AddRow("signal", "signal", "signal", "segnale", "señal", "sygnał", "");
			AddRow("damagePressure", "pressure", "pression", "pressione", "presión", "ciśnienie", "");
			AddRow("hackElevator", "elevator hacked", "élévateur hacké", "ascensore hackerato", "ascensor hackeado", "winda zhakowana", "");
			AddRow("securityDoor", "security door", "porte de sécurité", "porta blindata", "puerta de seguridad", "drzwi bezpieczeństwa", "");
			AddRow("leaveRkInteractionMenu", "leave", "quitter", "indietro", "irse", "wyjdź", "");

			AddRow("estimatedDifficulty", "estimated difficulty", "difficultée estimée", "difficoltà stimata", "dificultad aproximada", "szacowana trudność", "");
			AddRow("gameVariety", "game variety", "variété de jeu", "varietà del gioco", "variedad del juego", "rodzaj gry", "");

			AddRow("initCompleted", "Interface´s initialization completed", "Initialisation de l'interface terminée", "Inizializzazione interfaccia completata", "inicialización de la interfaz completada", "inicjalizacja interfejsu zakończona", "");
			AddRow("desactiverPE", "Disable full screen mode to see opened links", "Désactive le mode plein écran pour voir les liens s'ouvrir", "disabilita la modalità a schermo intero per vedere i collegamenti aperti", "desactiva el modo pantalla completa para ver el enlace abierto", "Wyłącz tryb pełnego ekranu, aby zobaczyć otwarte linki", "");
			AddRow("devirtmaxAtteint", "Max number of simultaneous devirt. reached", "Nombre max de devirt. simultanées atteint", "raggiunto il numero massimo di devirt. contemporanee", "número máximo de desvirt. simultáneas alcanzado", "Maksymalna liczba jednoczesnych dewirt. została osiągnięta", "");
			AddRow("noVirtDevirtImp", "Devirt. unavailable : Lyokowarrior not virt.", "Devirt. impossible : Lyokoguerrier non virtualisé", "devirt. non disponibile: Guerriero Lyoko non virtualizzato", "desvirt. no disponbile: Guerrero de Lyoko no virt.", "Dewirt. niedostępna: Wojownik Lyoko nie został zwirt.", "");

			// This key contains an accented "é". Ordinal comparison treats the precomposed
			// character and an "e" followed by a combining accent as different strings, so a
			// caller must pass the same Unicode form as written here.
			AddRow("estEntréTour", "is in the tower", "est dans la tour", "è nella torre", "está en la torre", "jest w wieży", "");
			AddRow("estArriveLimite", "has reached sector's end", "est arrivé.e à la limite du territoire", "ha raggiunto il limite del settore", "ha alcanzado el límite del sector", "dotarł(a) do krańca sektora", "");
			
			AddRow("unlockProgress", "unlock in progress", "désactivation en cours", "sblocco in corso", "desbloqueo en curso", "w trakcie odblokowywania", "");

			AddRow("lyokog", "Lyokowarrior", "Lyokoguerrier", "Guerriero Lyoko", "Guerrero de Lyoko", "Wojownik Lyoko", "");
			AddRow("monstres", "monsters", "monstres", "mostri", "monstruos", "potwory", "");
			AddRow("lyokoguerriers", "lyokowarriors", "lyokoguerriers", "Guerrieri Lyoko", "Guerreros de Lyoko", "wojownicy Lyoko", "");
			AddRow("noVirt", "no virt. set", "n'est pas virtualisé.e", "nessuna virtualizzazione impostata", "no está virtualizado/a", "nie ustawiono wirtualizacji", "");
			AddRow("noScann", "no scan set", "aucun scan effectué", "nessuna scansione impostata", "no se ha realizado ningún escaneo", "nie ustawiono skanu", "");
			AddRow("scanBlocage", "blocking scan access", "accès aux scans bloqué", "accesso a scansione bloccato", "acceso a los escáneres bloqueado", "blokowanie dostępu do skanu", "");
			AddRow("scandeBlocage", "unblocking scan access", "accès aux scans débloqué", "accesso a scansione sbloccato", "accceso a los escáneres desbloqueado", "odblokowywanie dostępu do skanu", "");
			AddRow("scanIndispo", "scan unavailable", "scan indisponible", "scansione impossibile", "escaneo no disponible", "skan niedostępny", "");
			AddRow("majIdentifiants", "transf/scan/virt identifiers updated", "mise à jour des identifiants transf/scan/virt", "identificatori di\u00A0trasf/scan/virt aggiornati", "identificadores de transf/scan/virt actualizados", "zaktualizowano identyfikatory transf/scan/virt", "");

			AddRow("erreurCoord", "coordinates mismatch", "coordonnées erronées", "coordinate errate", "coordenadas erróneas", "nieprawidłowe koordynaty", "");
			AddRow("targetCoordScrambled", "destination target scrambled", "cible de destination brouillée", "destinazione del bersaglio criptata", "objetivo de destino codificado", "miejsce docelowe zakłócone", "");
			AddRow("missingDetailCoord", "missing precise coordinates or tower ID", "coordonnées précises ou ID de tour manquant", "coordinate precise o ID della torre mancanti", "faltan coordenadas precisas o ID de torre", "brak podanych koordynatów lub ID wieży", "");
			AddRow("valuesError", "values are too high or too low", "valeurs trop élevées ou trop basses", "valore troppo alto o troppo basso", "valores demasiado altos o bajos", "wartości są zbyt wysokie lub zbyt niskie", "");

			// Key "crd" holds "coordinates" and its translations. The short key is only an
			// identifier; the texts are spelled out in full.
			AddRow("crd", "coordinates", "coordonnées", "coordinate", "coordenadas", "koordynaty", "");
			AddRow("transfsave", "transfers saved", "transferts sauvegardés", "trasferimento salvato", "transmisión guardada", "transfery zapisane", "");
			AddRow("transfimpo", "transfer unavailable", "transfert indisponible", "trasferimento non disponibile", "transmisión no disponible", "transfer niedostępny", "");
			// The Polish text puts both endings in one parenthesis ("nietransferowan(y/a)"),
			// unlike the single-ending parentheses used in Polish elsewhere. It is stored
			// verbatim.
			AddRow("notransf", "untransfered", "non transféré", "non trasferito/a", "no transmitido", "nietransferowan(y/a)", "");
			AddRow("scannEnCours", "scan in progress", "scan en cours", "scansione in corso", "escaneo en curso", "skanowanie w toku", "");
			AddRow("scanner", "scanner", "scanner", "scanner", "escáner", "skaner", "");
			AddRow("scanned", "scanned", "scanné.e", "scansionato/a", "escaneado/a", "zeskanowano", "");
			AddRow("transferV", "transfered", "transféré.e", "trasferito/a", "transmitido/a", "przetransferowano", "");
			AddRow("wanabeTransf", "going to a scanner", "se rend dans un scanner", "sta andando allo scanner", "yendo a un escáner", "idzie do skanera", "");
			AddRow("scanV", "scaned", "scanné.e", "scansionato/a", "escaneado/a", "zeskanowano", "");
			AddRow("virtV", "virtualized", "virtualisé.e", "virtualizzato/a", "virtualizado/a", "zwirtualizowano", "");
			AddRow("sitchair", "sit down", "s'asseoir", "siediti", "sentarse", "usiądź", "");
			AddRow("infront", "in frontier", "en frontière", "nella frontiera", "en la frontera", "na granicy", "");
			AddRow("insideScanner", "inside scanner", "dans un scanner", "all'interno dello scanner", "dentro del escáner", "wewnątrz skanera", "");
			// These keys start with a capital "M" (Mperdu, Mmater, Mdemater), which is part of the
			// key. Lower-case "mperdu" would not match.
			AddRow("Mperdu", "lost", "perdu.e", "perso/a", "perdido/a", "utracony", "");
			AddRow("Mmater", "materialization", "matérialisation", "materializzazione", "materialización", "materializacja", "");
			AddRow("Mdemater", "dematerialisation", "dématérialisation", "dematerializzazione", "desmaterialización", "dematerializacja", "");
			AddRow("pasVirt", "not virtualized", "non virtualisé.e", "non è virtualizzato/a", "no está virtualizado/a", "nie zwirtualizowano", "");
			AddRow("pasMater", "can´t be materialized", "ne peut pas être matérialisé", "non può essere materializzato/a", "no puede ser materializado/a", "nie może być zmaterializowany(a)", "");
			AddRow("saveTransf", "saved: transfer list", "enregistré: liste des transferts", "salvataggio della lista di trasferimento", "guardado: lista de transmisión", "zapisano: lista transferów", "");
			AddRow("virtCible", "virt. target", "cible de virt.", "obiettivo di virt.", "objetivo de virt.", "cel wirtualizacji", "");

			AddRow("objDesactiveTour", "deactivate the tower", "désactive la tour", "disattiva la torre", "desactiva la torre", "dezaktywuj wieżę", "");
			AddRow("objLastChanceRTTP", "last chance for a return to the past", "dernière chance pour un retour vers le passé", "ultima possibilità per un ritorno al passato", "última oportunidad para una vuelta al pasado", "ostatnia szansa na powrót do przeszłości", "");
			AddRow("invalidateCodeCrypto", "cryptocode is invalid", "cryptocode invalide", "il codice crypto è invalido", "cryptocode inválido", "nieprawidłowy kod szyfrujący", "");
			AddRow("manqueEnergieNeeder_appel", "missing energy - automatic rerouting", "energie manquante - redirection automatique", "energia mancante - riavvolgimento automatico", "falta energía - redirección automática", "niedobór energii - automatyczne przekierowanie", "");

			AddRow("controle", "control", "contrôle", "controllo", "control", "kontrola", "");
			AddRow("totalTime", "Playing time", "Temps de jeu", "Tempo di gioco", "Tiempo real de juego", "Czas rozgrywki", "");
			AddRow("totalFictionalTime", "Ingame time", "Temps en jeu", "Tempo all'interno del gioco ", "Tiempo interno del juego", "Czas wewnątrz gry", "");
			AddRow("wayTowerAccess", "way tower accesses", "accès aux tours de passage", "accessi alle torri con ripetitore", "accesos a las torres de paso", "dostęp do wieży przejścia", "");
			AddRow("wayTowerRoad", "way tower roads", "route des tours de passage", "percorsi per le torri con ripetitore", "rutas de las torres de paso", "droga do wieży przejścia", "");
			// The token here is "[SectorX]", a different name again from "[X]". It sits at a
			// different position in each column: last in English and Polish, after the noun in the
			// others.
			AddRow("accessSectorX", "[SectorX] access", "acces [SectorX]", "Accesso [SectorX]", "acceso [SectorX]", "dostęp do [SectorX]", "");
			AddRow("bipolarCoordinates", "bipolar coordinates", "coordonnées bipolaires", "coordinate bipolari", "coordenadas bipolares", "koordynaty bipolarne", "");
			AddRow("energyAllocation", "energy allocation", "allocation d'énergie", "distribuzione dell'energia", "distribución de energía", "przydział\u00A0energii", "");
			AddRow("identifiant", "identifier", "identifiant", "Identificatore", "identificador", "identyfikator", "");
			AddRow("detectedReplikas", "detected replikas", "réplikas détectés", "replike rilevate", "Replikas detectadas", "wykryte repliki", "");
			AddRow("destroyedReplikas", "destroyed replikas", "réplikas détruits", "Replike Distrutte", "Replikas destruidas", "zniszczone repliki", "");
			AddRow("chapter", "Chapter", "Chapitre", "Capitolo", "Capítulo", "Rozdział", "");
			AddRow("sequence", "Sequence", "Séquence", "Sequenza", "Secuencia", "Sekwencja", "");
			AddRow("adesactiver","has deactivated the tower", "a désactivé la tour", "ha disattivato la torre", "ha desactivado la torre", "dezaktywowała wieżę", "");
			// The proper noun is spelled "X.A.N.A." in the Spanish column and "Xana" elsewhere.
			// Columns do not share spellings even for names.
			AddRow("empecheXana","prevents Xana from taking control of the tower", "empêche Xana de s'approprier la tour", "evita che Xana assuma il controllo della torre", "evita que X.A.N.A. tome el control de la torre", "zapobiega przejęciu wieży przez Xanę", "");
			AddRow("incorrectValue", "incorrect value", "valeur incorrecte", "valore incorretto", "valor incorrecto", "nieprawidłowa wartość", "");
			AddRow("incorrectOrder", "incorrect order", "ordre incorrect", "ordine incorretto", "orden incorrecto", "nieprawidłowa kolejność", "");
			AddRow("fAnomalieActiv", "anomaly windows enabled", "fenêtres d'anomalie activées", "finestra di anomalia attivata", "ventana de anomalía activada", "okna anomalii włączone", "");
			AddRow("fAnomalieDesactiv", "anomaly windows disabled", "fenêtres d'anomalie désactivées", "finestra di anomalia disattivata", "ventana de anomalía desactivada", "okna anomalii wyłączone", "");
			AddRow("fTransitionOpen", "link window open", "fenêtre de liaison ouverte", "finestra di transizione aperta", "ventana de enlace abierta", "okno połączenia otwarte", "");
			AddRow("phoneNotOpen", "phone not open", "téléphone non ouvert", "telefono non aperto", "teléfono no abierto", "telefon nie jest otwarty", "");
			AddRow("MdejaConducteur", "already a driver", "conducteur déjà existant", "c'è già un conduttore", "ya hay conductor", "już kieruje", "");
			AddRow("localInit", "localization initiated", "localisation initiée", "localizzazione iniziata", "localización iniciada", "lokalizacja zainicjowana", "");
			AddRow("localImpo", "localization unavailable", "localisation indisponible", "localizzazione non disponibile", "localización no disponible", "lokalizacja niedostępna", "");
			AddRow("localTerm", "localization completed", "localisation terminée", "localizzazione terminata", "localización finalizada", "lokalizacja zakończona", "");
			AddRow("locOngoing", "localization ongoing", "localisation en cours", "localizzazione in corso", "localización en curso", "w trakcie lokalizowania", "");
			AddRow("search", "search", "recherche", "ricerca", "búsqueda", "szukaj", "");
			AddRow("fermetureIndispo", "closing window unavailable", "fermeture fenêtre indisponible", "chiusura finestra non disponibile", "no se puede cerrar la ventana", "zamykanie okna niedostępne", "");
			AddRow("redimensionneIndispo", "window resizing unavailable", "redimensionnement fenêtre indisponible", "ridimensionamento finestra non disponibile", "no se puede restaurar la ventana", "zmiana rozmiaru okna niedostępna", "");
			AddRow("reducImpo", "window minimizing unavailable", "réduction fenêtre indisponible", "riduzione finestra non disponibile", "no se puede minimizar la ventana", "minimalizacja okna niedostępna", "");
			AddRow("agrandImpo", "window maximizing unavailable", "agrandissement fenêtre indisponible", "ingrandimento\u00A0finestra non disponibile", "no se puede maximizar la ventana", "maksymalizacja okna niedostępna", "");
			AddRow("progIndispo", "mission mode: program unavailable", "mode mission : programme indisponible", "modalità missione : programma non disponibile", "modo de misión: programa no disponible", "tryb misji: program niedostępny", "");
			AddRow("foncIndispo", "mission mode: function unavailable", "mode mission : fonction indisponible", "modalità missione : funzione non disponibile", "modo de misión: función no disponible", "tryb misji: funkcja niedostępna", "");
			// The minimum of five seconds is written separately into each column, as a digit or a
			// word. Nothing in this class checks a countdown, so if that value changes, all five
			// texts need editing by hand.
			AddRow("erreurRVLPsec", "the countdown must be set to 5 seconds minimum", "le compte à rebours doit être programmé pour 5 secondes au minimum", "il conto alla rovescia dev'essere di almeno 5 secondi", "la cuenta atrás debe ser de 5 seg mín", "odliczanie musi być ustawione na minimum 5 sekund", "");
			// The texts stop at "between" (Italian ends with a colon), with no bounds and no
			// token. Any bounds shown alongside this message come from outside this row.
			AddRow("countdownDiffVirtImpo", "the countdown must be set between", "le compte à rebours doit être compris entre", "il conto alla rovescia dev'essere compreso tra:", "la cuenta atrás debe ser configurada entre", "odliczanie musi być ustawione pomiędzy", "");
			AddRow("diffVirtNoRef", "deferred virt need at least one lyokowarrior already virtualized, conscious and reachable", "la virtualisation différée nécessite un lyokoguerrier déjà virtualisé, conscient et atteignable", "la virtualizzazione differita richiede un Guerriero Lyoko virtualizzato, conscio e localizzabile", "la virtualización diferida necesita al menos a un Guerrero de Lyoko virtualizado, consciente y localizable", "opóźniona wirtualizacja wymaga co najmniej jednego już zwirtualizowanego i przytomnego wojownika lyoko", "");
			AddRow("diffVirtInterrupted", "deferred virt interrupted", "virtualisation différée interrompue", "Virtualizzazione differita interrotta", "virtualización diferida interrumpida", "opóźniona wirtualizacja przerwana", "");
			
			AddRow("skidIsManoeuvering", "skid is manoeuvering", "le skid est en manoeuvre", "La Skid sta compiendo la manovra", "el skid está maniobrando", "skid jest w ruchu", "");
			AddRow("skidNeedsToBeDocked", "skid needs to be docked", "le skid doit être arrimé", "La skid deve essere ormeggiata", "el skid ha de estar anclado", "skid musi być zadokowany", "");
			AddRow("docked", "docked", "arrimé", "ormeggiata", "anclado", "zadokowany", "");
			AddRow("docking", "docking...", "arrimage...", "in fase di ormeggio...", "anclando...", "dokowanie...", "");
			AddRow("undocking", "undocking...", "désarrimage...", "in fase di disormeggio...", "desanclando...", "rozłączanie...", "");
			
			AddRow("fastdevirt", "fast devirt.", "devirt. rapide", "devirtualizzazione rapida", "desvirt. rápida", "szybka dewirt.", "");
			AddRow("secondes", "seconds", "secondes", "secondi", "segundos", "sekund", "");
			AddRow("recherchePhone", "search cellphones", "recherche téléphones portables", "ricerca cellulari", "buscar teléfonos móviles", "wyszukaj telefony komórkowe", "");
			AddRow("affichagePetro", "petrochemical complex display", "affichage complexe pétrochimique", "visualizzazione dell'impianto petrolchimico", "visualización complejo petroquímico", "podgląd kompleksu petrochemicznego", "");

			AddRow("petro", "petrochemical complex", "complexe pétrochimique", "complesso petrolchimico", "complejo petroquímico", "kompleks petrochemiczny", "");
			// The token "[ENAB]" appears after a colon in every column, and nothing here fills it.
			// A caller reading this row gets the token as literal text.
			AddRow("phoneJammingENAB", "phone interferences: [ENAB]", "brouillage téléphone : [ENAB]", "interferenze del cellulare: [ENAB]", "interferencias del teléfono: [ENAB]", "zakłócenia telefoniczne: [ENAB]", "");
			// This row carries two tokens, "[X]" and "[ENAB]", and both appear exactly once in
			// each column. The order of the two is the same in every language.
			AddRow("towerXinhibitorsENAB", "tower [X] inhibitors: [ENAB]", "inhibiteurs tour [X]: [ENAB]", "inibitori della torre [X]: [ENAB]", "inhibidores de la torre [X]: [ENAB]", "inhibitory wieży [X]: [ENAB]", "");
			AddRow("towerXlwHealingENAB", "tower [X] lifeform healing: [ENAB]", "guérison des formes de vie tour [X]: [ENAB]", "rigenerazione delle forme di vita nella torre [X]: [ENAB]", "curación de forma de vida en torre [X]: [ENAB]", "moc uzdrawiania wieży [X]: [ENAB]", "");

			AddRow("inhibitorsAlreadyDisabled", "tower's inhibitors already disabled", "inhibiteurs tour déjà désactivés", "inibitori della torre già disabilitati", "inhibidores de la torre ya desactivados", "inhibitory wieży zostały już dezaktywowane", "");
			AddRow("impoInhibitorsEnabled", "unavailable: tower's inhibitors enabled", "indisponible : inhibiteurs tour activés", "non disponibile: inibitori della torre attivi", "no disponible: inhibidores de la torre activados", "niedostępne: inhibitory wieży są aktywne", "");
			AddRow("towerIndispo", "tower unavailable", "tour indisponible", "torre non disponibile", "torre no disponible", "wieża niedostępna", "");

			AddRow("isEnRoute", "is heading to the scanners", "se rend aux scanners", "sta andando agli scanner", "está de camino a los escáneres", "zmierza do skanerów", "");
			AddRow("arriveUsine", "has arrived at the factory", "est arrivé.e à l'usine", "è arrivato/a alla fabbrica", "ha llegado a la fábrica", "dotarł/dotarła do fabryki", "");
			// The token "[LW]" opens every column, before the translated verb. Like the other
			// tokens, it is stored literally.
			AddRow("notResponding", "[LW] is not responding", "[LW] ne répond pas", "[LW] non risponde", "[LW] no responde", "[LW] nie odpowiada", "");
			AddRow("indispoCond", "unavailable: conditions required aren't fulfilled", "indisponible : conditions nécessaires non remplies", "non disponibile: le condizioni richieste non sono soddisfatte", "no disponible: requisitos no cumplidos", "niedostępne: nie są spełnione wymagane warunki", "");

			AddRow("toucheConfig", "key configured", "touche configurée", "chiave configurata", "tecla configurada", "klawisz skonfigurowany", "");
			AddRow("failComputingPowerReception", "raw computing power reception failed", "echec de la réception de pouvoir de calcul", "la ricezione della potenza di calcolo non è riuscita", "falló la recepción masiva de poder computacional", "odbiór mocy obliczeniowej zakończony niepowodzeniem", "");
			AddRow("echecFinalisationSkid", "skid finalization failed", "échec de la finalisation du skid", "il completamento della skid non è riuscito", "falló la finalización del Skid", "finalizacja skida zakończona niepowodzeniem", "");
			

			//textes protagonistes
			AddRow("bloquerperso", "person blocked", "perso bloqué", "persona bloccata", "persona bloqueada", "osoba zablokowana", "");
			AddRow("blocageBus", "bus blocked", "bloqué bus", "bus bloccato", "bloqueado en bus", "autobus zablokowany", "");
			AddRow("viensUsine", "go to the factory!", "viens à l'usine !", "raggiungi la fabbrica!", "¡ven a la fábrica!", "biegnij do fabryki!", "");
			AddRow("retourneUsine", "on the way", "rentre à l'usine", "sta arrivando", "de camino", "w drodze", "");
			AddRow("isIndispo", "is not in the factory", "n'est pas dans l'usine", "non è nella fabbrica", "no está en la fábrica", "nie jest w fabryce", "");
			AddRow("isIndispoFactoryScanners", "is not in the scanner room", "n'est pas dans la salle des scanners", "non è nella stanza degli scanner", "no está en la sala de escáneres", "nie jest w pomieszczeniu skanerów", "");
			// The Polish text uses "niedostępny(a)" for both genders, while the other columns use
			// a phrase without gender marking.
			AddRow("isIndispoMission", "unavailable during this mission", "indisponible dans cette mission", "non disponibile durante questa missione", "no está disponible en esta misión", "niedostępny(a) w trakcie tej misji", "");


			//codes ADN
			AddRow("inhibiteurs", "inhibitors", "inhibiteurs", "inibitori", "inhibidores", "inhibitory", "");
			// The "dna_" keys share a prefix, but related rows such as "dnaFusionComplete" and
			// "dnaExchangeLimit" use camel case with no underscore. Grouping keys by the "dna_"
			// prefix would not include them.
			AddRow("dna_confusion", "confused DNA", "confusion ADN", "DNA confuso", "ADN confundido", "niestabilne DNA", "");
			AddRow("dna_inversion", "inverted DNA", "inversion ADN", "DNA invertito", "ADN invertido", "odwrócone DNA", "");
			AddRow("dna_dissociation", "dissociated DNA ", "dissociation ADN", "DNA dissociato", "ADN disociado", "rozdzielone DNA", "");
			AddRow("dna_melange", "mixed DNA", "mélange ADN", "DNA mischiato", "ADN mezclado", "pomieszane DNA", "");
			AddRow("dna_manquant", "Missing DNA Sequences", "séquences ADN manquantes", "sequenze di DNA mancanti", "faltan secuencias de ADN", "brakujące sekwencje DNA", "");
			AddRow("dna_fusion", "DNA fusion", "fusion ADN", "fusione del DNA", "fusión de ADN", "fuzja DNA", "");
			AddRow("dna_exchange", "DNA exchange", "échange ADN", "scambio del DNA", "intercambio de ADN", "wymiana DNA", "");
			AddRow("dna_repair", "DNA repair", "correction ADN", "correzione del DNA", "corrección de ADN", "korekta DNA", "");
			AddRow("dna_incomplete", "incomplete DNA", "ADN incomplet", "DNA incompleto", "ADN incompleto", "niekompletne DNA", "");
			AddRow("needTheOtherLGAffected", "Both affected Lyokowarriors must be in the same tower", "Les deux Lyokoguerriers affectés doivent être dans la même tour", "Entrambi i Guerrieri Lyoko affetti devono essere nella stessa torre", "Ambos Guerreros de Lyoko afectados han de estar en la misma torre", "Oboje zarażonych Wojowników Lyoko musi znajdować się\u00A0w tej samej wieży", "");
			AddRow("needsAnalysis", "[LW] : analysis necessary", "[LW]: analyse nécessaire", "[LW] : analisi necessaria", "[LW]: análisis necesario", "[LW] : wymagana analiza", "");
			AddRow("dnaExchangeLimit", "DNA Exchange is unavailable with current DNA alteration of the Lyokowarrior", "l'échange ADN est impossible avec l'altération ADN actuelle du LyokoGuerrier", "lo scambio di DNA non può essere attivato con l'alterazione corrente del DNA del Guerriero Lyoko", "imposible intercambiar ADN debido a alteraciones de ADN", "Wymiana DNA jest niedostępna dla danej zmiany w DNA Wojownika Lyoko", "");
			// The English text writes "materkey" with a lower-case k, while the other four columns
			// write "materKey". Each is kept exactly as typed.
			AddRow("materKey", "materkey", "materKey", "materKey", "materKey", "materKey", "");
			AddRow("progression", "progression", "progression", "progresso", "progreso", "postęp", "");
			AddRow("decryptage", "decypher", "decryptage", "decodificazione", "descodificación", "deszyfrowanie", "");
			AddRow("LGmanqueMelangeADN", "a Lyokowarrior is missing to overhaul the DNA mix", "Lyokoguerrier manquant pour corriger le mélange ADN", "manca un Guerriero Lyoko per la correzione del DNA mischiato", "falta un Guerrero de Lyoko para corregir el reemplazo de ADN", "brakuje Wojownika Lyoko do naprawy DNA", "");


			AddRow("protectionInhib", "program protected by inhibitors", "programme protégé par inhibiteurs", "programma protetto dagli inibitori", "programa protegido por inhibidores", "program chroniony przez inhibitory", "");
			AddRow("tourADN_pas_adapt", "is not in the tower adapted to their DNA", "n'est pas dans une tour adaptée à l'ADN", "non è nella torre adatta al loro DNA", "no está en la torre correspondiente a su ADN", "nie jest w wieży dostosowanej do jego/jej DNA", "");
			AddRow("pasDansTour", "is not in the tower", "n'est pas dans une tour", "non è nella torre", "no está en la torre", "nie jest w wieży", "");
			AddRow("tourKoImpo", "tower is regenerating", "tour en régénération", "torre in fase di rigenerazione", "regenerando torre", "wieża się regeneruje", "");
			AddRow("tourIndispo", "tower is unavailable", "tour indisponible", "torre non disponibile", "la torre no está disponible", "wieża jest niedostępna", "");

			
			// The two-passenger limit exists here only as text in each column. Nothing in this
			// class enforces or reads it as a number.
			AddRow("tropPassagers", "two passengers max", "deux passagers max.", "due passeggeri al massimo", "dos pasajeros máx.", "maksymalnie dwóch pasażerów","");


			//messages update

			AddRow("connexionSite", "search the site for updates", "recherche internet pour des mises à jour", "ricerca nel sito per aggiornamenti", "busca actualizaciones en la web", "przeszukaj stronę w poszukiwaniu aktualizacji","");
			// "NOnewVersionAV" on the next row differs from this key by an upper-case "NO" prefix,
			// and that prefix must be typed exactly.
			AddRow("newVersionAV", "new version available", "nouvelle version disponible", "nuova versione disponibile", "nueva versión disponible", "nowa wersja jest dostępna","");
			AddRow("NOnewVersionAV", "no updates availables", "pas de mise à jour disponible", "nessun aggiornamento disponibile", "no hay actualizaciones disponibles", "brak dostępnych aktualizacji","");
			AddRow("connexionEchec", "connection failed", "échec de la connexion", "connessione fallita", "conexión fallida", "połączenie nieudane","");


			AddRow("erreurMat_generic", "materialization failed : basic conditions are not reunited", "échec de la materialisation : conditions de base non réunies", "materializzazione fallita: non vi sono le condizioni necessarie", "materialización fallida: no se cumplen las condiciones básicas", "materializacja nieudana: nie zostały spełnione podstawowe wymagania","");
			AddRow("erreurMat_passage", "materialization failed : the tower isn't a way tower", "échec de la matérialisation : la tour n'est pas une tour de passage", "materializzazione fallita: questa non è una torre con ripetitore", "materialización fallida: la torre no es una torre de paso", "materializacja nieudana: wieża nie jest wieżą przejścia","");
			AddRow("erreurMat_upTour", "materialization failed : aelita isn't at the top of the tower", "échec de la matérialisation : aelita n'est pas en haut de la tour", "materializzazione fallita: aelita non è al piano superiore della torre", "materialización fallida: Aelita no está en la parte superior de la torre", "materializacja nieudana: aelita nie jest na górze wieży","");
			AddRow("upVcalibrage", "calibrating last virt. coordinates", "calibrage dernières coord. de virt", "calibrazione coordinate dell'ultima virtualizzazione", "calibrando últimas coordenadas de virt.", "kalibracja koordynatów ostatniej wirtualizacji","");
			// The one-reload limit is stated in text only, in each of the five columns; this class
			// holds no rule behind it.
			AddRow("uneSeuleRechargeFleches", "unavailable: only one reload per virt", "indisponible : une seule recharge par virt.", "non disponibile: solo una ricarica per virtualizzazione", "no disponible: solo una recarga por virt.", "niedostępne: tylko jedno przeładowanie na wirtualizację","");

			AddRow("cloneErreur", "lyokowarrior isn't selected", "lyokoguerrier non selectionné", "Guerriero Lyoko non selezionato ", "Guerrero de Lyoko no seleccionado", "nie wybrano wojownika lyoko","");
			// "cloneErreur2" and "cloneErreur" above hold unrelated messages; the digit only
			// distinguishes the keys and does not number variants of one text.
			AddRow("cloneErreur2", "clone already created", "clone déjà existant", "è già presente un clone", "ya hay un clon", "klon już istnieje","");
			AddRow("cloneErreurInCreation", "clone already being created", "clone déjà en création", "un clone è già in fase di creazione", "ya se está creando un clon", "klon jest już w trakcie tworzenia","");
	        AddRow("cloneCreate", "clone created", "clone créé", "clone creato", "clon creado", "klon utworzony","");
			AddRow("cloneDoCreate", "self-clone", "auto-clone", "auto-clonazione", "auto-clonación", "autoklonowanie","");
			AddRow("cloneForGuardian", "anti-guardian", "anti-gardien", "anti-guardiano", "anti-guardián", "antystrażnik","");
			AddRow("clonageImpossibleIncomp", "this entity cannot be cloned", "cette entité ne peut être clonée", "Quest'entità non può essere clonata", "esta entidad no puede ser clonada", "ten byt nie może zostać sklonowany","");

			// Key "envol" gives "wings" in English; the key reads as the French column's word.
			AddRow("envol", "wings", "envol", "ali", "alas", "skrzydła","");
			AddRow("sensePulsations", "pulsations", "pulsations", "pulsazioni", "pulsaciones", "pulsacje","");
			// The DESCR key holds the longer explanation, and "sensePulsations" above holds the
			// short label. The two are linked only by name, so each needs its own GetRow call.
			AddRow("sensePulsationsDESCR", "concentrate to detect activated tower", "concentration pour détecter la tour activée", "concentrazione per individuare la torre attiva", "concentrarse para detectar la torre activada", "skoncentruj się, aby wykryć aktywowane wieże","");
			AddRow("cloneTempsEcouler", "clone destroyed", "clone detruit", "clone distrutto", "clon de aelita destruido", "klon zniszczony","");
	        AddRow("cloneIA", "clone's AI", "ia clone", "IA del clone ", "IA del clon", "AI klona","");
			AddRow("cloneSelect", "select a lyokowarrior to clone", "selectionnez un lyokoguerrier a cloner", "seleziona un Guerriero Lyoko da clonare", "selecciona un Guerrero de Lyoko para clonarlo", "wybierz wojownika lyoko do sklonowania","");
			AddRow("cloneMove", "clone's movement ai", "ia mouvement clone", "IA del movimento del clone ", "ia movimiento clon", "AI ruchu klona","");
	        AddRow("connexionLyoko", "lyoko connection", "connexion lyoko", "connessione a lyoko", "conexión con lyoko", "połączenie z Lyoko","");

			AddRow("attackUnavailable", "attack unavailable", "attaque indisponible", "attacco non disponibile", "ataque no disponible", "atak niedostępny","");
			AddRow("blocChute", "falling", "chute", "precipitando", "cayendo", "spada","");
			AddRow("blocPassagerSur", "passenger on", "passager sur", "passeggero su", "pasajero en", "pasażer na","");
			AddRow("blocConduitPar", "driven by", "conduit par", "guidato da", "conducido por", "prowadzony przez","");
			// Every column contains a "$" between the state and its detail. This class treats it
			// as an ordinary character and does not split on it.
			AddRow("blocConfusion", "confused:$attack unavailable for the first turn", "confus.e :$attaque impossible durant le premier tour", "confuso/a:$attacco non disponibile al primo turno", "confuso/a:$ataque no disponible durante el primer turno", "zdezorientowan(y/a):$atak niedostępny w pierwszej turze","");
			AddRow("blocGel", "frozen", "gelé.e", "congelato/a", "congelado/a", "zamrożon(y/a)","");
			AddRow("blocXanaControl", "controlled by xana", "controlé.e par Xana", "posseduto/a da xana", "controlado/a por X.A.N.A.", "kontrolowany przez xanę","");
			AddRow("goingToSea", "returning to xana", "se rend vers la mer numérique", "si sta dirigendo verso il mare digitale", "va hacia el mar digital", "zmierza do cyfrowego morza","");
			AddRow("blocXanaControlTemp", "temporarily controlled by xana", "controlé.e temporairement par Xana", "temporaneamente posseduto/a da xana", "controlado/a temporalmente por X.A.N.A.", "tymczasowo kontrolowany przez xanę","");
			AddRow("blocSuperSmoke", "prisoner of supersmoke", "prisonnié.e du supersmoke", "prigioniero/a del superfumo", "preso/a del superhumo", "więzień superdymu","");
			// The Polish text writes "przechwycony(y/a)", with an ending in parentheses after an
			// already-complete masculine form. It is stored exactly as typed.
			AddRow("blocCaptured", "captured", "capturé.e", "catturato/a", "capturado/a", "przechwycony(y/a)","");
			AddRow("blocParalysie", "paralyzed", "paralysé.e", "paralizzato/a", "paralizado/a", "sparaliżowan(y/a)","");
			AddRow("blocTransporteur", "inside transporter", "dans le transporteur", "nel trasportatore", "en el transportador", "w transporterze","");
			AddRow("blocAttendsDevirt", "awaiting for devirtualization", "attend d'être dévirtualisé.e", "in attesa della devirtualizzazione", "a la espera de desvirt.", "czeka na dewirtualizację","");
			// The texts end with "in" or a colon and carry no token, so they stop where a duration
			// would follow. The duration is joined outside this table.
			AddRow("blocInconscient", "lifesigns return in", "retour des signes vitaux:", "ritorno dei segni vitali in", "signos vitales vuelven en:", "powrót funkcji życiowych za:","");
			AddRow("blocInElevator", "waiting in elevator", "attend dans l'ascenseur", "Sta aspettando nell'ascensore", "esperando en el ascensor", "czeka w windzie","");
			AddRow("blocExchangeDNA", "is exchanging dna", "participe à un échange adn", "sta scambiando il dna", "está intercambiando datos", "wymienia dna","");
			AddRow("blocWaitExchangeDNA", "waits an other LyokoWarrior to exchange DNA", "attends un autre LyokoGuerrier pour échanger son ADN", "in attesa di un altro Guerriero Lyoko per scambiare il DNA", "está esperando a otro Guerrero de Lyoko para intercambiar ADN", "czeka na innego Wojownika Lyoko, aby przeprowadzić wymianę DNA","");
			AddRow("alreadyOccupiedExchange", "tower is already occupied with: dna exchange", "tour déjà occupée par : échange adn", "la torre sta lavorando attualmente a: scambio del dna", "la torre ya está ocupada con un intercambio de ADN", "wieża jest już zajęta: wymiana DNA","");
			AddRow("alreadyOccupiedRepair", "tower is already occupied with: dna repair", "tour déjà occupée par : réparation adn", "la torre sta lavorando attualmente a: riparazione del dna", "la torre ya está ocupada con una corrección de ADN", "wieża jest już\u00A0zajęta: naprawa DNA","");
			AddRow("blocWaitForOtherLG_DNA", "awaiting the other lyokowarrior affected by the same DNA problem", "attends l'autre Lyokoguerrier affecté par le même problème ADN", "in attesa dell'altro Guerriero Lyoko affetto dallo stesso problema di DNA", "esperando a otro Guerrero de Lyoko afectado con el mismo problema de ADN", "czeka na innego Wojownika Lyoko dotkniętego tym samym problemem z DNA","");

			// Progress texts end with three separate period characters in every column, not a
			// single ellipsis character. A search for "…" would not find them.
			AddRow("blocAccessData", "accessing data...", "accès aux données...", "accedendo ai dati...", "accediendo a datos...", "uzyskuję dostęp do danych...","");
			AddRow("blocRetrieveData", "retrieving data...", "récupèration des données...", "recuperando i dati...", "recuperando datos...", "odzyskuje dane...","");
			AddRow("blocLoadData", "load data...", "chargement des données...", "caricamento dati...", "carga de datos...", "ładuję\u00A0dane...","");
			AddRow("blocSpeedUpOvervRecompiling", "speeding up: overv recompiling...", "accélèration : recompilation des overv...", "accelerando: ricompilazione dei veicoli...", "acelerando: recompilación vehículos...", "przyspieszenie: rekompilacja pojazdów...","");
			AddRow("blocRetrieveDevirtCodes", "retrieving devirtualization codes...", "récupération des codes de devirtualisation...", "recuperando i codici di devirtualizzazione...", "recuperando códigos de desvirtualización...", "odzyskuję kody dewirtualizacyjne...","");
			AddRow("blocDecypherDiary", "decrypting the journal...", "decrypte le journal...", "sta decifrando il diario...", "desencriptando el diario...", "odszyfrowuje dziennik...","");
			AddRow("blocEnterCodeLyoko", "entering the code lyoko...", "entre le code lyoko...", "sta inserendo il Codice Lyoko...", "introduciendo el Código Lyoko...", "wprowadza kod lyoko...","");
			AddRow("blocRunningAway", "getting out of the maze...", "tente de sortir du labyrinthe...", "sta uscendo dal labirinto...", "saliendo del laberinto...", "wychodzi z labiryntu...","");
			AddRow("blocUtiliseInterface", "use the interface...", "utilise l'interface...", "sta usando l'interfaccia...", "utilizando la interfaz...", "używa interfejsu...","");
			AddRow("blocWaitEnergize", "waiting for energize...", "en attente d'embarquement...", "In attesa per l'imbarco...", "esperando para embarcar...", "oczekiwanie na przeniesienie...","");
			AddRow("blocFutureFlash", "undergoes future flash...", "subit un flash de prémonition...", "subisce un flash futuro...", "tiene un flash futuro...", "w trakcie wizji...","");
			AddRow("blocRepairsDNA", "DNA being corrected...", "ADN en correction...", "DNA in correzione...", "ADN en corrección...", "DNA w trakcie korekcji...","");

			AddRow("cancelCorrection", "cancel correction", "annuler correction", "annullare correzione", "cancelar la corrección", "anuluj korekcję","");
			AddRow("cancelExchange", "cancel exchange", "annuler échange", "annullare scambio", "cancelar el intercambio", "anuluj wymianę","");
			AddRow("stopRetrieveData", "stop retrieving", "arrêter récupération", "arresto recupero", "parar la recuperación", "anuluj odzyskiwanie","");
			AddRow("stopDecryptDiary", "stop decyphering", "arrêter decryptage", "arresto decodificazione", "parar la desencriptación", "anuluj deszyfrowanie","");

			#region cloneScreen
				// In the cloneScreen group, the trailing letter of a key matches the parenthesised
				// place in its text. "sortirT" gives "get out (tower)", "sortirC" gives "get out
				// (core)", and "entrerL" gives "get in (maze)". The cocoon rows spell out "Cocon"
				// instead of a letter.
				AddRow("sortirT", "get out (tower)", "sortir (tour)", "esci dalla torre", "salir de torre", "wyjdź (wieża)","");
				AddRow("sortirC", "get out (core)", "sortir (coeur)", "esci dal nucleo", "salir del núcleo", "wyjdź (rdzeń)","");
				AddRow("sortirCocon", "get out (cocoon)", "sortir (cocon)", "esci dal guscio", "salir de coraza", "wyjdź\u00A0(kokon)","");
				AddRow("entrerCocon", "get in (cocoon)", "entrer (cocon)", "entra nel guscio", "entrar en coraza", "wejdź (kokon)","");
				AddRow("entrerT", "get in (tower)", "entrer (tour)", "entra nella torre", "entrar en torre", "wejdź (wieża)","");
				AddRow("entrerL", "get in (maze)", "entrer (labyrinthe)", "entra nel labirinto ", "entrar al laberinto", "wejdź (labirynt)","");
				AddRow("entrerC", "get in (core)", "entrer (coeur)", "entra nel nucleo", "entrar al núcleo", "wejdź (rdzeń)","");
				// "exitPod" breaks the sortir/entrer naming of this group, even though its text
				// follows the same "verb (place)" shape in French.
				AddRow("exitPod", "exit pod", "quitter (pod)", "Esci dal trasportatore", "salir del transportador", "zejdź z platformy","");

				AddRow("useInterface", "use interface", "utiliser interface", "utilizza l'interfaccia ", "utilizar interfaz", "użyj interfejsu","");
				AddRow("useTunnel", "get in (tunnel)", "entrer (tunnel)", "entra nel tunnel ", "entrar al túnel", "wejdź (tunel)","");
				AddRow("stopInterface", "shutdown interface", "arrêter interface", "disattivazione dell'interfaccia", "detener interfaz", "wyłącz interfejs","");
				AddRow("activerClef", "activate key", "activer clef", "attivazione della chiave", "activar llave", "aktywuj klucz","");
				AddRow("extremeTerritoire", "sector's end", "limite", "confine", "límite del sector", "kraniec sektora","");
			#endregion


			// console.cs> machine
			AddRow("RK_Core", "supercalculateur", "supercomputer", "supercomputer", "superordenador", "superkomputer","");
			// The RK_ keys share one prefix followed by a name in camel case, so the exact casing
			// after "RK_" matters.
			AddRow("RK_GeneratorMaintenance", "maintenance generator", "générateur de maintenance", "generatore di manutenzione", "generador de mantenimiento", "generator podtrzymujący","");
			AddRow("RK_GeneratorForceField", "force field generator", "générateur de champ de force", "generatore di campo di forza", "generador de campo de fuerza", "generator pola siłowego","");
			AddRow("RK_GeneratorTower", "virtual energy generator", "générateur d'énergie virtuelle", "generatore di energia virtuale", "generador de energía virtual", "generator energii wirtualnej","");
			AddRow("RK_GeneratorAuxiliary", "auxiliary generator", "générateur auxiliaire", "generatore ausiliario", "generador auxiliar", "generator pomocniczy","");
			AddRow("RK_Terminal", "terminal", "terminal", "terminale", "terminal", "terminal","");
			AddRow("RK_Entrance", "entrance", "entrée", "ingresso", "entrada", "wejście","");
			AddRow("RK_Stairs", "stairs", "escaliers", "scale", "escaleras", "schody","");
			AddRow("RK_Elevator", "elevator", "ascenceur", "ascensore", "ascensor", "winda","");
			AddRow("RK_Server", "servers", "serveurs", "server", "servidores", "serwery","");
			AddRow("RK_SecurityDoor", "security door", "porte de sécurité", "porta di sicurezza", "puerta de seguridad", "drzwi bezpieczeństwa","");
			AddRow("RK_CoolingSystem", "cooling system", "système de refroidissement", "sistema di raffreddamento", "sistema de refrigeración", "system chłodzenia","");
			AddRow("RK_Turbines", "turbines", "turbines", "turbine", "turbinas", "turbiny","");
			AddRow("RK_Crypted", "crypted", "crypté", "criptato", "encriptado", "zaszyfrowane","");
			// "RK_Unknown" holds the same texts as "RK_Crypted" above: "crypted" in English and
			// the same word in each other column. The two keys return separate Rows with equal
			// contents.
			AddRow("RK_Unknown", "crypted", "crypté", "criptato", "encriptado", "zaszyfrowane","");
			AddRow("RK_EnergyCell", "energy cell", "cellule d'énergie", "cellula di energia", "célula de energía", "ogniwo energetyczne","");
			AddRow("RK_Antenna", "antenna", "antenne", "antenna", "antena", "antena","");
			AddRow("RK_NotAvailable", "not available", "non disponible", "non disponibile", "no disponible", "niedostępne","");
			AddRow("factoryElements", "factory elements", "éléments d'usine", "elementi della fabbrica", "elementos de la fábrica", "elementy fabryki","");
			AddRow("exit", "exit", "quitter", "esci", "salir", "wyjście","");
			// The stairs and elevator rows come in Up/Down pairs with the direction at the end of
			// the key. Each text puts the floor after a dash, and each column spells
			// "upper"/"lower" in its own language.
			AddRow("takeStairsUp", "stairs - upper floor", "escaliers - étage supérieur", "scale - piano superiore", "escaleras - piso de arriba", "schody - górne piętro","");
			AddRow("takeStairsDown", "stairs - lower floor", "escaliers - étage inférieur", "scale - piano inferiore", "escaleras - piso de abajo", "schody - dolne piętro","");
			AddRow("takeElevatorUp", "elevator - upper floor", "ascenceur - étage supérieur", "ascensore - piano superiore", "ascensor - piso de arriba", "winda - górne piętro","");
			AddRow("takeElevatorDown", "elevator - lower floor", "ascenceur - étage inférieur", "ascensore - piano inferiore", "ascensor - piso de abajo", "winda - dolne piętro","");
			AddRow("destroy",	"destroy", "detruire", "distruggi", "destruir", "zniszcz","");
			AddRow("door_aelitaHack", "hack", "hacker", "hackera", "hackear", "hackuj","");
			AddRow("door_shatter", "shatter", "briser", "rompi", "romper", "roztrzaskaj","");
			AddRow("door_cryptoConnect", "crypto-connect", "crypto-connecter", "crypto-connessione", "cripto-conectar", "krypto-połączenie","");
			AddRow("interactAny", "interact", "intéragir", "interagisci", "interactuar",	"wejdź w interakcję","");
			AddRow("interactDoor", "interact (door)", "intéragir (porte)", "interagisci (porta)", "interactuar (puerta)",	"wejdź\u00A0w interakcję\u00A0(drzwi)","");
			AddRow("takeVents", "conduits", "conduits", "condotti", "conductos", "kanały","");
			AddRow("pickEnergyCell", "retrieve energy", "récupérer l'énergie", "recupera energia", "recuperar energía", "odzyskaj energię","");
			// The "server_" and "terminal_" prefixes group these action keys. Matching is still on
			// the full key, so the prefix alone finds nothing.
			AddRow("server_downloadFloorPlans", "download floor plans", "télécharger plans de l'étage", "scarica i piani dello stabilimento", "descargar planos de la planta", "pobierz plany piętra", "");
			AddRow("server_stopProductionLine", "stop units production", "stopper la production d'unités", "interrompi la produzione delle unità", "parar la producción de unidades", "zatrzymaj produkcję maszyn", "");
			AddRow("terminal_unlockAllFloorDoors", "unlock floor doors", "débloquer les portes de l'étage", "sblocca le porte dello stabilimento", "desbloquear las puertas de la planta",	"odblokuj drzwi na piętrze", "");
			AddRow("terminal_unlockLinkedDoors", "unlock linked doors", "débloquer les portes liées", "sblocca le porte collegate", "desbloquear las puertas enlazadas",	"odblokuj połączone drzwi", "");
			AddRow("hackTranslationTime", "extend the translation", "rallonger la translation", "incrementa il teletrasporto", "extender la traslación", "przedłuż\u00A0translację","");
			AddRow("terminal_freeXanawarrior", "connect tower", "connecter la tour", "contatta la torre", "conectar a torre", "połącz się z wieżą","");
			AddRow("terminal_launchReboot", "launch the reboot", "lancer le reboot", "lancia il riavvio", "lanzar el reinicio", "uruchom restart","");
			AddRow("locateLifeforms", "locate all life forms", "localiser les formes de vie", "localizza tutte le forme di vita", "ubicar a todas las formas de vida", "zlokalizuj wszystkie formy życia","");
			AddRow("coreContainsMonsters", "monsters detected in core room", "monstres détectés dans la salle du coeur", "rilevati mostri nella stanza del nucleo", "monstruos detectados en la sala del núcleo", "wykryto potwory w komorze rdzenia","");


			//text widget rack
			AddRow("embarquement", "energise in", "embarquement", "imbarco", "embarque", "przenoszenie do","");
			AddRow("debarquement", "energise out", "débarquement", "sbarco", "desembarque", "przenoszenie z","");
			AddRow("translation", "teleport in", "translation", "teletrasporto", "teletransportar", "teleportacja do","");
			AddRow("detranslation", "teleport out", "détranslation", "teletrasp. Inverso", "devolver", "teleportacja z","");
			// Three autopilot keys share the "autopilot" stem, and the exit and emergency variants
			// are appended without a separator. "autopilotexit" is lower-case throughout.
			AddRow("autopilot", "autopilot", "autopilotage", "pilota autom.", "piloto autom.", "autopilot","");
			AddRow("autopilotexit", "autopilot exit", "autopilotage sortie", "esci dal pilota autom.", "salir piloto autom.", "wyłącz autopilota","");
			AddRow("autopilotdanger", "emergency autopilot", "autopilotage d'urgence", "pilota autom. d'emergenza", "piloto autom. emergencia", "awaryjny autopilot","");
			AddRow("pilote", "pilot", "pilote", "pilota", "piloto", "pilot","");
			AddRow("stop", "stop", "stop", "stop", "parar", "zatrzymaj","");
			AddRow("exitVirtualWorld", "exiting virtual world", "sortie du monde virtuel", "uscendo dal mondo virtuale", "salir del mundo virtual", "wychodzenie ze świata wirtualnego","");


			//messages interface
			AddRow("noDoorSelected", "no door selected", "aucune porte selectionnée", "nessuna porta selezionata", "ninguna puerta seleccionada", "nie wybrano drzwi","");
			// "noLwSelected" writes "Lw" with a lower-case w, and that exact casing is needed for
			// the lookup.
			AddRow("noLwSelected", "no lyokowarrior selected", "aucun LyokoGuerrier selectionné", "Nessun Guerriero Lyoko selezionato", "ningún Guerrero de Lyoko seleccionado", "nie wybrano wojownika lyoko","");
			AddRow("noTowerSelected", "no tower selected", "aucune tour selectionnée", "nessuna torre selezionata", "ninguna torre seleccionada", "nie wybrano\u00A0wieży","");
			AddRow("towerActivationNeeded", "tower activation needed", "activation de la tour nécessaire", "attivazione torre necessaria", "es necesario activar la torre", "wymagana aktywacja wieży","");

			AddRow("noScannerAvailable", "no scanner enabled", "aucun scanner utilisable", "nessuno scanner abilitato", "ningún escáner disponible", "żaden skaner nie jest włączony","");
			AddRow("noScannerSelected", "no scanner selected", "aucun scanner selectionné", "nessuno scanner selezionato", "ningún escáner seleccionado", "żaden skaner nie został wybrany","");
			AddRow("depowerScannerImpoPeople", "a person is assigned to the scanner", "une personne est assignée au scanner", "una persona è assegnata allo scanner", "una persona está asignada al escáner", "osoba jest przydzielona do skanera","");
			AddRow("powerScanner", "scanner loaded", "scanner chargé", "scanner caricato", "escáner cargado", "skaner uruchomiony","");
			AddRow("depowerScanner", "scanner unloaded", "scanner déchargé", "scanner scaricato", "escáner descargado", "skaner wyłączony","");

			AddRow("territoireDejaCree", "sector already created", "territoire déjà créé", "settore già creato", "el sector ya está creado", "sektor już utworzony","");
			AddRow("manqueEnergieProgOFF", "lack of energy - programs disabled...", "manque d'énergie - désactivation programmes...", "energia insufficiente - interruzione programma...", "falta energía - programas desactivados...", "niedobór energii - programy wyłączone...","");
			AddRow("energieRestante", "remaining energy", "énergie restante", "energia rimanente", "energía restante", "pozostała energia","");
			AddRow("notEnoughEnergy", "not enough energy", "pas assez d'énergie", "energia insufficiente", "energía insuficiente", "niewystarczająca ilość energii","");
			AddRow("configTransfertTour", "target to transfer energy - tower", "ciblage transfert énergie - tour", "Obiettivo del trasferimento di energia -> torre", "objetivo de la transmisión - torre", "cel do transferu energii - wieża","");
			AddRow("noEnergyToRecup", "no energy to extract", "pas d'énergie à extraire", "nessuna energia da estrarre", "no hay energía para extraer", "brak energii do przesłania","");
			AddRow("transmissionMode", "transmission mode", "mode de transmission", "modalità di trasmissione", "modo de transmisión", "tryb przesyłu","");
			AddRow("injection", "injection", "injection", "iniezione", "inyección", "dostarczanie","");
			AddRow("extraction", "extraction", "extraction", "estrazione", "extracción", "odbieranie","");

			AddRow("planifReconstruction", "planned reconstruction", "reconstruction planifiée", "ricostruzione pianificata", "reconstrucción planificada", "planowana rekonstrukcja","");
			// This key starts with a capital "I", unlike "planifReconstruction" above. Both
			// casings are significant.
			AddRow("ImpoplanifReconstructionAbsente", "absent reconstruction planning", "planification de reconstruction absente", "pianificazione ricostruzione assente", "no hay planos de reconstrucción", "brak planów rekonstrukcji","");
			AddRow("debutReconstructionLyoko", "beginning virtual reconstruction", "début reconstruction virtuelle", "avvio ricostruzione virtuale", "comenzando reconstrucción virtual", "rozpoczynam wirtualną rekonstrukcję","");
			AddRow("reconstr", "virtual reconstruction completed", "reconstruction virtuelle terminée", "ricostruzione virtuale completata", "reconstrucción virtual completada", "wirtualna rekonstrukcja zakończona","");

			AddRow("configConsoleCodeImpo", "console code config unavailable", "console code config impossible", "il codice della console non è disponibile", "configuración de la consola de código no disponible", "konfiguracja kodu konsoli niedostępna","");
			AddRow("decryptDejaEffect", "decyphering already done", "décryptage déjà effectué", "decodificazione già effettuata", "descodificación hecha", "deszyfrowanie już ukończone","");
			AddRow("aucuneTourForDecrypt", "no tower activated to decrypt diary", "aucune tour activée pour décrypter le journal", "nessuna torre attiva per decodificare il diario", "ninguna torre activada para descodificar el diario", "brak aktywowanej wieży do deszyfrowania dziennika","");
			AddRow("journalPasPret", "diary files opening...", "fichiers du journal en ouverture...", "apertura dei file del diario...", "abriendo archivos del diario...", "otwieranie plików dziennika...","");
			AddRow("doubleActivationImpo", "another tower already activated", "une autre tour est déjà activée", "un'altra torre è già stata attivata", "ya se ha activado otra torre", "inna wieża już została aktywowana","");
			AddRow("xanadesactive", "tower deactivated by xana", "xana a désactivé la tour", "torre disattivata da Xana", "torre desactivada por X.A.N.A.", "wieża zdezaktywowana przez Xanę","");
			AddRow("tour_control_SansAelita", "impossible to regain control of a tower without Aelita turned inside", "reprise de contrôle d'une tour activée impossible sans Aelita à l'intérieur", "impossibile riprendere il controllo di una torre senza che ci sia\u00A0Aelita al suo interno", "toma de control de una torre imposible sin Aelita dentro de ella", "niemożliwe jest odzyskanie kontroli nad wieżą bez Aelity w środku","");

	        AddRow("intelligence", "intelligence", "intelligence", "intelligenza", "inteligencia", "inteligencja","");
			AddRow("idUniversel", "universal ID", "ID universel", "ID universale", "ID universal", "uniwersalne ID","");
			AddRow("limitedAccess", "limited access", "accès limité", "accesso limitato", "acceso limitado", "ograniczony dostęp","");
			AddRow("passage", "way", "passage", "passaggio", "paso", "przejście","");
			AddRow("affReseauImpo", "map not matching", "carte non correspondante", "mappa non corrispondente", "el mapa no coincide", "mapa nie pasuje","");
			AddRow("deadlyDevirt", "deadly devirt.", "devirt. mortelle", "devirt. mortale", "desvirt. mortal", "śmiertelna dewirt.","");
			AddRow("impoInDestruct", "sector in destruction..", "territoire en destruction..", "settore in distruzione...", "sector en proceso de destrución...", "kasowanie sektora w toku...","");

			AddRow("impomonterVehicule_carTour", "Lyokowarrior is in a tower", "le Lyokoguerrier est dans une tour", "il Guerriero Lyoko si trova in una torre", "el Guerrero de Lyoko está dentro de una torre", "Wojownik Lyoko jest w wieży","");
			AddRow("impomonterVehicule_carBougeTour", "Lyokowarrior is getting out or entering in a tower", "le Lyokoguerrier est en train de sortir ou de rentrer dans la tour", "il Guerriero Lyoko sta entrando o uscendo da una torre", "el Guerrero de Lyoko está saliendo de una torre o entrando en ella", "Wojownik Lyoko wychodzi lub wchodzi do wieży","");
			AddRow("vehiculesTousPris", "all overvehicles are used", "tout les overvehicules sont utilisés", "tutti i veicoli sono in uso", "todos los vehículos están siendo utilizados", "wszystkie pojazdy są w użyciu","");
			AddRow("backUpVehicle", "go back on terrain", "retour sur le terrain", "torna sul terreno", "volver arriba", "wróć na powierzchnię","");
			// The DESCR key holds the longer explanation, and "backUpVehicle" on the row above
			// holds the short label. Fetching the label does not bring the description with it.
			AddRow("backUpVehicleDESCR", "get back to closest 'aerial' ground or closest nonXana tower", "remonter vers le chemin 'aérien' ou vers la tour non xanatifiée la plus proche", "torna al più vicino terreno 'aereo' o alla torre neutrale più vicina", "volver al suelo \"aéreo\" o a la torre desactivada más cercanos", "wróć na najbliższą stabilną powierzchnię lub do najbliższej nieaktywowanej wieży","");
			
			AddRow("descendre", "get off", "descendre", "scendi", "bajar", "wyjdź","");
			AddRow("monter", "get on", "monter", "sali", "montar", "jedź","");
			// The Spanish and Polish arguments follow without a space after the comma. Whitespace
			// between arguments has no effect on the stored strings.
			AddRow("countdownStopped", "countdown stopped", "compte à rebours stoppé", "conto alla rovescia interrotto", "cuenta atrás detenida","odliczanie zatrzymane","");
			AddRow("mazeStarted", "maze started", "labyrinthe enclenché", "labirinto aperto", "empieza el laberinto","labirynt otwarty","");
			AddRow("mazeClosed", "maze closed", "labyrinthe fermé", "labirinto chiuso", "laberinto cerrado","labirynt zamknięty","");
			AddRow("mazeResolved", "maze resolved", "labyrinthe résolu", "labirinto risolto", "laberinto resuelto","labirynt rozwiązany","");
			AddRow("mazeIsClosing", "maze is closing", "labyrinthe en fermeture", "labirinto in chiusura", "laberinto cerrándose","labirynt się zamyka","");
			AddRow("estArriveClef", "is arrived in front of key", "est arrivé.e devant la clef", "è arrivato di fronte alla chiave", "ha llegado enfrente de una llave","dotarł(a) przed klucz","");
			AddRow("activeClef", "has activated the key", "a activé.e la clef", "ha attivato la chiave", "ha activado la llave","aktywował(a) klucz","");
			AddRow("clefImpo", "can't activate the key - countdown passed", "ne peut activer la clef - compte à rebours écoulé", "non può attivare la chiave - conto alla rovescia terminato", "no se ha podido activar la llave - cuenta atrás excedida","nie można aktywować klucza - odliczanie zakończone","");
			AddRow("estArriveInterface", "is arrived in front of sector's interface", "est arrivé.e devant l'interface du territoire", "è arrivato/a di fronte all'interfaccia del settore", "ha llegado a la interfaz del sector","dotarł(a) przed interfejs sektora","");
			AddRow("interrompreInterface", "interrupt connection", "interrompre connexion", "connessione interrotta", "interrumpir conexión","przerwij połączenie","");

			AddRow("connexionInterface", "carthage's interface: connection initialized", "interface Carthage : connexion initialisée", "interfaccia del settore 5: connessione inizializzata", "interfaz del sector 5: conexión inicializada", "interfejs Kartaginy: połączenie zainicjowane", "");
			AddRow("interruptionInterface", "carthage's interface: connection interrupted", "interface Carthage : connexion interrompue", "interfaccia del settore 5: connessione interrotta", "interfaz del sector 5: conexión interrumpida", "interfejs Kartaginy: połączenie przerwane", "");
			AddRow("terminerInterface", "carthage's interface: connection terminated", "interface Carthage : connexion terminée", "interfaccia del settore 5: connessione terminata", "interfaz del sector 5: conexión finalizada", "interfejs Kartaginy: połączenie zakończone", "");
			AddRow("connectionInProgress", "connection in progress...", "connexion en cours...", "connessione in corso...", "estableciendo conexión...", "łączenie w toku...", "");
			AddRow("notConnected", "not connected", "non connecté", "non connesso", "desconectado", "nie połączono", "");

			// "[X]" is followed directly by a percent sign in every column. Whatever value stands
			// for the token sits right against "%".
			AddRow("towerDockXMax", "tower docking: [X]% max", "arrimage tour: [X]% max", "ormeggio alla torre: [X]% max", "anclaje de torre: [X]% max.", "dokowanie wieży: [X]% max", "");

			AddRow("codesADNvol", "DNA sequences from", "séquences ADN de", "sequenza di DNA da", "secuencias de ADN de", "sekwencje DNA z", "");
			// "codesADNvol" stops at "from", and this key holds "stolen". The two keys store parts
			// of one phrase, and whatever goes between them is not in this table.
			// "codesADNrecupere" below is the alternative second part.
			AddRow("codesADNvolSuite", "stolen", "volés", "rubato", "robados", "skradzione", "");
			AddRow("codesADNrecupere", "retrieved", "récupérés", "recuperato", "recuperados", "odzyskane", "");

			// The text ends with "on" / "sur" and no token, so it stops where a target name would
			// follow.
			AddRow("tunneldef", "data flux configured on", "flux de données configuré sur", "flusso di dati configurato su", "flujo de datos configurado en", "strumień danych skonfigurowany", "");
			AddRow("tunnelpasdef", "data flux not configured", "flux de données non configuré", "flusso di dati non configurato", "flujo de datos no configurado", "strumień danych nieskonfigurowany", "");

			AddRow("ouvertArenaImpo", "arena opening unavailable", "ouverture arena indisponible", "apertura dell'arena non disponibile", "apertura de la arena no disponible", "otwieranie areny niedostępne", "");
			AddRow("ouvertImpossibleCouloir", "Lyokowarrior in the labyrinth", "Lyokoguerrier dans le labyrinthe", "Guerriero Lyoko nel labirinto", "Guerrero de Lyoko en el laberinto", "Wojownik Lyoko jest w labiryncie", "");
			AddRow("ouvertImpossibleLabyrinthe", "Lyokowarrior between the corridor and the arena", "Lyokoguerrier entre le couloir et l'aréna", "Guerriero Lyoko tra il corridoio e l'arena", "Guerrero de Lyoko entre pasillo y la arena", "Wojownik Lyoko jest pomiędzy korytarzem i areną", "");
			AddRow("fermeAutoFconnexioncvLink", "closing all windows linked to Carthage", "fermeture fenêtres connectées à Carthage", "chiusura di tutte le finestre collegate al settore 5", "cerrando todas las ventanas del sector 5", "zamykanie wszystkich okien powiązanych z Kartaginą", "");
			AddRow("tourutilisee", "a tower is already activated", "une tour est déjà activée", "è già stata attivata una torre", "ya hay una torre activada", "wieża jest już aktywowana","");


			// Each column ends with a colon; the time itself is not part of the stored text.
			AddRow("timeleft", "time left:", "temps restant :", "tempo rimanente:", "tiempo restante:", "pozostały czas:", "");		

			#region kiwimail
				// The kiwi_ keys form one prefixed group. "kiwi_forumfr" gives "french forum" in
				// English but just "forum" in French, so the texts do not all keep the key's
				// qualifier.
				AddRow("kiwi_help", "help / readme", "aide / lisez-moi", "aiuto / leggimi", "ayuda / léeme", "pomoc / readme", "");
				AddRow("kiwi_news", "news", "news", "news", "noticias", "wiadomości", "");
				AddRow("kiwi_forumfr", "french forum", "forum", "forum", "foro francés", "francuskie forum", "");
				AddRow("kiwi_fb", "facebook page", "page facebook", "pagina facebook", "página de Facebook", "strona na facebooku", "");
				AddRow("kiwi_ask", "ask your questions", "posez vos questions", "poni le tue domande", "pregúntame", "zadaj pytanie", "");
				AddRow("kiwi_videos", "video playlist", "playlist videos", "playlist video", "Lista YouTube", "playlista wideo", "");
				AddRow("kiwi_faq", "frequently asked questions", "foire aux questions", "domande poste frequentemente", "preguntas frecuentes", "często zadawane pytania", "");
				AddRow("kiwi_bugreport", "report bugs", "signaler des bugs", "segnala i bug", "informar de bug", "raportuj błędy", "");
				AddRow("summary", "summary", "résumé", "Sommario", "resumen", "podsumowanie","");
				AddRow("description", "description", "description", "Descrizione", "descripción", "opis","");
				AddRow("submit", "submit", "soumettre", "Sottoscrivi", "enviar", "wyślij","");
				AddRow("bugReport", "bug report", "rapport de bug", "Segnala il bug", "informe de bugs", "raport błędów","");
				AddRow("usernameReport", "Discord Username (if you have one)", "Nom d'utilisateur discord (si vous en avez un)", "Username discord (se ne hai uno)", "Usuario de Discord (si lo tienes)", "nick z discorda (jeżeli posiadasz)","");
			#endregion
			
			
			// "tuto" and "tutoMini" are separate keys: the first holds the full word and the
			// second the short form "tuto" in every column.
			AddRow("tuto", "tutorials", "tutoriels", "Tutorial", "tutoriales", "tutoriale","");
			AddRow("tutoMini", "tuto", "tuto", "Tuto", "tuto", "tuto","");
			AddRow("manual", "game manual", "manuel de jeu", "Manuale di gioco", "manual del juego", "instrukcja gry","");
			AddRow("order", "order", "ordre", "Ordine", "orden", "kolejność","");



			// The pod_ keys and the towerPod_ keys below hold identical texts column for column.
			// They are separate entries, so changing one group does not change the other.
			AddRow("pod_navskidP", "navskidp pod", "pod navskidp","Trasp. navskidp","transp. navskidp", "platf. navskidp","");
			AddRow("pod_navskidR", "navskidr pod", "pod navskidr","Trasp. navskidr","transp. navskidr", "platf. navskidr","");
			AddRow("pod_navskidY", "navskidy pod", "pod navskidy","Trasp. navskidy","transp. navskidy", "platf. navskidy","");
			AddRow("pod_navskidS", "navskids pod", "pod navskids","Trasp. navskids","transp. navskids", "platf. navskids","");
			AddRow("pod_skidbladnir", "cockpit pod", "pod cockpit","Trasp. cabina","transp. cabina", "platf. kokpitu","");

			AddRow("towerPod_navskidP", "navskidp pod", "pod navskidp","Trasp. navskidp","transp. navskidp", "platf. navskidp","");
			AddRow("towerPod_navskidR", "navskidr pod", "pod navskidr","Trasp. navskidr","transp. navskidr", "platf. navskidr","");
			AddRow("towerPod_navskidY", "navskidy pod", "pod navskidy","Trasp. navskidy","transp. navskidy", "platf. navskidy","");
			AddRow("towerPod_navskidS", "navskids pod", "pod navskids","Trasp. navskids","transp. navskids", "platf. navskids","");
			AddRow("towerPod_skidbladnir", "cockpit pod", "pod cockpit","Trasp. cabina","transp. cabina", "platf. kokpitu","");
			// The Spanish text uses "transps." as a plural abbreviation, where the single-pod rows
			// use "transp.".
			AddRow("podsMenu", "skid pods", "pods skid","Trasp. skid","transps. skid", "platf. skida","");
			AddRow("goToPodsEntrance", "pods platform", "plateforme pods","Trasp.. piattaforma","transportadores", "platforma","");
			AddRow("podsEntrance", "pods platform", "plateforme pods","Trasp. piattaforma","transportadores", "platforma","");


			// The "transfptc_" rows put the mode after a colon in four columns, while Spanish
			// phrases it as "protocolos ...".
			AddRow("transfptc_terrestrial", "mode: terrestrial", "mode: terrestre","modalità: terrestre","protocolos terrestres", "tryb: ziemski","");
			AddRow("transfptc_virtual", "mode: virtual", "mode: virtuel","modalità: virtuale","protocolos virtuales", "tryb: wirtualny","");
			AddRow("configTransfertTourC", "tower configured to combine its computing power", "tour configurée pour combiner sa puissance de calcul","torre configurata per combinare la sua potenza di calcolo","torre configurada para combinar su poder computacional", "wieża skonfigurowana do łączenia swojej mocy obliczeniowej","");


			AddRow("loading", "loading", "chargement","caricamento","cargando", "ładowanie","");
			// "savegame" here and "save" further down are separate keys with different English
			// casing ("save", "Save"). Pick the one whose text matches the intended display.
			AddRow("savegame", "save", "sauvegarde","salvataggio","guardar", "zapisz","");
			AddRow("autosave", "auto saves", "sauvegardes automatiques","salvataggi automatici","guardados automáticos", "autozapisy","");
			AddRow("manualsaves", "manual saves", "sauvegardes manuelles","salvataggi manuali","guardados manuales", "zapisy ręczne","");


			#region credits
			// The role names are separated by " / " in every column, and the separators are typed
			// into each string.
			AddRow("credits_artCodeAnimBy", "2D-3D Art / Code / Story / Gameplay / Sounds", "Art 2D-3D / Code / Histoire / Gameplay / Sons","Grafica 2D-3D / Codice / Storia / Gameplay / Suoni","Arte 2D-3D / Código / Historia / Jugabilidad / Sonidos", "Grafika 2D-3D / Kod / Scenariusz / Rozgrywka / Dźwięk","");
			AddRow("credits_createdBy", "a fangame created by", "un jeu créé par","un fan-game creato da","un juego creado por", "fanowska gra stworzona przez","");
			// The Spanish and Polish columns write \" escapes for literal double quotes, and the
			// other columns use single quotes around the same titles.
			AddRow("credits_basedOn", "Based on the original short 'Garage Kids' and the series 'Code Lyoko' created by", "Basé sur le court-métrage 'Garage Kids' et la série 'Code Lyoko', créés par","Basato sul corto originale 'Garage Kids' e sulla serie 'Code Lyoko' creati da","Basado en el corto original \"Garage Kids\" y la serie \"Código Lyoko\" creada por","Na podstawie odcinka pilotażowego \"Garage Kids\" oraz serialu \"Kod Lyoko\" stworzonych przez","");
			AddRow("credits_basedOnStudios", "Based on the original work from studios", "Basé sur le travail original des studios","Basati sul lavoro originale degli studi","Basado en el trabajo original de los estudios","Na podstawie oryginalnej pracy studia","");
			AddRow("credits_aTenYears", "A project developed since 2010", "Un projet développé depuis 2010","Un progetto in sviluppo dal 2010","Un proyecto desarrollado desde 2010","Projekt rozwijany od 2010 roku","");
			AddRow("credits_forFans", "for the fans", "pour les fans","per i fan","para los fans","dla fanów","");

			AddRow("credits_production", "production time", "temps de production","arco di produzione","tiempo de producción","czas produkcji","");

			AddRow("credits_thanksEarly", "early version testers", "testeurs de l'early version","tester della versione \"early\"","probadores \"early\"","testerzy wczesnej wersji","");
			AddRow("credits_thanksTester", "testers", "testeurs","tester","probadores","testerzy","");

			AddRow("credits_assistant", "Production Assistant", "Assistant de Production","Assistente di produzione","Asistente de Producción","Asystent Produkcji","");
			AddRow("credits_soundtrack", "Main Original Soundtrack", "Bande Son Originale Principale","Colonna sonora principale","Banda Sonora Original Principal","Główna Oryginalna Ścieżka Dźwiękowa","");
			AddRow("credits_addsoundtrack", "Additional Soundtrack", "Bande Son Additionnelle","Colonna sonora aggiuntiva","Banda Sonora Adicional","Dodatkowa Ścieżka Dźwiękowa","");
			AddRow("credits_soundtrackInspiration", "Musicals Inspirations", "Inspirations Musicales","Ispirazioni musicali","Inspiraciones musicales","Inspiracje Muzyczne","");

			AddRow("credits_franz", "Voice of Franz", "Voix de Franz","Voce di Franz","Voz de Franz","Głos Franza","");
			AddRow("credits_jeremy", "Voice of Jeremy", "Voix de Jérémie","Voce di Jeremy","Voz de Jeremy","Głos Jeremiego","");
			AddRow("credits_simone", "Voice of Simone", "Voix de Simone","Voce di Simona","Voz de Simone","Głos Simone","");
			AddRow("credits_aelita", "Voice of Aelita", "Voix de Aelita","Voce di Aelita","Voz de Aelita","Głos Aelity","");

			AddRow("credits_translations", "Translations", "Traductions","Traduzioni","Traducciones","Tłumaczenia","");
			AddRow("credits_additionalmodel", "Additional Characters Modeler", "Modelisateur de personnages additionels","Modellista di personaggi addizionali","Modelador de personajes adicionales","Modelarz Postaci Pobocznych","");
			// Every column here wraps the title in \" escapes, or in single quotes in Italian. The
			// quote marks are part of the stored text.
			AddRow("credits_storyModeScriptConsultant", "\"Story Mode Script\" Consultants", "Consultants \"Script du Mode Histoire\"","Consulenti 'Sceneggiatura della Modalità Storia'","Consultores \"Guión del Modo Historia\"","Konsultanci \"Scenariusza Trybu Opowieści\"","");
			AddRow("credits_architecture", "\"Kadic Architecture\" Consultant", "Consultant \"Architecture de Kadic\"","Consulente 'Architettura del Kadic' ","Consultor \"Arquitectura de Kadic\"","Konsultant \"Architektury Kadic\"","");
			AddRow("credits_costumesRef", "\"Kadic Costumes\" Consultants", "Consultants \"Costumes de Kadic\"","Consulenti 'Vestiario del Kadic' ","Consultores \"Trajes de Kadic\"","Konsultant \"Ubrań w Kadic\"","");
			AddRow("credits_replikasRef", "\"Replikas Names\" Consultants", "Consultants \"Noms de Réplikas\"","Consulenti 'Nomi Replike' ","Consultores \"Nombres de Replikas\"","Konsultanci \"Nazw Replik\"","");
			AddRow("credits_englishDialogsConsultant", "\"English Dialogs\" Consultants", "Consultants \"Dialogues Anglais\"","Consulenti 'Dialoghi Inglesi' ","Consultores \"Diálogos en inglés\"","Konsultanci \"Angielskich Dialogów\"","");
			AddRow("credits_thanksTranslators", "translators", "traducteurs","traduttori","traductores","tłumacze","");
			AddRow("credits_thanksAnonymous", "Moonscoop & Antefilms productions.$\nLucas Moreau & Hugo Lambert, artists from the animated series interfaces$\nTons of anonymous who participated and supported my endless work!", "Moonscoop & Antefilms productions.$\nLucas Moreau et Hugo Lambert, artistes des interfaces de la série animée.$\nLes nombreux anonymes et fans qui ont participé et supporté mon travail sans fin !", "Produzione Moonscoop & Antefilms.$\nLucas Moreau & Hugo Lambert, artisti dell'interfaccia della serie animata$\nMoltissimi anonimi che hanno partecipato e supportato il mio infinito lavoro!",  "Las producciones de Moonscoop y Antefilms.$\nLucas Moreau y Hugo Lambert, los artistas de la interfaz de la serie.\n¡Miles de anónimos que han participado y han apoyado mi continuo trabajo!$", "Moonscoop i Antefilms productions.$\nLucas Moreau i Hugo Lambert, twórcom interfejsu w serialu animowanym.$\nMasie anonimowych osób, które brały udział w tworzeniu i wspierały moją nieskończoną pracę!","");
			AddRow("credits_thanksSpecial", "special thanks", "remerciements particuliers","Ringraziamenti speciali","agradecimientos especiales","specjalne podziękowania","");
			AddRow("credits_staffCL", "& fanclub.example staff", "et l'équipe de fanclub.example","& lo staff di fanclub.example","y el equipo de fanclub.example","oraz zespół fanclub.example","");
			AddRow("credits_voice", "voice actors", "comédiens de doublage","doppiatore vocale ufficiale","doblador oficial","oficjalny aktor głosowy","");
			// Each column has a "\n" newline escape, splitting the credit title over two lines in
			// the stored string itself.
			AddRow("credits_crossOverCostumes", "crossover variation\ncostume concepts", "crossover variation\nconcepts costumes","Variazione del crossover\nPrototipi dei costumi","variación crossover\nconceptos de trajes","crossover zmiany\nkoncepty strojów","");
			AddRow("credits_additionalResources", "additional resources", "ressources additionelles","Risorse addizionali","recursos adicionales","dodatkowe zasoby","");
			AddRow("credits_madeWith", "production tools", "outils de production","Strumenti di produzione ","herramientas de producción","narzędzia produkcyjne","");
			AddRow("credits_gameEngine", "game engine", "moteur de jeu","Motore grafico del gioco","motor del juego","silnik gry","");
			#endregion
			
			
			AddRow("newspage", "news page", "page de news","pagina news","página de noticias","newsy","");
			AddRow("facebookpage", "facebook page", "facebook page","pagina facebook","página de Facebook","strona na facebooku","");
			AddRow("trailer", "trailer", "bande annonce","trailer","tráiler","trailer","");
			AddRow("socialNetwork", "social network", "réseau social","social network","red social","portale społecznościowe","");


			AddRow("alarmSet", "alarm configured", "alarme définie","allarme configurato","alarma configurada","alarm skonfigurowany","");
			// The 23h59 limit is written into each column as text only, with the Italian and
			// Polish adding an "m". Nothing in this class checks an alarm time.
			AddRow("alarmCanNotBeOver", "alarm can't be set over 23h59", "l'alarme ne peut être définie au delà de 23h59","l'allarme non può essere configurato oltre 23h59m","la alarma no se puede configurar a más de 23h59","alarm nie może być ustawiony powyżej 23h59m","");
			AddRow("fullRemote", "remote access", "acces distant","Accesso remoto","acceso remoto","dostęp zdalny","");
			AddRow("restrictedRemote", "restricted remote access", "acces distant restreint","Accesso remoto limitato","acceso remoto restringido","ograniczony dostęp zdalny","");
			AddRow("fermeImpoDevirtEnCours", "closing unavailable: Lyokowarriors in manual devirt", "fermeture indisponible : Lyokoguerriers en devirt manuelle","chiusura non disponibile: Guerrieri Lyoko in devirtualizzazione manuale","cierre no disponible: los Guerreros de Lyoko están en proceso de desvirtualización manual","zamykanie niedostępne: Wojownicy Lyoko w trakcie ręcznej dewirtualizacji","");
			AddRow("fermeTransportImpo", "closing unavailable: transporter is used", "fermeture indisponible : transporteur en utilisation","chiusura non disponibile: trasportatore in uso","cierre no disponible: transportador en uso","zamykanie niedostępne: transporter w użyciu","");
			AddRow("fermeTransportAuto", "auto closing transp. window", "auto fermeture f. transporteur","chiusura automatica della finestra del trasportatore","cierre automático de la ventana del transportador","automatyczne zamykanie okna transportera","");
			AddRow("fermeLinkAuto", "auto closing link window", "auto fermeture f.liaison","auto-chiusura della finestra di transizione","cierre automático de la ventana de transición","automatyczne zamykanie okna połączenia","");
			AddRow("noSurfaceSectorAvailable", "no surface sector available", "aucun territoire de surface disponible","superficie del settore non disponibile ","ningún sector superficial disponible","żaden sektor na powierzchni nie jest dostępny","");


			#region statusBar
				// The ADNstate_ keys name states by their own terms, which do not always match the
				// text: "ADNstate_triangulate" below holds "paralyzed".
				AddRow("ADNstate_supersmoke", "supersmoke", "supersmoke","superfumo","superhumo","superdym","");
				AddRow("ADNstate_poison", "poisoned", "empoisonné","avvelenato/a","envenenado","zatruty","");
				AddRow("ADNstate_gel", "frozen", "gelé","congelato/a","congelado","zamrożony","");
				AddRow("ADNstate_confus", "confused", "confus","confuso/a","confuso","zdezorientowany","");
				AddRow("ADNstate_triangulate", "paralyzed", "paralysé","paralizzato","paralizado","sparaliżowany","");

				// The "state_" keys are lower-camel after the prefix, as in "state_inconscient",
				// and must be requested exactly so.
				AddRow("state_inconscient", "unconscious", "inconscient","incosciente","inconsciente","nieprzytomny","");
				AddRow("state_blocked", "blocked", "bloqué","bloccato","bloqueado","zablokowany","");
				AddRow("state_blocking", "blocking", "blocage","bloccando","bloqueando","blokada","");

				// "pilotUnconscious" and "pilotTranslated" are full messages, not compositions of
				// "pilote" and a state key.
				AddRow("pilotUnconscious", "pilot unconscious", "pilote inconscient","pilota incosciente","piloto inconsciente","pilot nieprzytomny","");
				AddRow("pilotTranslated", "pilot teleported", "pilote translaté","pilota teletrasportato","piloto trasladado","pilot przeteleportowany","");
				AddRow("territoireSurface", "surface sector", "territoire de surface","settore di superficie","sector superficial","sektor powierzchniowy","");
				AddRow("territoireMain", "main sector", "territoire principal","settore principale","sector principal","sektor główny","");
				AddRow("supervitesseImpo", "superspeed unavailable", "supervitesse indisponible","supersprint non disponibile","supervelocidad no disponible","superprędkość niedostępna","");
				AddRow("supervitesse", "superspeed", "supervitesse","supersprint","supervelocidad","superprędkość","");
			#endregion


			// "conducteur" and "passager" are French-named keys whose English texts are "driver"
			// and "passenger".
			AddRow("conducteur", "driver", "conducteur", "conduttore", "conductor", "kierowca","");
			AddRow("passager", "passenger", "passager", "passeggero", "pasajero", "pasażer","");


			#region battle
				AddRow("pasapas", "step by step", "pas à pas","passo dopo passo","paso a paso","krok po kroku","");

				//end
				AddRow("victoire", "victory", "victoire","vittoria","victoria","zwycięstwo","");
				// "defaite" and "egalite" are written without accents in the key, while their
				// French texts carry them in "égalité". Keys and texts are independent strings.
				AddRow("defaite", "defeat", "defaite","sconfitta","derrota","przegrana","");
				AddRow("egalite", "equality", "égalité","equalità","empate","remis","");

				//interface
				AddRow("combat", "battle", "combat","battaglia","combate","walka","");
				AddRow("battleInProgress", "battle in progress", "combat en cours","battaglia in corso","combate en curso","walka w toku","");
				AddRow("abandon", "abort", "abandon","fuga","abandonar","przerwano","");
				AddRow("fleeFailed", "flee failed", "échec de la fuite","fuga fallita","huida fallida","ucieczka nieudana","");
				AddRow("attenteTour", "waiting for next turn", "attend la prochaine opportunité pour agir","sta aspettando il prossimo turno","esperando al siguiente turno","czeka na następny ruch","");
				AddRow("fighting", "fighting...", "combat...","combattendo...","luchando...","walczy...","");
				AddRow("attenteCombat", "waiting for the next fight", "se prépare pour le prochain combat","sta aspettando il prossimo turno di combattimento","esperando al siguiente combate","czeka na następną walkę","");
				AddRow("debutCombat", "start of a new battle turn", "début tour de combat","inizio di un nuovo turno di combattimento","comienzo de turno de combate","początek kolejnej tury walki","");
				// The English "battle turn's time finished" and the Polish "czas tury zakończony"
				// carry the same idea in different word order. This is one more reason to look up
				// by key.
				AddRow("tempsCombat", "battle turn's time finished", "temps tour de combat écoulé","tempo del turno di combattimento terminato","tiempo de turno de combate finalizado","czas tury zakończony","");

				//load
				AddRow("codeLyoko", "code lyoko", "code lyoko","codice lyoko","código lyoko","kod lyoko","");
				// "codeEarth" gives "code earth" in English and "code terre" in French; the key's
				// English word does not carry over into the other columns.
				AddRow("codeEarth", "code earth", "code terre","codice terra","código tierra","kod ziemia","");
				AddRow("retrieve", "retrieve", "récupérer","recuperare","recuperar","odzyskaj","");
				AddRow("speedUp", "speed up", "accélérer","accelerare","acelerar","przyspiesz","");
				AddRow("decypher", "decrypt", "décrypter","decifra il diario","desencriptar","odszyfruj","");
				AddRow("destroy", "destroy", "détruire","distruggi","destruir","zniszcz","");
				AddRow("load", "load", "charger","","cargar","załaduj","");
				AddRow("data", "data", "données","recupera dati","datos","dane","");
				AddRow("vpackData", "vpack data", "données VPack","recupera dati vpack","datos vpack","dane vpack","");
				AddRow("frontierData", "frontier data", "données Frontière","recupera dati frontiera","datos frontera","dane granicy","");
				AddRow("dna", "DNA", "ADN","recupera dna","ADN","DNA","");
				AddRow("vBuildCompiling", "vbuild compiling", "compilation vbuild","velocizza vbuild","compilación vbuild","kompiluj vbuild","");
				AddRow("overvRecompiling", "overv. recompiling", "recompilation overv.","ricompila veicoli","recompilación vehículo","rekompiluj pojazdy","");
				AddRow("devirtCodes", "devirt codes", "devirt codes","recupero dei codici di devirt.","códigos devirt.","kody dewirt.","");
				AddRow("diary", "diary", "journal","decifra il diario","diario","dziennik","");
				AddRow("sectorStructure", "sector structure", "structure territoire","","estructura del sector","struktura sektora","");
				AddRow("materKeyCd", "materkey cd", "cd materkey","caricamento cd materkey","cd materkey","materkey cd","");
				// "loadMaterKeyProgram" holds "load materkey CD" rather than anything about a
				// program; go by the text.
				AddRow("loadMaterKeyProgram","load materkey CD", "charger CD materkey","caricamento CD materkey","cargar CD materkey","załaduj materkey z CD","");
				AddRow("recompiled","recompiled", "recompilé","ricompilato","recompilado","zrekompilowano","");
				AddRow("connectData", "connect data", "connecter données","connetti dati","conectar datos","połącz dane","");

				//protas
				AddRow("analyzeDNA", "analyze DNA", "analyser l'ADN","analizza DNA","analizar ADN","analizuj DNA","");
				// "exchangeDNA" and "exchange" below are separate rows, one with the object and
				// one without. Neither is built from the other.
				AddRow("exchangeDNA", "exchange DNA", "échanger l'ADN","scambia il DNA","intercambiar ADN","wymień DNA","");
				AddRow("repairDNA", "repair DNA", "réparer l'ADN","ripara DNA","reparar ADN","napraw DNA","");
				AddRow("exchange", "exchange", "échange","scambio","intercambio","wymień","");
				AddRow("repair", "repair", "reparation","riparazione","reparación","napraw","");
				AddRow("required", "required", "requis","richiesto","requerido","wymagane","");
				AddRow("notRequired", "not required", "non requis","non richiesto","no requerido","niewymagane","");


				//actions
				//aelita
				AddRow("envoyerVisuel", "send visual", "envoyer visuel","trasmetti la visuale","enviar visual","podeślij obraz","");
				AddRow("reloadAP", "reload AP", "recharger PA","ricarica PA","recargar PA","przeładuj PA","");
				// "reloadAP_DESCR" uses an underscore before DESCR, unlike "sensePulsationsDESCR",
				// so the suffix form is not uniform. Key construction must follow each row
				// exactly.
				AddRow("reloadAP_DESCR", "Refills a bit the action points", "Recharge légèrement les points d'actions","Ricarica un pò di punti azione","Recupera algunos Puntos de Acción","Uzupełnia kilka punktów akcji","");
				AddRow("visuelAelitaImpo", "connection with aelita's vision cannot be sustained", "la connexion à la vision d'Aelita n'est pas stable","la connessione con la visuale di aelita non può essere mantenuta","no se pudo mantener conexión con la visión de Aelita","połączenie z podglądem aelity nie może zostać utrzymane","");
				AddRow("decryptDejaStart", "decyphering already started", "decryptage déjà commencé","decodifica già avviata","desencriptado ya comenzado","deszyfrowanie już rozpoczęte","");
				AddRow("reloading", "reloading", "rechargement","ricaricamento","recargando","przeładowywanie","");
				// "cocoon_DESCR" holds the explanation that goes with the "cocoon" row, which
				// holds only the word. Both are plain rows fetched separately.
				AddRow("cocoon_DESCR", "Generate a cocoon that can protect from most enemies.", "Génère un cocon qui peut protéger de la plupart des ennemis.","Genera un guscio che può proteggere dalla maggior parte dei nemici.","generar una coraza que puede proteger de ciertos enemigos.","Generuje kokon, który chroni przed niektórymi typami przeciwników.","");

				AddRow("materialiserPlateforme","materialize platform", "matérialiser plateforme", "materializza una piattaforma", "materializar plataforma", "materializuj platformę", "");
				// This group uses a lower-case "_description" suffix instead of DESCR, so
				// "materialiserPlateforme" + "DESCR" would not match any key.
				AddRow("materialiserPlateforme_description","create a plateform to save from a deadly fall", "créer une plateforme pour sauver d'une chute mortelle", "crea una piattaforma per salvare dalla caduta nel mare digitale", "crear una plataforma para salvar de una caída mortal", "utwórz platformę, aby uchronić się przed śmiertelnym upadkiem", "");
				AddRow("modeAutoDefense","self defense mode", "mode auto défense", "modalità di auto-difesa", "modo de autodefensa", "tryb samoobrony", "");
				AddRow("modeAutoDefense_description","aelita will freeze the next enemy she encounters", "aelita gèle le prochaine ennemi qu'elle rencontre", "aelita congelerà il prossimo nemico che incontrerà", "Aelita congelará al próximo enemigo que se encuentre", "aelita zamrozi kolejnego napotkanego przeciwnika", "");


				//xana
				AddRow("programAlreadyStarted", "unavailable: program already launched", "indisponible : programme déjà lancé","non disponibile: programma già lanciato","no disponible: el programa ya se ha iniciado","niedostępne: program już uruchomiony","");
				AddRow("terminalCommand", "terminal command", "commande du terminal","comando del terminale","comando de terminal","komenda terminala","");
				AddRow("accessTerminal", "access terminal", "accéder au terminal","accesso al terminale","acceder a la terminal","użyj terminala","");
				AddRow("changeS", "change sector", "changer territoire","cambio settore","cambiar de sector","zmień sektor","");
				AddRow("monterT", "go up (tower)", "monter (tour)","sali (torre - superiore)","subir (torre)","idź wyżej (wieża)","");
				AddRow("descendreT", "go down (tower)", "descendre (tour)","scendi (torre - inferiore)","bajar (torre)","idź niżej (wieża)","");
				// "monterStairs" and "monterT" hold different texts ("go up" and "go up (tower)").
				// The suffix chooses the variant with or without the place.
				AddRow("monterStairs", "go up", "monter","sali","subir","idź wyżej","");
				AddRow("descendreStairs", "go down", "descendre","scendi","bajar","idź niżej","");

				//movePage
				AddRow("trackLost","element track lost", "trace de l'élément perdue","traccia dell'elemento persa","rastro del elemento perdido","utracono ślad obiektu","");
				AddRow("emplacements", "locations", "emplacements","luoghi","localizaciones","lokacje","");
				AddRow("entities", "entities", "entités","entità","entidades","podmioty","");
				// Key "overvehicule" gives "overvehicles" in English, while the Italian and
				// Spanish columns simply say "vehicles".
				AddRow("overvehicule", "overvehicles", "overvehicules","veicoli","vehículos","pojazdy","");


				//strategiePage
				AddRow("strategies", "strategies", "stratégies","strategie","estrategias","strategie","");
				AddRow("avoidfights", "avoid fights", "éviter combats","evita combattimento","evitar combates","unikaj walk","");

				//actionBloc
				AddRow("actions", "actions", "actions","azione","acciones","akcje","");
				AddRow("noAction", "no action", "aucune action","nessuna azione","sin acciones","brak akcji","");
				AddRow("exeAction", "execute actions", "exécuter action","esegui azione","ejecutar acción","wykonaj akcje","");
				AddRow("agirTourImpoIsKo", "action unavailable: tower in regeneration", "action indisponible : tour en régénération","azione impossibile: torre in fase di rigenerazione","acción no disponible: torre en proceso de regeneración","akcja niedostępna : wieża w trakcie regeneracji","");
				AddRow("manqueAP", "not enough action points (AP)", "pas assez de points d'action (PA)","punti azione non sufficienti (PA)","puntos de acción (PA) insuficientes","za mało punktów akcji (PA)","");
				AddRow("manqueChargement", "battle action not fully loaded yet", "action de combat non chargée complètement","azione del combattimento caricata non completamente","acción no cargada aún","akcja nie jest jeszcze załadowana","");
				// "actionPoint" and "healPoint" hold the abbreviations only. French, Italian and
				// Spanish use their own letters ("PA", "PV", "PS"), so any code matching "AP" or
				// "HP" in displayed text would fail outside English and Polish.
				AddRow("actionPoint", "AP", "PA","PA","PA","PA","");
				AddRow("healPoint", "HP", "PV","PV","PS","HP","");
				AddRow("devierAtk", "ultimate defense", "défense ultime","difesa definitiva","defensa definitiva","nieskończona obrona","");
				AddRow("focusSuperspeed", "focus - speed", "focus - vitesse","concentrazione - velocità","concentración - velocidad","skupienie - prędkość","");
				// The text abbreviates the character term as "LG" in English and French and as
				// "GL" in Italian, so the same abbreviation is not shared across columns.
				AddRow("focusSuperspeed_DESCR", "use the loaded focus when moving the LG", "utiliser le focus chargé lors des déplacements du LG","utilizza la concentrazione accumulata durante il movimento del GL","utilizar la concentración cargada al mover el Guerrero de Lyoko","użyj naładowanego skupienia, kiedy WL się porusza","");
				AddRow("coupCritique", "critical hit", "coup critique","colpo critico","golpe crítico","trafienie krytyczne","");
				AddRow("bonusDegats", "critical damages bonus", "dégâts critiques bonus","danni critici bonus","bonus de daño crítico","bonus trafień krytycznych","");
				// No "stopFollow" key exists beside "stopFollow2"; asking for the name without the
				// digit logs an error and returns null.
				AddRow("stopFollow2", "stop following", "arrêter de suivre","smetti di seguire","no seguir a","przestań podążać","");
				AddRow("noTowerActionOnFollow", "tower actions unavailable while following lyokowarrior in the tower", "actions indisponibles en suivant un lyokoguerrier dans une tour","azione impossibile finché i seguenti Guerrieri Lyoko sono nella torre","acciones de torre no disponibles al seguir a un Guerrero de Lyoko al interior de una torre","akcje wieży są niedostępne, kiedy jest w niej podążający Wojownik Lyoko","");


				//actionBferrattack
				AddRow("rttpTooClose", "rttp countdown is too advanced", "le compte à rebours du fenleren est trop avançé","il timer del ritorno al passato è troppo elevato","la cuenta atrás de la vuelta al pasado está demasiado avanzada","zostało zbyt mało czasu przed powrotem do przeszłości","");
				AddRow("lastAttackNotResolved", "previous attack isn't completely resolved", "l'attaque précédente n'est pas complètement résolue","il precedente attacco non è stato completamente risolto","el último ataque no ha sido resuelto completamente","poprzedni atak nie został całkowicie zneutralizowany","");

				//spectre : stats
				AddRow("xanaCannotAttackYet", "xana cannot attack yet", "xana ne peut pas attaquer pour le moment","Xana non può ancora attaccare","X.A.N.A. aún no puede atacar","xana nie może jeszcze zaatakować","");
				AddRow("coreNotFound", "virtual core cannot be found", "coeur virtuel introuvable","Il nucleo virtuale non può essere localizzato","no se puede encontrar el núcleo virtual","nie można znaleźć wirtualnego rdzenia","");

				AddRow("unknownIdentifier", "identifier unknown to the supercomputer", "identifiant inconnu au supercalculateur","Identificatore sconosciuto al Supercomputer","identificador desconocido para el superordenador","identyfikator nierozpoznany przez superkomputer","");
				AddRow("puissanceSpectre", "power", "puissance","energia","potencia","moc","");
				AddRow("etatSpectre", "condition", "état","condizione","estado","stan","");
				// The numbered keys form a set only by name. A key built as "etat" + n + "Spectre"
				// matches for n from 1 to 3 and logs an error for any other n, including 0.
				AddRow("etat1Spectre", "dangerous", "dangereux","Pericoloso","peligroso","niebezpieczny","");
				AddRow("etat2Spectre", "slowed down", "ralenti","Rallentato","ralentizado","spowolniony","");
				AddRow("etat3Spectre", "locked", "bloqué","Bloccato","bloqueado","zablokowany","");
				AddRow("seuilDegats", "damages", "dégâts","danni causati","daño causado","zniszczenia","");
				AddRow("dangerLevel", "danger", "danger","pericolo","peligro","zagrożenie","");
				AddRow("spectre", "specter", "spectre","spettro","espectro","spektrum","");
				AddRow("spectredetect", "terrestrial spectrum detected", "spectre terrestre détecté","rilevato spettro terrestre","espectro terrestre detectado","wykryto spektrum na ziemi","");
				AddRow("tooMuchDamages", "too much damages", "trop de dégâts","troppi danni","demasiados daños","zbyt duże zniszczenia","");
				AddRow("editionSpeciale", "Special Edition", "Edition Spéciale","Edizione Speciale","Edición Especial","Wydanie Specjalne","");
				AddRow("attackInProgress", "attack in progress", "attaque en cours","Attacco in corso","ataque en curso","w trakcie ataku","");
				AddRow("xanaCanAttack", "xana can attack", "xana peut attaquer","Xana può attaccare","X.A.N.A. puede atacar","xana może zaatakować","");

				//specter: X STYLE
				AddRow("destinations", "destinations", "destinations","destinazioni","destinos","cele podróży","");
				AddRow("destination", "destination", "destination","destinazione","destino","cel podróży","");

				AddRow("blocageInfo", "use the voice of someone that can convince him/her to release the lyokowarrior", "utilise la voix de quelqu'un pouvant le/la convaincre de relâcher le lyokoguerrier","imposta la voce di qualcuno che possa convincerlo/la a lasciar andare il Guerriero Lyoko!","utiliza la voz de alguien que pueda convencer al bloqueador para que libere al Guerrero de Lyoko","użyj głosu osoby, która może ją/jego przekonać, aby wypuścić Wojownika Lyoko","");
				AddRow("holdBy", "Hold by:", "Retenu.e par:","Trattenuto/a da:","Bloqueado por:","Zatrzymany przez:","");
				// The Spanish and Polish texts here do not carry the "..." ending that the others
				// have.
				AddRow("generatingConv", "generating conversation...", "génération de conversation...","generando la conversazione...","liberando","uwolnienie","");

				// The phoneBlock_ keys group reasons by a shared prefix, with French words after
				// it. Each is a separate row found only by its full key.
				AddRow("phoneBlock_chantage", "blackmail", "chantage","ricatto","chantaje","szantaż","");
				AddRow("phoneBlock_heuredecolle", "hour of detention", "heure de colle","ora di punizione","hora de castigo","godzina szlabanu","");
				AddRow("phoneBlock_potdecolle", "clingy", "pot-de-colle","pedinando","incordio","natręt","");
				AddRow("phoneBlock_convocation", "meeting", "convocation","convocazione dal preside","reunión","spotkanie","");
				AddRow("phoneBlock_sortiescolaire", "school trip", "sortie scolaire","gita scolastica","excursión","wycieczka szkolna","");
				AddRow("phoneBlock_partVacances", "prepare for vacation", "part en vacances","preparazione per le vacanze","de vacaciones","jedzie na wakacje","");
				AddRow("phoneBlock_corveesmaison", "clean-up chores", "corvées de nettoyage","pulizia della stanza","tareas de limpieza","obowiązek sprzątania","");
				AddRow("oneWordPowerPlant", "powerplant", "centrale","centrale","central","elektrownia","");
				AddRow("forum", "forum", "forum","forum","foro","forum","");
				AddRow("autoDiary", "automated diary", "journal automatisé","diario automatizzato","diario automatizado","automatyczny dziennik","");
				AddRow("audioRecordings", "audio recordings", "enregistrements audio","registrazioni audio","grabaciones de audio","nagrania audio","");
				AddRow("fenlerenInUse", "rttp is being used", "fenleren en cours d'utilisation","è stato lanciato il ritorno al passato","vuelta al pasado en uso","używany jest powrót do przeszłości","");
			#endregion

			
			// The text ends with "from" / "de" and no token, so the name that follows is appended
			// outside this table.
			AddRow("hint", "Some advice from", "Un conseil de", "Un suggerimento da", "Un consejo de", "Rada od","");
			AddRow("loadingComplete", "loading complete", "chargement terminé", "caricamento completato", "carga completada","ładowanie zakończone","");
			AddRow("continuer", "continue", "continuer", "continuare", "continuar", "kontynuuj","");
			// "clickToContinue" and "pingou_clickToContinue" further down hold near-identical
			// texts. The second is capitalised in every column, and they are stored as two
			// separate rows.
			AddRow("clickToContinue", "click to continue", "cliquez pour continuer", "clicca per continuare","haz click para continuar","kliknij aby kontynuować","");
			AddRow("clickToStart", "click to start", "cliquez pour commencer", "Clicca per iniziare","haz clic para empezar","kliknij aby rozpocząć","");
			AddRow("memoryCacheStorage", "memory cache storage", "stockage cache mémoire", "accumulo memoria cache", "almacenamiento de memoria en caché","magazyn pamięci podręcznej","");


			#region mapping
				// The mapping keys follow "do" + object + "_" + action, as in "doItem_take" or
				// "doElevator_open". Because keys are compared exactly, the object's capital
				// letter and the underscore must both be present.
				AddRow("doItem_take", "take", "prendre", "Prendi","coger","weź","");
				AddRow("doItem_leave", "leave", "laisser", "Lascia","dejar","zostaw","");

				AddRow("doElevator_open", "open", "ouvrir", "Apri","abrir","otwórz","");
				AddRow("doElevator_close", "close", "fermer", "Chiudi","cerrar","zamknij","");
				AddRow("doElevator_lock", "lock", "verrouiller", "Blocca","bloquear","zablokuj","");
				AddRow("doElevator_unlock", "unlock", "déverrouiller", "Sblocca","desbloquear","odblokuj","");
				// The level keys end in 0 to 3 while their texts show floors "(0)" to "(-3)".
				// "doElevator_level_" + 2 returns the row reading "scanners (-2)", and any number
				// above 3 logs an error. The Italian text here keeps a trailing space.
				AddRow("doElevator_level_0", "cathedral (0)", "cathédrale (0)", "Ingresso (0) ","catedral (0)","hala (0)","");
				AddRow("doElevator_level_1", "laboratory (-1)", "laboratoire (-1)", "Laboratorio (-1)","laboratorio (-1)","laboratorium (-1)","");
				AddRow("doElevator_level_2", "scanners (-2)", "scanners (-2)", "Scanner (-2)","escáneres (-2)","skanery (-2)","");
				AddRow("doElevator_level_3", "supercomputer (-3)", "supercalculateur (-3)", "Supercomputer (-3)","superordenador (-3)","superkomputer (-3)","");
				AddRow("doElevator_call", "call", "appeler", "Richiama","llamar","wezwij","");

				// The doSelect_ keys all start with "select a" in English, followed by the item.
				// Each item has its own row, and there is no key for the bare "select".
				AddRow("doSelect_scCircuit", "select a quantum circuit", "choisir un circuit quantique", "seleziona un circuito quantico","seleccionar un circuito cuántico","wybierz obwód kwantowy","");
				AddRow("doSelect_cd", "select a cd", "choisir un cd", "seleziona un cd","seleccionar un cd","wybierz płytę cd","");
				AddRow("doSelect_chip", "select a chip", "choisir une puce", "seleziona un chip","seleccionar un chip","wybierz chip","");
				AddRow("doSelect_usbKey", "select a usb key", "choisir une clef usb", "seleziona una chiavetta USB","seleccionar un almacenamiento usb","wybierz pendrive","");
				AddRow("doSelect_personalItem", "select a personal item", "choisir un objet personnel", "seleziona un oggetto personale","seleccionar un objeto personal","wybierz przedmiot osobisty","");

				AddRow("doSc_lock", "lock", "verrouiller", "Blocca","bloquear","zablokuj","");
				AddRow("doSc_unlock", "unlock", "deverrouiller", "Sblocca","desbloquear","odblokuj","");
				AddRow("doSc_open", "open", "ouvrir", "Apri","abrir","otwórz","");
				AddRow("doSc_close", "close", "fermer", "Chiudi","cerrar","zamknij","");
				AddRow("doSc_shrink", "lower pillar", "abaisser la colonne", "Abbassa la colonna","bajar pilar","obniż kolumnę","");
				AddRow("doSc_unshrink", "raise pillar", "élever la colonne", "Solleva il pilastro","subir pilar","podwyższ kolumnę","");

				AddRow("doPasswordDoor_unlock", "unlock", "déverrouiller", "Sblocca","desbloquear","odblokuj","");

				// The doAsk_ texts are phrased as spoken lines with their own punctuation per
				// language, such as "?" in English and "¿...?" in Spanish.
				AddRow("doAsk_follow", "follow me", "suis-moi", "Seguimi","sígueme","idź za mną","");
				AddRow("doAsk_stopFollowing", "wait here", "attends ici", "Aspetta qui","espera aquí","czekaj tutaj","");
				AddRow("doAsk_whatToDo", "what should I do?", "que dois-je faire ?", "Cosa dovrei fare? ","¿qué debería hacer?","co mam zrobić?","");
				AddRow("doAsk_howAreYou", "how are you?", "comment ça va ?", "Come stai? ","¿cómo estás?","jak leci?","");


				AddRow("OLD_sc",	"enable supercomputer sleep mode","activer la mise en veille du sc","Abilita la modalità sospensione del Supercomputer","activar modo reposo del superordenador","włącz tryb uśpienia superkomputera","");
			#endregion



			// Keys and texts cross here: "coeur" gives English "heart", while "core" further down
			// gives French "coeur". Looking up by the French word returns a different row than
			// looking up by its meaning.
			AddRow("coeur", "heart", "coeur","nucleo","núcleo","serce","");
			AddRow("domeBridge", "bridge", "pont","ponte","puente","most","");
			AddRow("domeVoid", "void", "vide","vuoto","vacío","przepaść","");
			AddRow("domeVoidSouth", "void south", "vide sud","vuoto sud","vacío sur","przepaść południe","");
			AddRow("domeBridge_old", "celestial dome", "voute céleste","cupola celeste","cúpula celestial","kopuła","");
			AddRow("domeVoid_old", "celestial void", "vide céleste","vuoto celeste","vacío celestial","przepaść w kopule","");
			AddRow("garageSkid", "skid garage", "garage skid","hangar","hangar del skid","garaż skida","");
			AddRow("arena", "arena", "arena","arena","arena","arena","");
			AddRow("clef", "key", "clef","chiave","llave","klucz","");
			AddRow("coreLyoko_old", "core of Lyoko", "coeur de lyoko","nucleo di Lyoko","núcleo de Lyoko","serce Lyoko","");
			AddRow("core", "core", "coeur","nucleo","núcleo","rdzeń","");
			// "coreLyoko" holds "core (upper)" and "coreDown" holds "core (down)". The pair share
			// the parenthesised pattern but not a common key stem.
			AddRow("coreLyoko", "core (upper)", "coeur (haut)","nucleo (sopra)","núcleo (arriba)","rdzeń (wyżej)","");
			AddRow("coreDown", "core (down)", "coeur (bas)","nucleo (sotto) ","núcleo (abajo)","rdzeń (niżej)","");
			AddRow("coreTeleporter", "teleporter", "téléporteur","teletrasporto","transportador","transporter","");
			AddRow("interfaceXana", "interface", "interface","interfaccia","interfaz","interfejs","");
			AddRow("southPole", "south pole", "pôle sud","polo sud","polo sur","biegun południowy","");
			AddRow("northPole", "north pole", "pôle nord","polo nord","polo norte","biegun północny","");
			AddRow("elevator", "elevator", "ascenseur","ascensore","ascensor","winda","");
			AddRow("elevatorMalfunction", "elevator is malfunctioning", "malfonction du monte-charge","L'ascensore è danneggiato","el ascensor está fallando","winda jest uszkodzona","");
			AddRow("elevatorMoving", "elevator is moving", "monte-charge en mouvement","L'ascensore è in movimento","ascensor en movimiento","winda jest w ruchu","");
			AddRow("elevatorLocked", "elevator locked", "monte-charge bloqué","L'ascensore è bloccato","ascensor bloqueado","winda jest zablokowana","");
			// This key mixes camel case with an underscore ("elevatorDoor_AlreadyInUse") and must
			// be typed exactly.
			AddRow("elevatorDoor_AlreadyInUse", "door already in use", "porte déjà en utilisation","porta già in uso","puerta ya en uso","drzwi już w użyciu","");
			AddRow("doorAreOpened", "doors are opened", "portes ouvertes","le porte sono aperte ","la puerta está abierta","drzwi już otwarte","");
			AddRow("elevatorAlreadyAtLevel", "elevator already at this level", "monte-charge déjà à ce niveau","L'ascensore è già su questo piano ","ascensor ya en la planta","winda jest już na tym poziomie","");

			AddRow("tunnelSector", "tunnel", "tunnel","tunnel","túnel","tunel","");
			// "tunnelSectorShort" holds the single letter "t" in every column. It is a short form
			// of "tunnelSector", stored separately.
			AddRow("tunnelSectorShort", "t", "t","t","t","t","");
			AddRow("vmapToLyoko", "vmap configured on lyoko", "vmap configurée sur lyoko","vmap configurata su Lyoko","mapa virtual enfocado en Lyoko","mapa wirtualna skonfigurowana na lyoko","");
			AddRow("vmapToSkid", "vmap configured on skidbladnir", "vmap configurée sur le skidbladnir","vmap configurata sulla Skidbladnir","mapa virtual enfocado en el Skidbladnir","mapa wirtualna skonfigurowana na skidbladnira","");


			
			// "skidOnHold" here and "skidWaitInBetween" further down hold identical texts, under
			// different keys.
			AddRow("skidOnHold", "on hold", "en attente","in attesa","en espera","oczekiwanie","");
			AddRow("additiveCap", "additive cap", "cap additif","Angolazione aggiuntiva","rumbo aditivo","dodatkowy kurs","");
			AddRow("helixSpeed", "helix speed", "vitesse hélices","Velocità dell'elica","velocidad hélices","prędkość śruby","");
			AddRow("displayRing", "ring display", "affichage anneau","visualizzazione ad anello","mostrar anillo","wyświetlanie obręczy","");

			AddRow("talk", "talk", "discuter","parla","hablar","rozmawiaj","");
			AddRow("listen", "listen", "écouter","ascolta","escuchar","słuchaj","");

			AddRow("moveelement", "move", "déplacer","sposta","mover","przenieś","");
			AddRow("districttravel", "change district", "changer de quartier","cambio quartiere","cambiar de barrio","zmień dzielnicę","");
			AddRow("wakeup", "wake up", "réveiller","sveglia","despertar","obudź","");
			AddRow("setuplaptop", "set up laptop", "installer le portable","sistema il portatile","sacar el portátil","wyjmij laptopa","");
			AddRow("observe", "observe", "observer","osserva","observar","obserwuj","");

			AddRow("skidTeleport", "teleportation", "translation", "Teletrasporto","teletransporte","teleportacja","");
			AddRow("midnight", "Midnight", "Minuit", "Mezzanotte","Medianoche","Północ","");
			AddRow("dawn", "Dawn", "Lever du Soleil", "Alba","Alba","Wschód słońca","");
			// Each time of day has a full key and a SHORT key, for example "dawn" and "dawnSHORT".
			// Some short texts abbreviate with periods ("L.Soleil"), and others equal the full
			// text, so a SHORT text is not always shorter.
			AddRow("dawnSHORT", "Dawn", "L.Soleil", "Alba","Alba","Wschód","");
			AddRow("earlyMorning", "Early Morning", "Début de Matinée", "Primo Mattino","Mañana temprana","Wczesny ranek","");
			AddRow("earlyMorningSHORT", "E.Morning", "D.Matinée", "P.Mattino","Mañana t.","Wcz. ranek","");
			AddRow("morning", "Morning", "Matinée", "Mattina","Media mañana","Poranek","");
			// "morningSHORT" equals "morning" in English and French, while the Spanish short form
			// "M. mañana" abbreviates it. Whether a short form differs is decided per column.
			AddRow("morningSHORT", "Morning", "Matinée", "Mattina","M. mañana","Poranek","");
			AddRow("lateMorning", "Late Morning", "Fin de Matinée", "Tarda Mattinata","Mañana","Późny ranek","");
			AddRow("lateMorningSHORT", "L.Morning", "F.Matinée", "T.Mattinata","Mañana","Póź. ranek","");
			AddRow("midday", "Midday", "Midi", "Mezzogiorno","Mediodía","Południe","");
			AddRow("middaySHORT", "Midday", "Midi", "Mezzogiorno","Mediodía","Południe","");
			AddRow("earlyAfternoon", "Early Afternoon", "Début d'Aprèm", "Primo Pomeriggio","Tarde","Wczesne popołudnie","");
			AddRow("earlyAfternoonSHORT", "E.Afternoon", "D.Aprèm", "P.Pomeriggio","Tarde","Wcz. popołudnie","");
			AddRow("afternoon", "Afternoon", "Aprèm", "Pomeriggio","Media tarde","Popołudnie","");
			AddRow("afternoonSHORT", "Afternoon", "Aprèm", "Pomeriggio","M. tarde","Popołudnie","");
			AddRow("lateAfternoon", "Late Afternoon", "Fin d'Aprèm", "Tardo Pomeriggio","Atardecer","Późne popołudnie","");
			AddRow("lateAfternoonSHORT", "L.Afternoon", "F. Aprèm", "T.Pomeriggio","Atardecer","Póź. popołudnie","");
			AddRow("dusk", "Dusk", "Coucher du Soleil", "Tramonto","Ocaso","Zachód słońca","");
			AddRow("duskSHORT", "Dusk", "C.Soleil", "Tramonto","Ocaso","Zachód","");
			AddRow("earlyEvening", "Early Evening", "Début de Soirée", "Prima Serata","Tarde-noche","Wczesny wieczór","");
			AddRow("earlyEveningSHORT", "E.Evening", "D.Soirée", "P.Serata","Tarde-noche","Wcz. wieczór","");
			AddRow("evening", "Evening", "Milieu de Soirée", "Sera","Noche","Wieczór","");
			AddRow("eveningSHORT", "Evening", "M.Soirée", "Sera","Noche","Wieczór","");
			AddRow("lateEvening", "Late Evening", "Fin de Soirée", "Notte","Noche cerrada","Późny wieczór","");
			// The English short text "Late Evening" is the same as the full one, while French
			// abbreviates to "F.Soirée". A caller wanting the compact label still gets the full
			// English words.
			AddRow("lateEveningSHORT", "Late Evening", "F.Soirée", "Notte","Noche c.","Póź. wieczór","");
			AddRow("skidGoingToTunnel", "tunnel", "tunnel", "tunnel","túnel","tunel","");
			AddRow("skidGoingToGarage", "garage", "garage", "hangar","hangar","garaż","");
			// "skidGoingToGarageOnEnter" holds the same texts as "skidGoingToGarage" above, as a
			// separate row.
			AddRow("skidGoingToGarageOnEnter", "garage", "garage", "hangar","hangar","garaż","");
			AddRow("skidGoingToPassage", "passage", "passage", "passaggio","pasadizo del núcleo","przejście","");
			AddRow("skidGoingToTower", "tower", "tour", "torre","torre","wieża","");
			AddRow("skidGoingToSea", "sea", "mer", "mare","mar","morze","");
			AddRow("skidEnteringGarage", "enter garage", "entrer garage", "entra nell'hangar","entrar al hangar","wleć do garażu","");
			AddRow("skidEnteringWorld", "enter world", "entrer monde", "entra nel mondo","entrar al mundo","wpłyń do świata","");
			AddRow("skidEnteringHub", "take hub", "emprunter hub", "entra nell'hub","usar hub","wejdź do węzła","");
			AddRow("skidEnteringTunnel", "take tunnel", "emprunter tunnel", "entra nel tunnel","usar túnel","wejdź do tunelu","");
			AddRow("skidEnteringPassage", "take passage", "emprunter tunnel", "entra nel passaggio","usar pasadizo","wejdź do przejścia","");
			AddRow("skidLeavingGarage", "exit garage", "sortie garage", "esci dall'hangar","salir del hangar","wyleć z garażu","");
			AddRow("skidLeavingWorld", "exit", "sortir", "esci dal mondo","salir","wyjdź","");
			AddRow("skidLeavingPassage", "exit", "sortir", "esci dal passaggio","salir","wyjdź","");
			AddRow("skidLeavingHub", "exit", "sortir", "esci dall'hub","salir","wyjdź","");
			AddRow("skidLeavingTower", "leave", "éloigner", "allontanati","salir","odleć","");
			AddRow("skidLeavingSea", "elevating", "élévation", "affioramento","elevar","wznoszenie","");
			// Three keys hold "align" in English, and the Polish texts differ between them
			// ("podpłyń" twice, "podleć" once). Each key keeps its own wording.
			AddRow("skidReachingHub", "align", "aligner", "avvicinati","alinear","podpłyń","");
			AddRow("skidReachingWorld", "align", "aligner", "avvicinati","alinear","podpłyń","");
			AddRow("skidReachingTower", "align", "aligner", "avvicinati","alinear","podleć","");
			AddRow("skidAligning", "aligning", "alignement", "avvicinamento","alineando","zbliżanie się","");
			AddRow("skidDivingRecon", "retrieve", "recupérer", "recuperare","recuperar","przywołaj","");
			AddRow("skidDivingSea", "dive", "plongée", "immersione","sumergir","zanurz","");
			// "skidCompleteDive" and "skidDivingSea" both give "dive" in English, French and
			// Polish, and differ in Italian.
			AddRow("skidCompleteDive", "dive", "plongée", "immergendosi","sumergir","zanurz","");
			AddRow("skidEmergeSea", "emerge", "emerge mer", "emersione","emerger","wynurz","");
			AddRow("skidRebalancing", "rebalancing", "ré-équilibrage", "riacquista equilibrio","reequilibrando","wyrównywanie","");
			AddRow("skidRebalance", "rebalance", "ré-équilibrer", "bilanciamento","reequilibrar","wyrównaj","");
			AddRow("skidWaitInBetween", "on hold", "en attente", "in attesa","en espera","oczekiwanie","");
			AddRow("skidAUTO_TurnToLyoko", "auto rotation", "auto rotation", "auto-rotazione","rotación automática","","");

			AddRow("useHelix", "turbohelix on", "turbohélices on", "Turboelica on","hélice turbo on","włącz turbośrubę","");
			AddRow("stopUseHelix", "turbohelix off", "turbohélices off", "Turboelica off","hélice turbo off","wyłącz turbośrubę","");
			AddRow("dock", "dock", "arrimer", "ormeggio","amarrar","zadokuj","");
			AddRow("undock", "undock", "désarrimer", "disormeggio","desamarrar","oddokuj","");
			AddRow("virtualConnexion", "virtual connection", "connexion virtuelle", "connessione virtuale","conexión virtual","połączenie wirtualne","");
			AddRow("nextStep", "Next Step", "Etape suivante", "Passo seguente","Siguiente paso","Następny krok","");


			AddRow("login", "login", "identification", "Identificazione", "inicio de sesión", "logowanie", "");
			AddRow("createLogin", "Create a login", "Créer un identifiant", "Crea un login","Crear un usuario", "Utwórz login", "");
			AddRow("newaccount", "creating new account...", "creation d'un nouveau compte...", "Creazione di un nuovo account...", "creando nueva cuenta...", "tworzenie nowego konta...", "");
			AddRow("initLayout", "initializing layout...", "initialisation du layout...", "Inizializzando l'interfaccia...", "inicializando diseño de interfaz...", "inicjalizowanie interfejsu...", "");
			AddRow("installPrograms", "installing programs...", "installation des programmes...", "Installando programmi...", "instalando programas...", "instalowanie programów...", "");
			AddRow("installNativePrograms", "installing native programs...", "installation des programmes natifs...", "Installando programmi nativi...", "instalando programas nativos...", "instalowanie programów natywnych...", "");
			AddRow("installAProgram", "installing program...", "installation du programme...", "Installando programma...", "instalando programa...", "instalowanie programu...", "");
			AddRow("install", "installation", "installation", "Installazione", "instalación", "instalacja", "");
			AddRow("burnAcederom", "burning cd...", "gravure du cd...", "Masterizzazione del cd...", "grabando cd...", "wypalanie cd...", "");
			AddRow("burning", "burning", "gravure", "Masterizzazione", "grabando", "wypalanie", "");
			AddRow("readyToBurn", "ready to burn", "prêt à graver", "Pronto per la masterizzazione", "listo para grabar", "gotowe do wypalenia", "");
			AddRow("waitingForSyncData", "waiting for data synchronization", "en attente de la synchronisation des données", "In attesa per la sincronizzazione dei dati", "esperando a la sincronización de datos", "oczekiwanie na synchronizację danych", "");

			// "waitDataSyncShort" holds a compact colon form of the message under
			// "waitingForSyncData" above. The two are independent rows.
			AddRow("waitDataSyncShort", "wait: datasync", "attente: sync. data", "aspetta per: sincr. dati", "espera: sinc. datos", "czekaj: sync. danych", "");
			

			#region pingou
				AddRow("pingou_winner", "Winner!", "Bravo!", "Vittoria!", "¡Has ganado!", "Wygrywasz!", "");
				AddRow("pingou_gameOver", "Game Over!", "Perdu!", "Sconfitta!", "¡Has perdido!", "Koniec Gry!", "");
				// The pingou_ keys repeat shared texts under their own prefix.
				// "pingou_clickToStart" and "clickToStart" are separate rows that differ in
				// capitalisation.
				AddRow("pingou_clickToContinue", "Click to continue", "Cliquez pour continuer", "Clicca per continuare", "Haz clic para continuar", "Kliknij, aby kontynuować", "");
				AddRow("pingou_clickToStart", "Click to start", "Cliquez pour commencer", "Clicca per iniziare", "Haz clic para empezar", "Kliknij, aby rozpocząć", "");
				AddRow("pingou_highscore", "high scores", "classement", "Record", "Récords", "Tablica rekordów", "");
				AddRow("pingou_tryAgain", "Try again", "Essaye encore", "Prova ancora", "Prueba de nuevo", "Spróbuj ponownie", "");
				// "[X]" leads every column, before the word for attempts.
				AddRow("pingou_attempts", "[X] attempts left", "[X] tentatives restantes", "[X] tentativi rimasti", "[X] intentos restantes", "[X] pozostałych podejść", "");
			#endregion


			AddRow("rassemblementAC", "gathering com cards...", "rassemblement des cartes com","radunando le tessere di comunicazione...","reuniendo tarjetas com","zbieranie komunikatorów...","");
			AddRow("lockAC", "attaching com cards...", "accrochage des cartes com","collegando le tessere di comunicazione...","bloqueando tarjetas com","łączenie komunikatorów...","");
			AddRow("missionCompleted", "Mission completed", "Mission terminée","Missione completata","Misión completada","Misja ukończona","");
			AddRow("missionNeedsCompletion", "mission needs to be completed", "la mission doit être terminée","la missione deve essere completata","la misión necesita ser completada","misja musi zostać ukończona","");
			AddRow("limitedTime", "time limited", "temps limité", "Tempo limitato","Tiempo limitado","ograniczony czas","");

			AddRow("blocNeedsMission", "Start a mission to give instructions", "Démarrez une mission pour donner des instructions", "Inizia una missione per dare istruzioni", "Inicia una misión para dar instrucciones", "Rozpocznij misję, aby wydawać polecenia", "");
			AddRow("noInstructionToGive", "No instructions to give", "Aucune instruction a donner", "Non ci sono istruzioni da dare", "No hay instrucciones que dar", "Brak poleceń\u00A0do wydania", "");

			AddRow("saveFKeys", "save shortcuts", "sauvegarder raccourcis", "Salva le scorciatoie da tastiera","guardar atajos de teclado","Zapisz skróty klawiszowe","");
			// "save" here is capitalised, unlike "savegame" earlier, and its Italian and Spanish
			// texts are nouns ("Salvataggio", "Guardado").
			AddRow("save", "Save", "Sauvegarde", "Salvataggio","Guardado","Zapisz","");
			AddRow("options", "Options", "Options", "Opzioni","Opciones","Opcje","");

			AddRow("temporaryAlly", "Temporary ally", "Allié temporaire", "Alleato temporaneo","Aliado temporal","Tymczasowy sojusznik","");
			AddRow("teamMembers", "Team members", "Membres de l'équipe", "Membri della squadra","Miembros del equipo","Członkowie drużyny","");
			// "teamMembersAndAlly" is written out in full rather than joined from "teamMembers"
			// and "temporaryAlly". An edit to either of those rows is not carried into this one.
			AddRow("teamMembersAndAlly", "Team members + Temporary ally", "Membres de l'équipe + Allié temporaire", "Membri della squadra + Alleato temporaneo","Miembros del equipo + Aliado temporal","Członkowie drużyny + Tymczasowy sojusznik","");
			
			AddRow("launchMission", "Launch a mission", "Lancer une mission", "Avvia una missione","Comenzar la misión","Rozpocznij misję","");
			AddRow("create", "Create", "Créer", "Creazione","Crear","Utwórz","");
			// "launch" holds "Launch" and "launchMission" two rows above holds the full phrase.
			// Neither is composed from the other.
			AddRow("launch", "Launch", "Lancer", "Lancio","Lanzar","Start","");

			AddRow("messageReceived", "Message received!", "Message reçu !", "Messaggio ricevuto!","¡Mensaje recibido!","Otrzymano wiadomość!","");
			AddRow("messageNoAnswer", "No answer...", "Pas de réponse...", "Nessuna risposta...","Sin respuesta...","Brak odpowiedzi...","");
			
			AddRow("coreContainsMonsters", "monsters detected in core room", "monstres détectés dans la salle du coeur", "rilevati mostri nella stanza del nucleo", "monstruos detectados en la sala del núcleo", "wykryto potwory w komorze rdzenia","");
			
			AddRow("reparationSkid", "repairing skid", "reparation du skid","riparando la skid","reparando skid","naprawianie skida","");
			AddRow("start", "start", "commencer","avvio","empezar","rozpocznij","");


			#region rackOs
				// The folder_ keys hold short display names with abbreviations such as "Perso."
				// and "Osob.", cut per language.
				AddRow("folder_personalDiary", "Personal Diary","Journal Perso.","Diario personale","Diario personal","Dziennik Osob.","");
				AddRow("folder_aelitaPapers", "Aelita Papers","Papiers Aelita","Documenti di Aelita","Papeles Aelita","Dokum. Aelity","");
				AddRow("drain", "drain", "perte","perdita","drenado","rozład.","");
			#endregion
			

			// "towerCombination", "multiagents" and "metascan" are independent rows; "metascan"
			// stays unchanged except in Polish ("metaskan").
			AddRow("towerCombination", "tower combination", "combinaison de tours","combinazione della torre","combinación torres","łączenie wież","");
			AddRow("multiagents", "multiagents", "multiagents","multiagenti","multiagentes","multiagenty","");
			AddRow("metascan", "metascan", "metascan","metascan","metascan","metaskan","");

			// The skid part keys ("skidHull", "skidShield", "skidModules") share the "skid"
			// prefix, but their texts carry only the part name.
			AddRow("skidHull", "hull", "coque","scafo","casco","kadłub","");
			AddRow("skidShield", "shield", "bouclier","scudo","escudo","tarcza","");
			AddRow("skidModules", "modules", "modules","moduli","módulos","moduły","");
			AddRow("functionalState", "functional state", "état fonctionnel","stato funzionante","estado funcional","stan sprawny","");
			AddRow("damagedState", "damaged state", "état endommagé","stato danneggiato","estado dañado","stan uszkodzony","");


			AddRow("access", "access", "acceder","accedere","acceder","dostęp","");
			AddRow("password", "password", "mot de passe","password","contraseña","hasło","");

			
			// Each source has three keys on one stem: ...Data for the data label, ...Monitor for a
			// short name, and ...Selection for the single object. The stem "train" gives "railway
			// data", "railway" and "train". Since the suffixes are fixed, stem + "Monitor" matches
			// for each of the eight stems.
			AddRow("meteorData", "meteor data", "données météores","dati del meteorite","datos de meteoro","dane meteorytów","");
			AddRow("pylonData", "power grid data", "données réseaux électriques","dati del traliccio","datos de torreta eléctrica","dane sieci energetycznej","");
			AddRow("militarySatData", "spaceforce data", "données forces spatiales","dati dei satelliti","datos de satélites","dane agencji kosmicznej","");
			AddRow("trainData", "railway data", "données ferroviaires","dati dei treni","datos de trenes","dane kolejowe","");
			AddRow("autobusData", "public transport data", "données transport public","dati degli autobus","datos de buses","dane transportu publicznego","");
			AddRow("fighterAircraftData", "airforce data", "données forces aériennes","dati degli aerei","datos de aviones","dane sił powietrznych","");
			AddRow("sismicCenterData", "sismic data", "données sismiques","dati sismici","datos sísmicos","dane sejsmiczne","");
			AddRow("weatherCalculationData", "weather data", "données météorologiques","dati meteorologici","datos meteorológicos","dane pogodowe","");

			AddRow("meteorMonitor", "meteor", "meteores","meteora","meteoro","meteor","");
			AddRow("pylonMonitor", "power grid", "réseau élec.","rete elettrica","red energética","sieć energ.","");
			AddRow("militarySatMonitor", "spaceforce", "f. spatiale","f. spaziale","f. espaciales","ag. kosmiczna","");
			AddRow("trainMonitor", "railway", "ferroviaire","r. ferroviaria","r. ferroviaria","kolej","");
			AddRow("autobusMonitor", "p. transport", "transport p.","trasp. pubblico","trans. público","trans. pub.","");
			AddRow("fighterAircraftMonitor", "airforce", "f. aérienne","f. aerea","f. aéreas","s. powietrz.","");
			AddRow("sismicCenterMonitor", "sismic", "sismique","sismico","sísmico","sejsm.","");
			AddRow("weatherCalculationMonitor", "weather", "meteo","meteorologia","meteorología","pogoda","");

			// "telecomMonitor" has no matching Data or Selection key, so building "telecomData" or
			// "telecomSelection" from the same stem would log an error and return null.
			AddRow("telecomMonitor", "telecom", "telecom","telecom","telecom","telekomunikacja","");

			AddRow("meteorSelection", "meteor", "meteore","meteora","meteoro","meteoryt","");
			AddRow("pylonSelection", "electricity pylon", "pylône électrique","traliccio","torreta eléctrica","słup elektryczny","");
			AddRow("militarySatSelection", "military satellite", "satellite militaire","satellite","satélite militar","satelita wojskowy","");
			AddRow("trainSelection", "train", "train","treno","tren","pociąg","");
			AddRow("autobusSelection", "autobus", "autobus","autobus","bus","autobus","");
			AddRow("fighterAircraftSelection", "fighter aircraft", "avion de chasse","aereo","avión caza","myśliwiec bojowy","");
			AddRow("sismicCenterSelection", "sismic center", "centre sismique","centro sismico","epicentro sísmico","centrum sejsmiczne","");
			AddRow("weatherCalculationSelection", "weather calculation", "calcul meteo","calcolo meteorologico","cálculo meteorológico","obliczenia pogodowe","");

			// "defaut" gives "default" in English. The key has no accent or final letter to match
			// the English word.
			AddRow("defaut", "default", "defaut","default","por defecto","domyślne","");
			AddRow("rue", "street", "rue","strada","calle","ulica","");
			AddRow("impasse", "impasse", "impasse","senza uscita","calle sin salida","impas","");

			// The four search keys all end in "Search" and hold "... search" in English. Their
			// other columns translate the source name.
			AddRow("webSearch", "web search", "recherche web","ricerca web","búsqueda web","przeszukiwanie sieci","");
			AddRow("librarySearch", "library search", "recherche libraire","ricerca libreria","búsqueda biblioteca","przeszukiwanie biblioteki","");
			AddRow("hermitageSearch", "hermitage search", "recherche hermitage","ricera hermitage","búsqueda ermita","przeszukiwanie pustelni","");
			AddRow("archivesSearch", "archives search", "recherche archives","ricerca archivi","búsqueda archivos","przeszukiwanie archiwów","");

			AddRow("spatialAgency", "spatial agency", "agence spatiale","agenzia spaziale","agencia espacial","agencja kosmiczna","");
			AddRow("abandonnedFactory", "abandonned factory island", "île usine abandonnée","fabbrica abbandonata","fábrica abandonada","opuszczona wyspa fabryczna","");
			AddRow("planeControlCenter", "plane control center", "centre de contrôle aérien","centro di controllo aereo","centro de control aéreo","centrum kontroli lotów","");
			AddRow("trainControlCenter", "trains control center", "centre de contrôle ferroviaire","centro di controllo ferroviario","centro de control ferroviario","centrum kontroli kolei","");
			AddRow("busControlCenter", "bus control center", "centre de contrôle bus","centro di controllo bus","centro de control bus","centrum kontroli autobusów","");
			AddRow("powerGridParis", "power grid - ile de france", "réseau électrique - ile de france","traliccio - Ile de France","red energética - Ile de France","sieć energetyczna - ile de france","");
			AddRow("militarySat", "space military satellite", "satellite militaire spatial","satellite spaziale militare","satélite espacial militar","kosmiczny satelita wojskowy","");
			AddRow("hermitageBillancourt", "hermitage billancourt", "","","","","");
			AddRow("kadicAcademyRecords", "kadic academy records", "","","","","");

			AddRow("suggestions", "suggestions", "suggestions","suggerimenti","sugerencias","sugerowane","");
			AddRow("searchSuggestion", "search suggestion", "suggestion de recherche","ricerca suggerimenti","sugerencia de búsqueda","sugestie wyszukiwania","");
			
			AddRow("webDataResearch", "web data research", "recherche de données web","ricerca di dati dal web","búsqueda de datos web","wyszukiwanie danych internetowych","");
			AddRow("succeded", "succeded", "réussie","successo","éxito","zakończono powodzeniem","");
			AddRow("failed", "failed", "échoué","fallimento","fallo","zakończono niepowodzeniem","");
			AddRow("granted", "granted", "autorisé","concesso","concedido","przyznano","");
			AddRow("denied", "denied", "refusé","negato","denegado","odmowa","");
			AddRow("hullVulnerable", "hull at risk", "coque vulnerable","scafo a rischio","casco vulnerable","kadłub podatny na uszkodzenia","");


			AddRow("newAlert", "new alert", "nouvelle alerte","nuovo allarme","nueva alerta","nowy alert","");
			AddRow("alerts", "alerts", "alertes","allarmi","alertas","alerty","");
			AddRow("checking", "checking", "vérification","verificando","comprobando","weryfikowanie","");
			// "[X]" follows a colon at the end of every column.
			AddRow("relaysResult", "network relays connexion: [X]", "connexion des relais réseaux: [X]","rete di connessione dei relè: [X]","conexión red de relés: [X]","połączenie z przekaźnikami sieciowymi: [X]","");
			AddRow("kadicAntenna", "kadic - antenna", "kadic - antenne","kadic - antenna","kadic - antena","kadic - antena","");
			AddRow("slowdown", "slowdown", "ralentissement","rallentamento","ralentizado","spowolnienie","");
			AddRow("relayAlreadyAdded", "relay already added", "relai déjà ajouté","relè già aggiunto","relé ya añadido","przekaźnik już dodany","");
			AddRow("relayXAdded", "relay [X] added", "relai [X] ajouté","relè [X] aggiunto","relé [X] añadido","dodano przekaźnik [X]","");
			AddRow("displayingRelays", "displaying relays...", "affichage des relais...","mostrando relè...","mostrando relés...","wyświetlanie przekaźników...","");
			AddRow("hidingRelays", "hiding relays...", "desaffichage des relais...","nascondendo relè...","ocultando relés...","ukrywanie przekaźników...","");
			AddRow("relayAlreadyAdded", "relay already added", "relai déjà ajouté","relè già aggiunto","relé ya añadido","przekaźnik już dodany","");
			AddRow("cannotAddRelay", "Relay [X] cannot be added: different antenna pulse.", "Le relais [X] ne peut pas être ajouté : pulsation différente de l'antenne.","Il relè [X] non può essere aggiunto: impulso dell'antenna differente.","El relé [X] no puede ser añadido: pulso de antena diferente.","Przekaźnik [X] nie może zostać\u00A0dodany: inna pulsacja anteny.","");
			AddRow("scanPasses", "scan passes", "passes de scan","scansioni eseguite","pasadas de escaneo","wykonanych skanów","");
			AddRow("factionActivity", "activity ([X])", "activité ([X])","attività ([X])","actividad ([X])","aktywność ([X])","");
			AddRow("anyActivity", "any activity", "toute activité","qualsiasi attività","cualquier actividad","dowolna aktywność","");


			AddRow("dataSource", "data source", "source de données","fonte di dati","fuente de datos","źródło danych","");
			AddRow("block", "block", "bloc","blocco","bloque","blok","");
			AddRow("lines", "lines", "lignes","linee","líneas","linii","");
			// The token moves within the sentence: "[X]" follows "found" in English and leads the
			// French and Spanish texts. This is why the count is kept as a token inside each
			// string.
			AddRow("foundXoccurences", "found [X] occurences", "[X] occurences trouvées","trovati [X] eventi","[X] ocurrencias encontradas","znaleziono [X] wystąpień","");
			AddRow("lastEdit", "last edit", "dernier edit","ultima modifica","última edición","ostatnia modyfikacja","");
			AddRow("creation", "creation", "creation","creazione","creación","utworzono","");
			AddRow("empty", "empty", "vide","vuoto","vacío","pusty","");
			AddRow("autoclose", "autoclose", "fermeture automatique","chiusura automatica","cierre automático","automatyczne zamykanie","");

			AddRow("codeBlocks", "codeblocks", "codeblocks","blocchi di codice","bloques-código","bloki-kodu","");
			AddRow("compilationSuccessful", "compilation successful", "compilation réussie","compilazione eseguita","compilación exitosa","kompilacja pomyślna","");
			AddRow("compilationFailed", "compilation failed", "compilation échouée","compilazione fallita","compilación fallida","kompilacja nie powiodła się","");
			AddRow("simulationResult", "simulation result", "resultat simulation","risultato della simulazione","resultado simulación","wynik symulacji","");
			AddRow("mergeResult", "merge result", "resultat merge","risultato della combinazione","resultado combinación","wynik złączenia","");
			AddRow("editInProgress", "edit in progress", "edition en cours","modifica in corso","Edición en curso","w trakcie edycji","");
			AddRow("totalEdits", "total edits", "total editions","modifiche totali","ediciones totales","razem zmian","");
			AddRow("xIssuesLeft", "[X] issues left", "[X] erreurs restantes","[X] errori rimasti","[X] errores restantes","[X] pozostałych błędów","");
			AddRow("simulationFailed", "simulation failed", "simulation échouée","simulazione fallita","simulación fallida","symulacja nie powiodła się","");
			AddRow("simulation", "simulation", "simulation","simulazione","simulación","symulacja","");
			AddRow("exceptionDisabled", "exceptions disabled", "exceptions désactivées","eccezioni disattivate","excepciones desactivadas","wyjątki wyłączone","");
			AddRow("ruleException", "exception to the rule", "exception à la règle","eccezione alla regola","excepción a la regla","wyjątek od reguły","");

			// The texts contain "<u>...</u>" tags written in Unity's rich-text form, plus \"
			// escapes around "[X]". The tags and quotes are stored as ordinary characters in every
			// column.
			AddRow("methodName", "if <u>method name</u> = \"[X]\"", "si <u>nom de la méthode</u> = \"[X]\"","se <u>nome del metodo</u> = \"[X]\"","si <u>nombre del método</u> = \"[X]\"","jeżeli <u>nazwa metody</u> = \"[X]\"","");
			AddRow("methodType", "if <u>method type</u> = \"[X]\"", "si <u>type de la méthode</u> = \"[X]\"","se <u>tipo di metodo</u> = \"[X]\"","si <u>tipo de método</u> = \"[X]\"","jeżeli <u>typ metody</u> = \"[X]\"","");
			AddRow("blockType", "if <u>codeblock type</u> = \"[X]\"", "si <u>type du codeBlock</u> = \"[X]\"","se <u>tipo di blocco di codice</u> = \"[X]\"","si <u>tipo de bloque-código</u> = \"[X]\"","jeżeli <u>typ bloku kodu</u> = \"[X]\"","");
			AddRow("blockContains", "if <u>codeblock</u> contains \"[X]\"", "si <u>codeBlock</u> contient \"[X]\"","se <u>blocco di codice</u> contiene \"[X]\"","si <u>bloque-código</u> contiene = \"[X]\"","jeżeli <u>blok kodu</u> zawiera \"[X]\"","");
			AddRow("submethod", "sub method", "sous méthode","sub metodo","sub método","submetoda","");
			AddRow("exemple", "example", "exemple","esempio","ejemplo","przykład","");
			AddRow("exemples", "examples", "exemples","esempi","ejemplos","przykłady","");
			AddRow("correctionExamples", "correction examples", "exemples de correction","esempi di correzione","ejemplos de corrección","przykłady korekcji","");
			AddRow("codeEditing", "code editing", "édition de code","modifica del codice","edición de código","edycja kodu","");
			AddRow("programmingRules", "programming rules", "règles de programmation","regole di programmazione","reglas de programación","zasady programowania","");
			AddRow("listOfCodeBlockNames", "list of codeblocks names", "liste des noms de codeBlocks","lista dei nomi dei blocchi di codice","lista de nombres de bloques de código","lista nazw bloków kodu","");
			AddRow("listOfMethods", "list of frequently erroneous methods", "liste des méthodes fréquemment erronées","lista dei metodi frequentemente errati","lista de métodos frecuentemente erróneos","lista najczęściej błędnych metod","");
			AddRow("codeStructure", "code structure", "structure de code","struttura del codice","estructura del código","struktura kodu","");
			AddRow("methodStructure", "method structure", "structure de méthode","struttura del metodo","estructura del método","struktura metody","");
			AddRow("codeEditingRules", "code editing rules", "règles d'édition de code","regole per la modifica del codice","reglas de edición de código","zasady edycji kodu","");
			AddRow("isAutoscrolling", "auto. scrolling", "défilement auto.","scorrimento auto.","desplazamiento automático","automatyczne przewijanie","");

			AddRow("clockStop", "stop", "stop","fermati","parar","zatrzymaj","");
			AddRow("clockWait", "wait", "attendre","aspetta","esperar","czekaj","");
			AddRow("waitInPosition", "Wait in position", "Attendre sur place", "aspetta in posizione","Esperar en este sitio","Zaczekaj na miejscu","");
			AddRow("wait", "Pass the time", "Passer le temps", "lascia scorrere il tempo","Pasar el tiempo","Spędzaj czas","");
			AddRow("fastTravel", "Fast travel", "Déplacement rapide", "viaggio rapido","movimiento rápido","Szybka podróż","");
			AddRow("destinationChoice", "destination choice", "choix de la destination", "scelta della destinazione","elección de destino","wybór miejsca docelowego","");
			AddRow("locChoice", "place selection", "choix du lieu", "scelta del posto","elección de lugar","wybór lokalizacji","");

			// Each "plan...Session" key has a matching "...SessionTitle" key further down holding
			// the short heading. "planStudySession" gives "Plan a study session" and
			// "planStudySessionTitle" gives "Study".
			AddRow("planStudySession", "Plan a study session", "Planifier une session d'étude", "pianifica una sessione di studio","Planificar una sesión de estudio","Zaplanuj sesję\u00A0nauki","");
			AddRow("planCodeSession", "Plan a coding session", "Planifier une session de codage", "pianifica una sessione di programmazione","Planificar una sesión de programación","Zaplanuj sesję programowania","");
			AddRow("planResearchSession", "Plan a research session", "Planifier une session de recherche", "pianifica una sessione di ricerca","Planificar una sesión de investigación","Zaplanuj sesję researchu","");
			AddRow("planNeuralDiveSession", "Plan a neural dive session", "Planifier une session de plongée neurale", "pianifica una sessione di immersione neuronale","Planificar una sesión de buceo neural","Zaplanuj sesję nurkowania neuronowego","");

			AddRow("planNeuralDiveSessionTitle", "Neural Dive", "Plongée Neurale", "Immersione Neuronale", "Buceo Neural", "Nurkowanie Neuronowe","");
			AddRow("planMissionTitle", "Mission", "Mission", "Missione", "Misión", "Misja","");
			AddRow("planStudySessionTitle", "Study", "Étude", "Studia", "Estudiar", "Ucz się","");
			AddRow("planCodeSessionTitle", "Code", "Codage","Programma","Programar","Programuj","");
			AddRow("planResearchSessionTitle", "Research", "Recherche","Ricerca","Investigar","Rób research","");
			AddRow("choose", "Choose", "Choisir","Scegli","Elegir","Wybierz","");
			AddRow("investigate", "Investigate", "Enquêter","Indaga","Investigar","Zbadaj","");
			AddRow("workSession", "Work session", "Session de travail","Sessioni di lavoro","Sesión de trabajo","Sesja pracy","");

			AddRow("subjects", "Subjects", "Sujets","Soggetti","Asuntos","Tematy","");
			AddRow("newAgendaMarker", "New Agenda Marker", "Nouveau marqueur agenda","Nuova agenda a punti","Nuevo marcador de agenda","Nowy znacznik terminarza","");
			AddRow("agendaMarker", "Agenda Marker", "Marqueur agenda","Agenda a punti","Marcador agenda","Znacznik terminarza","");

			AddRow("bookFound", "Book found!", "Livre trouvé !", "Libro trovato!","¡Libro encontrado!","Znaleziono książkę!","");
			AddRow("bookStudyCompleted", "Book study completed!", "Étude de livre completée !", "Studio del libro completato!","¡Estudio del libro completado!","Studiowanie książki zakończone!","");
			AddRow("codeCompleted", "Programing finished!", "Programmation terminée !", "Programmazione terminata!","¡Programación terminada!","Programowanie zakończone!","");
			AddRow("fileRecovered", "File recovered!", "Fichier restauré !", "File ripristinato!","¡Archivo restaurado!","Plik odzyskany!","");
			AddRow("holovisEntry", "Holoviz entry added!", "Entrée Holoviz ajoutée !", "Info Holoviz aggiunta!","¡Entrada del Holoviz añadida!","Dodano wpis Holowizji!","");
			
			// The activity_ keys share one prefix, and "activity_none" holds a sentence rather
			// than a class name.
			AddRow("activity_classroom", "various class", "cours varié", "lezioni varie","varias clases","różne zajęcia","");
			AddRow("activity_schoolTrip", "school trip", "sortie scolaire", "gita scolastica","excursión","wycieczka szkolna","");
			AddRow("activity_sportClass", "sport class", "cours de sport", "lezione di educazione fisica","clase de educación física","zajęcia sportowe","");
			AddRow("activity_scienceClass", "science class", "cours de SVT", "lezione di scienze","clase de ciencias","zajęcia przyrodnicze","");
			AddRow("activity_civicClass", "civics class", "cours d'éducation civique", "lezione di ed.civica","clase de educación cívica","zajęcia społeczne","");
			AddRow("activity_detention", "hours de detention", "heures de colle", "ore di punizione","horas de castigo","kara po lekcjach","");
			AddRow("activity_concert", "concert", "concert", "concerto","concierto","koncert","");
			AddRow("activity_geographyClass", "history and geography class", "cours d'histoire-géo", "lezione di storia e geografia","clase de geografía e historia","lekcja historii i geografii","");
			AddRow("activity_frenchClass", "french class", "cours de français", "lezione di francese","clase de francés","lekcja francuskiego","");
			AddRow("activity_englishClass", "english class", "cours d'anglais", "lezione di inglese","clase de inglés","lekcja angielskiego","");
			AddRow("activity_mathClass", "math class", "cours de maths", "lezione di matematica","clase de matemáticas","lekcja matematyki","");
			AddRow("activity_none", "no activity planned", "aucune activité prévue", "nessuna attività programmata","sin actividades previstas","brak zaplanowanej aktywności","");

			AddRow("nationality", "Nationality", "Nationalité", "Nazionalità","Nacionalidad","Narodowość","");
			AddRow("name", "Name", "Nom", "Nome","Nombre","Imię","");
			AddRow("project", "Project", "Projet", "Progetto","Proyecto","Projekt","");
			AddRow("projects", "Projects", "Projets", "Progetti","Proyectos","Projekty","");
			AddRow("status", "Status", "Statut","Stato","Estatus","Status","");
			AddRow("typeP", "Type", "Type", "Tipologia","Tipo","Typ","");
			AddRow("assignation", "Assignation", "Assignation", "Assegnazione","Asignación","Przydział","");
			AddRow("accessRights", "Access Rights", "Droits d'Accès","Diritti di Accesso","Derechos de acceso","Prawa dostępu","");

			AddRow("onSite", "On Site", "Sur Site","Nel Sito","En el sitio","Na miejscu","");
			AddRow("employed", "Employed", "Employé","Dipendente","Empleado","Pracownik","");
			AddRow("retired", "Retired", "Retraite","Pensionato","Retirado","Na emeryturze","");
			AddRow("resigned", "Resigned", "Démission","Rassegnato","Dimitido","Zrezygnował/a","");
			AddRow("evicted", "Evicted", "Viré","Sfrattato","Explusado","Zwolniony/a","");
			AddRow("classified", "Classified", "Classifié","Classificato","Clasificado","Utajniony/a","");
			AddRow("validated", "Validated", "Validé","Validato","Validado","Zweryfikowany/a","");

			// The numbered keys run from "level0" to "level4", each holding "Level n" or its
			// translation. A key built from a number outside 0 to 4 logs an error and returns
			// null.
			AddRow("level0", "Level 0", "Niveau 0","Livello 0","Nivel 0","Poziom 0","");
			AddRow("level1", "Level 1", "Niveau 1","Livello 1","Nivel 1","Poziom 1","");
			AddRow("level2", "Level 2", "Niveau 2","Livello 2","Nivel 2","Poziom 2","");
			AddRow("level3", "Level 3", "Niveau 3","Livello 3","Nivel 3","Poziom 3","");
			AddRow("level4", "Level 4", "Niveau 4","Livello 4","Nivel 4","Poziom 4","");

			// These domain rows are capitalised in every column, unlike most single-word rows.
			AddRow("health", "Health", "Santé","Salute","Salud","Zdrowie","");
			AddRow("communications", "Communications", "Communications","Comunicazioni","Comunicaciones","Komunikacja","");
			AddRow("education", "Education", "Education","Edicazione","Educación","Edukacja","");
			AddRow("transports", "Transports", "Transports","Trasporti","Transportes","Transport","");
			AddRow("energy", "Energy", "Energie","Energia","Energía","Energia","");
			AddRow("infrastructure", "Infrastructure", "Infrastructures","Instrastruttura","Infraestructuras","Infrastruktura","");
			AddRow("aeronautical", "Aeronautical", "Aeronautique","Aeronautica","Aeronáutica","Aeronautyka","");
			AddRow("aerospatial", "Aerospatial", "Aerospatial","Aerospaziale","Aeroespacial","Aerokosmonautyka","");

			AddRow("restrictedAccess", "Restricted Access", "Accès Restreint","Accesso ristretto","Acceso restringido","Ograniczony dostęp","");
			
			AddRow("computerBoot", "Boot", "Démarrage","Avvio","Arranque","Rozruch","");

			AddRow("upDownKey", "up/down keys", "touches haut/bas","tasti su/giù","teclas arriba/abajo","strzałki góra/dół","");
			AddRow("leftKey", "left key", "touche gauche","tasto sinistro","tecla izquierda","strzałka w lewo","");
			AddRow("returnKey", "return key", "touche entree","tasto invio","tecla enter","klawisz enter","");
			AddRow("shutdown", "shutdown", "éteindre","spegnimento","apagar","wyłącz","");
			AddRow("scrolling", "scrolling", "defilement","scorrimento","desplazamiento","przewijanie","");

			AddRow("signContract", "sign contract", "signer contrat","Firmare contratto","firmar contrato","podpisz kontrakt","");
			AddRow("accessProject", "access project", "accéder projet","Accedere progetto","acceder proyecto","dostęp do projektu","");
			AddRow("selectAction", "select action", "sélectionner action","Selezionare azione","seleccionar acción","wybierz akcję","");
			AddRow("selectCategory", "select category", "sélectionner categorie","Selezionare categoria","seleccionar categoría","wybierz kategorię","");

			AddRow("scStatus", "supercomputer status", "statut du supercalculateur","stato supercomputer","estado del superordenador","status superkomputera","");
			AddRow("organization", "organization", "organisation","organizzazione","organización","organizacja","");
			AddRow("legal", "legal", "légal","legale","legal","dokumenty prawne","");
			AddRow("security", "security", "sécurité","sicurezza","seguridad","bezpieczeństwo","");
			AddRow("simulations", "simulations", "simulations","simulazioni","simulaciones","symulacje","");
			AddRow("execution", "execution", "exécution","esecuzione","ejecución","wykonanie","");

			// Key "contracts" is plural, but its texts are the singular "main contract".
			AddRow("contracts", "main contract", "contrat principal","contratto principale","contrato principal","główny kontrakt","");
			AddRow("budgets", "budgets", "budgets","costi","presupuestos","budżet","");
			// "teamReport" holds "psychological reports", a different wording from the key.
			AddRow("teamReport", "psychological reports", "rapports psychologiques","rapporti psicologici","informes psicológicos","raporty psychologiczne","");
			AddRow("cameras", "cameras", "caméras","videocamere","cámaras","kamery","");
			AddRow("mainframe", "mainframe", "ordinateur central","elaboratore centrale","ordenador central","mainframe","");
			AddRow("labDoor", "laboratory door", "porte du laboratoire","porta del laboratorio","puerta de laboratorio","drzwi laboratorium","");
			AddRow("scDoor", "supercomputer door", "porte du supercalculateur","porta del supercomputer","puerta del superordenador","drzwi superkomputera","");
			AddRow("nuclearBattery", "nuclear battery", "batterie nucléaire","batteria nucleare","batería nuclear","bateria nuklearna","");
			AddRow("circuits", "quantum circuits", "circuits quantiques","circuiti quantici","circuitos cuánticos","układy kwantowe","");
			AddRow("turbines", "turbines", "turbines","turbine","turbinas","turbiny","");
			AddRow("healthStability", "stability", "stabilité","stabilità","estabilidad","stabilność","");

			AddRow("chapterInDev", "in development", "en cours de développement","in sviluppo","en desarrollo","w trakcie tworzenia","");
			AddRow("moreInfo", "More Info", "Plus d'informations","Maggiori informazioni","Más información","Więcej informacji","");
			
			AddRow("itemRetrieved", "item retrieved", "objet récupéré","oggetto recuperato","objeto recogido","odzyskano przedmiot","");
			AddRow("itemGiven", "item given", "objet remis","oggetto consegnato","objeto entregado","otrzymano przedmiot","");

			// "[X]" follows "mode:" in every column; only the word for "mode" changes.
			AddRow("macroModeX", "mode: [X]", "mode: [X]","modalità: [X]","modo: [X]","tryb: [X]","");
			AddRow("lineEditing", "line editing", "edition de ligne","editor di riga","edición de línea","edycja linii","");
			AddRow("lineSelection", "line selection", "selection de ligne","selezione di riga","selección de línea","zaznaczenie linii","");
			AddRow("lineObservation", "observation (no line to select)", "observation (aucune ligne à selectionner)","osservazione (non ci sono righe da selezionare)","observación (no hay líneas para seleccionar)","wyświetlanie (brak linii do wyboru)","");
			AddRow("codeblockSelection", "codeblock selection", "sélection de codeBlock","selezione del blocco-codice","selección de bloque-código","zaznaczenie bloku kodu","");
			AddRow("codeblockMerge", "codeblock data correction", "correction des données de codeBlock","correzione dati del blocco-codice","corrección datos bloque-código","korekcja danych bloku kodu","");

			AddRow("objectivesBar", "display the objectives", "afficher les objectifs","mostra gli obiettivi","mostrar objetivos","pokaż cele","");
			AddRow("alertsBar", "display the alerts", "afficher les alertes","mostra gli allarmi","mostrar alertas","pokaż alerty","");

			AddRow("learnRun", "run", "courir","correre","correr","bieganie","");
			AddRow("learnMove", "move around", "se déplacer","muoversi","moverse","poruszanie się","");


			// "smsFromXold" and "smsFromX" both carry "[X]" but use different wording ("sms from
			// [X]" and "From: [X]"). They are separate rows, and the choice between them is the
			// caller's.
			AddRow("smsFromXold", "sms from [X]", "sms de [X]","sms da [X]","sms de [X]","sms od [X]","");
			AddRow("smsReceived", "sms received", "sms reçu","sms ricevuto","sms recibido","odebrano SMS-a","");
			AddRow("smsFromX", "From: [X]", "De : [X]","Da: [X]","De: [X]","Od: [X]","");


			AddRow("basicDescription", "Basic description", "Description basique", "Descrizione Basilare","Descripción básica","Podstawowy opis","");
			AddRow("prologue", "Prologue", "Prologue", "Prologo","Prólogo","Prolog","");
			// "enhancedRTTP" and "enhancedRTTP_full" share English and French texts. The Italian,
			// Spanish and Polish columns of the _full key spell out the longer phrase.
			AddRow("enhancedRTTP", "Enhanced RTTP", "FENLEREN Amélioré", "RTTP Potenziato","RTTP Mejorada","Ulepszony RTTP","");
			AddRow("enhancedRTTP_full", "Enhanced RTTP", "FENLEREN Amélioré", "Ritorno al Passato Potenziato","Vuelta al Pasado Mejorada","Ulepszony Powrót do Przeszłości","");
			
			AddRow("videoPlaybackStopped", "playback stopped", "lecture arrêtée","riproduzione interrotta","reproducción detenida","odtwarzanie zatrzymane","");
			AddRow("pause", "pause", "pause","pausa","pausa","pauza","");

			AddRow("shutdownAsk", "shutdown?", "arrêter ?","Spegnere?","¿Apagar?","wyłączyć?","");
			// The texts hold "<color=white>" tags in Unity's rich-text form. The letters inside
			// them stay "Y" and "N" in every column, even where the words are "oui", "sì" or
			// "tak".
			AddRow("shutdownAskAnswer", "(<color=white> Y </color>) yes / (<color=white> N </color>) no", "(<color=white> Y </color>) oui / (<color=white> N </color>) non","(<color=white> Y </color>) sì /  (<color=white> N </color>) no","(<color=white> Y </color>) sí / (<color=white> N </color>) no","(<color=white> Y </color>) tak / (<color=white> N </color>) nie","");

			AddRow("autobusRoute", "Total route", "Trajet total","Percorso totale","Trayecto total","Całkowita trasa","");
			AddRow("tvCreature", "TV Creature", "Créature Télévisuelle","Creatura televisiva","Criatura TV","Potwór Telewizyjny","");

			// "stateTitle" ends with a colon in each column; the states below are separate words,
			// not joined to it here.
			AddRow("stateTitle", "state:", "état :","stato:","estado:","stan:","");
			AddRow("stateProtected", "protected", "protégé","protetto","protegido","chronione","");
			AddRow("stateWorking", "working", "fonctionnel","in funzione","funcional","działające","");
			AddRow("stateDestroyed", "destroyed", "détruit","distrutto","destruido","zniszczone","");

			AddRow("holovizSystem", "Holoviz system", "Système Holoviz","Sistema Holoviz","Sistema Holoviz","System Holowizji","");
			AddRow("fileCorrupted", "file corrupted", "fichier corrompu","file corrotto","archivo corrupto","plik uszkodzony","");
			AddRow("memoryLimit", "memory limit", "limite mémoire","limite di memoria","límite de memoria","limit pamięci","");
			// "codeBlockSimSuccess" and "codeBlockSaveSuccess" use the same "subject: result"
			// colon layout in every column.
			AddRow("codeBlockSimSuccess", "codeblocks simulation: success", "simulation des codeblocks : réussi","simulazione blocchi di codice: successo","simulación de bloques de código: éxito","symulacja bloków kodu: powodzenie","");
			AddRow("successfulSimMissing", "missing successful simulation", "simulation réussie manquante","simulazione riuscita assente","falta una simulación exitosa","brak pomyślnej symulacji","");
			AddRow("codeBlockSaveSuccess", "codeblocks structure: saved", "structure des codeblocks : sauvegardée","struttura blocchi di codice: salvata","estructura de bloques de código: guardado","struktura bloków kodu: zapisano","");

			AddRow("nextSurge", "surge", "surtension","sovratensione","sobretensión","przepięcie","");
			AddRow("locChipsFail", "faulty chips", "puces défaillantes","chip difettosi","chips defectuosos","wadliwe chipy","");
			AddRow("locChipsAllOk", "functional chips", "puces fonctionnelles","chip funzionali","chips funcionales","funkcjonalne chipy","");

			AddRow("tidyUpWardrobe", "tidy up", "ranger les affaires","riordina","ordenar","posprzątaj","");
			AddRow("missingMaterKey", "missing MaterKey", "materKey manquante","MaterKey mancante","MaterKey ausente","brakujący MaterKey","");


			#region SCdata
			AddRow("computingPower", "computing power", "puissance de calcul","potenza di calcolo","potencia de cálculo","moc obliczeniowa","");
			AddRow("missingData", "missing data", "données manquantes","dati mancanti","datos ausentes","brakujące dane","");
			AddRow("mergeData", "merge", "fusionner","unificazione","fusionar","złącz","");
			
			AddRow("inspiration", "inspiration", "inspiration","ispirazione","inspiración","inspiracja","");
			AddRow("vitality", "vitality", "vitalité","vitalità","vitalidad","witalność","");
			AddRow("discretion", "discretion", "discretion","discrezione","discreción","dyskrecja","");
			AddRow("profile", "profile", "profil","profilo","perfil","profil","");
		
			AddRow("BodyMassIndex", "body mass index", "indice de masse corporelle","indice di massa corporea","índice de masa corporal","wskaźnik masy ciała","");
			AddRow("RestingHeartRate", "resting heart rate", "fréquence cardiaque (repos)","frequenza cardiaca (riposo)","frecuencia cardiaca en reposo","tętno spoczynkowe","");
			AddRow("BoneMineralDensity", "bone mineral density", "densité minérale osseuse","densità minerale ossea","densidad mineral ósea","gęstość mineralna kości","");
			AddRow("WaistToHipRatio", "waist to hip ratio", "rapport taille/hanche","rapporto vita-fianchi","ratio caderas-cintura","obwód talia/biodra","");
			AddRow("BodyGrowthCurve", "body growth curve", "courbe de croissance corporelle","curva di crescita corporea","curva de crecimiento corporal","krzywa wzrostu ciała","");

			// The CMD keys hold a short form per language of the full-name key above.
			// "BodyMassIndexCMD" gives "bmi" in English and "imc" in French, so the abbreviation
			// depends on the column chosen.
			AddRow("BodyMassIndexCMD", "bmi", "imc","imc","imc","bmi","");
			AddRow("RestingHeartRateCMD", "rhr", "fcr","fcr","fcr","tsp","");
			AddRow("BoneMineralDensityCMD", "bmd", "dmo","dmo","dmo","gmk","");
			// The abbreviations differ between every column except Polish against English: "whr",
			// "rth", "rvf", "rcc", "otb". Each column is typed separately.
			AddRow("WaistToHipRatioCMD", "whr", "rth","rvf","rcc","otb","");
			AddRow("BodyGrowthCurveCMD", "bgc", "ccc","ccc","ccc","kwc","");
			#endregion


			AddRow("voiceNotFound", "voice not found", "voix introuvable","voce non trovata", "voz no encontrada", "nie odnaleziono głosu","");
			// "[X]" comes after the colon in each column.
			AddRow("currentQuantityX", "Current quantity: [X]", "Quantité actuelle : [X]", "Quantità corrente: [X]", "Cantidad actual: [X]", "Aktualna ilość: [X]", "");
			AddRow("today", "today", "aujourd'hui","oggi","hoy","dzisiaj","");
			AddRow("warriorprincess", "The Warrior Princess", "La Princesse Guerrière", "La Principessa Guerriera", "La Princesa Guerrera", "Wojownicza Księżniczka","");

			#region wardrobe
			// The wardrobe region has three rows. "systemHackGC" holds a sentence, separate from
			// "systemHack" and "glyphcodes".
			AddRow("systemHack", "system hack", "contournement système","hack del sistema", "puenteo del sistema", "hackowanie systemu","");
			AddRow("glyphcodes", "glyphcodes", "glyphcodes","codici glifo", "códigos glifo", "glifkody","");
			AddRow("systemHackGC", "use of glyphcodes bypassed", "utilisation des glyphcodes obsolète", "utilizzo dei glifo aggirato", "uso de códigos glifo omitido", "pominięto użycie glifkodów","");
			#endregion
			
			AddRow("extraction", "extraction", "extraction","estrazione","extracción","rozpakowywanie","");

			AddRow("focusSpeedBoost", "speed boost", "boost vitesse","aumento velocità", "velocidad extra", "boost do prędkości","");
			// The "+ 1" is literal text in each column, and the Polish text writes "+1" without a
			// space.
			AddRow("focusBattleTurn", "turn + 1", "tour + 1","turno + 1", "turno + 1", "tura +1","");

			AddRow("skidCaptain", "captain", "capitaine","capitano/a", "capitán/a", "kapitan","");

			AddRow("dedicatedWindow", "dedicated window", "fenêtre dédiée","finestra dedicata", "ventana dedicada", "dedykowane okno","");
			// "terminal" here and "RK_Terminal" earlier hold the same English and French texts
			// under different keys.
			AddRow("terminal", "terminal", "terminal","terminale", "terminal", "terminal","");
			
			AddRow("noData", "no data", "aucune donnée","nessun dato","no hay datos","brak danych","");

			// The three materKey... rows share a stem and differ in their suffix. The English and
			// French columns write "mater key" as two words.
			AddRow("materKeyUnxanafie", "unxanaficaing mater key", "mater key dexanatifiante","chiave di materializzazione dexanificazione","clave de materialización dexanificadora","odxanafikowywujący materKey","");
			AddRow("materKeyResurrection", "resurrection mater key", "mater key resurrection","chiave di materializzazione resurrezione","clave de materialización resurrectora","wskrzeszający materKey","");
			AddRow("materKeySim", "simulated mater key", "mater key simulée","chiave di materializzazione simulata","clave de materialización simulada","symulowany materKey","");

			AddRow("catalogue", "catalogue", "catalogue", "catalogo","catálogo","katalog","");

			AddRow("towerLoading", "tower loading", "chargement tour", "caricamento torre", "carga de torre", "doładowanie wieży", "");

			// Last row added; after construction its index is one less than Rows.Count. Any row
			// added later through AddRow takes the next index.
			AddRow("saveFolder", "game save folder", "dossier de sauvegardes", "cartella dei salvataggi", "carpeta de guardados", "folder zapisów gry", "");
		}

		/// <summary>
		/// Returns the Row stored under the given key, or null. It searches rowIDs for the key and
		/// reads Rows at the same index, relying on AddRow having kept both lists in step. For
		/// example, GetRow("fr") finds index 1 and returns Rows[1].
		/// </summary>
		public Row GetRow (string in_RowString)
		{
			// Starts as null so the not-found branch can return it directly. A caller gets null
			// rather than an exception for an unknown key, and must check it before use.
			Row row = null;
			// Contains scans the key list from the start, and IndexOf below scans it again, so a
			// hit costs two linear passes. The comparison is ordinal and case-sensitive. A null
			// key matches nothing here, since none is added as null in the constructor.
			if (!rowIDs.Contains(in_RowString))
			{
				// Logs through Unity's Debug.LogError with the key in quotes, so a typo shows in
				// the log. A null key concatenates as an empty string, and the message then shows
				// empty quotes.
				Debug.LogError("\"" + in_RowString + "\" is not a member of the \"Words\" IDs enumeration.");
				return row;
			}
			// IndexOf returns the first position of the key, which is also the position of its Row
			// because AddRow appends to both lists in the same call. If the lists have drifted
			// apart, for instance through the public setter, a found index past the end of Rows
			// throws ArgumentOutOfRangeException here.
			row = Rows[rowIDs.IndexOf(in_RowString)];
			return row;
		}

		/// <summary>
		/// Appends the key and a new Row built from the same seven strings, keeping both lists the
		/// same length. It checks nothing: a repeated ID adds a second entry, and GetRow's IndexOf
		/// will always resolve to the earlier one. It is public, so rows can be added to the shared
		/// instance after construction.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			// The key is added before the Row is constructed. If the Row constructor threw, rowIDs
			// would hold one key more than Rows, and GetRow for that key would index past the end
			// of Rows. The arguments go to Row in the order ID, en, fr, it, es, pl, pt.
			rowIDs.Add(ID);
			Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

		/// <summary>
		/// Empties both lists together so they stay paired. The constructor never runs again for
		/// the shared instance, so after this every GetRow logs an error and returns null until
		/// rows are re-added with AddRow.
		/// </summary>
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}

		/// <summary>
		/// Reading Instance touches NestedDB.instance. The runtime initialises that field once, on
		/// first access, so the first caller pays for building every row, and all callers share one
		/// Words object and its lists.
		/// </summary>
		public static Words Instance { get {return NestedDB.instance;} }
		/// <summary>
		/// Private nested holder whose only member is the static instance. Because only Instance
		/// refers to it, the table is not built until Instance is first read.
		/// </summary>
		class NestedDB
		{
			// Explicit static constructor to tell C# compiler
			// not to mark type as beforefieldinit
			static NestedDB()
			{
			}

			/// <summary>
			/// Runs the private constructor during NestedDB's type initialisation. readonly keeps
			/// the reference fixed, but the lists inside stay changeable through the public fields,
			/// AddRow and ClearRows.
			/// </summary>
			internal static readonly Words instance = new Words();
		}
	}
}
