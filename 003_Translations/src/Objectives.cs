/*
 * Builds one in-memory table of objective texts, keyed by string IDs, with English, French,
 * Italian, Spanish, Polish and Portuguese versions of each. The private constructor calls AddRow
 * once per entry. AddRow appends the ID to rowIDs and a new Row to Rows, so both lists grow
 * together and share indices. GetRow finds an ID's position in rowIDs and returns the Row at that
 * same position in Rows. An unknown ID logs a Unity error and returns null. Callers reach the one
 * shared object through Instance, and ClearRows empties both lists together.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Translations
{
    /// <summary>
    /// Sealed, with only a private constructor, so no other type can create or derive an instance.
    /// The single object comes from the nested holder behind Instance, which runs the constructor
    /// and so loads every row below.
    /// </summary>
    public sealed class Objectives : DB
    {
        /// <summary>
        /// GetRow, AddRow and ClearRows all go through this property rather than the field. The
        /// getter returns the current _rowIDs list. The setter swaps in a different list while Rows
        /// stays as it is.
        /// </summary>
        public List<string> rowIDs { get => _rowIDs; set => _rowIDs = value; }
        /// <summary>
        /// Parallel to rowIDs: the Row at index i belongs to the ID at rowIDs[i]. AddRow and
        /// ClearRows change both lists in the same call. Because the field is public, any direct
        /// edit to one list and not the other breaks the pairing that GetRow depends on.
        /// </summary>
        public List<Row> Rows = new List<Row>();
        /// <summary>
        /// The initializer runs before the constructor body, so the list already exists when the
        /// first AddRow call adds to it through rowIDs.
        /// </summary>
        public List<string> _rowIDs = new List<string>();

        /// <summary>
        /// The order of the AddRow calls below sets each row's index in both lists. For example,
        /// "findYourNextObjective" is 0, "installRemoteOnPc" is 1 and "bootupSc" is 2. Adding,
        /// removing or reordering calls shifts the indices of every later row, but lookups by ID
        /// are unaffected.
        /// </summary>
        private Objectives () : base ()
        {
            // The arguments follow AddRow's parameter order: ID, then English, French, Italian,
            // Spanish, Polish and Portuguese. A text placed in the wrong position is stored under
            // the wrong language without any error.
            AddRow ( "findYourNextObjective",
                "Find your next objective", 
                "Trouvez votre prochain objectif", 
                "Cerca il tuo prossimo obiettivo",
				"Encuentra tu próximo objetivo",
				"Znajdź swój następny cel",
				"Encontra o teu próximo objetivo"
			);

            // The \" escapes put literal double quotes around the program name inside the stored
            // text. Two columns use them, the Italian and Spanish ones keep them as well, and the
            // French and Polish columns phrase the name without quotes.
            AddRow ( "installRemoteOnPc",
                "Install \"Remote Access\" program on bedroom's PC",
                "Installer le programme d'Accès Distant sur le PC de la chambre",
                "Installa il programma \"Accesso Remoto\" sul computer in camera",
                "Instala el programa \"Acceso Remoto\" en el PC",
                "Zainstaluj program dostępu zdalnego na komputerze w pokoju",
                "Instala o programa \"Acesso Remoto\" no PC do quarto"
			);

            AddRow ( "bootupSc",
                "Boot up the supercomputer" , 
                "Rallumer le supercalculateur",
                "Avvia il supercomputer" ,
				"Arranca el superordenador" ,
				"Uruchom superkomputer" ,
				"Liga o supercomputador"
			);

            // Every row in this block supplies all six language texts. This row, at index 3, is
            // one example.
            AddRow ( "chargeNeuralHeadset" , 
                "Charge the neural headset" , 
                "Charger le casque neuronal" , 
                "Carica la cuffia neuronale" , 
				"Carga el casco neuronal" ,
				"Naładuj słuchawki neuronowe" ,
				"Carrega o capacete neural"
			);

            AddRow ( "recalibrateScCircuits" , 
                "Recalibrate SC quantum circuits" , 
                "Recalibrer les circuits quantiques du SC" , 
                "Ricalibra i circuiti quantici del SC" , 
				"Recalibra los circuitos cuánticos del superordenador" ,
				"Rekalibruj układy kwantowe superkomputera" , 
				"Recalibra os circuitos quânticos do supercomputador"
			);

            AddRow ( "gotoParkSewer", 
                "Go to the sewer's entrance in the park" , 
                "Se rendre à l'entrée des égouts dans le parc" , 
                "Vai all'entrata delle fogne nel parco" , 
				"Ve a la boca de alcantarilla del parque" , 
				"Idź do wejścia do kanałów w parku" , 
				"Vai para a entrada dos esgotos no parque"
			);

            // The English text keeps the trailing space exactly as written. Nothing in AddRow or
            // GetRow trims text, so the space is part of what a caller receives.
            AddRow ( "rdvSupercomputerLevel" , 
                "Go to the level of the supercomputer " , 
                "Se rendre à l'étage du supercalculateur" , 
                "Scendi nella sala del Supercomputer" , 
				"Ve a la planta del superordenador" , 
				"Zjedź na poziom superkomputera" , 
				"Vai para o piso do supercomputador"
			);

            // The Italian text ends with a space and is stored verbatim, as in the row above.
            AddRow ( "repairScannerCommandBox" , 
                "Repair the scanner box" , 
                "Réparer le boitier du scanner" , 
                "Ripara la scatola dello scanner " ,
				"Arregla la caja de los escáneres" , 
				"Napraw skrzynkę skanera" , 
				"Repara a caixa do scanner"
			);

            AddRow ( "signNewContract" , 
                "Sign the digital contract on the interface" , 
                "Signer le contrat numérique sur l'interface" , 
                "Firma il contratto digitale sull'interfaccia" , 
				"Firma el contrato digital en la interfaz" ,
				"Podpisz cyfrowy kontrakt w interfejsie" , 
				"Assina o contrato digital na interface"
			);

            // The Portuguese argument here is an empty string. It is stored as given, and GetRow
            // still finds this ID without logging an error.
            AddRow ( "goToSleep" , 
                "Go to sleep" , 
                "Aller dormir" , 
                "Vai a dormire" , 
				"Irse a la cama" , 
				"Idź spać" , 
				""
			);

            AddRow ( "openLabDoor" , 
                "Open the lab door" , 
                "Ouvrir la porte du laboratoire" , 
                "Apri la porta del laboratorio" , 
				"Abre la puerta del laboratorio" , 
				"Otwórz drzwi do laboratorium" , 
				"Abre a porta do laboratório"
			);

            AddRow ( "locateAelita" , 
                "Locate Aelita with virtual map" , 
                "Localiser Aelita avec la carte virtuelle" ,
				"Localizza Aelita con la mappa virtuale" , 
				"Localiza a Aelita con el mapa virtual" , 
				"Zlokalizuj Aelitę na mapie wirtualnej" , 
				"Localiza a Aelita com o mapa virtual"
			);

            AddRow ( "rdvLab" , 
                "Go to the lab" , 
                "Se rendre au labo" , 
                "Vai in laboratorio" , 
				"Ve al laboratorio" , 
				"Idź\u00A0do laboratorium" , 
				"Vai para o laboratório"
			);

            // The "and/or" wording uses a slash in every column. The slash is plain text and is
            // stored unchanged.
            AddRow ( "transfUlrichAndYumi" , 
                "Transfer Ulrich and/or Yumi" , 
                "Transferer Ulrich et/ou Yumi" , 
                "Trasferisci Ulrich e/o Yumi" , 
				"Transfiere a Ulrich y/o Yumi" , 
				"Przetransferuj Ulricha i/lub Yumi" , 
				"Transfere o Ulrich e/ou a Yumi"
			);

            AddRow ( "writeDiaryOnPC" , 
                "Open the diary program on your PC" , 
                "Écrire dans le journal sur le PC" , 
                "Scrivi nel diario sul PC" , 
				"Escribe en el diario del PC" , 
				"Dodaj wpis w dzienniku na komputerze stacjonarnym" , 
				"Escreve no diário no PC"
			);

            // IDs are matched exactly by GetRow, so callers must pass "codeMonoscan" with this
            // casing. "CodeMonoscan" would log an error and return null.
            AddRow ( "codeMonoscan" , 
                "Complete the monoscan programming" , 
                "Finir de coder le monoscan" , 
                "Completa la programmazione del Monoscanner" , 
				"Completa la programación del monoescáner" , 
				"Ukończ programowanie monoskanu" , 
				"Completa a programação do monoscan"
			);

            AddRow ( "burnMonoscan" , 
                "Burn a CD of monoscan on bedroom's PC" , 
                "Graver un CD du monoscan sur le PC de la chambre" , 
                "Masterizza un CD del Monoscanner sul PC della camera da letto" , 
				"Graba un CD del monoescáner en el PC de la habitación" , 
				"Wypal CD z monoskanem na komputerze w pokoju" , 
				"Grava um CD do monoscan no PC do quarto"
			);

            AddRow ( "goTalkOddUlrich" , 
                "Go talk to Odd & Ulrich" , 
                "Aller parler à Odd et Ulrich" , 
                "Vai a parlare con Odd & Ulrich" , 
				"Ve a hablar con Odd y Ulrich" , 
				"Pójdź porozmawiać z Oddem i Ulrichem" , 
				"Fala com o Odd e o Ulrich"
			);

            // Every column except Portuguese ends with a full stop, and the Portuguese column is
            // empty. All six are stored exactly as passed.
            AddRow ( "readDiaryAndGoToFactory",
                "Read the decyphered diary and head to the factory.",
                "Lire le journal decrypté et se rendre à l'usine." , 
                "Leggi il diario decifrato e vai alla fabbrica." , 
				"Lee el diario descifrado y dirígete a la fábrica." , 
				"Przeczytaj odszyfrowany dziennik i pójdź do fabryki." , 
				""
			);

            // The escaped quotes appear in all six columns here, around each language's own name
            // for the program.
            AddRow ( "installMonoscanSc" , 
                "Install \"Monoscan\" program on the supercomputer" , 
                "Installer le programme \"Monoscan\" sur le supercalculateur" , 
                "Installa il programma \"Monoscanner\" sul supercomputer" , 
				"Instala el programa \"Monoescáner\" en el superordenador" , 
				"Zainstaluj program \"Monoskan\" na superkomputerze" , 
				"Instala o programa \"Monoscan\" no supercomputador"
			);

            AddRow ( "findTowerWithMonoscan" , 
                "Find an activated tower with the monoscan" , 
                "Trouver une tour activée avec le monoscan" , 
                "Rintraccia una torre attiva con il Monoscanner" , 
				"Encuentra una torre activada con el monoescáner" , 
				"Znajdź aktywowaną wieżę za pomocą monoskanu" , 
				"Encontra uma torre ativada com o monoscan"
			);

            AddRow ( "changeSectorAelita" , 
                "Move Aelita to the sector of the activated tower" , 
                "Déplacer Aelita sur le territoire de la tour activée" ,
				"Guida Aelita verso il settore della torre attiva" , 
				"Mueve a Aelita al sector con la torre activada" , 
				"Przejdź Aelitą do sektora z aktywowaną\u00A0wieżą" , 
				"Move a Aelita para o setor da torre ativada"
			);

            AddRow ( "keepOddAlive" , 
                "Monitor and slow down Odd's injuries" , 
                "Observer et ralentir les blessures d'Odd" , 
                "Controlla e rallenta le ferite di Odd" , 
				"Monitoriza y ralentiza los daños de Odd" , 
				"Monitoruj i spowolnij obrażenia Odda" ,
				"Acompanha e abranda os ferimentos do Odd"
			);

            AddRow ( "joinTeamOnBridge" , 
                "Join the team on the factory bridge" , 
                "Rejoindre l'équipe sur le pont de l'usine" , 
                "Raggiungi il gruppo sul ponte della fabbrica" , 
				"Reúnete con el equipo en el puente de la fábrica" , 
				"Dołącz do drużyny na moście przy fabryce" , 
				"Vai ter com a equipa à ponte da fábrica"
			);

            AddRow ( "getProgrammingBook" , 
                "Get the programming book from Herb" , 
                "Récupérer le livre de programmation chez Hervé" , 
                "Recupera il libro di programmazione da Herb" , 
				"Recupera el libro de programación de Herb" , 
				"Weź książkę\u00A0programistyczną od Herba" , 
				"Recupera o livro de programação do Herb"
			);

            // From here, several rows are written without a blank line between them. That spacing
            // has no effect on the order they are added, which still follows their position in the
            // constructor.
            AddRow ( "bootupPCinterface" , 
                "Boot up the PC interface" , 
                "Allumer l'interface du PC" , 
                "Avvia l'interfaccia del PC" , 
				"Arranca la interfaz del ordenador" , 
				"Uruchom interfejs na komputerze stacjonarnym" , 
				"Inicía o interface do PC"
			);
            // This row is added right after "bootupPCinterface", so its index is one higher.
            AddRow ( "exitInterface" ,
                "Exit computer screen" ,
                "Sortir de l'écran" , 
                "Esci dallo schermo del computer",
				"Sal de la pantalla del ordenador" ,
				"Wyjdź z ekranu komputera" , 
				"Sai do ecrã do computador"
			);
            AddRow ( "wakeupYumi" , 
                "Wake up Yumi" , 
                "Réveiller Yumi" , 
                "Sveglia Yumi" , 
				"Despierta a Yumi" , 
				"Obudź\u00A0Yumi" , 
				"Acorda a Yumi"
			);
            AddRow ( "contactAelita" , 
                "Contact Aelita" , 
                "Contacter Aelita" , 
                "Contatta Aelita" , 
				"Contacta con Aelita" , 
				"Skontaktuj się\u00A0z Aelitą" , 
				"Contacta a Aelita"
			);
            AddRow ( "devirtLW" , 
                "Devirtualize the Lyokowarriors" , 
                "Devirtualiser les Lyokoguerriers" , 
                "Devirtualizza i Guerrieri Lyoko" , 
				"Desvirtualiza a los Guerreros de Lyoko" , 
				"Zdewirtualizuj Wojowników Lyoko" , 
				"Desvirtualiza os Guerreiros de Lyoko"
			);

            AddRow ( "launchRTTP" , 
                "Launch a return to the past" , 
                "Lancer un retour vers le passé" , 
                "Lancia un ritorno al passato" , 
				"Lanza una Vuelta al Pasado" , 
				"Uruchom Powrót do Przeszłości" , 
				"Lança um regresso ao passado"
			);

            // The "(level -1)" note is part of the text in every column. Each language uses its
            // own word for level and keeps the same number.
            AddRow ( "bootupSCinterface" , 
                "Boot up the SC interface (level -1)" , 
                "Allumer l'interface du SC (niveau -1)" , 
                "Avvia l'interfaccia del supercomputer (piano -1)" , 
				"Arranca la interfaz del superordenador (planta -1)" , 
				"Uruchom interfejs superkomputera (poziom -1)" , 
				"Liga a interface do supercomputador (piso -1)"
			);

            AddRow ( "launchEnhancedRTTP" , 
                "Launch the enhanced return to the past" , 
                "Lancer le retour vers le passé amélioré" , 
                "Lancia il ritorno al passato potenziato" , 
				"Lanza una Vuelta al Pasado Mejorada" , 
				"Uruchom ulepszony Powrót do Przeszłości" , 
				"Lançar o regresso ao passado melhorado"
			);

            AddRow ( "findFranz" ,
                "Find Franz" , 
                "Trouver Franz" , 
                "Cerca Franz" , 
				"Encuentra a Franz" , 
				"Znajdź Franza" , 
				"Encontra o Franz"
			);
			
            // The text is stored in each column in that language's own form. The Portuguese column
            // uses an infinitive form here.
            AddRow ( "confirmScCircuitsCalibration" ,
                "Confirm circuits calibration" ,
                "Confirmer le calibrage des circuits" , 
                "Conferma la calibrazione dei circuiti" ,
				"Confirma la calibración de circuitos" ,
				"Zatwierdź kalibrację układów" , 
				"Confirmar calibração dos circuitos"
			);
			
            AddRow ( "unlockMasterCode" ,
                "Enter the master code" ,
                "Entrez le code maître" , 
                "Inserisci il codice principale" ,
				"Introduce el código maestro" ,
				"Odblokuj master kod" , 
				"Introduzir o Código Mestre"
			);
			
            // The Spanish column writes the name with dots between the letters, and the other
            // columns write it without dots. The texts are stored as written, so any search over
            // text content has to allow for both forms.
            AddRow ( "launchAntiXana" ,
                "Launch the anti-xana program" , 
                "Lancer le programme anti-xana" , 
                "Lancia il programma anti-xana" , 
				"Lanza el programa Anti-X.A.N.A." , 
				"Uruchom program anty-xanowy" , 
				"Lançar o programa anti-xana"
			);
			
            // Lookup uses only the ID string. The ID's wording does not need to match the text it
            // maps to, and GetRow never compares IDs against text.
            AddRow ( "findUlrichWallet" ,
                "Find Ulrich's diary" , 
                "Trouver le journal d'Ulrich" , 
                "Cerca il diario di Ulrich" , 
				"Encuentra el diario de Ulrich" , 
				"Znajdź\u00A0pamiętnik Ulricha" , 
				"Encontra o diário do Ulrich"
			);
			
            AddRow ( "gotoForest" , 
                "Go to the forest" , 
                "Se rendre dans la forêt" , 
                "Vai nel bosco" , 
				"Ve al bosque" , 
				"Idź do Lasu" , 
				"Vai para a floresta"
			);
			
            AddRow ( "findStrangeTree" , 
                "Find the strange tree" , 
                "Trouver l'arbre étrange" , 
                "Cerca l'albero strano" , 
				"Encuentra el árbol extraño" , 
				"Znajdź dziwne drzewo" , 
				"Encontra a árvore estranha"
			);
			
            AddRow ( "findYumi" , 
                "Join Yumi at school entrance" , 
                "Rejoindre Yumi à l'entrée de l'école" , 
                "Raggiungi Yumi all'ingresso del collegio" , 
				"Reúnete con Yumi en la entrada del colegio" , 
				"Dołącz do Yumi przy wejściu do szkoły" , 
				"Junta-te à Yumi na entrada da escola"
			);
			
            AddRow ( "gotoBathroom" , 
                "Go to the bathroom" , 
                "Se rendre à la salle de bain" , 
                "Entra nel bagno" , 
				"Ve al cuarto de baño" , 
				"Idź\u00A0do łazienki" , 
				"Vai para a casa de banho"
			);

            AddRow ( "codeMaterAelita" , 
                "Work on Aelita's materialization program" , 
                "Travailler sur la matérialisation d'Aelita" , 
                "Lavora al programma di materializzazione di Aelita" , 
				"Trabaja en el programa de materialización de Aelita" , 
				"Popracuj nad programem materializacyjnym Aelity" , 
				"Trabalha no programa de materialização da Aelita"
			);

            // A long row. Nothing in this class limits or truncates text length, so each text
            // reaches the caller in full.
            AddRow ( "syncWebDataToNetControl" , 
                "Sync the bus web data with the network decelerator" , 
                "Synchroniser les données web du bus avec le ralentisseur de réseau" , 
                "Sincronizza i dati web del pullman con il deceleratore di rete" , 
				"Sincroniza los datos de la página web del bus con el ralentizador de red" , 
				"Zsynchronizuj dane o autobusach z internetu ze spowalniaczem sieci" , 
				"Sincroniza os dados da web do autocarro com o desacelarador de rede"
			);

            AddRow ( "bootUpCarthageSc" , 
                "Boot up Carthage supercomputer" , 
                "Allumer le supercalculateur de carthage" , 
                "Avvia il supercomputer di Cartagine" , 
				"Arranca el superordenador de Cartago" , 
				"Uruchom superkomputer Kartaginy" , 
				"Liga o supercomputador da Carthage"
			);

            // As in "bootupSCinterface", the level number sits in parentheses inside the text of
            // every column.
            AddRow ( "openSc" , 
                "Open the supercomputer (level -3)" , 
                "Ouvrir le supercalculateur (niveau -3)" , 
                "Apri il supercomputer (piano -3)" , 
                "Abre el superordenador (planta -3)" , 
                "Uruchom superkomputer (poziom -3)" , 
                "Abre o supercomputador (piso -3)"
			);

            // The quoted room name keeps the same spelling in most columns. The Polish column
            // translates it instead, and every text is stored as written.
            AddRow ( "discoverAllRoomSecrets" , 
                "Discover all the secrets of the Dalrenor's Room" , 
                "Decouvrir tous les secrets de la Dalrenor's Room" , 
                "Scopri tutti i segreti della Dalrenor's Room" , 
				"Descubrir todos los secretos de la Dalrenor's Room" , 
				"Odkryj wszystkie sekrety Pokoju Kawy" , 
				"Descobre todos os segredos do Dalrenor's Room"
			);

            // A generic objective with no chapter prefix in its ID. Lookup still needs the exact
            // string "completeChapter".
            AddRow ( "completeChapter" , 
                "Complete the chapter" , 
                "Compléter le chapitre" , 
                "Completa il capitolo" , 
				"Completa el capítulo" , 
				"Ukończ rozdział" , 
				"Completa o capítulo"
			);

            AddRow ( "resumePC" , 
                "Resume PC from sleep mode" , 
                "Sortir le PC du mode veille" , 
                "Riaccendi il PC dalla modalità sospensione" , 
				"Encender el PC de su suspensión" , 
				"Wybudź komputer stacjonarny z trybu uśpienia" , 
				"Retoma o PC do modo suspenso"
			);

            AddRow ( "writeDiaryOnLP" , 
                "Write in the diary program on the laptop" , 
                "Écrire dans le journal sur l'ordinateur portable" , 
                "Apri il programma del diario sul portatile" ,
				"Abre el programa del diario en tu portátil" , 
				"Zrób wpis w dzienniku na laptopie" , 
				"Escreve no programa do diário no portátil"
			);

            AddRow ( "sendSissiBus" , 
                "Send Sissi to Kadic's Antenna" , 
                "Envoyer Sissi à l'antenne de Kadic" , 
                "Invia Sissi all'antenna del Kadic" , 
				"Envía a Sissi a la antena de Kadic" , 
				"Wyślij Sissi do antenty w Kadic" , 
				"Envia a Sissi para a antena da Kadic"
			);

            AddRow ( "findYumiWoods" , 
                "Find Yumi in the woods" , 
                "Trouver Yumi dans les bois" , 
                "Trova Yumi nel bosco" , 
				"Encuentra a Yumi en el bosque" , 
				"Znajdź Yumi w lesie" , 
				"Encontra a Yumi na floresta"
			);

            AddRow ( "useNetworkDecelerator" , 
                "Use the network decelerator" , 
                "Utilisez le ralentisseur de réseau" , 
                "Utilizza il deceleratore di rete" , 
				"Usa el ralentizador de red" , 
				"Użyj spowalniacza sieci" , 
				"Usa o desacelarador de rede"
			);

            AddRow ( "followBusOnGmap" , 
                "Follow the bus on the global map" , 
                "Suivre l'autobus sur la carte globale" , 
                "Segui il pullman sulla mappa globale" , 
				"Sigue al bus en el mapa global" , 
				"Śledź autobus na mapie globalnej" , 
				"Segue o autocarro no mapa global"
			);

            // This row begins a group of IDs prefixed "challenge_". The prefix is only part of the
            // ID string. GetRow treats it like any other character, with no grouping or prefix
            // search.
            AddRow ( "challenge_buildSkidbladnir" , 
                "Build the Skidbladnir" , 
                "Construire le Skidbladnir" , 
                "Costruisci la Skidbladnir" , 
				"Construir el Skidbladnir" , 
				"Zbuduj Skidbladnira" , 
				"Construir o skidbladnir"
			);

            // The bracketed token [SECTOR_NAME] appears in all six columns. AddRow and GetRow keep
            // it as literal text. The Polish text puts it at the end after a colon, while the
            // others place it after the noun or between words, so any replacement has to find the
            // token by its text, not by its position.
            AddRow ( "challenge_buildSectorNAME" , 
                "Build [SECTOR_NAME] sector" , 
                "Construire le territoire [SECTOR_NAME]" , 
                "Costruisci il settore [SECTOR_NAME]" , 
				"Construir el sector [SECTOR_NAME]" ,
				"Zbuduj sektor: [SECTOR_NAME]" , 
				"Construir o setor [SECTOR_NAME]"
			);

            // This row has no placeholder. The English and Portuguese texts are stored as separate
            // arguments even though other columns hold the same words.
            AddRow ( "challenge_buildLyoko" , 
                "Build Lyoko" , 
                "Construire Lyoko" , 
                "Costruisci Lyoko" ,
				"Construir Lyoko" , 
				"Zbuduj Lyoko" , 
				"Construir Lyoko"
			);

            // [SECTOR_NAME] again appears in every column. In the French, Italian, Spanish and
            // Portuguese texts it comes after the word for sector. In the Polish text it comes
            // after a colon at the end.
            AddRow ( "challenge_destroySectorNAME" , 
                "Destroy [SECTOR_NAME] sector" , 
                "Détruire le territoire [SECTOR_NAME]" , 
                "Distruggi il settore [SECTOR_NAME]" , 
				"Destruir el sector [SECTOR_NAME]" , 
				"Zniszcz sektor: [SECTOR_NAME]" , 
				"Destruir o setor [SECTOR_NAME]"
			);

            AddRow ( "challenge_deactivateXTowers" , 
                "Deactivate [X] Towers of XANA" , 
                "Desactiver [X] tour(s) de XANA" , 
                "Disattiva [X] torri di XANA" , 
				"Desactivar [X] torres de X.A.N.A." , 
				"Dezaktywuj tyle wież\u00A0XANY: [X]" , 
				"Desativar [X] Torres da XANA"
			);

            // The count here is written into the text as a digit, not as an [X] token, so this row
            // carries no placeholder.
            AddRow ( "challenge_destroyOneReplikaOrMore" , 
                "Destroy 1 Replika or more" , 
                "Détruire 1 Replika ou plus" , 
                "Distruggi 1 replika o più" , 
				"Destruye 1 o más Replikas" , 
				"Zniszcz minimum 1 replikę" , 
				"Destrói 1 Replika ou mais"
			);

            AddRow ( "challenge_decypherDiary" , 
                "Decypher Franz's diary" , 
                "Decrypter le journal de Franz Hopper" , 
                "Decifra il diario di Hopper" , 
				"Desencriptar el diario de Franz Hopper" , 
				"Odszyfruj dziennik Franza" , 
				"Descodificar o diário do Franz"
			);

            // [X] appears once per column. The Polish text moves it to the end after a colon, as
            // in the other [X] rows.
            AddRow ( "challenge_surviveXWeeks" ,
                "Survive [X] weeks" , 
                "Survivre [X] semaines" , 
                "Sopravvivi [X] settimane" , 
				"Sobrevivir [X] semanas" , 
				"Przetrwaj tyle tygodni: [X]" , 
				"Sobreviver [X] semanas"
			);

            // Same structure as the weeks row above, with the same [X] token and the same Polish
            // ordering.
            AddRow ( "challenge_surviveXDays" , 
                "Survive [X] days" , 
                "Survivre [X] jours" , 
                "Sopravvivi [X] giorni" , 
				"Sobrevivir [X] días" , 
				"Przetrwaj tyle dni: [X]" , 
				"Sobreviver [X] dias"
			);

            AddRow ( "challenge_destroyAllReplikas" , 
                "Destroy all the Replikas" , 
                "Détruire tous les Replikas" , 
                "Distruggi tutte le replike" , 
				"Destruir todas las Replikas" , 
				"Zniszcz wszystkie Repliki" , 
				"Destrói todas as Replikas"
			);

            // The Portuguese argument is empty. It is stored as given, and the five other columns
            // are filled.
            AddRow ( "challenge_saveOneXanaWarrior" , 
                "Save one XanaWarrior" , 
                "Sauver un XanaGuerrier" , 
                "Salva un Guerriero di Xana" , 
				"Salvar a un Guerrero de X.A.N.A." , 
				"Uratuj jednego Wojownika Xany" , 
				""
			);

            // From here to "challenge_other10", each row passes empty strings for all six
            // languages. The IDs are still registered, so GetRow finds them and returns their Row
            // instead of logging an error.
            AddRow ( "challenge_other3" , "" , "" , "" , "" , "" , "" );
            AddRow ( "challenge_other4" , "" , "" , "" , "" , "" , "" );
            AddRow ( "challenge_other5" , "" , "" , "" , "" , "" , "" );
            AddRow ( "challenge_other6" , "" , "" , "" , "" , "" , "" );
            AddRow ( "challenge_other7" , "" , "" , "" , "" , "" , "" );
            AddRow ( "challenge_other8" , "" , "" , "" , "" , "" , "" );
            AddRow ( "challenge_other9" , "" , "" , "" , "" , "" , "" );
            // Last of the all-empty challenge rows. Together they take eight consecutive indices
            // before "gotoLibrary".
            AddRow ( "challenge_other10" , "" , "" , "" , "" , "" , "" );

            // Rows without the "challenge_" prefix continue after the empty block. Their indices
            // come after all eight placeholder rows.
            AddRow ( "gotoLibrary",
				"Go to the library",
				"Rendez vous à la bibliothèque",
				"Vai in biblioteca",
				"Ve a la biblioteca",
				"Idź do biblioteki",
				"Vai para a biblioteca"
			);

            AddRow ( "ch03_findEntertainmentForInspiration",
				"Find entertainment to increase inspiration",
				"Trouver un divertissement pour augmenter l'inspiration",
				"Cerca un intrattenimento per aumentare l'ispirazione",
				"Encuentra entretenimiento para aumentar la inspiración",
				"Znajdź źródło rozrywki, aby zwiększyć\u00A0poziom inspiracji",
				"Encontra entretenimento para aumentar a inspiração"
			);

            // Both the English and French texts end with a space. The Italian, Spanish, Polish and
            // Portuguese texts do not. Every text is kept exactly as passed.
            AddRow ( "configureAntennasMap",
				"Configure Map of Relay Antennas ",
				"Configurer la carte des antennes relais ",
				"Configura la mappa delle antenne di relé",
				"Configura el Mapa de Antenas de Relés",
				"Skonfiguruj mapę przekaźników antenowych",
				"Configurar o Mapa das Antenas dos Relés"
			);

			// The "OLD_" prefix is part of the ID, so a lookup must include it.
			// "freeAelitaFromGuardian" without the prefix is not registered and would log an
			// error.
			AddRow ( "OLD_freeAelitaFromGuardian",
				"Free Aelita from Guardian",
				"Libérer Aelita du Gardien",
				"Libera Aelita dal Guardiano",
				"Libera a Aelita del Guardián",
				"Uwolnij Aelitę ze Strażnika",
				"Libertar a Aelita do Guardião"
			);

            AddRow ( "escortAelitaToATower",
				"Escort Aelita to a tower",
				"Escorter Aelita vers une tour",
				"Porta Aelita in una torre",
				"Escolta a Aelita a una torre",
				"Eskortuj Aelitę do wieży",
				"Escoltar a Aelita até uma torre"
			);

            // This ID and "ch08_goSportsClass" further down are different strings with similar
            // English text. Each keeps its own index and Row.
            AddRow ( "ch03_goToSportClass",
				"Go to sports class",
				"Se rendre en cours de sport",
				"Vai a lezione di educazione fisica",
				"Ve a educación física",
				"Idź na lekcje\u00A0WF-u",
				"Vai à aula de ginástica"
			);

            AddRow ( "findWhosThere",
				"Find who's there",
				"Trouver qui est là",
				"Scopri chi c'è",
				"Descubre quién está ahí",
				"Dowiedz się kto tu jest",
				"Descobre quem lá está"
			);

            AddRow ( "ch01_interactWithHolomap",
				"Interact with the holomap",
				"Intéragissez avec l'holomap",
				"Interagisci con l'holomappa",
				"Interactúa con el holomapa",
				"Wejdź\u00A0w interakcję z holomapą",
				"Interage com o holomapa"
			);

            AddRow ( "makeAelitaGoOut",
				"Make Aelita go out of the tower",
				"Faites sortir Aelita de la tour",
				"Fai uscire Aelita dalla torre",
				"Haz salir a Aelita de la Torre",
				"Wyciągnij Aelitę\u00A0z wieży",
				"Faz a Aelita sair da torre"
			);

            AddRow ( "fleeTheFights",
				"Flee the fights",
				"Fuyez les combats",
				"Fuggi dagli scontri",
				"Huye de los combates",
				"Ucieknij przed walką",
				"Foge dos combates"
			);

            AddRow ( "moveAelitaToNewTower",
				"Get Aelita into the 8th tower",
				"Faites rentrer Aelita dans la 8ème tour",
				"Fai entrare Aelita nella torre 8",
				"Lleva a Aelita a la 8ª torre",
				"Zaprowadź\u00A0Aelitę\u00A0do 8. wieży",
				"Leva a Aelita à 8ª torre"
			);

            // IDs with "ch02_" and similar prefixes are registered in constructor order, not
            // grouped or sorted by chapter. Row indices follow this file's sequence.
            AddRow ( "ch02_sendOdd",
				"Send Odd to Lyoko to join Aelita",
				"Envoyer Odd sur Lyoko pour rejoindre Aelita",
				"Invia Odd su Lyoko per incontrare Aelita",
				"Envía a Odd a Lyoko a encontrarse con Aelita",
				"Wyślij Odda do Lyoko, aby dołączył do Aelity",
				"Enviar o Odd para Lyoko para se juntar à Aelita"
			);

            AddRow ( "ch02_findKeyBoiler",
				"Find key of the boiler room",
				"Trouver la clef de la chaufferie",
				"Cerca la chiave della sala caldaie",
				"Encuentra la llave de la sala de calderas",
				"Znajdź klucz do kotłowni",
				"Encontrar a chave da sala da caldeira"
			);

            AddRow ( "ch02_findCodeBook",
				"Find coding book",
				"Trouver le livre de programmation",
				"Cerca il libro di programmazione",
				"Encuentra el libro de programación",
				"Znajdź książkę do programowania",
				"Encontrar livro de programação"
			);

            AddRow ( "ch02_useFloppyForAelitaMater",
				"Start work on the materialization program",
				"Débuter le travail sur le programme de matérialisation",
				"Inizia a lavorare sul programma di materializzazione",
				"Empieza a trabajar en el programa de materialización",
				"Rozpocznij prace nad programem materializacyjnym",
				"Começar a trabalhar no programa de materialização"
			);

            AddRow ( "ch02_escortAelitaToWayTower",
				"Retrieve data in way tower 1 (Forest Sector)",
				"Récupérer les données dans la tour de passage 1 (Territoire Forêt)",
				"Recupera i dati nella torre con ripetitore 1 (Settore Foresta)",
				"Recupera datos en la torre de paso 1 (Sector del Bosque)",
				"Pobierz dane w wieży przejścia nr 1 (Sektor Leśny)",
				"Recupera dados na torre de passagem 1 (Setor da floresta)"
			);

            AddRow ( "ch02_fightEnemiesWithOdd",
				"Fight the monsters till Odd gets devirtualized",
				"Combattre les monstres jusqu'à ce qu'Odd soit dévirtualisé",
				"Combatti con i mostri finché Odd non viene devirtualizzato",
				"Lucha contra los monstruos hasta que Odd sea desvirtualizado",
				"Walcz z potworami, dopóki Odd nie zostanie zdewirtualizowany",
				"Luta contra os monstros até que o Odd seja desvirtualizado"
			);

            // Stored next to "keepAll_LGVirt". The two are separate IDs with separate Rows.
            AddRow ( "ch02_keepOddVirt",
				"Keep Odd virtualized",
				"Garder Odd virtualisé",
				"Mantieni Odd virtualizzato",
				"Mantén a Odd virtualizado",
				"Utrzymaj Odda w stanie wirtualizacji",
				"Mantém o Odd virtualizado"
			);

            AddRow ( "keepAll_LGVirt",
				"Keep All LW virtualized",
				"Garder tous les LG virtualisés",
				"Mantieni tutti i GL virtualizzati",
				"Mantén a todos los Guerreros de Lyoko virtualizados",
				"Utrzymaj wszystkich WL w stanie wirtualizacji",
				"Mantém todos os GL virtualizados"
			);

            AddRow ( "ch02_talkToTeam",
				"Talk to the team",
				"Parler à l'équipe",
				"Parla con la squadra",
				"Habla con el equipo",
				"Porozmawiaj z drużyną",
				"Fala com a equipa"
			);

            AddRow ( "ch02_locateTowerPulsations",
				"Locate activated tower with Aelita",
				"Localiser la tour activée avec Aelita",
				"Rintraccia la torre attiva con Aelita",
				"Ubica la torre activada con Aelita",
				"Zlokalizuj aktywowaną\u00A0wieżę\u00A0z pomocą Aelity",
				"Localiza a torre ativada com a Aelita"
			);

            AddRow ( "ch03_takeMeds",
				"Take some meds",
				"Prendre des médicaments",
				"Prendi le medicine",
				"Toma medicamentos",
				"Weź\u00A0leki",
				"Toma alguns medicamentos"
			);

            // The "cmn_" prefix is plain ID text, like every other prefix here.
            AddRow ( "cmn_findScoop",
				"Find a scoop",
				"Trouver un scoop",
				"Cerca uno scoop",
				"Encuentra una exclusiva",
				"Znajdź sensację",
				"Encontra um furo"
			);

            AddRow ( "ch03_echoesKadic",
				"Give scoop to Milly",
				"Donner le scoop à Milly",
				"Consegna lo scoop a Milly",
				"Da la exclusiva a Milly",
				"Przekaż sensacyjne plotki Milly",
				"Dá o furo à Milly"
			);

            AddRow ( "happeningDestroyReplika",
				"Destroy the Replika",
				"Detruire le Replika",
				"Distruggi la replika",
				"Destruye la Replika",
				"Zniszcz Replikę",
				"Destrói a Replika"
			);

            AddRow ( "ch03_startAWorkingSequence",
				"Start a coding sequence with agenda",
				"Lancer une séquence de codage avec l'agenda",
				"Inizia una sessione di programmazione con l'agenda",
				"Empieza una secuencia de programación con la agenda",
				"Rozpocznij sekwencję\u00A0kodowania używając terminarza",
				"Inicia uma sequência de codificação com a agenda"
			);

            AddRow ( "ch02_studyBook",
				"Find a place to study the book",
				"Trouver un endroit où étudier le livre",
				"Cerca un posto per studiare il libro",
				"Encuentra un lugar en el que estudiar el libro",
				"Znajdź miejsce do studiowania książki",
				"Encontra um sítio para estudar o livro"
			);

            AddRow ( "joinTeamInGym",
				"Join the team at the gym",
				"Rejoindre l'équipe au gymnase",
				"Raggiungi la squadra in palestra",
				"Únete al equipo en el gimnasio",
				"Dołącz do drużyny w sali gimnastycznej",
				"Junta-te à equipa no ginásio"
			);

            AddRow ( "findGlasses",
				"Find the glasses",
				"Trouver les lunettes",
				"Cerca gli occhiali",
				"Encuentra las gafas",
				"Znajdź okulary",
				"Encontra os óculos"
			);

            AddRow ( "locateGuardianLW",
				"Find the unlocatable LW",
				"Trouver le LG inlocalisable",
				"Cerca il GL introvabile",
				"Encuentra el GL ilocalizable",
				"Znajdź nielokalizowalnego WL",
				"Encontra o GL não localizável"
			);

            // The English text begins with a \n escape, so the stored string starts with a line
            // break. The other five columns start directly with their words.
            AddRow ( "ch05_inspectPanel",
				"\nFind the faulty locator chip panel",
				"Trouver le panneau de la puce de localisation défectueuse",
				"Cerca il pannello del chip di localizzazione difettoso",
				"Encuentra el chip de localización defectuoso",
				"Znajdź panel z wadliwym chipem lokalizatora",
				"Encontra o painel do chip de localização defeituoso"
			);

            AddRow ( "ch05_calibrateLocChip",
				"Calibrate LocChip",
				"Calibrer la puce de localisation",
				"Calibra il chip di localizzazione",
				"Calibra el chip de localización",
				"Skalibruj chip lokalizatora",
				"Calibra o chip de localização"
			);

            AddRow ( "ch05_replaceLocChip",
				"Replace the chip in its panel",
				"Replacer la puce dans son panneau",
				"Ripristina il chip nel suo pannello",
				"Devuelve el chip a su panel",
				"Wymień chip w panelu",
				"Substitui o chip no seu painel"
			);

            AddRow ( "ch05_virtUYtoAe",
				"Virt Yumi and/or Ulrich to Aelita",
				"Virtualiser Yumi et/ou Ulrich vers Aelita",
				"Virtualizza Yumi e/o Ulrich verso Aelita",
				"Virtualiza a Yumi y/o Ulrich junto a Aelita",
				"Zwirtualizuj Yumi i/lub Ulricha przy Aelicie",
				"Virtualiza a Yumi e/ou o Ulrich para a Aelita"
			);

            // Another "OLD_"-prefixed ID. Callers must pass the full prefixed string to GetRow.
            AddRow ( "OLD_ch05_useCloneDestroyG",
				"Use a clone to save Aelita",
				"Utiliser un clone pour sauver Aelita",
				"Utilizza un clone per salvare Aelita",
				"Usa un clon para salvar a Aelita",
				"Użyj klona, aby uratować Aelitę",
				"Usa um clone para salvar a Aelita"
			);

            AddRow ( "ch05_findAtticExit",
				"Get out of the attic",
				"Sortir du grenier",
				"Fuggi dall'attico",
				"Sal del ático",
				"Wydostań się\u00A0ze strychu",
				"Sai do sotão"
			);

            AddRow ( "ch05_gotoFactory",
				"Get to the factory",
				"Se rendre à l'usine",
				"Vai alla fabbrica",
				"Ábrete camino hacia la fábrica",
				"Znajdź drogę do fabryki",
				"Dirige-te à fábrica"
			);

            AddRow ( "ch05_findOdd",
				"Find Odd",
				"Trouver Odd",
				"Cerca Odd",
				"Encuentra a Odd",
				"Znajdź Odda",
				"Encontra o Odd"
			);

            AddRow ( "ch05_distractJim",
				"Distract Jim's attention",
				"Distraire l'attention de Jim",
				"Distrai Jim",
				"Distrae a Jim",
				"Odwróć uwagę Jima",
				"Distrai o Jim"
			);

            AddRow ( "ch05_findKiwi",
				"Find Kiwi",
				"Trouver Kiwi",
				"Cerca Kiwi",
				"Encuentra a Kiwi",
				"Znajdź Kiwiego",
				"Encontra o Kiwi"
			);

            AddRow ( "ch05_lookKiwiAttic",
				"Look for Kiwi in the Attic",
				"Chercher Kiwi dans le grenier",
				"Trova Kiwi nell'attico",
				"Busca a Kiwi en el ático",
				"Poszukaj Kiwiego na strychu",
				"Encontra o Kiwi no sotão"
			);
			
            // All six texts are empty strings for this ID. GetRow returns its Row like any other,
            // with no error logged.
            AddRow ( "ch05_none" , "" , "" , "" , "" , "" , "" );

            // The English text is stored with its capitals exactly as written. Text content is
            // never normalized here, only the ID is used for matching, and that match is exact.
            AddRow ( "ch06_findSissi",
				"FInd Sissi",
				"Trouver Sissi",
				"Cerca Sissi",
				"Encuentra a Sissi",
				"Znajdź\u00A0Sissi",
				"Encontrar a Sissi"
			);

            AddRow ( "ch06_gotoAuditorium",
				"Get to the auditorium",
				"Se rendre à l'auditorium",
				"Raggiungi l'auditorium",
				"Ve al auditorio",
				"Idź\u00A0do audytorium",
				"Ir para o auditório"
			);

            AddRow ( "ch06_gotoKadicEntrance",
				"Go to the entrance of Kadic",
				"Se rendre à l'entrée de Kadic",
				"Vai all'ingresso del Kadic",
				"Ve a la entrada de Kadic",
				"Idź do bramy wejściowej Kadic",
				"Ir para a entrada da Kadic"
			);

            AddRow ( "ch06_buyGift",
				"Buy a gift for Sissi",
				"Acheter un cadeau pour Sissi",
				"Compra un regalo per Sissi",
				"Cómprale un regalo a Sissi",
				"Kup prezent dla Sissi",
				"Comprar um presente para a Sissi"
			);

            AddRow ( "ch06_workOnProgram",
				"Create Sissi's new costume",
				"Créer le nouveau costume de Sissi",
				"Crea il nuovo costume di Sissi",
				"Crea el nuevo traje de Sissi",
				"Stwórz nowy strój dla Sissi",
				"Criar o novo fato da Sissi"
			);

            // The French text uses a different word for the feature than the English abbreviation.
            // Each column is simply a separate constructor argument stored unchanged.
            AddRow ( "ch06_doRTTPBlue",
				"Launch the enhanced RTTP without glyphcodes",
				"Lancer le FENLEREN amélioré sans les glyphcodes",
				"Lancia il Ritorno al Passato potenziato senza i glifo",
				"Lanza la Vuelta al Pasado mejorada sin códigos glifo",
				"Uruchom ulepszony RTTP bez użycia glifkodów",
				"Lançar o RTTP melhorado sem códigos de glifo"
			);

            AddRow ( "ch06_locateWithCoordinates",
				"Locate with coordinates",
				"Localiser avec des coordonnées",
				"Localizza con le coordinate",
				"Localiza mediante coordenadas",
				"Zlokalizuj za pomocą współrzędnych",
				"Localizar com coordenadas"
			);

            AddRow ( "ch06_keepJeremyAlive",
				"Keeping Jeremy alive",
				"Garder Jeremie en vie",
				"Mantieni Jeremy in vita",
				"Mantén a Jeremy vivo",
				"Utrzymaj Jeremiego przy życiu",
				"Manter o Jeremy vivo"
			);

            // Separate from "launchRTTP" and "ch06_doRTTPBlue". Each has its own ID and index, and
            // similar text does not link them.
            AddRow ( "ch06_doRTTP",
				"Return to the past",
				"Retourner vers le passé",
				"Ritorno al passato",
				"Vuelve al pasado",
				"Powrót do przeszłości",
				"Voltar ao passado"
			);

            AddRow ( "waitHyperscanEnds",
				"Wait Hyperscan ends",
				"Attendre la fin de l'Hyperscan",
				"Attendi l'esito dell'Hyperscanner",
				"Espera a que termine el hiperescáner",
				"Poczekaj na zakończenie Hiperskanu",
				"Aguardar o fim do Hyperscan"
			);

            AddRow ( "waitVBuildEnds",
				"Wait virtual construction ends",
				"Attendre la fin de la construction virtuelle",
				"Attendi la fine della costruzione virtuale",
				"Espera a que termine la construcción virtual",
				"Poczekaj na zakończenie konstrukcji wirtualnej",
				"Aguardar o fim da construção virtual"
			);

            // The Italian and Spanish texts name the place differently from the English, French,
            // Polish and Portuguese ones. All are stored as given.
            AddRow ( "findCarthageDevirtCodes",
				"Retrieve Carthage's devirt codes",
				"Récupérer les codes de devirt de Carthage",
				"Recupera i codici di devirt. del settore 5",
				"Consigue los códigos de desvirtualización del Sector 5",
				"Odzyskaj kody dewirtualizacyjne Kartaginy",
				"Recuperar os códigos de desvirtualização de Carthage"
			);

            AddRow ( "generateCarthageVirtCodes",
				"Generate Carthage's virt codes",
				"Regénerer les codes de virt de Carthage",
				"Genera i codici di virt. del settore 5",
				"Genera los códigos de virtualización del Sector 5",
				"Wygeneruj kody wirtualizacyjne Kartaginy",
				"Gerar os códigos de virtualização de Carthage"
			);

            AddRow ( "reconnectLyoko",
				"Re-establish connection to Lyoko",
				"Ré-établir la connexion à Lyoko",
				"Ristabilisci la connessione a Lyoko",
				"Re-establecer la conexión con Lyoko",
				"Połącz się ponownie z Lyoko",
				"Re-estabelecer a conexão com Lyoko"
			);

            // From this row to the end of the constructor, every Portuguese argument is an empty
            // string. The other five columns are filled, and each ID still resolves through
            // GetRow.
            AddRow ( "ch07_echoesKadic",
				"Learn more about Jim's condition",
				"En apprendre plus sur l'état de Jim",
				"Scopri di più sulle condizioni di Jim",
				"Aprender sobre el estado de Jim",
				"Dowiedz się\u00A0więcej o stanie Jima",
				""
			);

            AddRow ( "ch07_goUpHill",
				"Going up the hill to work",
				"Se rendre en haut de la colline pour travailler",
				"Raggiungi la collina per lavorare",
				"Subir la colina para trabajar",
				"Idź na wzgórze, aby popracować",
				""
			);

            AddRow ( "ch07_findMissingBlock",
				"Identify the blockcode required for the floppy disk",
				"Identifier le blockcode requis pour la disquette",
				"Identifica il blocco di codice richiesto per il dischetto",
				"Identificar el bloque de código requerido para el disquete",
				"Zidentyfikuj blok kodu wymagany dla dyskietki",
				""
			);

            // The English and French texts end with a full stop. The Italian, Spanish and Polish
            // ones do not, and the Portuguese one is empty.
            AddRow ( "ch07_createCocoon",
				"Protecting Aelita through a virtual cocoon.",
				"Protéger Aelita à travers un cocon virtuel.",
				"Proteggi Aelita con un guscio virtuale",
				"Proteger a Aelita mediante una coraza virtual",
				"Chroń Aelitę używając wirtualnego kokonu",
				""
			);

            AddRow ( "ch07_materAe",
				"Materialize Aelita",
				"Matéraliser Aelita",
				"Materializza Aelita",
				"Materializar a Aelita",
				"Zmaterializuj Aelitę",
				""
			);

            AddRow ( "ch07_baladWithAe",
				"Have a walk with Aelita",
				"Se balader avec Aelita",
				"Fai una passeggiata con Aelita",
				"Dar un paseo con Aelita",
				"Spacer z Aelitą",
				""
			);

            AddRow ( "ch07_findAe",
				"Find Aelita",
				"Retrouver Aelita",
				"Trova Aelita",
				"Encontrar a Aelita",
				"Znajdź\u00A0Aelitę",
				""
			);

            AddRow ( "ch07_protectTower",
				"Protect the tower",
				"Protéger la tour",
				"Proteggi la torre",
				"Proteger la torre",
				"Chroń wieżę",
				""
			);

            AddRow ( "ch07_useVPack",
				"Extract a codeblock from vpack",
				"Extraire un codeblock du vpack",
				"Estrai un blocco di codice dal vpack",
				"Extraer un bloque de código del vpack",
				"Rozpakuj blok kodu z vpacka",
				""
			);

            // The escaped \" quotes in the Italian and Polish texts put quote marks around the
            // newsletter name. The English, French and Spanish texts have none.
            AddRow ( "genericHelpEchoesKadic",
				"Help Kadic Echoes",
				"Aider les Échos de Kadic",
				"Aiuta gli \"Echi del Kadic\"",
				"Ayudar al Eco de Kadic",
				"Pomóż \"Echom Kadic\"",
				""
			);

            AddRow ( "ch07_importData",
				"Merge extracted data to macrocode",
				"Fusionner les données extraites avec le macrocode",
				"Unisci i dati estratti con il codice macro",
				"Fusionar los datos extraídos con el código macro",
				"Złącz wypakowane dane z makrokodem",
				""
			);

            AddRow ( "ch07_compilePrg",
				"Compile the program",
				"Compiler le programme",
				"Compila il programma",
				"Compilar el programa",
				"Skompiluj program",
				""
			);

            AddRow ( "ch07_saveTheNight",
				"Save the night",
				"Sauver la soirée",
				"Salva la serata",
				"Salvar la noche",
				"Uratuj wieczór",
				""
			);

            // This ID has no chapter prefix, but it sits among the "ch07_" rows. Its index follows
            // its position in this list.
            AddRow ( "devirtOdd",
				"Devirtualize Odd",
				"Devirtualiser Odd",
				"Devirtualizza Odd",
				"Desvirtualizar a Odd",
				"Zdewirtualizuj Odda",
				""
			);

            AddRow ( "ch07_putOnSportswear",
				"Put on sportswear",
				"Se mettre en tenue de sport",
				"Indossa la tuta",
				"Ponerse el chándal",
				"Załóż strój sportowy",
				""
			);

            AddRow ( "ch07_findAFlower",
				"Find a flower",
				"Trouver une fleur",
				"Cerca un fiore",
				"Encontrar una flor",
				"Znajdź kwiat",
				""
			);

            AddRow ( "ch07_virtAe",
				"Virtualize Aelita",
				"Virtualiser Aelita",
				"Virtualizza Aelita",
				"Virtualizar a Aelita",
				"Zwirtualizuj Aelitę",
				""
			);

            // A different ID from "ch03_goToSportClass" above, with its own Row. A caller must
            // pick the one it means.
            AddRow ( "ch08_goSportsClass",
				"Go to sports class",
				"Se rendre en cours de sport",
				"Vai a lezione di ginnastica",
				"Ir a clase de Educación Física",
				"Idź na WF",
				""
			);

            AddRow ( "ch08_askUlrichForHelp",
				"Go and ask Ulrich for help",
				"Aller chercher de l'aide auprès d'Ulrich",
				"Vai a cercare Ulrich e chiedi il suo aiuto",
				"Ir a buscar a Ulrich para que te ayude",
				"Idź i poproś Ulricha o pomoc",
				""
			);

            // Each column contains a \n escape, so the stored text spans two lines. The Polish
            // text breaks after its third word and not after the first clause, so each column
            // decides its own line split.
            AddRow ( "ch08_burnFrontExpressCD",
				"Find the floppy disk\nand burn the Frontier-Express CD",
				"Trouver la disquette\net graver un CD du Frontière-Express",
				"Cerca il disco \ne masterizza il CD del Frontiera Express",
				"Encontrar el disquete\ny grabar el CD del Frontera Express",
				"Znajdź dyskietkę i\nwypal Graniczny Ekspres na płytę CD",
				""
			);

            AddRow ( "ch08_findFolderArchives",
				"Search through administration records",
				"Fouiller les archives de l'administration",
				"Controlla gli archivi",
				"Buscar en los archivos de administración",
				"Przeszukaj dokumenty administracyjne",
				""
			);

            AddRow ( "ch08_talkToOdd",
				"Go talk to Odd",
				"Aller parler à Odd",
				"Parla con Odd",
				"Ir a hablar con Odd",
				"Idź porozmawiać z Oddem",
				""
			);

            AddRow ( "ch08_helpJim",
				"Help Jim connect network",
				"Aidez Jim à se connecter au réseau",
				"Aiuta Jim a connettere la rete",
				"Ayudar a Jim a conectar la red",
				"Pomóż Jimowi podłączyć sieć",
				""
			);

            // Phrasing differs in meaning across columns here. This class stores each text as
            // passed, and only the text a caller picks is shown.
            AddRow ( "ch08_selfVirt",
				"Self-assess a frontier crossing",
				"Autoanalyser un passage en frontière",
				"Attraversa la frontiera con lo scanner",
				"Autoanalizar un paso a la frontera",
				"Samodzielnie przeanalizuj przejście na granicę",
				""
			);

            AddRow ( "ch08_findJim",
				"Find Jim",
				"Retrouver Jim",
				"Trova Jim",
				"Encontrar a Jim",
				"Znajdź Jima",
				""
			);

            AddRow ( "ch08_checkOnAelita",
				"Check on Aelita",
				"Contacter Aelita",
				"Contatta Aelita",
				"Contactar con Aelita",
				"Skontaktuj się z Aelitą",
				""
			);

            AddRow ( "ch08_resolveNetwork",
				"Resolve Network issues",
				"Résoudre les problèmes réseaux",
				"Risolvi i problemi della rete",
				"Resolver los problemas de la red",
				"Napraw problemy z siecią",
				""
			);

            AddRow ( "ch08_gotoRoof",
				"Get on the roof",
				"Se rendre sur le toit",
				"Vai sul tetto",
				"Ir al tejado",
				"Idź na dach",
				""
			);

            AddRow ( "ch08_gotoAdmin",
				"Go to the administration building",
				"Se rendre au batiment administratif",
				"Vai alla palazzina amministrativa",
				"Ir al edificio de administración",
				"Idź do budynku administracji",
				""
			);

            AddRow ( "ch08_gotoComputerRoomDown",
				"Go to the computer lab downstairs",
				"Se rendre dans la salle des ordinateurs en bas",
				"Vai nell'aula di informatica al piano di sotto",
				"Ir a la sala de ordenadores en el sótano",
				"Idź do sali komputerowej na dole",
				""
			);

            AddRow ( "ch08_searchInfoTchat",
				"Snooping around in the teachers' tchat",
				"Fouiner dans le tchat des profs",
				"Sbircia nella chat degli insegnanti",
				"Echar un ojo en el chat de profes",
				"Podsłuchaj rozmowę nauczycieli",
				""
			);

            AddRow ( "ch08_findUlrich",
				"Find Ulrich",
				"Trouver Ulrich",
				"Trova Ulrich",
				"Encontrar a Ulrich",
				"Znajdź Ulricha",
				""
			);

            AddRow ( "ch08_discoverOddWork",
				"Discover Odd's Work (CD)",
				"Découvrir le travail d'Odd (CD)",
				"Guarda il demo di Odd (CD)",
				"Descubrir el trabajo de Odd (CD)",
				"Odkryj dzieło Odda (CD)",
				""
			);

            AddRow ( "ch08_enableFrontierExpress",
				"Enable Frontier Express",
				"Activer le Frontière Express",
				"Attiva il Frontiera Express",
				"Activar el Frontera Express",
				"Uruchom Graniczny Ekspres",
				""
			);

            // Last row added by the constructor, so it has the highest index. Rows added later
            // through AddRow get indices after it.
            AddRow ( "quitClass",
				"Quit class",
				"Quitter le cours",
				"Lascia la lezione",
				"Salir de clase",
				"Wyjdź z lekcji",
				""
			);
        }

        /// <summary>
        /// Returns the Row registered under in_RowString, or null. It does two linear scans of
        /// rowIDs: Contains checks membership, then IndexOf finds the position, which is used as
        /// the index into Rows. For example, "bootupSc" is found at index 2, so Rows[2] is
        /// returned. An ID added under a different casing, or with extra spaces, does not match.
        /// </summary>
        public Row GetRow ( string in_RowString )
        {
            // Stays null on the miss path, so callers must handle a null return.
            Row val = null;
            // List<string>.Contains uses the default string equality, which is case-sensitive and
            // ordinal. A null argument does not match any ID added by the constructor, so it takes
            // this branch as well.
            if ( !rowIDs.Contains ( in_RowString ) )
            {
                // Debug.LogError writes to the Unity console and does not throw. Execution
                // continues, and the method returns null. For a null argument, string
                // concatenation writes nothing between the quotes.
                Debug.LogError ( "\"" + in_RowString + "\" is not a member of the \"Objectives\" IDs enumeration." );
                // Returns the null from above without touching Rows.
                return val;
            }
            // IndexOf returns the first matching position. If AddRow were ever given the same ID
            // twice, the first Row would always be returned here and the later one would be
            // unreachable by ID. The index is valid only while Rows has at least as many entries
            // as rowIDs.
            val = Rows[ rowIDs.IndexOf ( in_RowString ) ];
            return val;
        }
        /// <summary>
        /// Public, so rows can also be added after construction. No check is made for duplicate,
        /// null or empty IDs, and no check on the text arguments. The parameter order (en, fr, it,
        /// es, pl, pt) fixes which column each text is stored under, and it is passed to Row in the
        /// same order.
        /// </summary>
        public void AddRow ( string ID, string en, string fr, string it, string es, string pl, string pt )
        {
            // The ID is appended before the Row is built. If the Row constructor throws, rowIDs
            // ends up one entry longer than Rows.
            rowIDs.Add ( ID );
            // Appending to the end gives the new Row the same index as the ID just added, which
            // keeps the lists paired for GetRow.
            Rows.Add ( new Row ( ID, en, fr, it, es, pl, pt ) );
        }

        /// <summary>
        /// Empties both lists. Afterwards every GetRow call logs an error and returns null until
        /// new rows are added through AddRow. The constructor does not run again, so the built-in
        /// rows do not come back.
        /// </summary>
        public void ClearRows ()
        {
            rowIDs.Clear ();
            Rows.Clear ();
        }

        /// <summary>
        /// Returns the one object held by NestedDB. Each read returns the same instance, so every
        /// caller sees the same lists, and also any AddRow or ClearRows change made by another
        /// caller.
        /// </summary>
        public static Objectives Instance { get { return NestedDB.instance; } }
        /// <summary>
        /// A nested holder type with a static readonly field. The CLR runs its type initializer
        /// once, which creates the Objectives object no later than the first read of the field.
        /// </summary>
        class NestedDB
        {
            /// <summary>
            /// The private constructor can be called here because NestedDB is nested inside
            /// Objectives. readonly stops the field from being given a different object after
            /// initialization.
            /// </summary>
            internal static readonly Objectives instance = new Objectives ();
        }
    }
}
