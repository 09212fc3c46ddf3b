/*
 * Holds a fixed table of short labels and longer descriptions, each stored under a string key in
 * six language columns, and exposes it as one shared instance. The private constructor fills the
 * table once through AddRow, which appends to two parallel lists: the keys in rowIDs and the Row
 * objects in Rows. GetRow finds a key's position in rowIDs and returns the Row at that same
 * position in Rows, so the two lists must always grow, shrink and stay in the same order together.
 * Callers reach the table only through Instance, because the constructor is private. ClearRows
 * empties both lists, and nothing here refills them afterward.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
    /// <summary>
    /// Sealed and built only from inside, so Instance is the single way in; what DB adds is not
    /// used by any code here.
    /// </summary>
    public sealed class Holovis : DB
    {
        /// <summary>
        /// Keys in insertion order; position i here names the Row at position i in Rows, and GetRow
        /// depends on that match.
        /// </summary>
        public List<string> rowIDs   {get; set;} = new List<string>();
        /// <summary>
        /// Row objects kept parallel to rowIDs; appending to one list without the other would make
        /// every later lookup return the wrong row.
        /// </summary>
        public List<Row> Rows = new List<Row>();



        /// <summary>
        /// Runs once, when the shared instance is created. It adds 38 rows as 19 pairs: a short
        /// name, then a description under the same key with "DESCR" appended. The arguments go in
        /// the order en, fr, it, es, pl, pt. The pt argument is an empty string in every call here.
        /// </summary>
        private Holovis()
        {  
            // The first row gets index 0 in both lists, so GetRow("tower") returns Rows[0], and
            // "towerDESCR" below gets index 1.
            AddRow("tower",
            "tower",
            "tour",
            "torre",
            "torre",
            "wieża",
            "");

            // The \n escapes become line breaks in the stored text, so a blank line between
            // paragraphs is written as two of them in a row.
            AddRow("towerDESCR",
            "Towers are the most important calculators and databanks from a virtual world.\nWhen feed with enough energy and their inhibitors down, they can be activated to the profit of any entity.\n\nTowers can be accessed by lyoko humanoids, and some monsters. On the top, there are virtual interface for interacting.\n\nIts usage can be multiple, act on Earth via electricity, decypher complex programs, crack the DNA of a virtual creature and more. \n\nIf in the possession of the enemy, towers can generate no-virt zones.",
            "Les tours sont les calculateurs et les banques de données les plus importantes d'un monde virtuel.\nLorsqu'elles sont alimentées par suffisamment d'énergie et que leurs inhibiteurs sont désactivés, elles peuvent être activées au profit de n'importe quelle entité.\n\nLes tours sont accessibles aux humanoides virtuels ainsi que certains monstres. Au sommet, une interface virtuelle leur permet d'interagir avec cette dernière.\n\nLeur usage peut être multiple : agir sur Terre via l'électricité, décrypter des programmes complexes, craquer l'ADN d'une créature virtuelle et plus encore.\n\nEn possession de l'ennemi, les tours peuvent générer des no-virt zones.",
            "Le torri sono i calcolatori e le banche dati più importanti di un mondo virtuale.\nQuando sono inondate con energia sufficiente e i loro inibitori sono abbattuti, possono essere attivate a vantaggio di qualsiasi entità.\n\nLe entità virtuali possono entrare nelle torri, come i Guerrieri Lyoko e anche alcuni mostri. Al piano superiore c'è un'interfaccia virtuale con cui interagire.\n\nIl loro utilizzo può essere molteplice, come intervenire sulla Terra tramite l'elettricità, decifrare programmi complessi, craccare il DNA di una creatura virtuale e altro ancora. \n\nSe sono in possesso del nemico, le torri possono generare zone no-virt.",
            "Las torres son las calculadoras y bancos de datos más importantes de un mundo virtual.\nCuando se alimentan con suficiente energía y se desactivan sus inhibidores, pueden ser activadas para el beneficio de cualquier entidad.\n\nLas torres pueden ser accedidas por entidades virtuales como Guerreros de Lyoko y algunos monstruos. En la parte superior hay una interfaz virtual para interactuar con ella.\n\nPueden tener muchos usos, actuar en la Tierra a través de la electricidad, descifrar programas complejos, crackear el ADN de una criatura virtual y más cosas.\n\nSi están en posesión del enemigo, las torres pueden generar zonas de no virtualización.",
            "Wieże to najważniejsze obiekty obliczeniowe oraz bazy danych w świecie wirtualnym.\nKiedy dostarczy się\u00A0do nich wystarczającą\u00A0ilość\u00A0energii oraz dezaktywuje się ich inhibitory, mogą zostać\u00A0aktywowane, aby wykonywać\u00A0zadania dla wybranego użytkownika.\n\nDo wież dostęp mają\u00A0Wojownicy Lyoko, oraz niektóre potwory. Na górnym poziomie znajduje się interfejs wirtualny, z którym można wchodzić w interakcje.\n\nWieże można wykorzystać\u00A0w wielu zastosowaniach: działania na ziemi z użyciem elektryczności, deszyfrowanie złożonych programów, łamanie DNA istot wirtualnych i wiele więcej.\n\nJeżeli wieża jest pod kontrolą\u00A0wroga, może generować\u00A0ona strefę\u00A0no-virt.",
            "");

            // Third row, so its index is 2 in both lists; a GetRow("wayTower") call returns
            // Rows[2].
            AddRow("wayTower",
            "way-tower",
            "tour de passage",
            "torre con ripetitore",
            "torre de paso",
            "wieża przejścia",
            "");

            AddRow("wayTowerDESCR",
            "Towers located at the extremities of the sectors. (generally the 1st and the 10th).\nThey contain a pathway for virtual entities to access other sectors.\nThey also sometimes contain specific data that is not accessible in regular towers.",
            "Tours situées aux extremités des territoires (généralement la 1ère et la 10ème).\nElles contiennent un passage qui permet aux entités virtuelles compatibles d'accéder aux autres territoires.\nElles contiennent aussi parfois des données spécifiques qui ne sont pas accessibles dans des tours normales.",
            "Le torri che si trovano all'estremità dei territori (generalmente la 1° e la 10°).\nIncludono un passaggio che consente alle entità virtuali di accedere agli altri settori.\nSpesso contengono anche dei dati specifici che non sono accessibili nelle torri regolari.",
            "Torres situadas en los extremos de los sectores (generalmente la 1 y la 10).\nContienen un camino para que las entidades virtuales accedan a otros sectores.\nTambién permiten a veces obtener datos concretos que no son accesibles desde una torre normal.",
            "Wieże zlokalizowane na brzegach sektora. (zazwyczaj wieże numer 1 oraz 10).\nZawierają one przejścia, umożliwiające wirtualnym bytom dostęp do innych sektorów.\nCzasami zawierają również specyficzne dane, które nie są dostępne w zwykłych wieżach.",
            "");

            // Keys are case-sensitive strings and must match exactly in GetRow; "towerFOW" and
            // "towerfow" are different keys.
            AddRow("towerFOW",
            "cyphered tower",
            "tour chiffrée",
            "torre criptata",
            "torre encriptada",
            "zaszyfrowana wieża",
            "");

            // The Italian text in this row has two paragraphs where the other languages have
            // three; each column is stored exactly as written.
            AddRow("towerFOWDESCR",
            "Unless analyzed, automatically or not, the state of the tower (activation, hp...) is cyphered.\nUnanalyzed tower also hides any monster within its perimeter.\nA virtual entity (like a virtual humanoid) must reach the surroundings of the tower to analyze it. Otherwise you can use a towerscan program (Monoscan, Superscan...) to target the tower and analyze it manually.",
            "À moins qu'elle ait été analysée (automatiquement ou non), l'état de la tour (activation, PV...) est chiffré.\nUne tour non analysée cache aussi les monstres alentours.\nUne entité virtuelle (comme un humanoide virtuel) doit atteindre les environs de la tour pour l'analyser. Sinon, vous pouvez utiliser un programme de scan de tour (Monoscan, Superscan...) pour l'analyser manuellement.",
            "A meno che non siano analizzate, automaticamente o no, lo stato delle torri (attivazione, punti salute,...) sarà criptato.\nUn'entità virtuale (come un Guerriero Lyoko) dovrà avvicinarsi in prossimità della torre per analizzarla. In alternativa, puoi utilizzare un programma di analisi delle torri (Monoscanner, Superscanner...) per individuarle e analizzarle manualmente.",
            "A no ser que las torres se analicen, ya sea automática o manualmente, el estado de una torre (activación, puntos de vida,...) está cifrado.\nUna entidad virtual (como un Guerrero de Lyoko) puede llegar a los alrededores de la torre para analizarla. Si no, puedes usar un programa de escáner de torres (Monoescáner, Superescáner,...) para analizarla manualmente.",
            "Przed wykonaniem analizy, automatycznej bądź\u00A0ręcznej, stan wieży (aktywacja, punkty zdrowia...) jest zaszyfrowany.\nNieprzeanalizowane wieże dodatkowo ukrywają\u00A0obecność potworów w swojej okolicy.\nIstota wirtualna (np. Wojownik Lyoko) musi dotrzeć\u00A0w okolice wieży, aby ją\u00A0przeanalizować. Innym sposobem jest użycie programu skanującego wieże (Monoscan, Superscan...), wskazanie w nim pożądanej wieży i jej ręczna analiza.",
            "");

            // Display names differ in letter case between columns, for example lowercase in en and
            // capitalised in es and pl; no casing is applied at lookup.
            AddRow("lyoko",
            "lyoko",
            "lyoko",
            "lyoko",
            "Lyoko",
            "Lyoko",
            "");

            AddRow("lyokoDESCR",
            "Lyoko is a virtual world made up of 4 sectors, floating in the digital ocean of the web.\nThe environment is generated by the supercomputer and allows its users to interact with each other via objects in the virtual space. \nThe structure of this world supports autonomous virtual entities (humanoids, creatures...) and access to virtual computing power beyond the limits of the physical world.",
            "Lyoko est un monde virtuel composé de 4 territoires, flottant dans l'océan numérique du web.\nL'environnement est généré par le supercalculateur et permet à ses utilisateurs d'interagir les uns avec les autres via des objets dans l'espace virtuel. \nLa structure de ce monde permet de supporter des entités virtuelles autonomes (humanoides, créatures...) et d'avoir accès à une puissance de calcul virtuelle supérieure aux limites du monde physique.",
            "Lyoko è un mondo virtuale costituito da 4 settori, sospesi sopra l'oceano digitale del web.\nL'ambiente è generato dal supercomputer e permette ai suoi utenti di interagire tra loro attraverso degli oggetti nello spazio virtuale. \nLa struttura di questo mondo supporta entità virtuali autonome (umanoidi, creature...) e l'accesso alla potenza di calcolo virtuale oltre i limiti del mondo fisico.",
            "Lyoko es un mundo virtual compuesto por 4 sectores, flotando en el océano digital de la web.\nEl entorno es generado por el superordenador y permite a sus usuarios interactuar entre sí a través del espacio virtual.\nLa estructura de este mundo soporta entidades virtuales autónomas (humanoides, criaturas...) y permite el acceso a poder de computación virtual más allá de los límites del mundo físico.",
            "Lyoko to świat wirtualny, złożony z 4 sektorów, unoszący się w cyfrowym morzu sieci internetowej.\nWirtualne środowisko jest generowane przez superkomputer i pozwala użytkownikom na wzajemne wchodzenie w interakcje, używając obiektów w przestrzeni wirtualnej.\nStruktura tego świata wspiera autonomiczne istoty wirtualne (humanoidy, stworzenia...) oraz dostęp do wirtualnej mocy obliczeniowej wykraczającej poza limity fizycznego świata.",
            "");

            AddRow("aelita",
            "Aelita",
            "Aelita",
            "Aelita",
            "Aelita",
            "Aelita",
            "");

            AddRow("aelitaDESCR",
            "Aelita is a virtual humanoid, guardian of Lyoko.\nShe can interact with the data towers that dot the territories.",
            "Aelita est une humanoide virtuelle, gardienne de Lyoko.\nElle peut intéragir avec les tours de données qui parsèment les territoires.",
            "Aelita è un'umanoide virtuale, la guardiana di Lyoko.\nPuò interagire con le torri dati che punteggiano i territori.",
            "Aelita es una humanoide virtual, guardiana de Lyoko.\nPuede interactuar con las torres de datos que están repartidas por los sectores.",
            "Aelita to wirtualny humanoid, strażnik Lyoko.\nMoże wchodzić w interakcje z wieżami danych, które rozsiane są po całym terenie.",
            "");

            // From here through "fifthSectorDESCR" each description row holds a single hyphen in
            // every filled column instead of a full text.
            AddRow("sector",
            "sector",
            "territoire",
            "settore",
            "sector",
            "sektor",
            "");

            // A row whose columns hold "-" is still a real entry, so GetRow returns it and does
            // not log an error.
            AddRow("sectorDESCR",
            "-",
            "-",
            "-",
            "-",
            "-",
            "");

            AddRow("forest",
            "forest sector",
            "territoire forêt",
            "settore foresta",
            "sector del bosque",
            "sektor leśny",
            "");

            AddRow("forestDESCR",
            "-",
            "-",
            "-",
            "-",
            "-",
            "");

            AddRow("desert",
            "desert sector",
            "territoire désert",
            "settore deserto",
            "sector del desierto",
            "sektor pustynny",
            "");

            AddRow("desertDESCR",
            "-",
            "-",
            "-",
            "-",
            "-",
            "");

            AddRow("mountain",
            "mountain sector",
            "territoire montagne",
            "settore montagna",
            "sector de las montañas",
            "sektor górski",
            "");

            AddRow("mountainDESCR",
            "-",
            "-",
            "-",
            "-",
            "-",
            "");

            AddRow("ice",
            "ice sector",
            "territoire banquise",
            "settore ghiaccio",
            "sector del hielo",
            "sektor lodowy",
            "");

            AddRow("iceDESCR",
            "-",
            "-",
            "-",
            "-",
            "-",
            "");

            // Pair indices run in steps of two: this name row is at index 20 and its description
            // at 21.
            AddRow("fifthSector",
            "fifth sector",
            "cinquième territoire",
            "quinto settore",
            "sector 5",
            "sektor piąty",
            "");

            AddRow("fifthSectorDESCR",
            "-",
            "-",
            "-",
            "-",
            "-",
            "");

            // The same text may appear in more than one column of a row, such as "krab" in both it
            // and pl; only the key has to be unique.
            AddRow("krabe",
            "krabe",
            "krabe",
            "krab",
            "cangrejo",
            "krab",
            "");

            AddRow("krabeDESCR",
            "-",
            "-",
            "-",
            "-",
            "-",
            "");

            AddRow("kankrelat",
            "kankrelat",
            "kankrelat",
            "kankrelat",
            "cucaracha",
            "karaluch",
            "");

            // Short one-sentence descriptions are stored the same way as long ones; Row gets
            // whatever text is passed.
            AddRow("kankrelatDESCR",
            "Weak monsters that generally attack in groups.",
            "Monstres faibles qui attaquent généralement en groupe.",
            "Mostri deboli che attaccano generalmente in gruppo.",
            "Débiles monstruos que atacan generalmente en grupo.",
            "Słaby potwór, który generalnie atakuje w grupach.",
            "");

            AddRow("gardien",
            "guardian",
            "gardien",
            "guardiano",
            "guardián",
            "strażnik",
            "");

            // The es column writes the villain's name with dots, while the other columns do not;
            // the stored text keeps each spelling as given.
            AddRow("gardienDESCR",
            "Creature capable of imprisoning Lyoko Warriors.\nInvulnerable, only clones of their prey, brought close enough, are able to destroy them.\n\nWith the help of Xana, these monsters can also cause overloads that damage the laboratory's location chips in the real world.",
            "Créature capable d'emprisonner des Lyoko Guerriers.\nInvulnérables, seul des clones de leur proie, rapprochés à distance suffisante, sont capables de les détruire.\n\nAvec l'aide de Xana, ces monstres peuvent aussi provoquer des surcharges qui endommagent les puces de localisation du laboratoire dans le monde réel.",
            "Creatura in grado di imprigionare i Guerrieri Lyoko.\nInvincibile. Soltanto i cloni delle loro prede, se abbastanza vicini, saranno in grado di distruggerli.\n\nCon il supporto di Xana, questi mostri possono anche provocare dei sovraccarichi che danneggeranno i chip di localizzazione del laboratorio nel mondo reale.",
            "Criatura capaz de encarcelar Guerreros de Lyoko.\nInvulnerable. Sólo los clones de su presa, si los acercas lo suficiente, son capaces de destruirlos.\n\nCon la ayuda de X.A.N.A., estos monstruos también pueden causar sobrecargas que dañen los chips de localización del laboratorio en el mundo real.",
            "Istota zdolna do uwięzienia Wojowników Lyoko.\nNiewrażliwa na zwyczajne ataki, jedynie klony jej ofiar, po zbliżeniu się\u00A0do niej, są\u00A0w stanie ją\u00A0zniszczyć.\n\nZ pomocą\u00A0Xany, potwory tego typu mogą powodować przeładowanie systemu, które uszkadza chipy lokalizacyjne w prawdziwym świecie.",
            "");

            AddRow("clone",
            "clone",
            "clone",
            "clone",
            "clon",
            "klon",
            "");

            AddRow("cloneDESCR",
            "A unique creature incapable of fighting, the clone is weak, but has the advantage of being able to temporarily deceive particular enemies.",
            "Créature unique et incapable de combattre, le clone est une créature faible mais présentant l'avantage de pouvoir temporairement tromper certains ennemis particuliers.",
            "Creatura unica incapace di combattere, il clone è debole, ma ha il vantaggio di poter ingannare temporaneamente un certo tipo di nemici.",
            "Una criatura única incapaz de luchar, el clon es débil, pero tiene la ventaja de engañar temporalmente a ciertos enemigos.",
            "Wyjątkowa istota, niezdolna do klasycznej walki, klon jest słaby, ale może tymczasowo oszukać niektóre rodzaje przeciwników.",
            "");

            AddRow("block",
            "block",
            "block",
            "block",
            "bloque",
            "blok",
            "");

            AddRow("blockDESCR",
            "-",
            "-",
            "-",
            "-",
            "-",
            "");


            // A single blank line between AddRow calls does not change anything; only the order of
            // the calls sets each row's index.
            AddRow("hornet",
            "hornet",
            "frolion",
            "hornet",
            "avispón",
            "szerszeń",
            "");

            AddRow("hornetDESCR",
            "Flying monsters that generally attack in groups.",
            "Monstres volants qui attaquent généralement en groupe.",
            "Mostri volanti che attaccano generalmente in gruppo.",
            "Monstruos voladores que atacan generalmente en grupo.",
            "Latające potwory, które generalnie atakują w grupach.",
            "");


            // The key and the stored display text differ here: the key is "dalrenor", but the name
            // columns hold "kawabata". Lookups must use the key.
            AddRow("dalrenor",
            "kawabata",
            "kawabata",
            "kawabata",
            "Kawabata",
            "kawabata",
            "");

            // This is the longest description in the table. The es column keeps two sentences on
            // one line where the other columns break them into two lines.
            AddRow("dalrenorDESCR",
            "Dalrenor' is an extra-metaversal creature, capable of breaking both the game modes and the 4th wall.\nIt comes straight from the defunct project 'Lyoko Conquerors' of the creator of IFSCL.\nLittle is known about his life and origin, Xana's minion turned good (more or less), emitting a blue light from his eye rather than a red one. He has a strong resent against purple color in general.\n\nSeeing that the project in which he was invented is lost in limbo, he invited himself many times through hidden rooms. \nThe rooms are mostly exclusively available within the cycles they appeared in.\n\nHe then disappeared after 4.0.X, promising to share a tea with the player when they met again.\nIt is said that he searches through the game files for traces of the future of the story mode.\nNot without messing up everything in his path.",
            "Dalrenor', de son petit nom, est une créature extra-metaverselle, capable de briser autant les modes de jeu que le 4ieme mur.\nTout droit venu du défunt projet 'Lyoko Conquerors' du créateur de l'IFSCL. \nOn sait peu de choses sur sa vie et ses origines, le monstre de Xana est devenu bon (plus ou moins), émettant une lumière bleue de son œil au lieu d'une lumière rouge. Il a également un fort ressentiment contre la couleur violette de manière générale.\n\nVoyant que le projet dans lequel il avait été inventé est perdu dans les limbes, il s'est invité à de nombreuses reprises par le biais de salles (des 'rooms') cachées disponibles à travers le jeu.\nLes rooms sont pour la plupart exclusivement disponibles dans les cycles dans lesquels elles sont apparues.\n\nIl disparu par la suite après la version 4.0.X, promettant de partager un thé avec le joueur quand ils se retrouveraient.\nOn raconte qu'il cherche à travers les fichiers du jeu des traces du futur du mode histoire.\nNon sans tout salir sur son passage.",
            "Dalrenor' è una creatura extra-metaversale, in grado di rompere sia le modalità di gioco che la quarta parete.\nProviene direttamente dal progetto defunto 'Lyoko Conquerors' del creatore di IFSCL.\nPur conoscendo assai poco della sua vita e delle sue origini, si tratta di un seguace di Xana che è passato dalla parte del bene (più o meno) e dal suo occhio si irradia una luce blu piuttosto che una rossa. Nutre un forte risentimento nei confronti del colore viola in generale.\n\nDal momento che il progetto che gli aveva dato i natali si è perso in un limbo, si è autoinvitato più volte nel gioco attraverso le stanze nascoste. \nLe stanze erano esclusivamente disponibili all'interno delle versioni del gioco (cicli) che le accoglievano.\n\nÈ poi scomparso dopo il ciclo 4.0.X, promettendo al giocatore di prendere il tè insieme al loro prossimo incontro.\nSi dice che vaghi tra i file di gioco alla ricerca di informazioni sul futuro della Modalità Storia.\nNon senza seminare il caos sul suo cammino.",
            "Dalrenor', es una criatura extra-metaversal capaz de romper ambos modos de juego y la 4ª pared.\nViene directo del difunto proyecto \"Lyoko Conquerors\" del creador de la IFSCL.\nSe sabe poco sobre su vida y origen, un minion de X.A.N.A. que se ha pasado al lado del bien (más o menos), y emite una luz azul en lugar de roja por su ojo. Tiene un fuerte resentimiento contra el color morado en general.\n\nEn vista de que el proyecto para el que fue inventado se ha perdido en el limbo, se ha invitado a sí mismo en múltiples ocasiones a través de salas ocultas. Estas salas ocultas están principalmente disponibles exclusivamente en los ciclos en los que aparecieron.\n\nLuego, tras la versión 4.0.X desapareció, prometiendo compartir un té con el jugador cuando se volviesen a encontrar.\nSe dice que deambula por los archivos del juego, buscando rastros del futuro del Modo Historia.\nNo sin liarlo todo a su paso.",
            "Dalrenor to stworzenie ekstra meta-wersalne, które może pojawiać się w obu trybach gry oraz także jest zdolne do burzenia tzw. czwartej ściany.\nPochodzi prosto z porzuconego projektu \"Lyoko Conquerors\", stworzonego przez autora IFSCL.\nNiewiele wiadomo o jego pochodzeniu i dotychczasowym życiu, stwór Xany przeszedł na dobrą (mniej więcej)\u00A0stronę, a z jego oka świeci światło w kolorze niebieskim, zamiast czerwonego. Ma też\u00A0silną\u00A0niechęć\u00A0do czegokolwiek w kolorze fioletowym.\n\nWidząc, jak projekt, z którego pochodzi, odchodzi powoli w niepamięć, pozwolił sobie wielokrotnie wpraszać\u00A0się poprzez ukryte pokoje.\nPokoje są w większości dostępne jedynie w ramach poszczególnych cykli wydawniczych.\n\nPo wersji 4.0.X zniknął jednak nagle, obiecując graczowi wspólną\u00A0herbatę, kiedy znowu się spotkają.\nMówi się, że przeszukuje pliki gry w poszukiwaniu śladów kolejnych rozdziałów z trybu opowieści.\nPrzy okazji powoduje przy tym trochę błędów.",
            "");

            // This is the second-to-last pair added, so "scyphozoa" is at index 36 and
            // "scyphozoaDESCR" at index 37, the last index of a full table.
            AddRow("scyphozoa",
            "scyphozoa",
            "méduse",
            "Scyphozoa",
            "scyphozoa",
            "scyfozoa",
            "");

            // The fr column ends with an extra \n, so that text ends with a line break and the
            // other columns do not.
            AddRow("scyphozoaDESCR",
            "Scyphozoa is a unique creature of Xana that can only spawn on Lyoko.",
            "Le Méduse est une créature unique de Xana qui ne peut apparaître que sur Lyoko.\n",
            "Lo Scyphozoa è una creatura unica che Xana può inviare solamente su Lyoko.",
            "La Scyphozoa es una criatura única de X.A.N.A. que sólo puede aparecer en Lyoko.",
            "Scyfozoa to unikalny potwór Xany, który może zostać stworzony tylko w Lyoko.",
            "");


        }
        /// <summary>
        /// Looks up a row by key in two linear scans over rowIDs: Contains, then IndexOf. The cost
        /// grows with the number of rows. On a missing key it logs an error and returns null. If a
        /// key had been added twice, the row added first would be returned. A null argument is not
        /// found, so it also logs and returns null.
        /// </summary>
        public Row GetRow(string in_RowString)
        {
            // Starts as null, so the early return below hands back null for an unknown key.
            Row retVal = null;

            // Checking first keeps IndexOf from returning -1, which would make the indexer on Rows
            // throw.
            if (!rowIDs.Contains(in_RowString))
            {
                // Logs through Unity's console with the rejected key in quotes. The call still
                // returns null instead of throwing, so callers must handle a null Row.
                Debug.LogError("\"" + in_RowString + "\" is not a member of the \"Holovis\" IDs enumeration.");
                return retVal;
            }

            // Uses the key's position in rowIDs as the index into Rows. Example: "wayTower" is at
            // index 2, so Rows[2] is returned. This gives the right row only while both lists are
            // in step.
            retVal = Rows[rowIDs.IndexOf(in_RowString)];

            return retVal;
        }

        /// <summary>
        /// Appends one entry to both lists in the same order, which keeps the index match that
        /// GetRow needs. It does not check for a duplicate ID. If an ID is added again, the later
        /// row becomes unreachable, because IndexOf returns the first match.
        /// </summary>
        public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
        {
            // The key goes in first, and the Row at the same new index follows on the next line.
            rowIDs.Add(ID);
            // Row receives the ID again along with the six texts, in the same language order as
            // the parameters.
            Rows.Add(new Row(ID, en, fr,it, es,  pl, pt));
        }
        
        /// <summary>
        /// Empties both lists together, so they stay the same length. After this, every GetRow call
        /// logs an error and returns null until rows are added again through AddRow.
        /// </summary>
        public void ClearRows()
        {
            rowIDs.Clear();
            Rows.Clear();
        }

        /// <summary>
        /// The only way to get the table. Every call returns the same object, which NestedDB
        /// creates.
        /// </summary>
        static public Holovis Instance
        {
            // Reading this field makes the runtime run NestedDB's static initializer if it has not
            // run yet. The runtime runs that initializer at most once and in a thread-safe way, so
            // the constructor's rows are added a single time.
            get { return NestedDB.instance; }
        }

        /// <summary>
        /// A nested class can call Holovis's private constructor. Keeping the instance in its own
        /// static field ties the table's creation to NestedDB's type initialization and not to
        /// Holovis's.
        /// </summary>
        class NestedDB
        {
            /// <summary>
            /// Readonly, so once set this reference cannot be replaced. The rows it holds can still
            /// be changed through AddRow, ClearRows or the public lists.
            /// </summary>
            static internal readonly Holovis instance = new Holovis();
            /// <summary>
            /// The public constructor takes no action; the shared table is reached only through the
            /// static field.
            /// </summary>
            public NestedDB(){}
        }
    }

}
