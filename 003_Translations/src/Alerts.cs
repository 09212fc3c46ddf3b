/*
 * Keeps a fixed table of alert texts and hands out rows by a string ID. Each row has an ID and six
 * text columns. The private constructor fills the table once through AddRow, which appends the ID
 * to rowIDs and a matching Row to Rows at the same index. GetRow finds the ID's position in rowIDs
 * and returns the Row at that position in Rows, or logs a Unity error and returns null when the ID
 * is absent. The shared instance comes from Instance, which reads a static field of the nested
 * NestedDB class, so the runtime's type initialization builds the table instead of callers.
 * ClearRows empties both lists together so their positions stay aligned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
	// Token: 0x020002DE RID: 734
	public sealed class Alerts : DB
	{
		// Token: 0x1700045B RID: 1115
		// (get) Token: 0x06000D13 RID: 3347 RVA: 0x0006EBE0 File Offset: 0x0006CDE0
		// (set) Token: 0x06000D12 RID: 3346 RVA: 0x0006EBD6 File Offset: 0x0006CDD6
		public List<string> rowIDs
		{
			// Returns the backing list itself, not a copy, so callers that add or remove IDs
			// through it change the same list GetRow searches.
			get
			{
				return _rowIDs;
			}
			// Replaces the whole ID list. GetRow maps an ID's position in this list to the same
			// position in Rows, so a list assigned here must match Rows entry by entry. Otherwise
			// lookups return another ID's Row or index past the end of Rows.
			set
			{
				this._rowIDs = value;
			}
		}

		// Token: 0x06000D14 RID: 3348 RVA: 0x0006EBE8 File Offset: 0x0006CDE8
		private Alerts()
		{
			// NestedDB is the only caller of this private constructor, so these AddRow calls run
			// once for the shared instance. The Rows and _rowIDs field initializers run before
			// this body, which is why AddRow can append straight away. Each call passes the ID and
			// then six texts in the order en, fr, it, es, pl, pt, and every call here passes an
			// empty string for pt. Order matters: the n-th call puts its ID at index n-1 of rowIDs
			// and its Row at the same index of Rows.
			this.AddRow("alertTowerActivated", "Tower activated!", "Tour activée !", "Torre attiva!", "¡Torre activada!", "Wieża aktywowana!", "");
			// This row and the next have identical texts but separate IDs. GetRow matches the
			// exact ID string, so alertCoreAttacked and alertCoreDrained each need their own row
			// and resolve to two distinct Row objects.
			this.AddRow("alertCoreAttacked", "Monsters approaching Lyoko's Core room!", "Monstres en approche de la salle du Coeur !", "Dei mostri si stanno avvicinando alla stanza del nucleo di Lyoko!", "¡Monstruos aproximándose al Núcleo de Lyoko!", "Potwory zbierają się w komorze Rdzenia Lyoko!", "");
			this.AddRow("alertCoreDrained", "Monsters approaching Lyoko's Core room!", "Monstres en approche de la salle du Coeur !", "Dei mostri si stanno avvicinando alla stanza del nucleo di Lyoko!", "¡Monstruos aproximándose al Núcleo de Lyoko!", "Potwory zbierają się w komorze Rdzenia Lyoko!", "");
			// Same pairing as the two rows above: alertSkidAttacked and alertSkidDrained share
			// every text but are looked up separately.
			this.AddRow("alertSkidAttacked", "Monsters approaching Skidbladnir!", "Monstres en approche du Skidbladnir!", "Dei mostri si stanno avvicinando alla Skidbladnir!", "¡Monstruos aproximándose al Skidbladnir!", "Potwory zbliżają się do Skidbladnira!", "");
			this.AddRow("alertSkidDrained", "Monsters approaching Skidbladnir!", "Monstres en approche du Skidbladnir!", "Dei mostri si stanno avvicinando alla Skidbladnir!", "¡Monstruos aproximándose al Skidbladnir!", "Potwory zbliżają się do Skidbladnira!", "");
			this.AddRow("alertTrapFront", "A Lyokowarrior got trapped into the frontier", "Un Lyokoguerrier s'est retrouvé.e piégé.e dans la frontière", "Un Guerriero Lyoko è intrappolato nella frontiera", "Un Guerrero de Lyoko se ha quedado atrapado en la frontera", "Wojownik Lyoko został uwięziony na granicy", "");
			this.AddRow("alert_devirtLw", "Devirtualize all Lyokowarriors", "Dévirtualiser les lyokoguerriers", "Devirtualizza tutti i Guerrieri Lyoko", "Desvirtualiza a todos los Guerreros de Lyoko", "Dewirtualizuj wszystkich Wojowników Lyoko", "");
			// A row whose texts are all dashes is still registered. GetRow for alertDESCR_devirtLw
			// therefore returns a Row instead of logging the not-a-member error and returning
			// null.
			this.AddRow("alertDESCR_devirtLw", "-", "-", "-", "-", "-", "");
			this.AddRow("alert_saveFrontierLw", "Get lyokowarrior(s) out of frontier", "Sortir le(s) lyokoguerrier(s) de la frontière", "Porta il/i Guerriero/i Lyoko fuori dalla frontiera", "Saca a los Guerreros de Lyoko de la frontera", "Wydostań Wojownika/Wojowników z granicy", "");
			this.AddRow("alert_findScrambledNavskid", "Find back scrambled signal navskid(s)", "Retrouver le(s) navskid(s) au signal brouillé", "Ritrova il/i segnale/i danneggiato/i della/e Navskid", "Encuentra la señal dañada de los navskids perdidos", "Odszukaj zakłócone sygnały navskidów/navskida", "");
			this.AddRow("alert_useRttp", "Use RTTP to repair damages.", "Utiliser le FENLEREN pour reparer les dommages.", "Lancia il ritorno al passato per riparare i danni", "Usa la Vuelta al Pasado para arreglar los daños", "Użyj powrotu do przeszłości, aby naprawić zniszczenia", "");
			this.AddRow("alert_useRttpMeteor", "Stop the meteor fall with the RTTP.", "Arrêter la chute du météore avec le FENLEREN.", "Impedisci lo schianto del meteorite con il RTTP", "Detén la caída del meteorito con una Vuelta al Pasado.", "Zapobiegnij zderzeniu z meteorytem używając Powrotu do Przeszłości.", "");
			this.AddRow("alert_defendCore", "Defend the core of Lyoko (Monsters)", "Défendre le coeur de Lyoko (Monstres)", "Proteggi il nucleo di Lyoko (Mostri)", "Defiende el núcleo de Lyoko (Monstruos)", "Broń rdzenia Lyoko (Potwory)", "");
			this.AddRow("alert_defendCoreAnthozoa", "Defend the core of Lyoko (Anthozoa)", "Défendre le coeur de Lyoko (Anthozoa)", "Proteggi il nucleo di Lyoko (Anthozoa)", "Defiende el núcleo de Lyoko (Anthozoa)", "Broń rdzenia Lyoko (Anthozoa)", "");
			this.AddRow("alert_defendSkid", "Defend Skidbladnir (Monsters)", "Défendre le Skidbladnir (Monstres)", "Proteggi la Skidbladnir (Mostri)", "Defiende el Skidbladnir (monstruos)", "Broń Skidbladnira (Potwory)", "");
			// This row repeats the texts of alert_defendSkid above under a different ID, so either
			// row's text can be changed without touching the other.
			this.AddRow("alert_defendSkidReplika", "Defend Skidbladnir (Monsters)", "Défendre le Skidbladnir (Monstres)", "Proteggi la Skidbladnir (Mostri)", "Defiende el Skidbladnir (monstruos)", "Broń Skidbladnira (Potwory)", "");
			this.AddRow("alert_defendSkidScyphozoa", "Defend Skidbladnir (Scyphozoa)", "Défendre le Skidbladnir (Méduse)", "Proteggi la Skidbladnir (Scyphozoa)", "Defiende el Skidbladnir (Scyphozoa)", "Broń Skidbladnira (Scyfozoa)", "");
			this.AddRow("alert_defendSkidKalamar", "Defend Skidbladnir (Kalamar)", "Défendre le Skidbladnir (Kalamar)", "Proteggi la Skidbladnir (Kalamar)", "Defiende el Skidbladnir (Kalamar)", "Broń Skidbladnira (Kalmar)", "");
			this.AddRow("alert_escapeSkidFromWorld", "Escape the Skidbladnir", "Faire s'échapper le Skidbladnir", "Fai fuggire la Skidbladnir", "Escapa en el Skidbladnir", "Ucieknij ze Skidbladnirem", "");
			this.AddRow("alert_lwInMaze", "Find the key of the maze", "Trouver la clef du labyrinthe", "Trova la chiave del labirinto", "Encontrar la llave del laberinto", "Znajdź\u00A0klucz do labiryntu", "");
			this.AddRow("alert_deactivateLyokoTower", "Deactivate Xana's Tower", "Désactiver la tour activée par Xana", "Disattiva la torre attivata da Xana", "Desactiva la torre de X.A.N.A.", "Dezaktywuj wieżę Xany", "");
			this.AddRow("alert_destroyLyokoTower", "Destroy Xana's Tower", "Détruire la tour activée par Xana", "Distruggi la torre attivata da Xana", "Destruye la torre de X.A.N.A.", "Zniszcz wieżę\u00A0Xany", "");
			this.AddRow("alert_deactivateReplikaTower", "[Optional] Deactivate Xana's Replika Tower", "[Optionel] Désactiver la tour de Replika activée par Xana", "[Facoltativo] Disattiva la torre di Xana nella replika", "[Opcional] Desactiva la torre activada por X.A.N.A. en la Replika", "[Opcjonalne] Dezaktywuj wieżę Xany w Replice", "");
			this.AddRow("alert_destroyReplika", "-", "-", "-", "-", "-", "");
			this.AddRow("alert_repairSc", "Stabilize the Supercomputer", "Stabiliser le Supercalculateur", "Stabilizza il Supercomputer", "Estabiliza el superordenador", "Ustabilizuj Superkomputer", "");
			this.AddRow("alert_aelitaEvenSaferTower", "Move Aelita to a safer shelter", "Déplacer Aelita dans un abri plus sûr", "Porta Aelita in un rifugio più sicuro", "Mueve a Aelita a un refugio más seguro", "Przenieś\u00A0Aelitę\u00A0do bezpieczniejszego schronienia", "");
			this.AddRow("alert_aelitaGuardianCaptured", "Save Aelita from the Guardian", "Sauver Aelita du Gardien", "Salva Aelita dal Guardiano", "Salva a Aelita del Guardián", "Uwolnij Aelitę od Strażnika", "");
			this.AddRow("alert_aelitaGuardianCapturedNoChip", "Find Aelita", "Trouver Aelita", "Trova Aelita", "Encuentra a Aelita", "Znajdź\u00A0Aelitę", "");
			this.AddRow("alert_sectorBeingDestroyed", "Protect from sector destruction", "Protéger de la destruction de territoire", "Proteggiti dalla distruzione del settore", "Protégete de la destrucción del sector", "Zapobiegnij zniszczeniu sektora", "");
			this.AddRow("alert_lwStuckInScanner", "Liberate trapped Lyokowarriors", "Libérer les lyokoguerriers coincés", "Libera i Guerrieri Lyoko intrappolati", "Libera a los Guerreros de Lyoko atrapados", "Uwolnij uwięzionych Wojowników Lyoko", "");
			// This ID is added again further down with different texts. AddRow does no duplicate
			// check, so both pairs are appended. GetRow uses IndexOf, which stops at the first
			// match, so a lookup of this ID returns the row added here.
			this.AddRow("alert_reconnectLyoko", "Reconnect the interface to Lyoko", "Reconnecter l'interface à Lyoko", "Riconnetti l'interfaccia a Lyoko", "Reconecta la interfaz a Lyoko", "Podłącz ponownie interfejs do Lyoko", "");
			this.AddRow("alert_issueOn5thSector", "Investigate Sector 5 issue", "Enquêter sur une anomalie du 5e Territoire", "Indaga l'anomalia nel settore 5", "Investiga el problema en el Sector 5", "Zbadaj problem w Sektorze 5", "");
			this.AddRow("alert_stabilizeLwHealth", "Stabilize Lyokowarrior's health", "Stabiliser la santé du LyokoGuerrier", "Stabilizza la salute del Guerriero Lyoko", "Estabiliza la salud del Guerrero de Lyoko", "Ustabilizuj zdrowie Wojownika Lyoko", "");
			this.AddRow("alert_surviveAssaults", "Survive to assaults", "Survivre aux assauts", "Sopravvivi agli assalti", "Sobrevivir a los asaltos", "Przetrwaj ataki", "");
			this.AddRow("alert_protectDiaryDecypher", "Protect diary decyphering", "Protéger le decryptage du journal", "Proteggi la decodificazione del diario", "Protege el descifrado del diario", "Chroń odszyfrowywanie dziennika", "");
			this.AddRow("alert_aelitaSafeTower", "Move Aelita to a safe tower", "Déplacer Aelita à l'abri dans une tour", "Porta Aelita in una torre sicura", "Mueve a Aelita a una torre segura", "Przenieś Aelitę do bezpiecznej wieży", "");
			this.AddRow("alert_incompleteDna", "Incomplete DNA", "ADN Incomplet", "DNA incompleto", "ADN incompleto", "Niekompletne DNA", "");
			this.AddRow("alert_aelitaTempXanafied", "Save Aelita from temporary Xanafication", "Sauver Aelita de sa xanatification temporaire", "Salva Aelita dalla xanificazione temporanea", "Salva a Aelita de la xanificación temporal", "Uratuj Aelitę przed tymczasową Xanafikacją", "");
			this.AddRow("alert_storyLyokoNoATK", "Complete virtual world objectives", "Compléter les objectifs du monde virtuel", "Completa gli obiettivi nel mondo virtuale", "Completa los objetivos del mundo virtual", "Zrealizuj cele w świecie wirtualnym", "");
			// Second row for an ID already added above. The earlier call is the 31st, at index 30,
			// and this one is the 40th, at index 39. IndexOf returns 30, so GetRow hands back
			// Rows[30], and the texts stored at index 39 are never returned by GetRow.
			this.AddRow("alert_reconnectLyoko", "Re-establish connection to Lyoko", "Ré-établir la connexion à Lyoko", "Ristabilisci la connessione a Lyoko", "Re-establecer la conexión con Lyoko", "Połącz się ponownie z Lyoko", "");
			// The alertDESCR_ prefix has no meaning inside this class. Like every other row, these
			// rows are found only by their exact full ID string.
			this.AddRow("alertDESCR_crisisLockdown", "You can't exit the factory or speed up time while there's a mission active.", "Impossible de quitter l'usine ou d'accélérer le temps tant qu'une mission est en cours.", "non puoi uscire dalla fabbrica o accelelare il tempo quando c'è una missione attiva.", "No puedes salir de la fábrica o acelerar el tiempo durante una misión", "Nie możesz opuścić fabryki ani przyspieszyć czasu, podczas gdy misja jest aktywna.", "");
			// A row with every text empty is kept so that its ID resolves. GetRow then returns a
			// Row built from empty strings instead of null.
			this.AddRow("alertDESCR_aelitaGuardianCaptured", "", "", "", "", "", "");
			this.AddRow("alertDESCR_aelitaGuardianCapturedNoChip", "", "", "", "", "", "");
			// The \n escapes put line breaks inside a single text, so one row holds a multi-line
			// text and no extra rows are needed per line.
			this.AddRow("alertDESCR_saveFrontierLw", "Send a LW to the upper platform of a way tower or to the interface of Sector 5.\nUse the 'Use interface' action.\nAelita will perform the task faster than anyone else.", "Envoyez un LG sur la plateforme supérieure d'une tour ou devant l'interface du 5e territoire.\nUtilisez l'action 'Utiliser interface'\nAelita est la plus rapide pour ce genre d'action.", "Invia un GL alla piattaforma superiore di una torre o all'interfaccia del settore 5.\nUtilizza l'azione 'Recupera dati'.\nAelita sarà molto più rapida di qualsiasi altro GL.", "Envía a un Guerrero de Lyoko a la plataforma superior de una torre de paso o a la interfaz del Sector 5.\nUsa la acción \"Recuperar datos\".\nAelita realizará la tarea mucho más rápido que cualquier otro.", "Wyślij WL na górna platformę wieży przejścia lub do interfejsu w sektorze 5.\nUżyj akcji \"Odzyskaj dane\".\nAelita wykona te zadanie szybciej niż pozostali.", "");
			// alertDESCR_useRttp and the next ID, alertDESCR_useRttpMeteor, carry identical texts
			// in every column but stay separate keys.
			this.AddRow("alertDESCR_useRttp", "Once tower is deactivated, launch a return to the past:\nrttp\n-/ rttp.exe\n-/ rttp.now", "Dès que la tour est désactivée, lancez un retour vers le passé:\nfenleren\n-/ fenleren.exe\n-/ fenleren.now", "Una volta che la torre è stata disattivata, lancia il ritorno al passato:\nrttp\n-/ rttp.exe\n-/ rttp.now", "Una vez la torre está desactivada, lanza una vuelta al pasado:\nrttp\n-/ rttp.exe\n-/ rttp.now", "Po dezaktywowaniu wieży, uruchom powrót do przeszłości:\nrttp\n-/ rttp.exe\n-/ rttp.now", "");
			this.AddRow("alertDESCR_useRttpMeteor", "Once tower is deactivated, launch a return to the past:\nrttp\n-/ rttp.exe\n-/ rttp.now", "Dès que la tour est désactivée, lancez un retour vers le passé:\nfenleren\n-/ fenleren.exe\n-/ fenleren.now", "Una volta che la torre è stata disattivata, lancia il ritorno al passato:\nrttp\n-/ rttp.exe\n-/ rttp.now", "Una vez la torre está desactivada, lanza una vuelta al pasado:\nrttp\n-/ rttp.exe\n-/ rttp.now", "Po dezaktywowaniu wieży, uruchom powrót do przeszłości:\nrttp\n-/ rttp.exe\n-/ rttp.now", "");
			this.AddRow("alertDESCR_defendCore", "Materialize overvehicles on the bridge of Sector 5.\nIf necessary, recompile them on Sector 5 interface.\nSend LW to the South Pole\nUse the action 'Get in (core)'.\nSend them to the upper part of the room and battle all of the monsters.", "Materialisez les overvehicules sur le pont du 5e territoire\nSi nécessaire, recompilez les vehicules sur l'interface du 5eme territoire.\nEnvoyez les LG au Pôle Sud.\nUtilisez l'action 'Entrer dans le coeur'\nEnvoyez les dans la partie supérieure de la salle pour combattre les monstres", "Materializza i veicoli sul ponte del settore 5\n(Se necessario, prima ricompilali attraverso l'interfaccia del settore 5)\nInvia i GL al Polo Sud.\nUtilizza l'azione 'Entra nel nucleo'.\nInviali nella parte superiore della camera virtuale e sconfiggi tutti i mostri.", "Materializa los vehículos en el puente del Sector 5.\nSi es necesario, recompílalos en la interfaz del Sector 5.\nEnvía a los Guerreros de Lyoko al Polo Sur.\nUsa la acción \"Entrar al núcleo\".\nEnvía a los Guerreros de Lyoko a la parte superior y combate a todos los monstruos.", "Zmaterializuj pojazdy na moście w sektorze 5.\nJeżeli to konieczne, rekompiluj je za pomocą interfejsu w sektorze 5.\nWyślij WL na południowy biegun sektora 5.\nUżyj akcji \"Wejdź (rdzeń)\".\nWyślij pojazdy do górnej części pokoju i pokonaj wszystkie potwory.", "");
			this.AddRow("alertDESCR_defendSkid", "Send LW to the skid garage to defeat all of the monsters.\nTo reach each of them, select them in the 'Monsters' menu of the comcards.", "Envoyez les LG au Garage Skid pour vous débarassez des monstres\nPour les atteindre, selectionner les via le menu 'Monstres' de la comcarte.", "Invia i GL nell'hangar della Skid per sconfiggere tutti i mostri.\nPer poterli raggiungere, selezionali nel menu \"Mostri\" delle tessere di comunicazione (comcard).", "Envía a los Guerreros de Lyoko al hangar del Skid para derrotar a todos los monstruos.\nPara llegar a cada uno de ellos, selecciónalos en el menú \"Monstruos\" de las tarjetas com.", "Wyślij WL do garażu Skida, aby pokonać wszystkie potwory.\nAby dotrzeć\u00A0do każdego z nich, wybierz je w sekcji \"Potwory\" w menu komunikatorów.", "");
			this.AddRow("alertDESCR_defendSkidReplika", "Teleport LW's to the skid pods or virtualize them close to the skid to defend it from the monsters.", "Débarquez les LG sur les pods du skid ou virtualisez les près du Skid pour le défendre des monstres.", "Trasferisci i Guerrieri Lyoko fuori dalla Skid o virtualizzali nelle sue prossimità per difenderla dai mostri.", "Teletransporta a los Guerreros de Lyoko a los transportadores del Skid o virtualízalos cerca del Skid para defenderlo de los monstruos", "Teleportuj WL do podów skida lub zwirtualizuj ich blisko skida, aby bronili go przed potworami.", "");
			// Another all-dash row, registered so that its ID resolves like the one for
			// alertDESCR_devirtLw above.
			this.AddRow("alertDESCR_defendCoreAnthozoa", "-", "-", "-", "-", "-", "");
			this.AddRow("alertDESCR_defendSkidScyphozoa", "The Scyphozoa is too far away to battle it with LW. Destroy all the monsters around, or boost the docking field.", "La méduse est trop éloignée pour être combattue par les LG. Detruisez les autres monstres, ou boostez l'énergie du champ d'amarrage.", "Lo Scyphozoa è troppo lontano per poter combatterlo con i Guerrieri Lyoko.\nDistruggi tutti i mostri che lo circondano, oppure potenzia lo scudo di attracco.", "La Scyphozoa está demasiado lejos para combatirla con Guerreros de Lyoko.\nDestruye a todos los monstruos de alrededor, o potencia el escudo de amarre del Skid.", "Scyfozoa jest za daleko, aby WL mogli z nią walczyć.\nZniszcz wszystkie potwory w pobliżu lub doładuj energię pola dokującego.", "");
			this.AddRow("alertDESCR_escapeSkidFromWorld", "The Skidbladnir is inside a sector that is being destroyed. Make the skid escape!", "Le Skidbladnir se trouve dans un territoire en cours de destruction. Faites en sorte que le skid s'échappe !", "La Skidbladnir è all'interno di un settore in distruzione. Falla fuggire!", "El Skidbladnir está en un sector que se está destruyendo. ¡Escapa del sector!", "Skidbladnir jest w sektorze, który jest w trakcie kasowania. Zabierz go stąd szybko!", "");
			this.AddRow("alertDESCR_defendSkidKalamar", "-", "-", "-", "-", "-", "");
			this.AddRow("alertDESCR_lwInMaze", "", "", "", "", "", "");
			this.AddRow("alertDESCR_findScrambledNavskid", "", "", "", "", "", "");
			this.AddRow("alertDESCR_deactivateLyokoTower", "Send Aelita at the upper level of the activated tower.\nUse the action 'Code Lyoko'", "Envoyez Aelita sur le niveau supérieur de la tour.\nUtilisez l'action 'Code Lyoko'", "Invia Aelita al piano superiore della torre attiva.\nDigita l'azione: 'Codice Lyoko'", "Envía a Aelita al nivel superior de la torre activada.\nUsa la acción 'Código Lyoko'.", "Wyślij Aelitę na górny poziom aktywowanej wieży.\nUżyj akcji \"Kod Lyoko\"", "");
			this.AddRow("alertDESCR_destroyLyokoTower", "Secure the Tower's perimeter to give Jeremy free rein.", "Sécurisez le périmètre de la Tour pour que Jérémie ai le champ libre.", "Ripulisci la zona della torre per consentire a Jeremy di passare liberamente.", "Asegura el perímetro de la torre para dar vía libre a Jeremy.", "Zabezpiecz okolicę\u00A0wieży, aby Jeremy mógł działać.", "");
			this.AddRow("alertDESCR_deactivateReplikaTower", "Deactivate the tower. Alternatively, flee the Replika.", "Désactivez la tour. Alternativement, fuyez le Replika.", "Disattiva la torre. In alternativa, abbandona la replika.", "Desactiva la torre. Alternativamente, huye de la Replika.", "Dezaktywuj wieżę. Alternatywnie, możesz uciec\u00A0z Repliki.", "");
			this.AddRow("alertDESCR_sectorBeingDestroyed", "A sector is being destroyed.\nKeep your Lyokowarriors safe until destruction is ended.", "Un territoire est en cours de destruction.\nGardez vos Lyokoguerriers en sécurité le temps que la destruction soit terminée.", "Un settore è in distruzione.\nMantieni al sicuro i tuoi Guerrieri Lyoko fino al termine del processo.", "Un sector se está destruyendo.\nMantén a tus Guerreros de Lyoko a salvo mientras la destrucción termina.", "Sektor jest w trakcie usuwania.\nDbaj o bezpieczeństwo Wojowników Lyoko, dopóki usuwanie się nie zakończy.", "");
			this.AddRow("alertDESCR_lwStuckInScanner", "Lyokowarriors are trapped into unplugged scanners.\nTry to re-enable them with:\nscanners \nscanners.all\nscanners.on\nAnd/Or repairing them manually in the scanner room. (not yet available)", "Des Lyokoguerriers sont coinçés dans des scanners débranchés.\nTentez de les réactiver avec:\nscanners\nscanners.all\nscanners.on\nEt/Ou en les réparant manuellement dans la salle des scanners. (indisponible pour l'instant)", "I Guerrieri Lyoko sono intrappolati all'interno degli scanner scollegati.\nProva a riabilitarli con:\nscanners \nscanners.all\nscanners.on\nE/Altrimenti dovrai ripararli manualmente nella stanza degli scanner. (non ancora disponibile)", "Los Guerreros de Lyoko se han quedado atrapados en los escáneres desenchufados.\nIntenta volver a activarlos con:\nscanners\nscanners.all\nscanners.on\nY/O arreglarlos manualmente en la sala de escáneres (aún no disponible).", "Wojownicy Lyoko są uwięzieni w odłączonych skanerach.\nSpróbuj je ponownie uruchomić:\nscanners\nscanners.all\nscanners.on\nI/Lub napraw je manualnie w pokoju skanerów. (jeszcze niedostępne)", "");
			this.AddRow("alertDESCR_repairSc", "Stabilize the supercomputer by reactivating the cooldown:\nscstatus\nscstatus.cooldown.on\nAnd/Or repairing it manually in the supercomputer room. (not yet available)", "Stabilisez le supercalculateur en réactivant le refroidissement:\nscstatus\nscstatus.cooldown.on\nEt/Ou en le réparant manuellement dans la salle du supercalculateur. (indisponible pour l'instant)", "Stabilizza il supercomputer disabilitando il raffreddamento con:\nscstatus\nscstatus.cooldown.on\nE/Altrimenti dovrai ripararlo manualmente nella stanza del supercomputer. (non ancora disponibile)", "Estabiliza el superordenador activando la refrigeración:\nscstatus\nscstatus.cooldown.on\nY/O arreglándolo manualmente en la sala del superordenador (aún no disponible).", "Ustabilizuj Superkomputer uruchamiając procedurę chłodzenia:\nscstatus\nscstatus.cooldown.on\nI/Lub napraw go manualnie w pokoju superkomputera. (jeszcze niedostępne)", "");
			this.AddRow("alertDESCR_aelitaEvenSaferTower", "The tower Aelita is in (or Aelita herself) can be targetted by monsters.\nSend Aelita to a safer tower or sector as soon as possible.", "La tour dans laquelle se trouve Aelita (ou Aelita elle même) peut être la cible de monstres.\nEnvoyez Aelita vers une tour ou un territoire plus sûr dès que possible.", "La torre in cui si trova Aelita (oppure Aelita stessa) potrebbe essere presa di mira dai mostri.\nInvia Aelita in una torre o settore più sicuri non appena possibile.", "La torre en la que está Aelita (o la propia Aelita) puede ser atacada por monstruos.\nEnvía a Aelita a una torre o sector más seguros tan pronto como puedas.", "Wieża, w której znajduje się Aelita (lub Aelita sama z siebie), może zostać zaatakowana przez potwory.\nWyślij Aelitę do bezpieczniejszej wieży lub sektora, tak szybko jak to możliwe.", "");
			this.AddRow("alertDESCR_aelitaSafeTower", "As she can not be devirted, Aelita must be kept safe in a tower on Lyoko.", "Comme elle ne peut pas être devirtualisée, Aelita doit être gardée en sécurité dans une tour sur Lyoko.", "Dal momento che non può essere devirtualizzata, Aelita deve essere tenuta al sicuro in una torre di Lyoko.", "Como no puede ser desvirtualizada, Aelita debe mantenerse segura en una torre de Lyoko.", "Ponieważ Aelita nie może zostać zdewirtualizowana, musi pozostać w bezpiecznej wieży w Lyoko.", "");
			this.AddRow("alertDESCR_reconnectLyoko", "You can't know if Xana will attack.\nReconnect with:\nlyokoc\nlyokoc.on", "Vous ne pouvez plus savoir si Xana attaque.\nReconnectez avec:\nlyokoc\nlyokoc.on", "Non potrai sapere se Xana sta attaccando.\nImposta la connessione a Lyoko con:\nlyokoc\nlyokoc.on", "No puedes saber si X.A.N.A. ataca.\nReconéctate con:\nlyokoc\nlyokoc.on", "Nie jesteś w stanie sprawdzić, czy Xana atakuje.\nPołącz się ponownie używając:\nlyokoc\nlyokoc.on", "");
			this.AddRow("alertDESCR_issueOn5thSector", "There's something wrong in the 5th sector:\nReconnect with command 'carthage' and enter the password.", "Il y a quelque chose qui cloche sur le 5eme territoire.\nReconnectez avec la commande 'carthage' et entrez le mot de passe.", "C'è qualcosa che non va con il settore 5:\nRiconnettiti con il comando \"carthage\" e inserisci la password.", "Hay algún problema en el Sector 5:\nVuevle a conectarte con el comando \"sector5\" e introduce la contraseña", "Coś jest nie tak w sektorze 5:\nPołącz się ponownie używając komendy 'carthage' i wprowadź hasło.", "");
			this.AddRow("alertDESCR_stabilizeLwHealth", "A Lyokowarrior's health is weakening strongly.\nSlow down its weakening and follow its condition with:\ntransf\ntransf.lwName\nlink\nhscan.lwName\n", "La santé d'un LyokoGuerrier s'affaiblit dangereusement\nRalentissez son affaiblissement et suivez son état avec:\ntransf\ntransf.nomLG\nlink\nhscan.nomLG", "La salute di uno dei Guerrieri Lyoko sta peggiorando a vista d'occhio.\nRallenta il suo indebolimento e segui i passaggi:\ntransf\ntransf.nomeGL\nlink\nhscan.nomeGL", "La salud de un Guerrero de Lyoko se está debilitando peligrosamente\nRalentiza este proceso y comprueba su estado con:\ntransf\ntransf.nombreGL\nlink\nhscan.nombreGL", "Zdrowie Wojownika Lyoko szybko się\u00A0pogarsza.\nSpowolnij uszkodzenia i śledź\u00A0jego stan:\ntransf\ntransf.imięWL\nlink\nhscan.imięWL", "");
			this.AddRow("alertDESCR_protectDiaryDecypher", "A tower has been activated to allow decyphering.\nThe tower musn't be taken back by Xana, otherwise he will get access to the secure part of the supercomputer.", "Une tour a été activée pour permettre le décryptage.\nLa tour ne doit pas être reprise par Xana, sinon il aura accès à la partie sécurisée du supercalculateur.", "Una torre è stata attivata per permettere la decodificazione del diario.\nLa torre non deve finire sotto il controllo di Xana, altrimenti quest'ultimo otterrà l'accesso ai programmi ad accesso limitato del supercomputer.", "Una torre ha sido activada para permitir el descifrado.\nLa torre no debe ser robada por X.A.N.A., u obtendrá acceso a la parte segura del superordenador.", "Aby umożliwić deszyfrowanie, została aktywowana wieża.\nNie może ona zostać pod żadnym pozorem przejęta przez Xanę, w przeciwnym wypadku uzyska on dostęp do zabezpieczonej części superkomputera.", "");
			this.AddRow("alertDESCR_incompleteDna", "A Lyokowarrior's DNA is now incomplete due to its original DNA issue counterpart being lost.\nRecompose the dna in a tower.", "L'ADN d'un LyokoGuerrier est désormais incomplet car son homologue d'origine a été perdu.\nRecomposez l'adn dans une tour.", "Il DNA di un Guerriero Lyoko è ora incompleto, in quanto la sua controparte di DNA originale è andata perduta.\nRicomponi il DNA in una torre.", "El ADN de un Guerrero de Lyoko ahora está incompleto debido a que su compañero del problema de ADN original se ha perdido.\nRecomponlo el ADN en una torre.", "DNA wojownika Lyoko jest w tym momencie niekompletne, ponieważ odpowiednik oryginalnego DNA zaginął.\nZrekomponuj DNA w wieży.", "");
			this.AddRow("alertDESCR_aelitaTempXanafied", "", "", "", "", "", "");
			this.AddRow("alertDESCR_surviveAssaults", "", "", "", "", "", "");
			// Last call. Both lists now hold 71 entries, at indices 0 through 70, but there are
			// only 70 distinct IDs because one ID was added twice.
			this.AddRow("alertDESCR_storyLyokoNoATK", "", "", "", "", "", "");
		}

		// Token: 0x06000D15 RID: 3349 RVA: 0x0006FB80 File Offset: 0x0006DD80
		public Row GetRow(string in_RowString)
		{
			// Starts as null so the not-found branch can return it unchanged.
			Row result = null;
			// Contains and the IndexOf below each scan rowIDs from the start, so one lookup makes
			// two linear passes over the IDs. The check must come first: IndexOf returns -1 for a
			// missing ID, and Rows[-1] would throw. A null ID is not in the list, so it takes this
			// branch too.
			if (!this.rowIDs.Contains(in_RowString))
			{
				// Logs through Unity's Debug.LogError with the ID in quotes. A null ID
				// concatenates as an empty string, so the message shows an empty pair of quotes.
				Debug.LogError("\"" + in_RowString + "\" is not a member of the \"Alerts\" IDs enumeration.");
				// Execution continues and the caller receives null, so every caller must be ready
				// for a null Row.
				return result;
			}
			// IndexOf gives the first position of the ID, and that is the matching position in
			// Rows only while both lists change together. Example: alertCoreDrained comes from the
			// third AddRow call, so IndexOf returns 2 and Rows[2] is its row.
			result = this.Rows[this.rowIDs.IndexOf(in_RowString)];
			return result;
		}

		// Token: 0x06000D16 RID: 3350 RVA: 0x0006FBD7 File Offset: 0x0006DDD7
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			// No duplicate check is made: adding an existing ID appends a second pair that GetRow
			// never returns, because lookup stops at the first match. The ID goes in first and the
			// Row right after, so each call grows both lists by one and keeps their lengths equal.
			this.rowIDs.Add(ID);
			// The ID is passed to the Row constructor along with the six texts, in the same order
			// AddRow received them.
			this.Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

		// Token: 0x06000D17 RID: 3351 RVA: 0x0006FC07 File Offset: 0x0006DE07
		public void ClearRows()
		{
			// Both lists are emptied together so positions stay aligned. Clearing only one would
			// make GetRow pair IDs with the wrong rows or index past the end of Rows.
			this.rowIDs.Clear();
			// The constructor does not run again for the shared instance. After this, every GetRow
			// call logs an error and returns null until AddRow is called again.
			this.Rows.Clear();
		}

		// Token: 0x170004BB RID: 1211
		// (get) Token: 0x06000D18 RID: 3352 RVA: 0x0006FC1F File Offset: 0x0006DE1F
		public static Alerts Instance
		{
			get
			{
				// Reading NestedDB.instance makes the runtime initialize NestedDB. That runs the
				// private constructor once and keeps the result in a static readonly field. The
				// runtime runs a type initializer only once, even when several threads read this
				// at the same time, so no lock is written here.
				return Alerts.NestedDB.instance;
			}
		}

		// Token: 0x04001A4C RID: 6732
		public List<Row> Rows = new List<Row>();

		// Token: 0x04001A4D RID: 6733
		public List<string> _rowIDs = new List<string>();

		// Token: 0x0200074E RID: 1870
		private class NestedDB
		{
			// Token: 0x04003324 RID: 13092
			internal static readonly Alerts instance = new Alerts();
		}
	}
}
