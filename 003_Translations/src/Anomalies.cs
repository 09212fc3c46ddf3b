/*
 * Builds one shared table of anomaly messages and hands rows back by ID. Each entry pairs a string
 * ID with a Row holding that message in six languages. The private constructor fills two parallel
 * lists through AddRow, so the ID at position i in rowIDs names the Row at position i in Rows, as
 * long as every change goes through AddRow or ClearRows. GetRow finds an ID's position in rowIDs
 * and reads the Row at that same position; for an unknown ID it logs an error and returns null.
 * The single instance is created inside a nested holder class and reached through the static
 * Instance property.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
	// Uses the DB's functions
	public sealed class Anomalies : DB
	{	
		/// <summary>
		/// Exposes the ID list that GetRow searches. It reads and writes the public _rowIDs field,
		/// so the property and the field always refer to the same list object.
		/// </summary>
		public List<string> rowIDs
		{
			get
			{
				// Returns the live list, not a copy, so adding or removing IDs through it without
				// making the same change to Rows shifts every later ID away from its Row.
				return this._rowIDs;
			}
			set
			{
				// Only the ID list is replaced and Rows is left as it is. The new list must
				// therefore hold the IDs in the same order as Rows for GetRow to return the
				// matching entry.
				this._rowIDs = value;
			}
		} 
		
		/// <summary>
		/// Holds the Row objects in insertion order. A Row's index here is what links it to its ID,
		/// which sits at the same index in _rowIDs.
		/// </summary>
		public List<Row> Rows = new List<Row>();
		/// <summary>
		/// Both this list and Rows are created by field initializers, which run before the
		/// constructor body. The AddRow calls in the constructor therefore always find non-null
		/// lists to append to.
		/// </summary>
		public List<string> _rowIDs = new List<string>();
		
		/// <summary>
		/// Private, so the only instance is the one the nested holder creates; a nested type may
		/// call private members of its enclosing type. It runs once and registers 107 rows through
		/// AddRow, in the order written here, so indexes 0 to 106 are taken.
		/// </summary>
		private Anomalies()
		{
			// Arguments are positional: the ID, then English, French, Italian, Spanish, Polish and
			// Portuguese, matching AddRow's parameters. This first row lands at index 0 in both
			// lists.
			AddRow("materKeyMissing",
			       "devirt impossible: materKey missing",
			       "devirt indisponible : materKey manquante",
			       "Devirt. impossibile: codice terra assente",
			       "Desvirtualización imposible: falta el Código Tierra",
			       "dewirtualizacja niemożliwa: brak kodu ziemia",
			       "devirt impossível: código terra em falta");
			
			// Index 1. Rows are found by ID, not by position, so inserting a new row anywhere
			// keeps lookups working, though it moves the index of every row after it.
			AddRow("frontEraseInProgress",
			       "lyokowarrior erasure in progress",
			       "effacement de lyokoguerrier en cours",
			       "eliminazione Guerriero Lyoko in corso",
			       "borrado de un Guerrero de Lyoko en curso",
			       "usuwanie Wojownika Lyoko w toku",
			       "Eliminação do Guerreiro de Lyoko em progresso");
			
			// Index 2. The command names are written the same way in every language column, so the
			// text differs only around them.
			AddRow("useRevirtCommand",
			       "use frontrevirt.aelita / frontrevirt.exe command",
			       "utilisez la commande frontrevirt.aelita / frontrevirt.exe",
			       "utilizza il comando frontrevirt.aelita / frontrevirt.exe",
			       "usa el comando frontrevirt.aelita / frontrevirt.exe",
			       "użyj komend frontrevirt.aelita / frontrevirt.exe",
			       "usa os comandos frontrevirt.aelita / frontrevirt.exe");
			
			// Index 3. The embedded \n splits the message into two lines in each language.
			AddRow("systemLaunchRecent",
			       "cannot launch program\nboot systems are loading",
			       "impossible de lancer le programme\nsystèmes d'allumage en cours de chargement",
			       "impossibile avviare il programma\nsistemi di avvio in caricamento",
			       "Imposible lanzar programa\nSistemas de arranque en marcha",
			       "nie można uruchomić programu\nsystem rozruchu w trakcie ładowania",
			       "impossível iniciar o programa\nos sistemas de boot estão a carregar");
			
			// Index 4. The abbreviation changes with the language (LW, LG, GL, WL) because each
			// column shortens its own translated phrase, while the Spanish and Portuguese texts
			// spell it out.
			AddRow("devirtNoScannerGoFront",
			       "no scanner available while devirting - LW sent to frontier",
			       "pas de scanner disponible pendant la dévirtualisation - LG envoyé en frontière",
			       "Nessuno scanner disponibile durante la devirtualizzazione - GL inviato nella frontiera",
			       "ningún escáner disponible al desvirtualizar: Guerrero de Lyoko enviado a la frontera",
			       "brak wolnego skanera podczas dewirtualizacji - WL wysłany na granicę",
			       "Nenhum scanner disponível na desvirtualização - Guerreiro de Lyoko enviado para a fronteira");
			
			// Index 5. [X] is a bracketed token kept unchanged in each language column. This class
			// stores it as written and performs no replacement.
			AddRow("virtToLwUnavailable",
			       "[X] cannot be found in the virtual world to be used as a virtualization destination",
			       "[X] est introuvable dans le monde virtuel pour être utilisé.e en tant que destination de virtualisation",
			       "[X] non può essere trovato nel mondo virtuale scelto per la virtualizzazione",
			       "No se puede encontrar a [X] en el mundo virtual para usarlo/a como objetivo de virtualización",
			       "[X] nie może zostać znaleziony w wirtualnym świecie jako cel wirtualizacji",
			       "[X] não pôde ser encontrado no mundo virtuado para ser utilizado como destino de virtualização");
						
			// Index 6.
			AddRow("shellNotConnected",
			       "Virtual shell isn't connected",
			       "Enveloppe virtuelle non connectée",
			       "Lo scudo virtuale non è connesso",
			       "Coraza virtual no conectada",
			       "Brak połączenia z powłoką wirtualną",
			       "o shell virtual não está conectado");
			
			// Index 7. This row and the next differ only in terrestrial versus virtual, so their
			// IDs must stay distinct; a repeated ID would make GetRow return only the first of
			// them.
			AddRow("transferPtcMustBeTerrestrial",
			       "Transfer protocols must be configured to terrestrial entities",
			       "Les protocoles de transfert doivent être configurés pour les entités terrestres",
			       "I protocolli di trasferimento devono essere configurati per le entità terrestri",
			       "Los protocolos de transmisión deben estar configurados a entidades terrestres",
			       "Protokoły transferu muszą zostać skonfigurowane dla obiektów ziemskich",
			       "Os protocolos de transferência devem ser configurados para entidades terrestres");
			
			// Index 8, the last row before the numbered condition block, which therefore starts at
			// index 9.
			AddRow("transferPtcMustBeVirtual",
			       "Transfer protocols must be configured to virtual entities",
			       "Les protocoles de transfert doivent être configurés pour les entités virtuelles",
			       "I protocolli di trasferimento devono essere configurati per le entità virtuali",
			       "Los protocolos de transmisión deben estar configurados a entidades virtuales",
			       "Protokoły transferu muszą zostać skonfigurowane dla obiektów wirtualnych",
			       "Os protocolos de transferência devem ser configurados para entidades virtuais");
			
			
			// WHAT FOLLOWS ARE ALL LOGICAL GATES CONDITIONS, ORDER HAS SOME IMPORTANCE BECAUSE THERE'S A PRECISE CONDITION NUMBER FOR EACH
			
			// Condition 1
			AddRow("query_ReplikaTower_Dock",
			       "required: docking - replika's tower",
			       "requis: arrimage - tour du replika",
			       "requisito: aggancio - torre della replika",
			       "requisito: anclaje - torre de Replika",
			       "wymaganie: dokowanie  - wieża w replice",
			       "necessário: amarrar a uma torre da replika");
			
			// Condition 2
			AddRow("query_FifthSector_Co",
			       "required: virtual shell connexion : fifth sector",
			       "requis: connexion enveloppe virtuelle : cinquième territoire",
			       "requisito: connessione all'involucro virtuale : quinto settore",
			       "requisito: conexión coraza virtual - Sector 5",
			       "wymaganie: połączenie z powłoką wirtualną : sektor piąty",
			       "necessário: conexão com o shell virtual: setor 5");
			
			// Condition 3
			AddRow("query_ReplikaShell_Co",
			       "required: virtual shell connexion : replika",
			       "requis: connexion enveloppe virtuelle : replika",
			       "requisito: connessione all'involucro virtuale : replika",
			       "requisito: conexión coraza virtual - de Replika",
			       "wymaganie: połączenie z powłoką wirtualną : replika",
			       "o superscaner não consegue localizar a torre - conexão com a Réplika não estabelecida");
			
			// Condition 4
			AddRow("query_SkidReplika_Pos",
			       "required: skid position : replika",
			       "requis: position du skid : replika",
			       "requisito: posizione della skid : replika",
			       "requisito: posición del skid: replika",
			       "wymaganie: położenie skida : replika",
			       "necessário: posição do skid: replika");
			
			// Condition 5
			AddRow("query_VehicleX_Wo",
			       "required: workable vehicle : [X]",
			       "requis: vehicule fonctionnel : [X]",
			       "requisito: veicolo funzionante : [X]",
			       "requisito: vehículo funcional: [X]",
			       "wymaganie: pojazd funkcyjny : [X]",
			       "necessário: veículo funcional: [X}");
			
			// Condition 6
			AddRow("query_VirtualBuild_Code",
			       "required: virtual build code",
			       "requis: code de construction virtuelle",
			       "requisito: codice di costruzione virtuale",
			       "requisito: código de construcción virtual",
			       "wymaganie: kod budowli wirtualnej",
			       "necessário: código de construção virtual");
			
			// Condition 7
			AddRow("query_Skid_Dock",
			       "required: docking : skid",
			       "requis: arrimage : skid",
			       "requisito: aggancio : skid",
			       "requisito: anclaje: skid",
			       "wymaganie: dokowanie : skid",
			       "necessário: amarragem: skid");
			
			// Condition 9
			AddRow("query_DataTunnel_Open",
			       "required: opening - data tunnel ",
			       "requis: ouverture - tunnel de données",
			       "requisito: apertura - flusso del tunnel",
			       "requisito: apertura - túnel de datos",
			       "wymaganie: otwieranie - tunel danych",
			       "necessário: abertura - túnel de dados");
			
			// Condition 10
			AddRow("query_LW_AtLimit",
			       "required: surface sector limits : lyokowarriors",
			       "requis: limites des territoires de surface : lyokoguerriers",
			       "requisito: limiti della superficie del settore : Guerrieri Lyoko",
			       "requisito: límites de los sectores: guerreros de Lyoko",
			       "wymaganie: granica sektora powierzchniowego : wojownicy lyoko",
			       "transportador indisponível: não há Guerreiros de Lyoko nos limites do setores");
			
			// Condition 11
			AddRow("query_LW_InArena",
			       "required: arena : lyokowarriors",
			       "requis: arena : lyokoguerriers",
			       "requisito: arena : Guerrieri Lyoko",
			       "requisito: arena: guerreros de Lyoko",
			       "wymaganie: arena : wojownicy lyoko",
			       "transportador indisponível: não há Guerreiros de Lyoko na arena");
			
			// Condition 14
			AddRow("query_Skid_GarageDock",
			       "required: garage skid docking : skid",
			       "requis: arrimage garage skid : skid",
			       "requisito: aggancio Hangar : Skid",
			       "requisito: anclaje Hangar del Skid: Skid",
			       "wymaganie: dokowanie w garażu skida : skid",
			       "necessário: amarrar à garagem do skid: skid");
			
			// Condition 15
			AddRow("query_blankCD",
			       "required: blank CD",
			       "requis: CD vierge",
			       "requisito: CD in bianco",
			       "requisito: CD en blanco",
			       "wymaganie: pusta CD",
			       "necessário: CD vazio");
			
			// Condition 16
			AddRow("query_multiagentCD",
			       "required: multiagent CD program",
			       "requis: CD de programme multiagent",
			       "requisito: CD del programma multiagente",
			       "requisito: CD de programa multiagente",
			       "wymaganie: CD programu multiagent",
			       "necessário: CD do programa multiagente");
			
			// Condition 17
			AddRow("query_masterCtypeCD",
			       "required: secured CD program",
			       "requis: CD de programme sécurisé",
			       "requisito: CD del programma protetto",
			       "requisito: CD de programa seguro",
			       "wymaganie: CD programu zabezpieczonego",
			       "necessário: CD de programa protegido");
			
			// Condition 19
			AddRow("query_codeBlockInEditor",
			       "required: codeblock loaded in macrocode editor",
			       "requis: codeblock chargé dans l'éditeur de macrocode",
			       "requisito: blocco di codice caricato nell'editor macrocode",
			       "requisito: bloque de código cargado en el editor de código macro",
			       "wymaganie: blok kodu załadowany do edytora makro kodu",
			       "necessário: código de block carregado no editor macrocode");
			
			// Condition 20
			AddRow("query_softwareInEditor",
			       "required: software loaded in macrocode editor",
			       "requis: programme chargé dans l'éditeur de macrocode",
			       "requisito: programma caricato nell'editor di macrocode",
			       "requisito: programa cargado en el editor de código macro",
			       "wymaganie: oprogramowanie w edytorze makro kodu",
			       "necessário: software no editor macrocode");
			
			// Condition X
			AddRow("query_X",
			       "required: [X]",
			       "requête: [X]",
			       "requisito: [X]",
			       "requisito: [X]",
			       "wymaganie: [X]",
			       "necessário: [X]");
			
			// Index 26, the first row after the condition block. The condition rows fill indexes 9
			// to 25: condition 1 is at 9, condition 7 at 15, and condition 9 follows at 16 because
			// the numbering skips 8. The final query_X sits at 25.
			AddRow("cannotFindSoftwareInEditor",
			       "loaded software in macrocode editor cannot be found",
			       "programme chargé dans l'éditeur de macro code introuvable",
			       "impossibile trovare il programma caricato nell'editor macrocode",
			       "programa cargado en el editor de código macro no encontrado",
			       "nie można znaleźć oprogramowania załadowanego do edytora makrokodu",
			       "o software carregado no editor macrocode não foi encontrado");
			
			// Index 27.
			AddRow("impoInterfaceUtilisation",
			       "virtual interface is being used", 
			       "interface virtuelle en cours d'utilisation",
			       "l'interfaccia virtuale del settore 5 è in uso",
			       "interfaz virtual en uso",
			       "interfejs wirtualny jest używany",
			       "interface virtual em uso");
			       
			// Index 28. Its ID is looked up exactly as written, so
			// GetRow("programNotCompiledBefore") returns Rows[28].
			AddRow("programNotCompiledBefore",
			       "program recompilation in progress",
			       "recompilation du programme en cours",
			       "ricompilazione del programma in corso ",
			       "recompilación del programa en curso",
			       "program w trakcie rekompilacji",
			       "recompilação do programa em progresso");
			// Index 29. It follows the previous call with no blank line, which has no effect
			// because each call appends at the end.
			AddRow("carthageVirtLimit",
			       "tower choice unavailable for carthage",
			       "choix de tour indisponible pour carthage",
			       "torre selezionata non disponibile per il settore 5",
			       "selección de torre no disponible para el sector 5",
			       "wybór wieży jest niedostępny dla Kartaginy",
			       "seleção de torre indisponível no setor 5");
			
			// VISUAL TRANSLATE
			AddRow("visual_needsAlone",
			       "Aelita needs to be alone in a sector or a tower to maintain the signal",
			       "Aelita doit être seule sur un territoire ou une tour pour maintenir le signal",
			       "Aelita deve essere sola nel settore o nella torre per poter mantenere il segnale",
				   "Aelita debe estar sola en el sector o en la torre para mantener la señal",
			       "Aelita musi być w wieży lub sektorze sama, aby utrzymać sygnał",
			       "A aelita precisa de estar sozinha num setor para manter o sinal");
			
			// Index 31. It comes after visual_needsAlone at 30. The visual_ prefix is part of the
			// stored ID, so a lookup must pass the full prefixed string.
			AddRow("visual_unstableMovement",
			       "Unstable movement",
			       "Mouvement trop instable",
			       "Movimento instabile",
			       "Movimiento inestable",
			       "Niestabilny ruch",
			       "Movimento instável");
			
			// Index 32.
			AddRow("visual_unstableUnconscious",
			       "Aelita is unconscious",
			       "Aelita est inconsciente",
			       "Aelita è incosciente",
			       "Aelita está inconsciente",
			       "Aelita jest nieprzytomna",
			       "A Aelita está inconsciente");
			
			// Index 33.
			AddRow("visual_notThroughSea",
			       "Signal cannot be transmitted through digital sea",
			       "Signal non transmissible à travers la mer numérique",
			       "Il segnale non può essere trasmesso attraverso il mate digitale",
			       "No se puede transmitir la señal a través del mar digital",
			       "Sygnał nie może zostać przesłany przez cyfrowe morze",
			       "O sinal não pode ser transmitido pelo mar digital");
			
			// Index 34.
			AddRow("visual_notOnCarthage",
			       "Signal cannot be transmitted from carthage",
			       "Signal non transmissible depuis carthage",
			       "Il segnale non può essere trasmesso dal settore 5",
			       "No se puede transmitir la señal desde el sector 5",
			       "Sygnał nie może zostać przesłany z kartaginy",
			       "O sinal não pode ser transmitido do setor 5");
			
			// Index 35, the last of the six visual_ rows (30 to 35).
			AddRow("visual_unstableSector",
			       "Sector status is unstable",
			       "État instable du territoire",
			       "Stato del settore instabile",
			       "El sector es inestable",
			       "Status sektora jest niestabilny",
			       "Estado do setor instável");

			// Index 36. This ID and the next differ only by devirt versus revirt.
			AddRow("alreadyBoundToDevirt",
			       "Lyokowarrior bound to devirtualization process",
			       "Lyokoguerrier lié au processus de dévirtualisation",
			       "Guerriero Lyoko vincolato al processo di devirtualizzazione",
			       "Guerrero de Lyoko vinculado al proceso de desvirtualización",
			       "Wojownik Lyoko powiązany z procesem dewirtualizacji",
			       "Guerreiro de Lyoko vinculado ao processo de desvirtualização");
			
			// Index 37.
			AddRow("alreadyBoundToRevirt",
			       "Lyokowarrior bound to revirtualization process",
			       "Lyokoguerrier lié au processus de revirtualisation",
			       "Guerriero Lyoko vincolato al processo di revirtualizzazione",
			       "Guerrero de Lyoko vinculado al proceso de revirtualización",
			       "Wojownik Lyoko powiązany z procesem rewirtualizacji",
			       "Guerreiro de Lyoko vinculado ao processo de revirtualização");
			
			// Index 38. Its texts end with a full stop in each language, unlike most rows here.
			AddRow("userNotInFront",
			       "User isn't in frontier.",
			       "L'utilisateur n'est pas en frontière.",
			       "L'utente non è nella frontiera.",
			       "El usuario no está en la frontera.",
			       "Użytkownik nie jest na granicy.",
			       "O usuário não está na fronteira.");

			// Index 39.
			AddRow("lwTrappedInsideScanner",
			       "Lyokowarrior trapped in a scanner",
			       "Lyokoguerrier coincé dans un scanner",
			       "Guerriero Lyoko intrappolato nello scanner",
			       "Guerrero de Lyoko atrapado en un escáner",
			       "Wojownik Lyoko uwięziony w skanerze",
			       "Guerreiro de Lyoko preso num scanner");

			// Index 40.
			AddRow("healthScanInterrupted",
			       "Health scan Interrupted",
			       "Scan de santé interrompu",
			       "Controllo stato di salute interrotto",
			       "Escáner de salud interrumpido",
			       "Skan zdrowia przerwany",
			       "Análise de saúde interrompida");

			// Index 41. [X] sits mid-sentence, and its position within the sentence changes with
			// each language's word order.
			AddRow("scannerUnavailable",
			       "The scanner [X] is unplugged or damaged.",
			       "Le scanner [X] est débranché ou endommagé.",
			       "Lo scanner [X] è scollegato o danneggiato",
			       "El escáner [X] está desconectado o dañado.",
			       "Skaner [X] jest odłączony lub uszkodzony.",
			       "O scanner [X] está desligado ou danificado.");

			// Index 42.
			AddRow("scannerUnfindable",
			       "No available scanner could be found",
			       "Aucun scanner disponible n'a été trouvé",
			       "Nessuno scanner disponibile trovato",
			       "No se ha encontrado ningún escáner disponible",
			       "Nie można było znaleźć żadnego dostępnego skanera.",
			       "Nenhum scanner disponível encontrado");

			// Index 43.
			AddRow("memoryCacheXlost",
			       "memory cache storage of [X] has been lost",
			       "cache mémoire de [X] perdu",
			       "l'accumulo di memoria cache di [X] è andato perduto",
			       "memoria en caché de [X] perdida",
			       "pamięć podręczna osoby [X] została utracona",
			       "a memoria em cache de [x] foi perdida");

			// HYPERSCAN
			AddRow("LGteleportedBy",
			       "[LG_NAME] : teleported by external entity",
			       "[LG_NAME] : téléporté par une entité extèrieure",
			       "[LG_NAME] : teletrasportato da un'entità esterna",
			       "[LG_NAME]: teletransportado por entidad externa",
			       "[LG_NAME]: teleportowany przez jednostkę zewnętrzną",
			       "[LG_NAME]: foi teleportado por uma entidade externa");
			
			// Index 45, after LGteleportedBy at 44, whose token is spelled [LG_NAME] rather than
			// [X]. Rows 45 to 51 all open with the word for "unavailable" in each language.
			AddRow("devirtImpoParalyser",
			       "unavailable: Lyokowarrior paralyzed",
			       "indisponible : Lyokoguerrier paralysé",
			       "non disponibile: il Guerriero Lyoko è paralizzato",
			       "no disponible: Guerrero de Lyoko paralizado",
			       "niedostępne: Wojownik Lyoko jest sparaliżowany", 
			       "indisponível: Guerreiro de Lyoko paralisado");
			
			// Index 46.
			AddRow("ImpoXanatif",
			       "unavailable: Lyokowarrior xanafied",
			       "indisponible : Lyokoguerrier xanatifié",
			       "non disponibile: il Guerriero Lyoko è xanificato",
			       "no disponible: Guerrero de Lyoko xanificado",
			       "niedostępne: Wojownik Lyoko jest zxanafikowany",
			       "indisponível: Guerreiro de Lyoko xanificado");
			
			// Index 47.
			AddRow("ImpoInconscient",
			       "unavailable: Lyokowarrior unconscious",
			       "indisponible : Lyokoguerrier inconscient",
			       "non disponibile: il Guerriero Lyoko è incosciente",
			       "no disponible: Guerrero de Lyoko inconsciente",
			       "niedostępne: Wojownik Lyoko jest nieprzytomny",
			       "indisponível: Guerreiro de Lyoko inconsciente");
			
			// Index 48.
			AddRow("ImpoTransporteur",
			       "unavailable: Lyokowarrior in transporter",
			       "indisponible : Lyokoguerrier dans le transporteur",
			       "non disponibile: il Guerriero Lyoko è nel trasportatore",
			       "no disponible: Guerrero de Lyoko en el transportador",
			       "niedostępne: Wojownik Lyoko jest w transporterze",
			       "indisponível: Guerreiro de Lyoko no transportador");
			
			// Index 49.
			AddRow("ImpoAdn",
			       "unavailable: Lyokowarrior's DNA is glitched",
			       "indisponible : ADN du Lyokoguerrier erroné",
			       "non disponibile: il DNA del Guerriero Lyoko è danneggiato",
			       "no disponible: ADN del Guerrero de Lyoko dañado",
			       "niedostępne: DNA Wojownika Lyoko jest uszkodzone",
			       "indisponível: ADN do Guerreiro de Lyoko está danificado");

			// Index 50.
			AddRow("ImpoNavskidUndock",
			       "unavailable: Lyokowarrior in undocked navskid",
			       "indisponible : Lyokoguerrier dans un navskid désarrimé",
			       "non disponibile: il Guerriero Lyoko è in una navskid sganciata",
			       "no disponible: Guerrero de Lyoko en un navskid desanclado",
			       "niedostępne: Wojownik Lyoko w niezadokowanym navskidzie",
			       "indisponível: Guerreiro de Lyoko está num navskid desamarrado");

			// Index 51, the last of the run of rows opening with "unavailable".
			AddRow("ImpoSkidLwInSea",
			       "unavailable: Lyokowarrior in the digital sea",
			       "indisponible : Lyokoguerrier dans la mer numérique",
			       "non disponibile: Guerriero Lyoko nel mare digitale",
			       "no disponible: Guerrero de Lyoko en el Mar Digital",
			       "niedostępne: Wojownik Lyoko w cyfrowym morzu",
			       "indisponível: Guerreiro de Lyoko está no mar digital");
			
			// Index 52.
			AddRow("hyperscanInfoCorrupted",
			       "supercomputer location info is corrupted",
			       "information de localisation de supercalculateur corrompue",
			       "Le informazioni sulla posizione del Supercomputer sono corrotte",
			       "información de ubicación de superordenador corrupta",
			       "informacje o lokalizacji superkomputera są uszkodzone",
			       "informação de localização do supercomputador corrompida");
			
			// Index 53.
			AddRow("supersonarInfoCorrupted",
			       "signal location info is corrupted",
			       "information de localisation de signal",
			       "Le informazioni di localizzazione del segnale sono corrotte",
			       "información de ubicación de la señal corrupta",
			       "informacje o lokalizacji sygnału są uszkodzone",
			       "informação de localização do sinal corrompida");
			
			// Index 54.
			AddRow("supersonarSignalNotFound",
			       "supersonar finished but no signal has been found",
			       "supersonar terminé mais aucun signal trouvé",
			       "Supersonar terminato senza rilevare alcun segnale",
			       "supersónar terminado sin encontrar ninguna señal",
			       "supersonar zakończył działanie, lecz nie odnalazł żadnego sygnału",
			       "supersonar finalizado porém nenhum sinal foi encontrado");
			
			// Index 55.
			AddRow("hyperscanScNotFound",
			       "hyperscan finished but no supercomputer has been found",
			       "hyperscan terminé mais aucun supercalculateur trouvé",
			       "Hyperscanner terminato senza rilevare alcun Supercomputer",
			       "hiperescaner finalizado sin encontrar superordenadores", 
			       "hiperskan zakończył działanie, lecz nie został znaleziony żaden superkomputer",
			       "Hyperscaner concluído, mas nenhum supercomputador encontrado");
			
			// Index 56. Each language keeps the "Crypto" prefix and changes only the rest of the
			// phrase.
			AddRow("cryptoLinkLost",
			       "Crypto-link lost",
			       "Crypto-lien perdu",
			       "Crypto-link perso",
			       "Crypto-enlace perdido",
			       "Utracono Crypto-link",
			       "Crypto-link perdido");
			
			// Index 57.
			AddRow("webInfoCorrupted",
			       "web info is corrupted",
			       "information web corrompue",
			       "informazioni del web corrotte",
			       "Información de la web corrupta",
			       "informacje sieciowe są uszkodzone",
			       "informação da internet está corrompida");
			
			// Index 58.
			AddRow("cryptoInsufficientCalculationPower",
			       "Insufficient calculation power assigned.",
			       "Puissance de calcul assignée insuffisante.",
			       "Potere di calcolo assegnato insufficiente",
			       "Potencia de cálculo asignada insuficiente",
			       "Przydzielono niewystarczającą moc obliczeniową", 
			       "poder de cálculo designado insuficiente.");

			// Index 59.
			AddRow("undockNavskidFail",
			       "operation failed: clamps damaged",
			       "échec de l'opération: pinces endommagées",
			       "operazione fallita: ancore danneggiate",
			       "operación fallida: anclajes dañados",
			       "operacja nieudana: wiązania uszkodzone",
			       "operação falhou: amarragem danificada");
			
			// Index 60. It shares the "operation failed:" opening with the row before it.
			AddRow("sonarDamaged",
			       "operation failed: sonar damaged",
			       "échec de l'opération: sonar endommagé",
			       "operazione fallita: sonar danneggiati",
			       "operación fallida: sónar dañado",
			       "operacja nieudana: sonar uszkodzony",
			       "operação falhou: sonar danificado");
			
			// Index 61.
			AddRow("cannotTransfWhileDrained",
			       "skid transfer unavailable: skid is under attack",
			       "transfert via le skid impossible: skid attaqué",
			       "Trasferimento nella Skid non disponibile: Skid sotto attacco",
			       "teletransportación imposible: skid atacado",
			       "transfer skida niedostępny: skid jest atakowany",
			       "tranferência ao skid indisponível: o skid está sob ataque");

			AddRow("tower_noConnect_Carthage",
			       "tower connexion unavailable",
			       "connexion à la tour indisponible",
			       "connessione con la torre non disponibile",
			       "conexión a la torre no disponible",
			       "połączenie z wieżą\u00A0niedostępne",
			       "conexão com a torre indisponível");
			
			// Index 63.
			AddRow("theTowerBeingTakenByXana",
			       "The tower is being taken by xana",
			       "La tour est en train d'être prise de contrôle par Xana",
			       "Xana sta assumendo il controllo della torre",
			       "La torre está siendo robada por X.A.N.A.",
			       "Wieża jest przejmowana przez Xanę",
			       "A torre está a ser roubada pela Xana.");
			
			// Index 64.
			AddRow("systemDoesNotRespond",
			       "System does not respond",
			       "Le système ne répond pas",
			       "Il sistema non risponde",
			       "El sistema no responde",
			       "System nie odpowiada",
			       "O sistema não responde");
			
			// Index 65.
			AddRow("skidUpgradeInProgress",
			       "Skid upgrade in progress...",
			       "Mise à jour du skid en cours...",
			       "Aggiornamento della Skid in corso...",
			       "Actualización del Skid en curso...",
			       "Aktualizacja skida w toku...",
			       "Atualização do Skid em progresso...");
			
			// Index 66.
			AddRow("tvInfoCorrupted",
			       "tv info is corrupted",
			       "information tv corrompue",
			       "informazioni della tv corrotte",
			       "información de la tv corrupta",
			       "informacje tv są uszkodzone",
			       "informação da tv corrompida");
			
			// Index 67.
			AddRow("query_connectToAntenna",
			       "required: laptop connected to kadic Antenna",
			       "requis: ordinateur portable connecté à l'antenne kadic",
			       "requisito: portatile collegato all'antenna del kadic",
			       "requisito: portátil conectado a la antena de Kadic",
			       "wymaganie: laptop podłączony do anteny w Kadic",
			       "necessário: portátil conectado à antena da Kadic");
			
			// Index 68.
			AddRow("ImpoTranslatedOnce",
			       "unavailable: Lyokowarrior already energyzed once",
			       "indisponible : Lyokoguerrier déjà translaté une fois",
			       "non disponibile: Guerriero Lyoko teletrasportato già una volta",
			       "no disponible: Guerrero de Lyoko ya trasladado una vez",
			       "niedostępne: Wojownik Lyoko został już raz doładowany",
			       "indisponível: Guerreiro de Lyoko já embarcado uma vez");
                        
                        // Index 69. The Italian and Spanish texts share one source line but are
                        // still separate arguments, so the column order is unchanged.
                        AddRow("query_replikaTowerActivation",
                               "replika's tower activation",
                               "activation de la tour du replika",
                               "attivazione della torre della replika","activación torre de Replika",
                               "aktywacja wieży w replice",
                               "ativação da torre da replika");
                        
                        // Index 70. Its ID differs from the next one only by the OLD suffix. Both
                        // are registered, so each is reached by its own ID and neither hides the
                        // other.
                        AddRow("cryptoReloadOLD",
                               "cryptosmasher reloading in progress",
                               "rechargement du cryptosmasher en cours",
                               "caricamento del cryptosmasher in corso",
                               "recarga del cryptosmasher en curso",
                               "przeładowywanie cryptosmashera w toku",
                               "recarregamento do cryptosmasher em progresso");

			// Index 71.
			AddRow("cryptoReload",
			       "replika plant gates temporarily sealed",
			       "portes de l'usine de replika temporairement scellées",
			       "porte della replika momentaneamente sigillate",
			       "puertas de la fábrica de la replika temporalmente selladas",
			       "drzwi fabryki repliki tymczasowo zaryglowane",
			       "");
			
			// Index 72.
			AddRow("cannotEnergyzeOnLyoko",
			       "energyze isn't available on Lyoko",
			       "translation impossible sur Lyoko",
			       "il teletrasporto non è disponibile su Lyoko",
			       "traslación no disponible en Lyoko",
			       "transfer nie jest dostępny w lyoko",
			       "embarcar não disponível em Lyoko");
			
			
			// Index 73.
			AddRow("query_towerAnalysis",
			       "analysis of the tower",
			       "analyse de la tour",
			       "analisi della torre",
			       "análisis de la torre",
			       "analiza wieży",
			       "análise da torre");
			
			// Index 74.
			AddRow("memoryLimitError_wrongCB",
			       "memory limit reached, some codeblocks do not correspond to the desired program",
			       "limite de mémoire atteinte, certains codeblocks ne correspondent pas au programme souhaité",
			       "limite della memoria raggiunto, alcuni blocchi di codice non corrispondono al programma desiderato",
			       "límite de memoria alcanzado, algunos bloques de código no corresponden al programa deseado",
			       "osiągnięto limit pamięci, niektóre bloki kodu nie są zgodne z tworzonym programem",
			       "limite de memória atingido, alguns blocos de código não correspondem ao programa desejado");
			
			// Index 75.
			AddRow("blocksDoesntMatchProgram",
			       "codeblocks do not correspond to the program",
			       "les codeblocks ne correspondent pas au programme",
			       "i blocchi di codice non corrispondono al programma ",
			       "los bloques de código no corresponden al programa",
			       "bloki kodu nie są zgodne z tworzonym programem",
			       "os blocos de código não correspondem ao programa");
			
			// Index 76. Its texts are the opening of the next row's texts, but IDs are matched as
			// whole strings, so "localImpo" never returns the "localImpoChip" row.
			AddRow("localImpo",
			       "localization unavailable",
			       "localisation indisponible",
			       "localizzazione non disponibile",
			       "localización no disponible",
			       "lokalizacja niedostępna",
			       "localização indisponível");
			
			// Index 77.
			AddRow("localImpoChip",
			       "localization unavailable - chip malfunction",
			       "localisation indisponible - dysfonctionnement de la puce de localisation",
			       "localizzazione non disponibile - malfunzionamento del chip di localizzazione",
			       "localización no disponible - chip de localización disfuncional",
			       "lokalizacja niedostępna - awaria chipa",
			       "localização indisponível - mau funcionamento do chip");
			
			// Index 78.
			AddRow("query_floppyDisc",
			       "floppy disc loaded in reader",
			       "disquette chargée dans le lecteur",
			       "dischetto caricato nel lettore",
			       "disquete cargado en el lector",
			       "załadowano dyskietkę do czytnika",
			       "disquete carregada no leitor");
			
			// Index 79. The last argument shares a line with the Polish text but is still the
			// Portuguese column.
			AddRow("dnaErrorDissociation",
			       "Virt Error: Lyokowarriors DNA dissociated",
			       "Erreur Virt: ADN de Lyokoguerrier dissocié",
			       "Errore Virt.: DNA del Guerriero Lyoko dissociato",
			       "Error Virt: ADN del Guerrero de Lyoko disociado",
			       "Błąd Virt: DNA Wojownika Lyoko zostało podzielone","");
			
			// Index 80. Here the English and French texts share one line and still fill the first
			// two language columns.
			AddRow("dnaErrorInversion",
			       "Virt Error: Lyokowarriors DNA inverted","Erreur Virt: ADN de Lyokoguerriers inversés",
			       "Errore Virt.: DNA del Guerriero Lyoko invertito",
			       "Error Virt: ADN del Guerrero de Lyoko invertido",
			       "Błąd Virt: DNA Wojownika Lyoko zostało odwrócone","");
			
			// Index 81.
			AddRow("dnaErrorConfusion",
			       "Virt Error: Lyokowarriors DNA confused",
			       "Erreur Virt: ADN de Lyokoguerriers confondus",
			       "Errore Virt.: DNA del Guerriero Lyoko confuso",
			       "Error Virt: ADN del Guerrero de Lyoko confundido",
			       "Błąd Virt: DNA Wojownika Lyoko zostało wymieszane",
			       "Erro: ADN do Guerreiro de Lyoko confundido durante a virtualização");
			
			// Index 82.
			AddRow("dnaErrorFusion",
			       "Virt Error: Lyokowarrior's DNA fused",
			       "Erreur Virt: ADN du Lyokoguerrier fusionné",
			       "Errore Virt.: DNA del Guerriero Lyoko fuso",
			       "Error Virt: ADN del Guerrero de Lyoko fusionado",
			       "Błąd Virt: DNA Wojownika Lyoko zostało złączone",
			       "Erro: ADN do Guerreiro de Lyoko fundido durante o processo de virtualização");
			
			// Index 83.
			AddRow("syncMissingFd",
				       "unable to upload: floppy disk missing",
			       "mise en ligne impossible: disquette manquante",
			       "invio impossibile: dischetto assente",
			       "imposible subir: no hay disquete",
			       "błąd przesyłania: brak dyskietki",
			       "não é possível carregar: disquete em falta");
			
			// Index 84.
			AddRow("errorNoVirtZone",
			       "virt. error: NoVirt zone detected",
			       "erreur virt. : zone NoVirt detectée",
			       "errore virtualizzazione: rilevata zona NoVirt",
			       "error virt.: detectada zona NoVirt",
			       "błąd wirtualizacji: wykryto strefę NoVirt",
			       "erro de virt.: detectada zona de NãoVirt");
			
			// Index 85.
			AddRow("cannotExtractWebInfo",
			       "web info: extraction unavailable",
			       "information web: extraction indisponible",
			       "informazione web: estrazione non disponibile",
			       "información web: extracción no disponible",
			       "informacja sieciowa: pobieranie niedostępne",
			       "informação da web: extração indisponível");
			
			// Index 86. This row and the one before it differ only by tv versus web in their IDs
			// and texts.
			AddRow("cannotExtractTvInfo",
			       "tv info: extraction unavailable",
			       "information tv: extraction indisponible",
			       "informazione tv: estrazione non disponibile",
			       "información tv: extracción no disponible",
			       "informacja tv: pobieranie niedostępne",
			       "informação da tv: extração indisponível");
			
			// Index 87.
			AddRow("alreadySyncingData",
			       "data sync already in progress",
			       "synchronisation de données déjà en cours",
			       "sincronizzazione dei dati già in corso",
			       "sincronización de datos ya en curso",
			       "synchronizacja danych już w toku",
			       "sincronização dos dados em progresso");
			
			// Index 88. It carries two tokens, [X] and [SUBJECT]. Their placement within the
			// sentence shifts between languages, with [SUBJECT] near the end in French and before
			// "location" in English.
			AddRow("cannotExtractInfoFromX",
			       "[X]: [SUBJECT] location extraction unavailable",
			       "[X]: extraction de la localisation de [SUBJECT] indisponible",
			       "[X]: estrazione non disponibile per la localizzazione di [SUBJECT]",
			       "[X]: extracción de ubicación de [SUBJECT] imposible",
			       "[X]: pobieranie lokalizacji [SUBJECT] niedostępne",
			       "[X]: extração da localização de [SUBJECT] indisponível");
			
			// Index 89.
			AddRow("noLocationFoundFromX",
			       "[X]: no [SUBJECT] location available",
			       "[X]: aucune localisation de [SUBJECT] disponible",
			       "[X]: nessuna posizione disponibile per [SUBJECT]",
			       "[X]: ninguna ubicación de [SUBJECT] disponible",
			       "[X]: lokalizacja [SUBJECT] niedostępna",
			       "[X]: nenhuma localização de [SUBJECT] disponível");

			// Index 90.
			AddRow("unitEnterTowerException",
			       "This unit cannot enter a tower activated by Xana",
			       "Cette unité ne peut pas entrer dans une tour activée par Xana",
			       "Questa unità non può entrare in una torre attivata da Xana",
			       "Esta unidad no puede entrar a una torre activada por X.A.N.A.",
			       "Ta jednostka nie może wejść do wieży aktywowanej przez Xanę",
			       "Esta unidade não pode entrar numa torre ativada pela XANA");

			// Index 91.
			AddRow("query_loadedCostume",
			       "costume loaded",
			       "costume chargé",
			       "costume caricato",
			       "traje cambiado",
			       "załadowano strój",
			       "");
			
			
			// Index 92.
			AddRow("query_generatedCostume",
			       "costume generated",
			       "costume généré",
			       "costume generato",
			       "traje generado",
			       "wygenerowano strój",
			       "");
			
			AddRow("valueIncompatibleX",
			       "[X]: value is incompatible",
			       "[X]: valeur incompatible",
			       "[X]: valore incompatibile",
			       "[X]: valor incompatible",
			       "[X]: wartość\u00A0jest niekompatybilna",
			       "");
			
			// Index 94.
			AddRow("costumeDataAlreadyFilled",
			       "costume data already added",
			       "données de costume déjà ajoutées",
			       "dati del costume già aggiunti",
			       "datos del traje ya añadidos",
			       "dane stroju zostały już dodane",
			       "");
			
			// Index 95.
			AddRow("query_costumeVisualData",
			       "costume visual data",
			       "données visuelles de costume",
			       "dati visivi del costume",
			       "datos visuales del traje",
			       "wizualne dane stroju",
			       "");
			
			// Index 96. Its ID is the end of the previous row's ID, but the whole-string match in
			// GetRow keeps the two apart.
			AddRow("query_costumeData",
			       "costume data",
			       "données de costume",
			       "dati del costume",
			       "datos del traje",
			       "dane stroju",
			       "");
			
			// Index 97. The \n puts the second clause on its own line in each language.
			AddRow("virtCodesInstability",
			       "virt codes missing\nunstable virtualization detected",
			       "virt codes manquants\nvirtualisation instable détectée",
			       "codici di virtualizzazione assenti\nvirtualizzazione instabile rilevata",
			       "códigos de virtualización ausentes\nvirtualización inestable detectada",
			       "brak kodów wirt.\nwykryto niestabilną wirtualizację",
			       "");
			
			// Index 98.
			AddRow("virtCodesInstabilitySecured",
			       "virt codes missing\n[ manual scanner security enabed ]",
			       "virt codes manquants\n[ sécurité manuelle des scanners activée ]",
			       "codici di virtualizzazione assenti\n[ sicurezza manuale degli scanner attivata ]",
			       "códigos de virtualización ausentes\n[ seguridad manual de los escáneres activada ]",
			       "brak kodów wirt.\n[ włączono manulane zabezpieczenie skanera ]",
			       "");
			
			// Index 99.
			AddRow("query_inhibDisabled",
			       "tower inhibitor disabled",
			       "désactivation des inhibiteurs de la tour",
			       "disattivazione degli inibitori della torre",
			       "desactivación de inhibidores de torre",
			       "wyłączono inhibitory wieży",
			       "");
			
			// Index 100.
			AddRow("query_towerActivated",
			       "activated tower",
			       "tour activée",
			       "torre attiva",
			       "torre activada",
			       "aktywowano wieżę",
			       "");
			
			// Index 101.
			AddRow("crdLostDuringProcedure",
			       "coordinates lost during procedure",
			       "perte des coordonnées durant la procédure",
			       "coordinate perse durante la procedura",
			       "coordenadas perdidas durante procedimiento",
			       "w trakcie procedury utracono koordynaty",
			       "");
			
			// Index 102. The English, French and Spanish texts break onto a second line with \n,
			// while the Italian and Polish texts stay on one line.
			AddRow("cannotEnterTowerDissociation",
			       "unavailable: entry into a controlled tower\n- DNA Dissociated",
			       "indisponible: entrée dans une tour contrôlée\n- ADN Dissocié",
			       "non disponibile: ingresso in una torre attiva - DNA dissociato",
			       "no disponible: entrada a una torre controlada\n- ADN disociado",
			       "niedostępne: dostęp do kontrolowanej wieży - podzielone DNE",
			       "");
			
			// Index 103.
			AddRow("query_userForVirtualInterface",
			       "User for virtual interface",
			       "Utilisateur pour l'interface virtuelle",
			       "Utente per l'interfaccia virtuale",
			       "Usuario para la interfaz virtual",
			       "Użytkownik interfejsu wirtualnego",
			       "");
			
			// Index 104.
			AddRow("query_userForDataInterface",
			       "User for data interface",
			       "Utilisateur pour l'interface de données",
			       "Utente per l'interfaccia dei dati",
			       "Usuario para la interfaz de datos",
			       "Użytkownik interfejsu danych",
			       "");
			
			// Index 105.
			AddRow("query_loadedInWayTower",
			       "program not loaded into a way tower",
			       "programme non chargé dans une tour de passage",
			       "programma non caricato in una torre con ripetitore",
			       "programa no cargado en una torre de paso",
			       "program niezaładowany do wieży przejścia",
			       "");
                        
                        // Index 106, the last row. It uses a [NAME] token. After construction,
                        // rowIDs.Count and Rows.Count both equal 107.
                        AddRow("artificialMaterKeyNotRequired",
			       "artificial materkey not required for: [NAME]",
			       "Clé artificielle non requise pour : [NAME]",
			       "materkey artificiale non richiesta per: [NAME]",
			       "Llave artificial no requerida para: [NAME]",
			       "Sztuczny materkey nie jest wymagany dla: [NAME]",
			       "");
		}
		
		/// <summary>
		/// Finds a Row by its ID. Contains checks that the ID is present, then IndexOf finds its
		/// position, and that position indexes Rows. Both are linear scans over rowIDs, so looking
		/// up the last ID (index 106) walks all 107 entries twice. Example: "query_blankCD" passes
		/// the check, IndexOf returns 20, and Rows[20] is the Row built by that AddRow call.
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			// Starts as null so the early return hands back null; callers must check the result
			// before using it.
			Row returnRow = null;
			// Matching uses default string equality, which is ordinal and case-sensitive:
			// "ImpoAdn" is found but "impoAdn" is not. A null argument matches nothing here, since
			// no null ID is added.
			if(!this.rowIDs.Contains(in_RowString))
			{
				// Reports through Unity's error log instead of throwing, so execution goes on and
				// the caller receives null. A null ID concatenates as an empty string, giving a
				// message with empty quotes.
				Debug.LogError("\"" + in_RowString + "\" is not a member of the \"Anomalies\" IDs enumeration.");
				return returnRow;
			}
			// Depends on the two lists being aligned. With duplicate IDs, IndexOf returns the
			// first match, so a later row with the same ID is never returned.
			returnRow = this.Rows[this.rowIDs.IndexOf(in_RowString)];
			return returnRow;
		}
		      
		/// <summary>
		/// Appends the ID and a new Row built from the same ID and six texts to the ends of the two
		/// lists. This keeps index i of each list describing the same entry. Duplicate IDs are not
		/// rejected.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			this.rowIDs.Add(ID);
			// The Row also receives the ID, so the entry carries its ID as well as sitting at the
			// matching list position.
			this.Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}
		
		/// <summary>
		/// Empties both lists together, so they stay aligned at length zero. Afterwards every
		/// GetRow call logs an error and returns null until AddRow is called again, because the
		/// constructor that filled the lists does not run a second time.
		/// </summary>
		public void ClearRows()
		{
			this.rowIDs.Clear();
			this.Rows.Clear();
		}
		
		/// <summary>
		/// Returns the one Anomalies object held in the nested class's static field. Every caller
		/// shares that object and therefore the same two lists.
		/// </summary>
		public static Anomalies Instance
		{
			get{return NestedDB.instance;}
		}
		
		/// <summary>
		/// Holds the instance in its own static field, so the object is created when the runtime
		/// initializes this type rather than when Anomalies itself is initialized.
		/// </summary>
		private class NestedDB
		{ 
			/// <summary>
			/// The field is static, so it exists without any NestedDB object being constructed, and
			/// this class never constructs one.
			/// </summary>
			public NestedDB() {}
			
			/// <summary>
			/// The runtime runs this initializer once, and readonly blocks any later reassignment,
			/// so Instance returns the same object for the life of the application domain. The
			/// initializer calls the private constructor, which performs all 107 AddRow calls at
			/// that moment.
			/// </summary>
			internal static readonly Anomalies instance = new Anomalies();
		}
	}
}
