/*
 * Keeps a fixed table of tooltip and status texts in several languages, one Row per string ID, and
 * gives every caller the same shared copy. The private constructor fills the table by calling
 * AddRow once per entry, in the order written. AddRow appends the ID to rowIDs and a matching Row
 * to Rows, so the two lists stay index-aligned. GetRow finds an ID's position in rowIDs and reads
 * Rows at that position; when the ID is absent it logs a Unity error and returns null. Callers
 * reach the table only through Instance, whose value comes from the static field of the private
 * nested NestedDB class.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
    /// <summary>
    /// Sealed, and only its own nested class can construct it, so all callers share the one table
    /// that Instance returns.
    /// </summary>
    public sealed class Tooltips : DB
    {
        #region Fields

        /// <summary>
        /// Public wrapper over _rowIDs. The setter replaces the whole list without touching Rows.
        /// If the new list's order or length differs from Rows, GetRow pairs IDs with the wrong
        /// Row, or throws ArgumentOutOfRangeException when the found index is past the end of Rows.
        /// </summary>
        public List<string> rowIDs { get { return _rowIDs; } set { _rowIDs = value; } }

        /// <summary>
        /// Row objects in insertion order, so Rows[i] belongs to the ID at rowIDs[i]. This is a
        /// public field, so callers can edit it directly. Adding or removing an item here without
        /// the same change to rowIDs shifts every later lookup by one.
        /// </summary>
        public List<Row> Rows = new List<Row>();
        /// <summary>
        /// Backing list for rowIDs, also public. It holds one entry per AddRow call, duplicates
        /// included, in the same order as Rows.
        /// </summary>
        public List<string> _rowIDs = new List<string>();
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Runs once, when NestedDB creates the shared instance. Entries are appended in the order
        /// written, so an ID's index is its zero-based position in this sequence of calls: the
        /// first row gets index 0 and seaDanger gets index 2. The region markers only group the
        /// source and do not change the stored order.
        /// </summary>
        private Tooltips()
        {
            // Arguments follow AddRow's parameter order: the ID, then English, French, Italian,
            // Spanish and Polish text, then the pt argument, which is an empty string in every row
            // of this constructor. Each \n escape becomes a line break inside the stored string,
            // so one tooltip can span several displayed lines.
            AddRow("xanaRetrieving", "Xana is inactive and won't take the initiative to attack you.\nWarning: Xana can still counterattack or react to your actions.", "Xana est en sommeil et ne prendra pas l'initiative de vous attaquer.\nAttention: Xana peut toujours contre-attaquer ou réagir à vos actions.", "Xana è inattivo e non prenderà iniziative per attaccarti in alcun modo.\nAttenzione: Xana può ancora contrattaccare o raeagire alle tue azioni.", "X.A.N.A. está durmiendo y tomará la iniciativa de atacarte.\nAtención: X.A.N.A. aún puede contraatacar o reaccionar a tus acciones.", "Xana jest uśpiony i nie podejmie inicjatywy, aby cię zaatakować.\nUwaga: Xana dalej może odpowiedzieć na twój atak lub zareagować na twoje działania.", "");
            AddRow("xanaKnockedOut", "Xana is knocked out and won't even be able to counter attack or react to your actions.", "Xana est sonné et n'est plus en mesure de contre-attaquer ou de réagir à vos actions.", "Xana è stato sconfitto e non sarà nemmeno in grado di contrattaccare o reagire alle tue azioni.", "X.A.N.A. está aturdido y ni siquiera podrá contraatacar o reaccionar a tus acciones.", "Xana jest ogłuszony i nie będzie w stanie kontratakować ani reagować na twoje działania.", "");

            // IDs are plain keys compared with case-sensitive ordinal equality, so seaDanger and
            // SeaDanger would count as two different entries.
            AddRow("seaDanger", "Danger level increases depending on Skid actions (entering a hub, moving quickly in the sea...)\nWhen the level is very high, the chance to get caught in a battle increases.", "Le niveau de danger augmente selon les actions du Skid (entrer dans un hub, se déplacer rapidement dans la mer...)\nLorsque le niveau est très élevé, les chances d'être engagé dans un combat augmentent.", "Il livello di pericolo aumenta a seconda delle azioni compiute dalla Skid (ingresso in un hub, movimento rapido nel mare digitale,...)\nQuando il livello è molto alto, aumenta ugualmente la probabilità di rimanere coinvolti in uno scontro.", "El nivel de daños aumenta dependiendo de las acciones del Skid (entrar a un hub, moverse rápido por el mar...)\nCuando el nivel es muy alto, las probabilidades de activar una batalla aumentan.", "Poziom zagrożenia zwiększa się w zależności od działania Skida (wejście do huba, szybkie poruszanie się w morzu...)\nKiedy poziom jest bardzo wysoki, szanse na rozpoczęcie walki się zwiększają.", "");
            AddRow("replikaFactoryDanger", "Alert level increases depending on actions taken into the replika factory (sending/moving a LW, destroying a door...)\nWhen the level is very high, Xana activates a tower to attack in the virtual world or in real world of the Replika.", "Le niveau d'alerte augmente en fonction des actions effectuées dans l'usine du Replika (envoyer/déplacer un LG, détruire une porte...)\nLorsque le niveau est très élevé, Xana active une tour pour attaquer dans le monde virtuel ou dans le monde réel dudit Replika.", "Il livello di allerta aumenta a seconda delle azioni intraprese nella fabbrica (inviare un guerriero lyoko, distruggere una porta...).\nQuando il livello è molto alto, Xana attiverà una torre per attaccare nel mondo virtuale o nel mondo reale della replika.", "El nivel de alerta aumenta dependiendo de las acciones realizadas en la fábrica de la Replika (enviar/mover un Guerrero de Lyoko, destruir una puerta...)\nCuando el nivel es muy alto, X.A.N.A. activa una torre para atacar en el mundo virtual o en el mundo real de la Replika.", "Poziom alertu podnosi się w zależności od działań podjętych w replice fabryki (wysłanie wojownika lyoko, zniszczenie drzwi...)\nKiedy poziom jest bardzo wysoki, Xana aktywuje wieżę, aby zaatakować\u00A0świat wirtualny lub prawdziwy świat Repliki.", "");
            // This ID is distinct from replikaFactoryDanger above, so both rows are stored and
            // each resolves to its own Row.
            AddRow("replikaFactoryDangerOLD", "Alert level increases depending on actions taken into the factory (sending a LW, move a LW, destroying a door...)\nWhen the level is very high, Xana activates a tower to energyze more monsters in order to defend even more the factory.", "Le niveau d'alerte augmente en fonction des actions effectuées dans l'usine (envoi d'un LG, déplacement, destruction d'une porte...).\nLorsque le niveau est très élevé, Xana active une tour pour translater des monstres afin de défendre encore plus l'usine.", "Il livello di allerta aumenta a seconda delle azioni intraprese nella fabbrica (inviare un guerriero lyoko, distruggere una porta...).\nQuando il livello è molto alto, Xana attiva una torre per teletrasportare più mostri, così da difendere la fabbrica ulteriormente.", "El nivel de alerta aumenta dependiendo de las acciones realizadas en la fábrica (enviar a un Guerrero de Lyoko, destruir una puerta...)\nCuando el nivel es muy alto, X.A.N.A. activa una torre para trasladar más monstruos y defender aún más la fábrica.", "Poziom alertu podnosi się w zależności od działań podjętych w fabryce (wysłanie wojownika lyoko, zniszczenie drzwi...)\nKiedy poziom jest bardzo wysoki, rośnie prawdopodobieństwo aktywacji wieży przez Xanę w celu silniejszej obrony fabryki.", "");

            AddRow("infiniteWaitBar", "Wait that lasts more than one hour. Use the clock in the agenda from pause menu to skip time.", "Attente de plus d'une heure. Utilisez l'horloge dans l'agenda du menu pause pour passer le temps.", "Aspetta almeno per più di un'ora. Utilizza l'orologio nell'agenda dal menù di pausa per saltare il tempo.", "Espera que dura más de una hora. Usa el reloj de la agenda o el menú de pausa para saltar tiempo.", "Poczekaj minimum jedną godzinę. Użyj zegara w terminarzu w menu pauzy, aby przewinąć czas.", "");

            // Command names in quotes, such as macroc.compile, are only part of the displayed
            // text; nothing in this class parses or checks them.
            AddRow("readyToCompile", "-use 'macroc.compile' to launch the compiler\n-once launched, use \"macroc.exe\"", "-utilisez 'macroc.compile' pour démarrer le compilateur\n-une fois démarré, utilisez \"macroc.exe\"", "-utilizza 'macroc.compile' per lanciare il compilatore\n-una volta lanciato, utilizza 'macroc.exe'", "- usa 'macroc.compile' para lanzar el compilador\n- una vez lanzado, usa 'macroc.exe'", "-użyj 'macroc.compile', aby uruchomić kompilator\n-po uruchomieniu, użyj 'macroc.exe'", "");
            AddRow("useCryptosmasher", "Must be decyphered with cryptosmasher", "Doit être décrypté avec le cryptosmasher", "Dev'essere decifrato con il cryptosmasher", "Debe ser descifrado con el desencriptador (cryptosmasher)", "Musi zostać odszyfrowane z użyciem cryptosmashera", "");
            AddRow("syncReadyToRev", "Synchronize floppy disk data to Lyoko:\n-open lyoko connexion with \"lyokoc\" and \"lyokoc.on\"\n-use \"lyokoc.syncfrom.fd\"\nAelita will receive this data to review them.", "Synchronisez les données de la disquette avec Lyoko :\n-ouvrez la connexion à lyoko avec \"lyokoc\" et \"lyokoc.on\"\n-utilisez \"lyokoc.syncfrom.fd\"\nAelita recevra ces données pour les réviser.", "Sincronizza i dati del dischetto con Lyoko:\n- consenti la connessione a Lyoko con \"lyokoc\" e \"lyokoc.on\"\n- utilizza \"lyokoc.syncfrom.fd\"\nAelita riceverà questi dati per esaminarli.", "Sincroniza los datos del disquete con Lyoko:\n- abre la conexión con Lyoko con \"lyokoc\" y \"lyokoc.on\"\n- usa \"lyokoc.syncfrom.fd\"\nAelita recibirá estos datos para revisarlos.", "Zsynchronizuj dane z dyskietki z Lyoko:\n-otwórz połączenie z lyoko używając \"lyokoc\", a następnie \"lyokoc.on\"\n-użyj \"lyokoc.syncfrom.fd\"\nAelita otrzyma przesłane dane i dokona ich przeglądu.", "");
            AddRow("syncReadyToBurn", "Burn a cd while syncing this compiled source code\n-load an empty disk (get one in the drawer next to the closet)\n-use \"cd.syncfrom.macro\"", "Gravez un cd tout en synchronisant ce code source compilé\n-chargez un cd vierge (prenez en un dans le tiroir à côté de l'armoire)\n-utilisez \"cd.syncfrom.macro\"", "Masterizza un cd sincronizzando questo codice sorgente compilato\n-carica un dischetto vuoto (prendine uno dal cassetto accanto al guardaroba)\n-utilizza \"cd.syncfrom.macro\"", "Graba un CD mientras sincronizas el código fuente compilado\n- carga un disco vacío (coge uno del cajón junto al armario)\n- usa \"cd.syncfrom.macro\"", "Wypal CD, synchronizując skompilowany kod źródłowy\n-załaduj pustą płytę (weź jedną z szuflady obok szafy)\n-użyj \"cd.syncfrom.macro\"", "");
            AddRow("syncHyperscanSmap", "Synchronize those datas to the digital sea map to display them\n-use \"smap.syncfrom.hyperscan\"", "Synchronisez ces données sur la carte de la mer numérique pour les y afficher\n-utilisez \"smap.syncfrom.hyperscan\"", "Sincronizza questi dati con la mappa del mare digitale per visualizzarli sullo schermo\n-utilizza \"smap.syncfrom.hyperscan\"", "Sincroniza esos datos con el mapa del mar digital para mostrarlos\n- usa \"smap.syncfrom.hyperscan\"", "Zsynchronizuj dane z mapą morza cyfrowego, aby je wyświetlić\n-użyj \"smap.syncfrom.hyperscan\"", "");
            AddRow("syncSupersonarSmap", "Synchronize those datas to the digital sea map to display them\n-use \"smap.syncfrom.supersonar\"", "Synchronisez ces données sur la carte de la mer numérique pour les y afficher\n-utilisez \"smap.syncfrom.supersonar\"", "Sincronizza questi dati con la mappa del mare digitale per visualizzarli sullo schermo\n-utilizza \"smap.syncfrom.supersonar\"", "Sincroniza esos datos con el mapa del mar digital para mostrarlos\n- usa \"smap.syncfrom.supersonar\"", "Zsynchronizuj dane z mapą morza cyfrowego, aby je wyświetlić\n-użyj \"smap.syncfrom.supersonar\"", "");
            // The quoted placeholder inside the command is translated (itemIdentifier,
            // identifiantObjet and so on), so the command text differs from one language to
            // another.
            AddRow("getTvDataGmap", "Synchronize those datas to the global map to display them\n-use \"gmap.tv.itemIdentifier\"", "Synchronisez ces données sur la carte globale pour les y afficher\n-utilisez \"gmap.tv.identifiantObjet\"", "Sincronizza questi dati sulla mappa globale per visualizzarli\n-utilizza \"gmap.tv.identificatoreOggetto\"", "Sincroniza estos datos con el mapa global para mostrarlos\n- usa \"gmap.tv.identificadorObjeto\"", "Zsynchronizuj dane z mapą globalną, aby je wyświetlić\n- użyj \"gmap.tv.identyfikatorObiektu\"", "");
            // First of two rows with the ID syncWebNetControl. GetRow resolves an ID with IndexOf,
            // which returns the first match, so lookups of this ID return this row and its network
            // decelerator sync instructions.
            AddRow("syncWebNetControl", "Synchronize those datas to the network decelerator to influence them\n-use \"netcontrol.syncfrom.web\"", "Synchroniser ces données au ralentisseur de réseau pour les influencer\n-utilisez \"netcontrol.syncfrom.web\"", "Sincronizza questi dati sul rallentatore di rete per influenzarli\n-utilizza \"netcontrol.syncfrom.web\"", "Sincroniza estos datos con el ralentizador de red para influenciarlos\n- usa \"netcontrol.syncfrom.web\"", "Zsynchronizuj dane ze spowalniaczem sieci, aby na nie wpłynąć\n- użyj \"netcontrol.syncfrom.web\"", "");
            AddRow("syncTvGmap", "Synchronize those datas to the global map to display them\n-use \"gmap.syncfrom.tv\"", "Synchronisez ces données sur la carte globale pour les y afficher\n-utilisez \"gmap.syncfrom.tv\"", "Sincronizza questi dati con la mappa globale per visualizzarli sullo schermo\n-utilizza \"gmap.syncfrom.tv\"", "Sincroniza esos datos con el mapa global para mostrarlos\n- usa \"gmap.syncfrom.tv\"", "Zsynchronizuj dane z mapą globalną, aby je wyświetlić\n-użyj \"gmap.syncfrom.tv\"", "");

            AddRow("clickToOpenHelp", "Click to open help", "Cliquez pour ouvrir l'aide", "Clicca per aprire 'aiuto'", "Haz clic para abrir la ayuda", "Kliknij, aby otworzyć pomoc", "");

            AddRow("healthIssueLinkWindow", "decaying health\n- use \"scanners\" to observe evolution", "santé en décomposition\n- utilisez \"scanners\" pour observer l'évolution", "salute in peggioramento\n- utilizza \"scanners\" per osservarne l'evoluzione", "salud en deterioro\n- utiliza \"scanners\" para observar la evolución", "pogarszające się\u00A0zdrowie\n- użyj \"scanners\", aby obserwować\u00A0zmiany", "");

            #region Old TimeManager section

            // Rows whose IDs start with OLD_ are stored and looked up exactly like any other; the
            // prefix has no meaning to this class.
            AddRow("OLD_tm_xanaCanReattackENDED", "Xana loss of initiative ended", "Perte d'initiative de Xana terminée", "Periodo di inattività di Xana terminato", "Periodo de inactividad de X.A.N.A. terminado", "Koniec okresu bezczynności Xany", "");
            AddRow("OLD_tm_buildEndsENDED", "Virtual build ended", "Construction virtuelle terminée", "Costruzione virtuale completata", "Construcción virtual terminada", "Zakończono budowę wirtualną", "");
            // The [X] token is kept as written in every language. GetRow returns the string
            // unchanged, so any replacement of the token must be done on the returned text.
            AddRow("OLD_tm_lwRecoverEndsENDED", "Recovering period of [X] ended", "Période de récupération de [X] terminée", "Periodo di recupero di [X] terminato", "Periodo de recuperación de [X] terminado", "Zakończył się okres regeneracji - [X]", "");
            AddRow("OLD_tm_lwTiredEndsENDED", "Tired period of [X] ended", "Période de fatigue de [X] terminée", "Periodo di stanchezza di [X] terminato", "Periodo de cansancio de [X] terminado", "Zakończył się okres zmęczenia - [X]", "");
            AddRow("OLD_tm_lwExhaustedEndsENDED", "Exhausted period of [X] ended", "Période d'épuisement de [X] terminée", "Periodo di stress di [X] terminato", "Periodo de agotamiento de [X] terminado", "Zakończył się okres wyczerpania - [X]", "");
            AddRow("OLD_tm_megascanRecompiledENDED", "Megascan program restored", "Rechargement du Megascan terminé", "Programma di megascanner ripristinato", "Recarga del Megaescáner terminada", "Przywrócono program Megaskanu", "");
            AddRow("OLD_tm_rebootRecompiledENDED", "Reboot program restored", "Rechargement du Reboot terminé", "Programma di riavvio ripristinato", "Recarga del Reinicio terminada", "Przywrócono program Restartu", "");

            AddRow("OLD_tm_programInstalledENDED", "Program Installation ended", "Installation de programme terminée", "Installazione del programma completata", "Instalación de programas terminada", "Zakończono instalację", "");
            AddRow("OLD_tm_programBurnedENDED", "CD burn ended", "Gravure de CD terminée", "Masterizzazione del CD completata", "Grabación de CD terminada", "Zakończono wypalanie CD", "");
            // Second row with the ID syncWebNetControl. It still takes a slot in both lists, and
            // every later index counts it. GetRow never returns it, because IndexOf stops at the
            // entry added earlier.
            AddRow("syncWebNetControl", "Network Decelerator program restoration", "Rechargement du Ralentisseur de réseau", "Ristabilimento del rallentatore di rete", "Recarga del Ralentizador de Red", "Przywrócono program Spowalniacza Sieci", "");

            // The tm_ prefix is part of the key itself, so a lookup must pass the full string
            // including the prefix.
            AddRow("tm_megascanRecompiled", "Megascan program restoration", "Rechargement du Megascan", "Ristabilimento del megascanner", "Recarga del Megaescáner", "Przywrócono program Megaskanu", "");
            AddRow("tm_rebootRecompiled", "Reboot program restoration", "Rechargement du Reboot", "Ristabilimento del programma di riavvio", "Recarga del Reinicio", "Przywrócono program Restartu", "");
            AddRow("tm_overbikeRecompiled", "Overbike program restoration", "Rechargement de l'Overbike", "Ristabilimento dell'overbike", "Recarga de la overbike", "Przywrócono program Overbike", "");
            AddRow("tm_overboardRecompiled", "Overboard program restoration", "Rechargement de l'Overboard", "Ristabilimento dell'overboard", "Recarga de la overboard", "Przywrócono program Overboard", "");
            AddRow("tm_overwingRecompiled", "Overwing program restoration", "Rechargement de l'Overwing", "Ristabilimento dell'overwing ", "Recarga de la overwing", "Przywrócono program Overwing", "");
            AddRow("tm_netcontrolRecompiled", "Network control program restoration", "Rechargement du Contrôle Réseau", "Ristabilimento del programma di controllo di rete", "Restauración del programa de control de red", "Przywrócono program kontroli sieci", "");
            AddRow("tm_codeLiberatorRecompiled", "Code : Liberator program restoration", "Rechargement du Code : Liberator", "Ristabilimento del programma del Codice: Liberatore", "Restauración del programa Código: Liberador", "Przywrócono program Kod: Uwolnienie", "");
            AddRow("tm_fenlerenRecompiled", "RTTP program restoration", "Rechargement du FENLEREN", "Ristabilimento del programma del ritorno al passato", "Recarga programa Vuelta al Pasado", "Przywrócono program Powrotu do Przeszłości", "");
            AddRow("tm_hyperscanEnds", "Hyperscan research", "Recherche de l'Hyperscan", "Ricerca hyperscanner", "Búsqueda del Hiperescáner", "Badanie Hiperskanu", "");
            // This row and the next two carry identical texts under three different IDs, so each
            // ID resolves to its own Row holding the same strings.
            AddRow("tm_xanaCanReattack", "Xana's renewed initiative", "Regain d'initiative de Xana", "Iniziativa di Xana rinnovata", "Iniciativa de X.A.N.A. renovada", "Xana odnowił inicjatywę", "");
            AddRow("tm_xanaCanReattackBefore", "Xana's renewed initiative", "Regain d'initiative de Xana", "Iniziativa di Xana rinnovata", "Iniciativa de X.A.N.A. renovada", "Xana odnowił inicjatywę", "");
            AddRow("tm_xanaCanReattackAfter", "Xana's renewed initiative", "Regain d'initiative de Xana", "Iniziativa di Xana rinnovata", "Iniciativa de X.A.N.A. renovada", "Xana odnowił inicjatywę", "");
            AddRow("tm_xanaIsAttacking", "Xana's attacking!", "Xana attaque!", "Xana sta attaccando!", "¡X.A.N.A. está atacando!", "Xana atakuje!", "");
            AddRow("tm_buildEnds", "Virtual build", "Construction virtuelle", "Costruzione virtuale", "Construcción virtual", "Konstrukcja wirtualna", "");
            AddRow("tm_costumeExtrapolated", "Costume extrapolation", "Extrapolation de costume", "Estrapolazione del costume", "Extrapolación de traje", "Ekstrapolacja stroju", "");
            AddRow("tm_kernelUpdated", "Kernel update", "Mise à jour du Kernel", "Aggiornamento del Kernel", "Actualización de Kernel", "Aktualizacja kernela", "");
            AddRow("tm_dangerousSeaEnds", "Dangerous digital sea", "Mer numérique dangereuse", "Mare digitale periglioso", "Mar Digital peligroso", "Niebezpieczne cyfrowe morze", "");
            AddRow("tm_autoCodeLiberatorCreation", "CD Code : Liberator auto-creation", "CD Code : Liberator auto-création", "CD Codice: Liberatore creazione automatica", "Auto-creación CD Código: Liberador", "CD Kod: Uwolnienie - automatyczne tworzenie", "");
            AddRow("tm_autoCodeEarthCreation", "CD Code : Earth auto-creation", "CD Code : Terre auto-création", "CD Codice: Terra creazione automatica", "Auto-creación CD Código: Tierra", "CD Kod: Ziemia - automatyczne tworzenie", "");
            AddRow("tm_vpackExtraction", "VPack Extraction", "Extraction du VPack", "Estrazione del VPack", "Extracción de VPack", "Rozpakowanie VPack", "");
            AddRow("tm_lwRecoverEnds", "Recovering period of [X]", "Période de récupération de [X]", "Periodo di recupero di [X]", "Tiempo de recuperación de [X]", "Okres regeneracji - [X]", "");
            AddRow("tm_lwTiredEnds", "Tired period of [X]", "Période de fatigue de [X]", "Periodo di stanchezza di [X] ", "Tiempo de cansancio de [X]", "Okres zmęczenia - [X]", "");
            AddRow("tm_lwExhaustedEnds", "Exhausted period of [X]", "Période d'épuisement de [X]", "Periodo di stress di [X]", "Tiempo de agotamiento de [X]", "Okres wyczerpania - [X]", "");
            // Several translations mark alternative gender endings inside the text with slashes or
            // parentheses, because this class stores exactly one string per language for each ID.
            AddRow("tm_lwXanafiedReuse", "Xanafied [X] reuse available", "Réutilisation possible de [X] xanatifié(e)", "Riutilizzo disponibile di [X] xanificato/a", "Reutilización posible de [X] xanificado", "Możliwe ponowne użycie xanafikowanego - [X]", "");
            AddRow("tm_programInstalled", "Program Installation", "Installation de programme", "Installazione del programma", "Instalación de programa", "Instalacja programu", "");
            AddRow("tm_programBurned", "CD burn", "Gravure de CD", "Masterizzazione del CD", "Grabación de CD", "Wypalenie płyty CD", "");
            AddRow("tm_guardianCanBeReused", "Guardian monster reload", "Recharge du monstre gardien", "Riutilizzo del mostro Guardiano", "Recarga del monstruo guardián", "Przeładowywanie potwora strażnika", "");
            AddRow("tm_polymorphCanBeReused", "Polymorphic Clone reload", "Recharge du clone polymorphe", "Riutilizzo del Clone poliforme", "Recarga del clon polimórfico", "Przeładowywanie polimorficznego klona", "");
            AddRow("tm_scyphozoaCanBeReused", "Scyphozoa reload", "Recharge de la méduse", "Riutilizzo del mostro Scyphozoa", "Recarga de la Scyphozoa", "Przeładowywanie Scyfozoi", "");
            AddRow("tm_pocketMoneyReceived", "Pocket money reception", "Reception de l'argent de poche", "Paghetta ricevuta", "Paga recibida", "Otrzymano kieszonkowe", "");

            #endregion

            #region Sleep UI

            // Short labels are stored the same way as the long help texts; nothing here limits
            // string length.
            AddRow("endedTM", "Ended:", "Terminé :", "Terminato:", "Terminado:", "Zakończono:", "");
            // Bracketed key names such as [Space] are translated along with the rest of the
            // sentence and are ordinary text, unlike the [X] token.
            AddRow("answerPhone", "[Space] Answer phone", "[Espace] Répondre au téléphone", "[Spazio] Rispondere al cellulare", "[Espacio] Responder al teléfono", "[Spacja] Odbierz telefon", "");
            AddRow("clickToGetUp", "Click to get up", "Cliquez pour vous lever", "Clicca per alzarti", "Haz clic para levantarte", "Kliknij, aby wstać", "");
            AddRow("clickToFinishWorkingSession", "Click to finish working session", "Cliquez pour terminer la session de travail", "Clicca per finire la sessione di lavoro", "Haz clic para finalizar la sesión de trabajo", "Kliknij, aby zakończyć sesję\u00A0pracy", "");
            AddRow("recoverPeriod", "Recovering period", "Période de récupération", "Stato di recupero", "Periodo de recuperación", "Okres odnowienia", "");
            AddRow("tiredPeriod", "Tired period", "Période de fatigue", "Stato di stanchezza", "Periodo de cansancio", "Okres zmęczenia", "");
            AddRow("exhaustedPeriod", "Exhausted period", "Période d'épuisement", "Stato di esaurimento", "Periodo de agotamiento", "Okres wyczerpania", "");

            #endregion

            #region Tower Scan UI

            // Each line of this text pairs a digit with a name. The digits are literal characters
            // and are not tied to any value or enum in this class.
            AddRow("towerScanInfoSector", "Sector’s number\n0 = 5th sector\n1 = Mountain\n2 = Forest\n3 = Desert\n4 = Ice", "Numéro du territoire\n0 = 5e territoire\n1 = Montagne\n2 = Forêt\n3 = Desert\n4 = Banquise", "Numero del settore\n0 = Settore 5\n1 = Montagna\n2 = Foresta\n3 = Deserto\n4 = Ghiaccio", "Número de sector\n0 = Sector 5\n1 = Montañas\n2 = Bosque\n3 = Desierto\n4 = Hielo", "Numer sektora\n0 = Sektor 5.\n1 = Sektor Górski\n2 = Sektor Leśny\n3 = Sektor Pustynny\n4 = Sektor Polarny", "");
            AddRow("towerScanInfoTower", "Tower number in the sector.", "Numéro de la tour sur le territoire", "Numero della torre nel settore.", "Número de torre en el sector", "Numer wieży w danym sektorze.", "");
            AddRow("towerScanInfoWorld", "Virtual world number.\n00 = Lyoko\n01, 02 ,03...= Others", "Numéro du monde virtuel.\n00 = Lyoko\n01,02,03... = Autres", "Numero del mondo virtuale.\n00 = Lyoko\n01, 02 ,03...= Ulteriori", "Número de mundo virtual\n00 = Lyoko\n01, 02, 03... = Otros", "Numer świata wirtualnego.\n00 = Lyoko\n01, 02, 03...= Pozostałe", "");
            AddRow("towerScanInfoCoordinates", "Virtual coordinates", "Coordonnées virtuelles", "Coordinate virtuali", "Coordenadas virtuales", "Koordynaty wirtualne", "");

            #endregion

            #region Devirtualization & Reactivation

            AddRow("devImpo_Info", "Devirtualization is impossible for this user.", "La dévirtualisation est impossible pour cet utilisateur.", "Devirtualizzazione non disponibile per questo utente.", "Desvirtualización imposible para este usuario.", "Dewirtualizacja nie jest możliwa dla tego użytkownika.", "");

            #endregion

            #region Tooltip Help

            // Contains rich-text size tags and escaped double quotes. The tags are stored as
            // written and only take effect if the component that displays the string interprets
            // rich text.
            AddRow("tooltipExample", "<size=80%>Click to open help:</size>\n\"Dedicated help\"", "<size=80%>Cliquez pour ouvrir l'aide :</size>\n\"Aide dédiée\"", "<size=80%>Clicca per aprire aiuto:</size>\n\"Aiuto dedicato\"", "<size=80%>Haz clic para abrir la ayuda:</size>\n\"Ayuda específica\"", "<size=80%>Kliknij, aby otworzyć pomoc:</size>\n\"Dedykowana pomoc\"", "");
            AddRow("tooltipAdditionalHelp", "Additional assistance", "Aide supplémentaire", "Aiuto supplementare", "Ayuda adicional", "Dodatkowa pomoc", "");

            #endregion

            #region Chapters Unlock

            AddRow("completeChXToUnlock", "Complete chapter [X] to unlock this chapter", "Terminez le chapitre [X] pour débloquer ce chapitre", "Completa il capitolo [X] per sbloccare questo capitolo", "Completa el capítulo [X] para desbloquear este capítulo", "Ukończ rozdział [X], aby odblokować ten rozdział", "");
            AddRow("completePrologueToUnlock", "Complete prologue to unlock this chapter", "Terminez le prologue pour débloquer ce chapitre", "Completa il prologo per sbloccare questo capitolo", "Completa el prólogo para desbloquear este capítulo", "Ukończ prolog, aby odblokować ten rozdział", "");
            AddRow("waitFutureVersion", "Will be available in a future version of the game.", "Sera disponible dans une future version du jeu.", "Sarà disponibile in una versione futura del gioco.", "Estará disponible en una versión futura del juego.", "Dostępne w przyszłej wersji gry.", "");

            #endregion

            #region Core Shields

            AddRow("totalCoreShield", "Total energy of the core shields", "Energie totale des boucliers du coeur", "Energia totale degli strati protettivi del nucleo", "Energía total de los escudos del núcleo", "Całkowita energia tarcz rdzenia", "");
            // The percentage is typed separately into each translation, so changing it means
            // editing all five language texts.
            AddRow("coreShieldA", "Each surface sector provide 25% of energy to the first shield of the core.", "Chaque secteur de surface fournit 25 % de l'énergie du premier bouclier du coeur", "Ciascun settore di superficie fornisce 25% di energia al primo strato protettivo del nucleo.", "Cada sector superficial aporta un 25% de energía al primer escudo del núcleo.", "Każdy z sektorów powierzchniowych dostarcza 25% energii do pierwszej tarczy rdzenia.", "");
            AddRow("basicCoreShields", "Basic shields of the core.", "Boucliers de base du coeur", "Strati protettivi di base del nucleo.", "Escudos básicos del núcleo.", "Podstawowe tarcze rdzenia.", "");

            #endregion
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Finds the Row for an ID with two linear scans of rowIDs, first Contains and then
        /// IndexOf, so the cost grows with the number of entries. For seaDanger, IndexOf returns 2
        /// and the result is Rows[2], the third row added in the constructor.
        /// </summary>
        public Row GetRow(string in_RowString)
        {
            // Stays null unless the ID is found, so the early return below hands back null.
            Row l_Row = null;
            // Contains uses the default string comparer, which is case-sensitive and ordinal. None
            // of the constructor's IDs is null, so a null argument also takes this branch.
            if (!(rowIDs.Contains(in_RowString)))
            {
                // Reports the missing ID through Unity's error log instead of throwing, so
                // execution continues and the caller receives null. With a null ID, the
                // concatenation leaves an empty pair of quotes in the message.
                Debug.LogError(("\"" + in_RowString) + "\" is not a member of the \"Tooltips\" IDs enumeration.");
                return l_Row;
            }
            // IndexOf returns the first position holding the ID. That position is the right Rows
            // index only while both lists have been filled together through AddRow and neither has
            // been changed on its own.
            l_Row = Rows[rowIDs.IndexOf(in_RowString)];
            return l_Row;
        }

        /// <summary>
        /// Appends one entry to both lists without checking for an existing ID. A repeated ID adds
        /// a second entry that shifts later indexes, while GetRow keeps returning the first one.
        /// Because the method is public, it can also extend the shared instance after construction.
        /// </summary>
        public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
        {
            // Every call must append to both lists; skipping either one would pair each later ID
            // with the wrong Row.
            rowIDs.Add(ID);
            // The Row receives the ID and all six texts in the same order AddRow received them.
            Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
        }
        /// <summary>
        /// Empties both lists together so they stay aligned. Since the instance is shared, this
        /// removes every entry for all callers, and GetRow then logs an error for any ID until rows
        /// are added again.
        /// </summary>
        public void ClearRows()
        {
            rowIDs.Clear();
            Rows.Clear();
        }

        #endregion Methods

        #region Records

        /// <summary>
        /// Single access point to the table. Every read returns the same object, which is held in
        /// NestedDB's static readonly field.
        /// </summary>
        public static Tooltips Instance { get { return NestedDB.instance; } }

        /// <summary>
        /// Being nested inside Tooltips, this class may call the private constructor. Its static
        /// readonly field is initialized by the runtime only once, so the constructor's rows are
        /// built a single time.
        /// </summary>
        private class NestedDB { internal static readonly Tooltips instance = new Tooltips(); }
        #endregion Records
    }
}
