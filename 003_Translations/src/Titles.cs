/*
 * Holds a fixed table of interface titles, each keyed by a string ID with one text per language,
 * and gives out a single shared copy of that table. The private constructor fills two parallel
 * lists by calling AddRow once per entry, so an ID's position in rowIDs is always its Row's
 * position in Rows. GetRow finds an ID's index in rowIDs and reads the Row at that same index; for
 * an unknown ID it logs an error and returns null. Outside code reaches the table only through the
 * Instance property, which builds it on first use through a nested holder class. ClearRows empties
 * both lists together, and after that every lookup fails until AddRow refills them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
	/// <summary>
	/// Sealed, and the only constructor is private, so code outside this class can neither subclass
	/// it nor build a second table. Everything goes through Instance, and every caller shares one
	/// set of rows.
	/// </summary>
	public sealed class Titles : DB
	{
		/// <summary>
		/// Property view of _rowIDs. The setter replaces the whole list and leaves Rows untouched.
		/// Anyone who assigns it must supply IDs in exactly the same order as Rows, or GetRow will
		/// pair IDs with the wrong rows without any error.
		/// </summary>
		public List<string> rowIDs { get { return _rowIDs; } set { _rowIDs = value; } }
		/// <summary>
		/// Row objects in insertion order, where Rows[i] belongs to rowIDs[i]. The field is public
		/// and mutable. Adding or removing items here directly, instead of through AddRow or
		/// ClearRows, breaks that index pairing for every later lookup.
		/// </summary>
		public List<Row> Rows = new List<Row>();
		/// <summary>
		/// Backing list for rowIDs, holding IDs in the same order as Rows. GetRow searches it
		/// linearly, so a lookup takes time in proportion to the number of entries, which here is a
		/// couple of hundred.
		/// </summary>
		public List<string> _rowIDs = new List<string>();

		/// <summary>
		/// Runs exactly once, from NestedDB's static initializer. Each AddRow call appends one
		/// entry, so the order of these calls fixes each row's index. For example, anomaly lands at
		/// index 0, firewall at 1 and scanCard at 2. Reordering lines is harmless to lookups,
		/// because GetRow finds rows by ID rather than by fixed position.
		/// </summary>
		Titles()
		{
			// The arguments follow AddRow's parameter order: the ID, then English, French,
			// Italian, Spanish, Polish and Portuguese text. Every row in this constructor passes
			// an empty string as the last argument.
			AddRow("anomaly", "anomaly", "anomalie", "anomalia", "anomalía", "anomalia", "");
			AddRow("firewall", "firewall", "pare-feu", "firewall", "cortafuegos", "firewall", "");
			AddRow("scanCard", "scan card", "carte scan", "carta dello scanner", "tarjeta escaneo", "karta skanu", "");
			// An entry whose ID ends in MIN sits right after the entry it shortens and holds
			// abbreviated text. It is a separate key, so a caller that wants the short form must
			// ask for the exact ID, such as scanCardMIN. Nothing here derives one entry from the
			// other.
			AddRow("scanCardMIN", "scan.c", "c.scan", "c.scan", "t.escan", "kar.sk.", "");
			AddRow("scanCardDiffvirt", "deferred virt", "virt différée", "virt. ritardata", "virt. retardada", "opóźniona wirtualizacja", "");
			AddRow("scanCardDiffvirtMIN", "def.virt", "virtdiff.", "virt.rit", "virt.ret", "op.wir.", "");
			AddRow("scanCardDevirt", "devirt", "devirt", "devirt", "devirt", "devirt", "");
			AddRow("camUsine", "factory cams", "caméras usine", "videocamere della fabbrica", "cámaras fábrica", "monitoring fabryki", "");
			AddRow("camUsineMIN", "factory.c", "c.usine", "videoc.fab", "cam.fáb", "mon. fab.", "");
			AddRow("virtualMap", "virtual map", "carte virtuelle", "mappa virtuale", "mapa virtual", "mapa lyoko", "");
			AddRow("virtualMapMIN", "v.map", "carte.v", "mappa.v", "mapa.v", "m.lyoko", "");
			AddRow("gMap", "global map", "carte globale", "mappa globale", "mapa global", "mapa globalna", "");
			AddRow("gMapMIN", "g.map", "carte.g", "mappa.gl", "mapa.gl", "m.glob.", "");
			AddRow("netHack", "network antennas", "réseaux antennes", "antenne di rete", "antenas de red", "sieć\u00A0anten", "");
			AddRow("netHackMIN", "network a.", "réseaux a.", "ant.rete", "a. red", "sieć\u00A0a.", "");
			AddRow("netControl", "network control", "contrôle réseau", "controllo della rete", "control de red", "kontrola sieci", "");
			AddRow("netControlMIN", "network c.", "contrôle r.", "cont. rete", "control r.", "kontrola s.", "");
			AddRow("satHack", "network satellites", "réseaux satellites", "rete di satelliti", "red de satélites", "sieć satelitarna", "");
			// A MIN entry may hold the same text as its full entry, as the English column does
			// here. Both are still stored and looked up on their own.
			AddRow("satHackMIN", "network satellites", "réseaux s.", "rete sat.", "red sat.", "sieć sat.", "");
			AddRow("satControl", "satellite control", "contrôle satellite", "controllo del satellite", "control de satélite", "kontrola satelity", "");
			AddRow("satControlMIN", "satellite c.", "contrôle s.", "contr. sat.", "contr. sat.", "kontrola sat.", "");
			AddRow("scStatus", "sc status", "statut sc", "stato sc", "estado superordenador", "status chł. sup.", "");
			AddRow("scStatusMIN", "scstat", "statsc", "statsc", "est.so", "statcs", "");
			AddRow("remoteStatus", "remote control status", "statut contrôle distant", "stato controllo remoto ", "estado control remoto", "status zdalnego sterowania", "");
			AddRow("remoteStatusMIN", "remo.", "ctrl dist.", "ctrl.rem", "ctrl.rem", "zdal. ster.", "");
			AddRow("surveillance", "surveillance", "surveillance", "Monitoraggio", "vigilancia", "nadzór", "");
			AddRow("surveillanceMIN", "surv.", "surv.", "Monit.", "vig.", "nadz.", "");
			AddRow("folder", "folder", "dossier", "cartella", "carpeta", "folder", "");
			AddRow("folderMIN", "folder", "dossier", "cartella", "carpeta", "folder", "");
			AddRow("monoscan", "monoscan", "monoscan", "monoscanner", "monoescáner", "monoskan", "");
			AddRow("superscan", "superscan", "superscan", "superscanner", "superescáner", "superskan", "");
			AddRow("megascan", "megascan", "megascan", "megascanner", "megascáner", "megaskan", "");
			AddRow("hyperscan", "hyperscan", "hyperscan", "hyperscanner", "hiperescáner", "hiperskan", "");
			AddRow("ultrascan", "ultrascan", "ultrascan", "ultrascanner", "ultraescáner", "ultraskan", "");
			AddRow("virtualCloning", "virtual cloning", "clonage virtuel", "clonazione virtuale", "clonación virtual", "wirtualne klonowanie", "");
			AddRow("virtualCloningMIN", "cloning", "clone", "clonaggio", "clon.virt", "klon.", "");
			AddRow("comCard", "com.", "com.", "com.", "com.", "kom.", "");
			AddRow("combat", "battle", "combat", "battaglia", "combate", "walka", "");
			AddRow("terminal", "terminal", "terminal", "terminale", "terminal", "terminal", "");
			AddRow("debug", "debug", "debug", "debug", "debug", "debug", "");
			AddRow("cdPlayer", "cd-rom player", "lecteur cd-rom", "lettore cd", "lector cd", "napęd cd", "");
			AddRow("cdPlayerMIN", "cd", "cd", "cd", "cd", "cd", "");
			AddRow("fdPlayer", "floppy disc player", "lecteur disquette", "lettore dischetto", "reproductor de disquete", "odtwarzacz dyskietek", "");
			AddRow("fdPlayerMIN", "fd", "ld", "ld", "disquete", "dysk.", "");
			AddRow("lyokoConnect", "lyoko connection", "connexion à lyoko", "connessione lyoko", "conexión lyoko", "połączenie z Lyoko", "");
			AddRow("lyokoConnectMIN", "lyoko.c", "lyoko.c", "conn.lyoko", "con.lyoko", "pol.z.ly", "");
			AddRow("webConnect", "web connection", "connexion au web", "connessione web", "conexión a la red", "połączenie z siecią", "");
			AddRow("webConnectMIN", "web.c", "web.c", "conn.web", "con.web", "pol.z.si", "");
			AddRow("consoleCode", "code", "code", "code", "code", "code", "");
			AddRow("macroCodeEditor", "macrocode editor", "éditeur macrocode", "editor macrocode", "editor macrocode", "edytor makrokodu", "");
			AddRow("macroCodeCompiler", "macrocode compiler", "compilateur macrocode", "compilatore macrocode", "compilador macrocode", "kompilator makrokodu", "");
			AddRow("macroCodeDebugger", "macrocode debugger", "débogueur macrocode", "debugger macrocode", "depurador macrocode", "debugger makrokodu", "");
			AddRow("cryptosmasher", "cryptosmasher", "cryptosmasher", "cryptosmasher", "cryptosmasher", "cryptosmasher", "");
			AddRow("cryptosmasherMIN", "crypto.", "crypto.", "crypto.", "crypto.", "crypto.", "");
			AddRow("carthageTunnel", "5th sector tunnel", "tunnel 5e territoire", "tunnel del settore 5", "túnel del sector 5", "tunel sektora piątego", "");
			AddRow("carthageTunnelMIN", "5th tunnel", "tunnel 5e", "tunnel S5", "túnel S5", "tunel 5.", "");
			AddRow("carthageCoreStatus", "core status", "statut coeur", "stato del cuore", "estado del núcleo", "status rdzenia", "");
			AddRow("carthageCoreStatusMIN", "5th core", "coeur 5e", "cuore S5", "núcleo S5", "rdzeń", "");
			// The leading underscore is part of the key. Lookups must include it, because GetRow
			// matches IDs by exact, case-sensitive string equality, so "carthageDataFlux" would
			// not find this row.
			AddRow("_carthageDataFlux", "fifth sector data", "données 5e territoire", "dati del settore 5", "datos sector 5", "dane sektora piątego", "");
			AddRow("_carthageDataFluxMIN", "5th data", "data 5e", "dati S5", "datos S5", "dane 5.", "");
			AddRow("_towerDataFlux", "tower data", "données tour", "dati della torre", "datos de la torre", "wieża danych", "");
			AddRow("_towerDataFluxMIN", "tower data", "données tour", "dati torre", "datos torre", "w. danych", "");
			AddRow("carthageDataInterface", "data interface - bridge", "interface de données - pont", "interfaccia dei dati - ponte", "interfaz de datos - puente", "interfejs danych - most", "");
			AddRow("carthageDataInterfaceMIN", "interface bridge", "interface pont", "interfaccia del ponte", "interfaz puente", "interfejs most", "");
			AddRow("towerDataInterface", "data interface - tower", "interface de données - tour", "interfaccia dei dati - torre", "interfaz de datos - torre", "interfejs danych - wieża", "");
			AddRow("towerDataInterfaceMIN", "interface tower", "interface tour", "interfaccia della torre", "interfaz torre", "interfejs wieża", "");
			AddRow("carthageCountdown", "key chrono", "chrono clef", "timer della chiave", "crono llave", "czas klucza", "");
			AddRow("carthageCountdownMIN", "k.chrono", "chrono.c", "t.chiave", "crono", "cz. klu.", "");
			AddRow("carthageSensors", "5th sector sensors", "capteurs 5e territoire", "sensori del settore 5", "sensores del sector 5", "sensory sektora piątego", "");
			AddRow("carthageSensorsMIN", "5th sens.", "capt. 5e", "sens.S5", "sens.S5", "sens. 5.", "");
			AddRow("seaSensors", "digital sea sensors", "capteurs mer numérique", "sensori del mare digitale ", "sensores mar digital", "sensory cyfrowego morza", "");
			AddRow("seaSensorsMIN", "sea sens.", "capt.num", "sens.mare", "sens.mar", "s.morz.", "");
			AddRow("energyStat", "energy stats", "stats énergie", "statistiche energia", "estado de energía", "status energetyczny", "");
			AddRow("energyStatMIN", "e.stats", "stats.e", "stat.en", "energía", "st.ener.", "");
			AddRow("energyTransm", "energy transmission", "transmission énergie", "trasferimento dell'energia", "transmisión de energía", "transmisja energii", "");
			AddRow("energyTransmMIN", "e.transm", "transm.e", "transf.en", "transm.en", "trans.en.", "");
			AddRow("weaponReload", "weapon materialization", "matérialisation arme", "materializzazione dell'arma", "materialización armas", "materializacja broni", "");
			AddRow("weaponReloadMIN", "w.mat", "mat.a", "mat.arma", "mat.armas", "mat.br.", "");
			AddRow("jeremification", "Jeremification", "jérémification", "Jeremificazione", "Jeremificación", "Jeremifikacja", "");
			AddRow("jeremificationMIN", "jerem.", "jérém.", "jerem.", "jerem.", "jerem.", "");
			AddRow("help", "help", "aide", "aiuto", "ayuda", "pomoc", "");
			AddRow("inhibitors", "inhibitors", "inhibiteurs", "inibitori", "inhibidores", "inhibitory", "");
			AddRow("inhibitorsMIN", "inhib.", "inhib.", "inib.", "inhib.", "inhib.", "");
			AddRow("bubbleFranz", "human envelope status", "statut enveloppe humaine", "stato involucro umano", "estado avatar humano", "status osłony osobowej", "");
			AddRow("bubbleFranzMIN", "human env.", "env. humaine", "inv. umano", "est. ava.h.", "status osł. os.", "");
			// Different IDs may carry identical text, as this row and the one two lines above do.
			// Lookup goes by ID, so each returns its own Row object.
			AddRow("bubbleJeremy", "human envelope status", "statut enveloppe humaine", "stato involucro umano", "estado avatar humano", "status osłony osobowej", "");
			AddRow("bubbleJeremyMIN", "human env.", "env. humaine", "inv. umano", "est. ava.h.", "status osł. os.", "");
			AddRow("bubbleGuardian", "guardian bubble", "bulle gardienne", "bolla guardiano", "burbuja guardián", "bąbel strażnika", "");
			AddRow("bubbleGuardianMIN", "guard. bubble", "bulle gard.", "bolla guard.", "burbuja guar.", "bąbel straż.", "");
			AddRow("bubbleSimulation", "simulation bubble", "bulle de simulation", "bolla per la simulazione", "burbuja de simulación", "bąbel symulacyjny", "");
			AddRow("bubbleSimulationMIN", "sim. bubble", "bulle sim.", "bolla sim.", "burbuja sim.", "bąbel sym.", "");
			AddRow("vehicleCompiler", "vehicle - compiler", "compilateur - vehicule", "compilatore - veicolo", "compilador - vehículo", "kompilator - pojazd", "");
			AddRow("vehicleCompilerMIN", "vehicle.c", "vehicule.c", "comp.v", "comp.vehículo", "komp. poj.", "");
			AddRow("vehicleConceptor", "vehicle conceptor", "concepteur de vehicules", "progetto veicolo", "conceptualizador de vehículos", "projektant pojazdów", "");
			AddRow("vehicleConceptorMIN", "vehicle.c", "vehicle.c", "p.veicolo", "c.vehículos", "projek. poj.", "");
			AddRow("structureCompiler", "structure - compiler", "compilateur - structure", "compilatore - struttura", "compilador - estructura", "kompilator - struktura", "");
			AddRow("structureCompilerMIN", "struct.c", "struct.c", "comp.strut", "comp.estr", "komp. struk.", "");
			AddRow("costumeExtrapolator", "costume extrapolator", "extrapolateur de costume", "estrapolatore del costume", "Extrapolador de traje", "ekstrapolator strojów", "");
			AddRow("costumeExtrapolatorMIN", "costume.e", "e.costume", "e.costume", "e.traje", "ekstr. stro.", "");
			AddRow("costumeUpdater", "costume updater", "actualisateur de costume", "aggiornamento del costume", "actualizador de traje", "aktualizator strojów", "");
			AddRow("costumeUpdaterMIN", "costume.u", "a.costume", "a.costume", "a.traje", "aktu. stro.", "");
			AddRow("vocalSynthetizer", "vocal synthesizer", "synthétiseur vocal", "sintetizzatore vocale", "sintetizador de voz", "syntezator głosu", "");
			AddRow("vocalSynthetizerMIN", "v.synth", "s.vocal", "sint.voc", "sint.vocal", "synt.gł.", "");
			AddRow("journalDecrypt", "diary decyphering", "décryptage du journal", "decodificazione diario", "descodificación diario", "deszyfrowanie dziennika", "");
			AddRow("journalDecryptMIN", "decyph.", "decrypt.", "dec.diario", "desc.diario", "deszyfr.", "");
			AddRow("videoRecorder", "Video Recorder", "enregistreur vidéo", "Video Registratore", "Grabadora de Vídeo", "Nagrywarka wideo", "");
			AddRow("videoRecorderMIN", "Video R.", "E. vidéo", "V. Registratore", "G. Vídeo", "Nagr. wideo", "");
			AddRow("videoPlayer", "Video Player", "lecteur vidéo", "Video Riproduttore", "Reproductor Vídeo", "Odtwarzacz wideo", "");
			AddRow("videoPlayerMIN", "Video P.", "L. vidéo", "V. Riproduttore", "R. Vídeo", "Odt. wideo", "");
			AddRow("videoWebmPlayer", "Video Player", "lecteur vidéo", "Video Riproduttore", "Reproductor Vídeo", "Odtwarzacz wideo", "");
			AddRow("videoWebmPlayerMIN", "Video P.", "L. vidéo", "V. Riproduttore", "R. Vídeo", "Odt. wideo", "");
			AddRow("audioPlayer", "Audio Player", "lecteur audio", "Riproduttore Audio", "Reproductor Audio", "Odtwarzacz audio", "");
			AddRow("audioPlayerMIN", "Audio P.", "L. audio", "R. Audio", "R. Audio", "Odt. audio", "");
			AddRow("journalFranz", "Diary (Franz)", "Journal (Franz)", "Diario (Franz)", "Diario (Franz)", "Dziennik (Franz)", "");
			AddRow("journalFranzMIN", "Diary.F", "Journal.F", "Diario.F", "Diario.F", "Dziennik.F", "");
			AddRow("diaryTextWriter", "Diary (Jeremy)", "Journal (Jérémie)", "Diario (Jeremy) ", "Diario (Jeremy)", "Dziennik (Jeremy)", "");
			AddRow("diaryTextWriterMIN", "Diary.J", "Journal.J", "Diario.J", "Diario.J", "Dziennik.J", "");
			AddRow("diaryTextViewer", "document reader", "lecteur de document", "Lettore documento", "lector de documentos", "czytnik dokumentów", "");
			AddRow("diaryTextViewerMIN", "dc reader", "lecteur doc.", "Lettore doc", "lector docs", "czytnik dok.", "");
			AddRow("virtualCom", "virtual communicator", "communicateur virtuel", "comunicatore virtuale", "comunicador virtual", "komunikator wirtualny", "");
			AddRow("virtualComMIN", "vcom.", "vcom.", "com.", "vcom.", "kom. w.", "");
			// Not every entry has a MIN partner. For example, GetRow("whiteboardMIN") would log an
			// error and return null, because that ID is never added.
			AddRow("whiteboard", "lyoko build codes", "lyoko build codes", "codici di costruzione di Lyoko", "códigos de construcción de lyoko", "kody budowy lyoko", "");
			AddRow("immusroom", "immu's room", "immu's room", "immu's room", "immu's room", "immu's room", "");
			AddRow("legend", "virtual map legend", "légende carte virtuelle", "legenda mappa virtuale", "leyenda mapa virtual", "legenda mapy wirtualnej", "");
			AddRow("legendMIN", "legend", "légende", "legenda", "leyenda", "legenda", "");
			AddRow("legendRMap", "replika map legend", "légende carte replika", "legenda mappa replika", "leyenda mapa replika", "legenda mapy replik", "");
			AddRow("legendRMapMIN", "legend", "légende", "legenda", "leyenda", "legenda", "");
			AddRow("matersim", "materialization simulation", "simulation matérialisation", "simulazione di materializzazione", "simulación de materialización", "symulacja materializacji", "");
			AddRow("matersimMIN", "mat.sim", "mat.sim", "sim.mat", "mat. aelita", "sym.mat", "");
			AddRow("marabounta", "marabounta", "marabounta", "marabunta", "marabunta", "marabunta", "");
			AddRow("vBrainAnalyzer", "brain analysis", "analyse cerveau", "Analisi cerebrale", "análisis cerebro", "analiza mózgu", "");
			AddRow("vBrainAnalyzerMIN", "brain.", "cerveau.", "mem.gl", "mem. GL", "mózg", "");
			AddRow("elevator", "elevator", "monte-charges", "ascensore", "ascensor", "winda", "");
			AddRow("elevatorMIN", "elev.", "m.charges", "asc.", "asc.", "winda", "");
			AddRow("overbike", "overbike", "overbike", "overbike", "overbike", "overbike", "");
			AddRow("overboard", "overboard", "overboard", "overboard", "overboard", "overboard", "");
			AddRow("overwing", "overwing", "overwing", "overwing", "overwing", "overwing", "");
			AddRow("fenleren", "return to the past", "retour vers le passé", "ritorno al passato", "vuelta al pasado", "powrót do przeszłości", "");
			AddRow("fenlerenMIN", "rttp", "fenleren", "rttp", "rttp", "rttp", "");
			AddRow("reboot", "reboot", "reboot", "riavvio", "reinicio", "reboot", "");
			AddRow("webBrowser", "web browser", "navigateur web", "navigazione web", "navegador web", "przeglądarka inter.", "");
			AddRow("webBrowserMIN", "web", "web", "web", "web", "internet", "");
			AddRow("scannerIndivCloning", "indiv. scanner", "scanner indiv.", "scanner individ.", "escaneo indiv.", "skaner indywidualny", "");
			AddRow("scannerIndivVBuild", "v.build sim.", "constr.v. sim.", "sim.constr.virt", "sim.constr.virt", "w.konst. sym.", "");
			AddRow("scannerIndivMultiagent", "m.a.scan", "m.a.scan", "m.a.scanner", "m.a. escáner", "m.a.skan", "");
			AddRow("scanners", "scanners", "scanners", "scanner", "escáner", "skanery", "");
			AddRow("unixFsn", "boot service", "boot service", "boot service", "boot service", "boot service", "");
			AddRow("telephone", "phone", "téléphone", "telefono", "teléfono", "telefon", "");
			AddRow("transition", "link", "liaison", "transizione", "enlace", "łącze", "");
			AddRow("carthageTransporter", "transporter", "transporteur", "trasportatore", "transportador", "transporter", "");
			AddRow("seaMap", "digital sea map", "carte de la mer numérique", "mappa del mare digitale", "mapa mar digital", "mapa cyfrowego morza", "");
			AddRow("supersonar", "supersonar", "supersonar", "supersonar", "supersónar", "supersonar", "");
			AddRow("replikaFactoryMap", "replika factory map", "carte d'usine réplika", "mappa fabbrica replika", "mapa fábrica replika", "mapa fabryki w replice", "");
			AddRow("replikaFactoryPlan", "replika factory plan", "plan d'usine réplika", "piano fabbrica replika", "plano fabrica replica", "plan fabryki w replice", "");
			AddRow("chat", "chat", "tchat", "chat", "chat", "chat", "");
			AddRow("voiceDoc", "voices legend", "légende voix", "legenda vocale", "leyenda voces", "legenda głosów", "");
			AddRow("visuelAelita", "virtual visual", "visuel virtuel", "visuale virtuale", "visión virtual", "widok wirtualny", "");
			AddRow("transferProtocols", "transfer protocols", "protocoles de transfert", "protocolli di trasferimento", "protocolos de transmisión", "protokoły transferu", "");
			AddRow("virtualBuilder", "virtual builder", "constructeur virtuel", "costruttore virtuale ", "constructor virtual", "wirtualny konstruktor", "");
			AddRow("virtualBuilderMIN", "v.builder", "constr.v", "costr.v", "constr.v", "w.konstruktor", "");
			AddRow("virtualPacker", "v.pack m.", "v.pack m.", "g.e pacc.v", "g. paquete.v", "m. v.pack", "");
			AddRow("virtualPackerMIN", "v.pack", "v.pack", "v.pacchetto", "paquete.v", "v.pack", "");
			AddRow("dataAccess", "data access", "accès data", "accesso ai dati", "acceso a datos", "dostęp do danych", "");
			AddRow("dataAccessMIN", "data.a", "data. a", "a. dati", "a. datos", "dost. do da.", "");
			AddRow("virtualShell", "virtual shell", "enveloppe virtuelle", "involucro virtuale", "coraza virtual", "wirtualna powłoka", "");
			AddRow("virtualShellMIN", "v.shell", "enveloppe v.", "involucro.v", "coraza.v", "w. powłoka", "");
			AddRow("wayTowerInfo", "way tower infos", "infos tours de passage", "info delle torri con ripetitore", "info. torres de paso", "info. wieży przejścia", "");
			AddRow("skidTrans", "energyze", "embarquement", "imbarco", "embarque", "przenoszenie", "");
			AddRow("codeEarth", "code earth", "code terre", "codice terra", "código tierra", "kod ziemia", "");
			AddRow("codeLiberator", "code liberator", "code liberator", "codice liberatore", "código liberador", "kod uwolnienia", "");
			AddRow("codeHopper", "code hopper", "code hopper", "codice hopper", "código hopper", "kod hopper", "");
			AddRow("xanaficationData", "xanafication data", "données de xanatification", "dati xanificazione", "datos de xanificación", "dane xanafikacji", "");
			AddRow("skidDockingField", "docking field", "champ d'arrimage", "campo di attracco", "campo de amarre", "pole dokujące", "");
			AddRow("skidControl", "skidbladnir control", "contrôle skidbladnir", "controllo della skidbladnir", "control skidbladnir", "kontrola skidbladnira", "");
			AddRow("skidControlMIN", "skid control", "contrôle skid", "controllo della skid", "control skid", "kontrola skida", "");
			AddRow("navskidControl", "navskid", "navskid", "navskid", "navskid", "navskid", "");
			AddRow("corruptedCode", "code corrupted", "code corrompu", "codice corrotto", "código corrupto", "kod uszkodzony", "");
			AddRow("emergentCode", "emergent code", "code emergent", "codice emergente", "código emergente", "emergentny kod", "");
			AddRow("xanaEarthLink", "xana-earth link", "lien terre-xana", "link Xana-terra", "vínculo X.A.N.A.-tierra", "połączenie Xany z ziemią", "");
			AddRow("television", "television", "television", "televisione", "televisión", "telewizja", "");
			AddRow("horloge", "clock", "horloge", "orologio", "reloj", "zegar", "");
			AddRow("resolve", "DNA repair", "correction ADN", "correzione DNA", "corrección ADN", "naprawa DNA", "");
			AddRow("resolveDissociation", "DNA dissociation state", "etat dissociation ADN", "stato dissociazione DNA", "estado disociación ADN", "status podzielenia DNA", "");
			AddRow("resolveInversion", "DNA inversion state", "etat inversion ADN", "stato inversione DNA", "estado inversión ADN", "status odwrócenia DNA", "");
			AddRow("resolveMix", "DNA mix state", "etat melange ADN", "stato mix DNA", "estado mezcla ADN", "status wymieszania DNA", "");
			AddRow("resolveSkid", "skidbladnir modules repair", "reparation modules skid", "riparazione moduli skid", "reparación módulos skid", "naprawa modułów skidbladnira", "");
			AddRow("gmapTemporaryDeviation", "temporary deviation", "déviation temporaire", "deviazione temporanea", "desvío temporal", "tymczasowe odchylenie", "");
			AddRow("gmapSlowdown", "network slowdown", "ralentisseur réseau", "rete rallentata", "ralentizado de red", "sieć spowolniona", "");
			AddRow("gmapFreeze", "network freeze", "blocage réseau", "rete bloccata", "bloqueo de red", "sieć zatrzymana", "");
			AddRow("pictureViewer", "picture viewer", "visionneuse d'images", "visualizzatore d'immagine", "visor de imágenes", "przeglądarka obrazów", "");
			AddRow("virtCodesGen", "virt codes generator", "générateur de virtcode", "generatore codici di virt", "generador códigos virt", "generator kodów wirt.", "");
			AddRow("holo", "holo", "holo", "holo", "holo", "holo", "");
			AddRow("history", "history", "historique", "storico", "historial", "historia", "");
			AddRow("equipment", "equipment", "equipement", "equipaggiamento", "equipamiento", "ekwipunek", "");
			AddRow("systemInfo", "system Info", "infos système", "info sistema", "info sistema", "info. o sys.", "");
			AddRow("multiagent", "multiagent", "multiagent", "multiagente", "multiagente", "multiagent", "");
			AddRow("masterCodeSolver", "master code", "code maître", "codice principale", "código maestro", "master kod", "");
			AddRow("ephemeralCreation", "ephemeral creation", "creation éphémère", "creazione effimera", "creación efímera", "efemeryczne stworzenie", "");
			AddRow("warning", "warning", "avertissement", "attenzione", "advertencia", "ostrzeżenie", "");
			AddRow("tryoNet", "tryo net", "tryo net", "tryo net", "tryo net", "tryo net", "");
			AddRow("frontierExpress", "frontier-express", "frontière-express", "frontier-express", "frontier-express", "frontier-express", "");
			// The OLD_ prefix is just part of the key. This class gives it no special handling, so
			// these rows are stored and returned like any others.
			AddRow("OLD_monitor", "monitor", "moniteur", "monitor", "monitor", "monitor", "");
			AddRow("OLD_monitorsat", "sat. monitor", "moniteur sat.", "monitor sat.", "monitor sat.", "monitor sat.", "");
			AddRow("OLD_monitorPower", "power grid", "réseau électrique", "rete elettrica", "red eléctrica", "sieć elektryczna", "");
			AddRow("OLD_monitorPowerMIN", "power g.", "r.elec", "rete.el", "red el.", "s.elekt.", "");
			AddRow("OLD_translationmap", "translation map", "carte translation", "mappa di translazione", "mapa translación", "mapa tłumaczeń", "");
			AddRow("OLD_replikafactory", "security map", "plan de sécurité", "mappa di sicurezza", "mapa de seguridad", "mapa ochrony", "");
			AddRow("OLD_virtualConceptor", "virtual conceptor", "concepteur virtuel", "progetto virtuale", "diseñador virtual", "wirtualny projektant", "");
			AddRow("OLD_virtualConceptorMIN", "v.concept", "concept.v", "progetto.v", "diseñador.v", "w. projektant", "");
			AddRow("OLD_skidDocking", "skid docking", "arrimage skid", "ancora della skid", "anclaje skid", "dokowanie skida", "");
			AddRow("OLD_digitalSeaDeepLoc", "deep sea locator", "localisateur profond", "localizzatore profondo", "localizador profundo", "lokalizator głębinowy", "");
			AddRow("OLD_elementZoom", "element zoom", "zoom élément", "zoom elemento", "ampliación elemento", "powiększenie elementu", "");
			AddRow("OLD_resolveAntenna", "antenna connected", "connexion antenne", "antenna collegata", "antena conectada", "antena podłączona", "");
			AddRow("OLD_vehicleAssembler", "vehicle assembler", "assembleur - vehicule", "assemblaggio - veicolo", "ensamblador - vehículo", "konstruktor pojazdów", "");
			AddRow("OLD_assemblerStructure", "structure assembler", "assembleur - structure", "assemblaggio- struttura", "ensamblador - estructura", "konstruktor struktur", "");
		}

		/// <summary>
		/// Returns the Row for an exact ID, or null if the ID is absent. Contains and IndexOf each
		/// scan rowIDs from the start, so a hit walks the list twice. For example,
		/// GetRow("firewall") finds index 1 and returns Rows[1].
		/// </summary>
		public Row GetRow (string in_RowString)
		{
			Row row = null;
			// A misspelled ID, an ID with different letter case, or an ID removed by ClearRows
			// takes this branch. Callers get null on this path and must check the result before
			// using it.
			if (!rowIDs.Contains(in_RowString))
			{
				// Debug.LogError writes the ID, in quotes, to the Unity console and does not
				// throw, so execution goes on to the return below.
				Debug.LogError("\"" + in_RowString + "\" is not a member of the \"Titles\" IDs enumeration.");
				// row is still null here, because it was never assigned.
				return row;
			}
			// IndexOf returns the first match. If the same ID were added twice, only the earlier
			// Row could ever be returned. The result is correct only while Rows stays aligned,
			// index for index, with rowIDs.
			row = Rows[rowIDs.IndexOf(in_RowString)];
			return row;
		}

		/// <summary>
		/// Appends to both lists in one call so their indices stay aligned. It does not check for
		/// an existing ID, so a repeated ID is stored again but GetRow never reaches it, because
		/// the earlier copy matches first. The method is public, so other code can extend the
		/// shared table after construction.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			// The ID is added first and the Row second. If constructing the Row threw, the ID
			// would stay in rowIDs with no matching Row, and each later entry would pair with the
			// wrong index.
			rowIDs.Add(ID);
			Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

		/// <summary>
		/// Empties both lists together, so they stay aligned at length zero. The table is a single
		/// shared instance and its constructor never runs again, so the entries disappear for every
		/// caller. Later GetRow calls log errors and return null until AddRow refills the lists.
		/// </summary>
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}

		/// <summary>
		/// The single shared table. The first read of this property is the first access to
		/// NestedDB, which starts that class's static initialization and builds the table. Every
		/// later read returns the same object.
		/// </summary>
		public static Titles Instance { get {return NestedDB.instance;} }
		/// <summary>
		/// Holder class that delays construction. Its static field is set up only when NestedDB is
		/// first used, and only Instance uses it. Because it is nested, it can call the private
		/// Titles constructor.
		/// </summary>
		class NestedDB
		{
			// Explicit static constructor to tell C# compiler
			// not to mark type as beforefieldinit
			static NestedDB()
			{
			}

			/// <summary>
			/// The runtime runs a type's static initialization once and makes other threads wait
			/// until it finishes. Concurrent first calls to Instance therefore all get the same
			/// fully built table, and the constructor's AddRow calls never run twice.
			/// </summary>
			internal static readonly Titles instance = new Titles();
		}
	}
}
