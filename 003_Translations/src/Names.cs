/*
 * Holds a fixed table of translated display strings, mostly place names, keyed by string IDs, and
 * hands out one shared copy of it. The constructor fills two parallel lists through AddRow: one of
 * IDs and one of Row objects built from the ID plus seven text columns. The row at each index
 * belongs to the ID at the same index. GetRow finds an ID's position in the ID list and returns
 * the row at that position. When the ID is absent, it logs an error through Unity's debug log and
 * returns null. The table is built once, when the nested holder's static field is initialized on
 * the way through Instance; ClearRows empties both lists, and only later AddRow calls refill them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Translations
{
    /// <summary>
    /// Sealed, and built only through the private constructor below, so the instance reached
    /// through Instance is the single table these members work on.
    /// </summary>
    public sealed class Names : DB
    {
        
        /// <summary>
        /// Public view of the ID list. It returns the same list object as _rowIDs, not a copy. IDs
        /// here line up by index with Rows, so code that adds to or removes from this list alone
        /// breaks the pairing that GetRow relies on.
        /// </summary>
        public List<string> rowIDs
        {
            get { return _rowIDs; }
            // Replacing the list swaps only the IDs and leaves Rows as it was. A new list must
            // hold its IDs in the same order as the existing rows, or lookups will return the
            // wrong row.
            set { _rowIDs = value; }
        }

        /// <summary>
        /// Row objects in insertion order. The field initializer runs before the constructor body,
        /// so the list already exists when the constructor's AddRow calls append to it.
        /// </summary>
        public List<Row> Rows = new List<Row>();
        /// <summary>
        /// Backing list for rowIDs, also public. IDs are matched by List&lt;string&gt;.Contains and
        /// IndexOf with default string equality, which is case-sensitive, so kadic and Kadic would
        /// be distinct keys.
        /// </summary>
        public List<string> _rowIDs = new List<string>();

        /// <summary>
        /// Has no access modifier, so it is private: only the nested instanceHolder calls it, once,
        /// when that holder's static field is initialized. Each call appends one ID and one Row in
        /// source order. An ID written twice gets two rows, and lookups reach only the first of
        /// them.
        /// </summary>
        Names()
        {
            //Structure : ID, English, Francais, Italiano, Espanol, Polish, Portugese
            AddRow("scFrance2", "Boulogne Billancourt Factory", "Usine de Boulogne Billancourt", "Fabbrica di Boulogne Billancourt", "Fábrica de Boulogne-Billancourt", "Fabryka w Boulogne Billancourt", ""); 
            // In the replika group most columns keep the same base word and translate only the
            // qualifier; for example, mountain replika becomes replika montagne in French and
            // replika della montagna in Italian.
            AddRow("replika", "replika", "replika", "replika", "replika", "replika", "");
            AddRow("replikamountain", "mountain replika", "replika montagne", "replika della montagna", "replika de las montañas", "górska replika", "");
            AddRow("replikadesert", "desert replika", "replika desert", "replika del deserto", "replika del desierto", "pustynna replika", "");
            AddRow("replikaforest", "forest replika", "replika foret", "replika della foresta", "replika del bosque", "leśna replika", "");
            AddRow("replikaice", "ice replika", "replika banquise", "replika del ghiaccio", "replika del hielo", "lodowa replika", "");
            // replikacarthage uses the same wording per language as the carthage row near the end
            // of the table, where the Italian and Spanish columns read settore 5 and sector 5.
            AddRow("replikacarthage", "carthage replika", "replika carthage", "replika del settore 5", "replika del sector 5", "replika kartaginy", "");
            // reseauLyoko and reseau are separate IDs. GetRow matches the whole ID string, so
            // asking for reseau never returns the reseauLyoko row.
            AddRow("reseauLyoko", "lyoko network", "réseau lyoko", "rete di lyoko", "red de lyoko", "sieć Lyoko", "");
            AddRow("reseau", "network", "réseau", "rete", "red", "sieć", "");
            AddRow("maze", "maze", "labyrinthe", "labirinto", "laberinto", "labirynt", "");
            AddRow("digitalSea", "digital sea", "mer numérique", "mare digitale", "mar digital", "cyfrowe morze", "");
            AddRow("rorkal", "rorkal", "rorkal", "rorkal", "rorkal", "rorkal", "");
            AddRow("navskid", "navskid", "navskid", "navskid", "navskid", "navskid", "");
            // In the navskid colour rows each column places the colour word where its own language
            // puts it: before the noun in English and Polish, after it in French, Italian and
            // Spanish.
            AddRow("navskidP", "purple navskid", "navskid violet", "navskid viola", "navskid morado", "fioletowy navskid", "");
            AddRow("navskidS", "silver navskid", "navskid argenté", "navskid argento", "navskid plateado", "srebrny navskid", "");
            AddRow("navskidY", "yellow navskid", "navskid jaune", "navskid gialla", "navskid amarillo", "żółty navskid", "");
            AddRow("navskidR", "red navskid", "navskid rouge", "navskid rossa", "navskid rojo", "czerwony navskid", "");
            AddRow("garageSkid", "skid garage", "garage skid", "hangar della Skid", "hangar del skid", "garaż skida", "");
            AddRow("skidbladnir", "skidbladnir", "skidbladnir", "skidbladnir", "skidbladnir", "skidbladnir", "");
            AddRow("transporteur", "transporter", "transporteur", "trasportatore", "transportador", "transporter", "");
            AddRow("neutre", "neutral", "neutre", "neutro", "neutro", "neutralny", "");//en lw
            // lgXana and lgXanaPluriel have the same English text, so English output is identical
            // for both IDs; the French, Italian, Spanish and Polish columns differ by their plural
            // endings.
            AddRow("lgXana", "xanafiedLw", "lgXanatifié", "GL Xanificato", "GLXanificado", "zxanafikowanyWL", "");//en lw
            AddRow("lgXanaPluriel", "xanafiedLw", "lgXanatifiés", "GL Xanificati", "GLXanificados", "zxanafikowaniWL", "");
            // city and cityCentral are distinct rows. The district_ IDs further down form a
            // parallel set whose text sometimes matches these rows, such as woods and
            // district_woods.
            AddRow("city", "City", "Ville", "Città", "Ciudad", "Miasto", "");
            AddRow("cityCentral", "Center", "Centre", "Centro", "Centro", "Centrum", "");
            AddRow("kadic", "Kadic", "Kadic", "Kadic", "Kadic", "Kadic", "");
            AddRow("woods", "Woods", "Bois", "Bosco", "Bosque", "Las", "");
            AddRow("factory", "Factory", "Usine", "Fabbrica", "Fábrica", "Fabryka", "");
            AddRow("ishihouse", "Yumi's House", "Maison de Yumi", "Casa di Yumi", "Casa de Yumi", "Dom Yumi", "");
            AddRow("shopping", "Shopping district", "Quartier commerçant", "Quartiere commerciale", "Barrio comercial", "Dzielnica handlowa", "");
            // eastPhotobooth is added here with an empty Italian column and again further down
            // with Distretto Est. GetRow uses IndexOf, which stops at this first entry, so the
            // Italian text returned for eastPhotobooth is empty.
            AddRow("eastPhotobooth", "East district", "Quartier Est", "", "Barrio este", "Dzielnica wschodnia", "");
            AddRow("district_factory", "Factory district", "Quartier de l'Usine", "Area della fabbrica", "Barrio de la fábrica", "Dzielnica przemysłowa", "");
            AddRow("district_kadic", "Kadic district", "Quartier de Kadic", "Area del Kadic", "Barrio de Kadic", "Dzielnica Kadic", "");
            // district_hermitage carries the same text as the hermitage row later on, so both IDs
            // yield Hermitage in English and Pustelnia in Polish.
            AddRow("district_hermitage", "Hermitage", "Hermitage", "Hermitage", "Hermita", "Pustelnia", "");
            AddRow("district_woods", "Woods", "Bois", "Bosco", "Bosque", "Las", "");
            AddRow("district_ishihouse", "Residential area", "Quartier résidentiel", "Area residenziale", "Barrio residencial", "Dzielnica mieszkaniowa", "");
            AddRow("district_gare", "Trainstation district", "Quartier de la Gare", "Area della stazione", "Barrio de la estación", "Dzielnica kolejowa", "");
            AddRow("district_shopping", "Shopping district", "Quartier commerçant", "Area commerciale", "Barrio comercial", "Dzielnica handlowa", "");
            // district_westBwiyayaKiosq and westBwiyayaKiosq carry identical text in every column,
            // so either ID gives the same strings.
            AddRow("district_westBwiyayaKiosq", "West district", "Quartier Ouest", "Distretto Ovest", "Barrio oeste", "Dzielnica zachodnia", "");
            AddRow("district_eastPhotobooth", "East district", "Quartier Est", "Distretto Est", "Barrio este", "Dzielnica wschodnia", "");
            AddRow("westBwiyayaKiosq", "West district", "Quartier Ouest", "Distretto Ovest", "Barrio oeste", "Dzielnica zachodnia", "");
            // This second eastPhotobooth entry is appended to both lists and counts toward their
            // size. IndexOf finds the earlier entry first, though, so this row, with Distretto
            // Est, is not the one GetRow returns.
            AddRow("eastPhotobooth", "East district", "Quartier Est", "Distretto Est", "Barrio este", "Dzielnica wschodnia", "");
            AddRow("virtualWorld", "Virtual World", "Monde Virtuel", "Mondo Virtuale", "Mundo virtual", "Świat Wirtualny", "");
            AddRow("classroomclassic", "Classroom", "Salle de classe", "Classe", "Clase", "Klasa", "");
            AddRow("classroomvariation", "Classroom", "Salle de classe", "Classe", "Clase", "Klasa", "");
            AddRow("towerinterior", "Tower", "Tour", "Torre", "Torre", "Wieża", "");
            AddRow("towercorridor", "Corridor", "Couloir", "Corridoio", "Pasillo", "Korytarz", "");
            AddRow("dam", "Dam", "Barrage", "Diga", "Presa", "Tama", "");
            AddRow("canteen", "Canteen", "Réfectoire", "Mensa", "Cafetería", "Stołówka", "");
            AddRow("adminhall", "Administration", "Administration", "Amministrazione", "Administración", "Administracja", "");
            AddRow("adminentrance", "Admin. - Entrance", "Admin. - Entrée", "Amministr. - Ingresso", "Administ. - Entrada", "Admin. - Wejście", "");
            AddRow("admincorridor", "Admin. - Corridor", "Admin. - Couloir", "Amministr. - Corridoio", "Administr. - Pasillo", "Admin. - Korytarz", "");
            AddRow("secretariat", "Secretariat", "Secrétariat", "Segreteria", "Secretaría", "Sekretariat", "");
            AddRow("delmasoffice", "Jean-Pierre Delmas's office", "Bureau de Jean-Pierre Delmas", "Ufficio di Jean-Pierre Delmas", "Despacho de Jean-Pierre Delmas", "Gabinet Jean-Pierre Delmasa", "");
            // delmasofficeOLD is its own ID with different text from delmasoffice; GetRow picks
            // between them only by the exact ID string asked for.
            AddRow("delmasofficeOLD", "Principal office", "Bureau du proviseur", "Ufficio del direttore", "Despacho del director", "Gabinet dyrektora", "");
            // adminfront is added again further down as Administration Building. Lookup takes the
            // first index, so GetRow("adminfront") returns this row, with Central path in English.
            AddRow("adminfront", "Central path", "Chemin central", "Percorso principale", "Camino central", "Centralna ścieżka", "");
            AddRow("schoolyarda", "Schoolyard A", "Cour A", "Cortile A", "Patio A", "Plac A", "");
            // schoolyarda and schoolyarda2 share their text, so two IDs map to one label. The
            // science-building IDs just below do the same with four IDs.
            AddRow("schoolyarda2", "Schoolyard A", "Cour A", "Cortile A", "Patio A", "Plac A", "");
            AddRow("schoolyardb", "Schoolyard B", "Cour B", "Cortile B", "Patio B", "Plac B", "");
            AddRow("schoolyardc", "Schoolyard C", "Cour C", "Cortile C", "Patio C", "Plac C", "");
            AddRow("schoolyarde", "Schoolyard E", "Cour E", "Cortile E", "Patio E", "Plac E", "");
            AddRow("schoolyardscience", "Schoolyard Science Building", "Cour Bâtiment des Sciences", "Cortile Edificio di Scienze", "Patio Edificio de Ciencias", "Plac przy Budynku Nauk Ścisłych", "");
            AddRow("schoolyardscienceroad", "Schoolyard Science Building", "Cour Bâtiment des Sciences", "Cortile Edificio di Scienze", "Patio Edificio de Ciencias", "Plac przy Budynku Nauk Ścisłych", "");
            AddRow("schoolyardscienceback", "Schoolyard Science Building", "Cour Bâtiment des Sciences", "Cortile Edificio di Scienze", "Patio Edificio de Ciencias", "Plac przy Budynku Nauk Ścisłych", "");
            AddRow("schoolyardback2", "Schoolyard Science Building", "Cour Bâtiment des Sciences", "Cortile Edificio di Scienze", "Patio Edificio de Ciencias", "Plac przy Budynku Nauk Ścisłych", "");
            AddRow("adminroadfront", "Road to Administration Building", "Chemin vers le Bâtiment Administratif", "Sentiero per la Palazzina Amministrativa", "Camino al Edificio de Administración", "Droga do Budynku Administracji", "");
            // annex_topark_1 reuses the adminroadfront wording word for word, giving a second ID
            // for the same road label.
            AddRow("annex_topark_1", "Road to Administration Building", "Chemin vers le Bâtiment Administratif", "Sentiero per la Palazzina Amministrativa", "Camino al Edificio de Administración", "Droga do Budynku Administracji", "");
            AddRow("adminfront", "Administration Building", "Bâtiment Administratif", "Palazzina Amministrativa", "Edificio de Administración", "Budynek Administracji", "");
            AddRow("adminroadangle", "Administration Building Corner", "Angle du Bâtiment Administratif", "Angolo della Palazzina Amministrativa", "Esquina del Edificio de Administración", "Róg Budynku Administracji", "");
            AddRow("gymarcades", "Gym - Arches", "Gymnase - Arcades", "Palestra - Portici", "Gimnasio - Soportales", "Sala gimnastyczna - Arkady", "");
            AddRow("gymcorridor", "Gym - Corridor", "Gymnase - Corridor", "Palestra - Corridoio", "Gimnasio - Pasillo", "Sala gimnastyczna - Korytarz", "");
            AddRow("gymlockers", "Gym - Lockers", "Gymnase - Vestiaires", "Palestra - Armadietti", "Gimnasio - Vestuarios", "Sala gimnastyczna - Szafki", "");
            AddRow("gymstorage", "Gym - Storage", "Gymnase - Entrepôt", "Palestra - Ripostiglio", "Gimnasio - Almacén", "Sala gimnastyczna - Magazyn", "");
            AddRow("gymboiler", "Gym - Boiler", "Gymnase - Chaufferie", "Palestra - Caldaia", "Gimnasio - Calderas", "Sala gimnastyczna - Kotłownia", "");
            AddRow("gymbackyard", "Gym - Backyard", "Gymnase - Arrière-cour", "Palestra - Retro", "Gimnasio - Patio trasero", "Sala gimnastyczna - Podwórko", "");
            // dorm is added again later as Building.A - Dorms. GetRow("dorm") resolves to this
            // earlier row, so its English text is Dorms.
            AddRow("dorm", "Dorms", "Dortoirs", "Dormitori", "Dormitorios", "Internat", "");
            AddRow("dormhall", "Dorms - Ground Floor", "Dortoirs - Rez de chaussée", "Dormitori - Piano terra", "Dormitorios - Planta baja", "Internat - parter", "");
            AddRow("dormshowers", "Showers", "Douches", "Docce", "Duchas", "Prysznice", "");
            AddRow("dormstairsboys", "Boys Floor - Stairs", "Étage des Garçons - Escalier", "Piano dei ragazzi - Gradini", "Planta de los chicos - Escalera", "Piętro Chłopców - Schody", "");
            AddRow("dormstairsgirls", "Girls Floor - Stairs", "Étage des Filles - Escalier", "Piano delle ragazze - Gradini", "Planta de las chicas - Escalera", "Piętro Dziewczyn - Schody", "");
            AddRow("dormstairsattic", "Jim Floor - Stairs", "Étage de Jim - Escalier", "Piano di Jim - Gradini", "Planta de Jim - Escalera", "Piętro Jima - Schody", "");
            AddRow("toilets", "Toilets", "Toilettes", "Bagni", "Aseos", "Toalety", "");
            AddRow("frontfactory", "Factory's bow", "Proue de l'usine", "Prua della fabbrica ", "Proa de la fábrica", "dziób fabryki", "");
            // buffer has text only in the English column. The other columns are empty strings, and
            // they are returned that way; this class does not fall back to English.
            AddRow("buffer", "Buffer", "", "", "", "", "");
            AddRow("dormboys_exitbedroom_j", "Boys Floor", "Étage des Garçons", "Piano dei ragazzi", "Planta de chicos", "Piętro Chłopców", "");
            AddRow("dormboys", "Boys Floor", "Étage des Garçons", "Piano dei ragazzi", "Planta de chicos", "Piętro Chłopców", "");
            AddRow("dormgirls", "Girls Floor", "Étage des Filles", "Piano delle ragazze", "Planta de chicas", "Piętro Dziewczyn", "");
            AddRow("dormatticmain", "Attic Entrance", "Entrée du Grenier", "Ingresso dell'attico", "Entrada al ático", "Wejście na strych", "");
            AddRow("dormatticcorner", "Attic", "Grenier", "Attico", "Ático", "Strych", "");
            AddRow("dormatticexit", "Attic", "Grenier", "Attico", "Ático", "Strych", "");
            AddRow("dormatticstairsext", "Attic", "Grenier", "Attico", "Ático", "Strych", "");
            AddRow("dormjim", "Jim Floor", "Étage de Jim", "Piano di Jim", "Planta de Jim", "Piętro Jima", "");
            // Later duplicate of dorm. It is appended to both lists, but IndexOf finds the earlier
            // dorm entry first, so GetRow returns that row instead of this one.
            AddRow("dorm", "Building.A - Dorms", "Bat.A - Dortoir", "Edif.A - Dormitori", "Edif.A - Dormitorios", "Bud.A - Internat", "");
            AddRow("dormb", "Building.B - Dorms", "Bat.B - Dortoir", "Edif.B - Dormitori", "Edif.B - Dormitorios", "Bud.B - Internat", "");
            AddRow("dormc", "Building.C - Dorms", "Bat.C - Dortoir", "Edif.C - Dormitori", "Edif.C - Dormitorios", "Bud.C - Internat", "");
            AddRow("arcadesa", "Building.A - Arches", "Bat.A - Arcades", "Edif.A - Portici", "Edif.A - Soportales", "Bud.A - Arkady", "");
            AddRow("arcadesb", "Building.B - Arches", "Bat.B - Arcades", "Edif.B - Portici", "Edif.B - Soportales", "Bud.B - Arkady", "");
            AddRow("hallb", "Building.B - Hall", "Bat.B - Hall", "Edif.B - Hall", "Edif.B - Hall", "Bud.B - Hol", "");
            AddRow("dormboiler", "Building.B - Boiler", "Bat.B - Chaufferie", "Edif.B - Caldaia", "Edif.B - Calderas", "Bud.B - Kotłownia", "");
            AddRow("arcadesc", "Building.C - Arches", "Bat.C - Arcades", "Edif.C - Portici", "Edif.C - Soportales", "Bud.C - Arkady", "");
            AddRow("arcadesf", "Back Arches", "Arcades arrières", "Portici Posteriori", "Soportales traseros", "Tylne Arkady", "");
            AddRow("gym", "Gym", "Gymnase", "Palestra", "Gimnasio", "Sala gimnastyczna", "");
            AddRow("gymfield", "Sports Field", "Terrain de Sport", "Campo Sportivo", "Campo de deportes", "Boisko", "");
            AddRow("dormextfacade", "Exterior Facade", "Facade Extérieure", "Facciata Esteriore", "Fachada exterior", "Fasada zewnętrzna", "");
            AddRow("park", "Park", "Parc", "Parco", "Parque", "Park", "");
            AddRow("parkegouts", "Park sewers", "Parc égouts", "Tombino del parco", "Alcantarillas del parque", "Kanały w Parku", "");
            AddRow("parkroadentrance", "Park road entrance", "Parc chemin entrée", "Ingresso sentiero del parco", "Entrada al camino del parque", "Wejście na Parkową ścieżkę", "");
            AddRow("parkroadannex", "Park road annex", "Parc chemin annexe", "Ingresso parco annesso", "Camino del parque anexo", "Łącznik parkowej ścieżki", "");
            AddRow("parkroadangle", "Park road - angle", "Parc chemin - angle", "Sentiero del parco", "Camino del parque", "Parkowa ścieżka", "");
            AddRow("parkroada", "Park road A", "Parc chemin A", "Sentiero del parco A", "Camino del parque A", "Parkowa ścieżka A", "");
            AddRow("parkroadb", "Park road B", "Parc chemin B", "Sentiero del parco B", "Camino del parque B", "Parkowa ścieżka B", "");
            AddRow("parkroadarcades", "Park road arches", "Parc chemin arcades", "Portici sentiero del parco", "Soportales camino del parque", "Arkady przy Parkowej ścieżce", "");
            AddRow("parkbigtree", "Park - big tree", "Parc - grand arbre", "Parco - albero grande", "Parque - Gran Árbol", "Park - duże drzewo", "");
            AddRow("parklong", "Park - long road", "Parc - long chemin", "Parco - strada lunga", "Parque - Camino largo", "Park - długa droga", "");
            AddRow("parktoolshed", "Toolshed", "Cabane à outils", "Capanno degli attrezzi", "Cobertizo", "Szopa", "");
            AddRow("underground", "Underground", "Souterrain", "Sotterraneo", "Subterráneo", "Podziemia", "");
            AddRow("factoryshore", "Factory - Left Shore", "Usine - Rive Gauche", "Fabbrica - Litorale Sinistro", "Fábriga - Ribera izquierda", "Fabryka - Lewy brzeg", "");
            AddRow("factoryshoreright", "Factory - Right Shore", "Usine - Rive Droite", "Fabbrica - Litorale Destro", "Fábrica - Ribera derecha", "Fabryka - Prawy brzeg", "");
            AddRow("egouts", "Sewers", "Egouts", "Fogne", "Alcantarillas", "Kanały", "");
            AddRow("sewerstairs", "Sewers - Stairs", "Egouts - Escaliers", "Fogne - Gradini", "Alcantarillas - Escaleras", "Kanały - Schody", "");
            AddRow("sewerkadicstairs", "Sewers - Kadic Stairs", "Egouts - Escaliers Kadic", "Fogne - Gradini Kadic", "Alcantarillas - Escaleras Kadic", "Kanały - Schody Kadic", "");
            AddRow("sewerside", "Sewers - Side Corridor", "Egouts - Corridor Côté", "Fogne - Corridoio Laterale", "Alcantarillas - Pasillo lateral", "Kanały - Boczny korytarz", "");
            AddRow("sewerfactoryladder", "Sewers - Factory Ladder", "Egouts - Echelle Usine", "Fogne - Scala Fabbrica", "Alcantarillas - Escalera Fábrica", "Kanały - Drabina przy Fabryce", "");
            AddRow("sewerhermitagestairs", "Sewers - Hermitage Stairs", "Egouts - Escaliers Hermitage", "Fogne - Gradini Hermitage", "Alcantarillas - Ermita", "Kanały - Schody do Pustelni", "");
            AddRow("sewerhub", "Sewers - Hub", "Egouts - Hub", "Fogne - Hub", "Alcantarillas - Hub", "Kanały - Łącznik", "");
            // Second ishihouse entry with the same text as the first, so lookups give the same
            // strings whichever of the two is found.
            AddRow("ishihouse", "Yumi's House", "Maison de Yumi", "Casa di Yumi", "Casa de Yumi", "Dom Yumi", "");
            AddRow("ishistreet", "Yumi's House", "Maison de Yumi", "Casa di Yumi", "Casa de Yumi", "Dom Yumi", "");
            AddRow("ishikitchen", "Kitchen", "Cuisine", "Cucina", "Cocina", "Kuchnia", "");
            AddRow("ishiupfloor", "Upper Floor", "Étage", "Primo piano", "Planta de arriba", "Piętro", "");
            AddRow("ishisalon", "Living Room", "Salon", "Sala da pranzo", "Salon", "Salon", "");
            AddRow("ishicorridor", "Entrance", "Entrée", "Ingresso", "Entrada", "Wejście", "");
            AddRow("ishibathroomext", "Bathroom", "Salle de bain", "Bagno", "Cuarto de baño", "Łazienka", "");
            AddRow("ishibathroomint", "Bathroom", "Salle de bain", "Bagno", "Cuarto de baño", "Łazienka", "");
            AddRow("ishibedroom", "Yumi's Bedroom", "Chambre de Yumi", "Camera da letto di Yumi", "Habitación de Yumi", "Sypialnia Yumi", "");
            AddRow("ishibedroomparents", "Parent's Bedroom", "Chambre des parents", "Camera matrimoniale", "Habitación de los padres", "Sypialnia rodziców", "");
            AddRow("ishigarden", "Garden", "Jardin", "Giardino", "Jardín", "Ogród", "");
            AddRow("bakerypastry", "Bakery", "Pâtisserie", "Pasticceria", "Panadería", "Piekarnia", "");
            AddRow("bridgefactory", "Bridge", "Pont", "Ponte", "Puente", "Most", "");
            AddRow("woodsroad", "Forest path", "Chemin forestier", "Strada nel bosco", "Camino del bosque", "Leśna Droga", "");
            AddRow("woodscrossroad", "Crossroads", "Croisée des chemins", "Incrocio del bosco", "Cruce del bosque", "Rozdroże", "");
            AddRow("woodsentrance", "Edge of the woods - South", "Orée du bois - Sud", "Estremità del bosco - Sud", "Entrada al bosque - Sur", "Brzeg lasu - Południe", "");
            AddRow("woodsentranceside", "Edge of the woods - East", "Orée du bois - Est", "Estremità del bosco - Est", "Entrada al bosque - Este", "Brzeg lasu - Wschód", "");
            AddRow("pathwaya", "Woods road A", "Bois sentier A", "Strada del bosco A", "Camino del bosque A", "Las - droga A", "");
            AddRow("pathwayb", "Woods road B", "Bois sentier B", "Strada del bosco B", "Camino del bosque B", "Las - droga B", "");
            AddRow("pathwayc", "Woods road C", "Bois sentier C", "Strada del bosco C", "Camino del bosque C", "Las - droga C", "");
            AddRow("pathwayd", "Woods road D", "Bois sentier D", "Strada del bosco D", "Camino del bosque D", "Las - droga D", "");
            AddRow("pathwaye", "Woods road E", "Bois sentier E", "Strada del bosco E", "Camino del bosque E", "Las - droga E", "");
            AddRow("clearinga", "East Glade", "Clairière Est", "Radura Est", "Claro Este", "Polana - Wschód", "");
            AddRow("clearingb", "North Glade", "Clairière Nord", "Radura Nord", "Claro Norte", "Polana - Północ", "");
            AddRow("therock", "The big rock", "Le grand rocher", "La grande roccia", "La gran roca", "Wielka skała", "");
            AddRow("hospitalext", "Hospital", "Hôpital", "Ospedale", "Hospital", "Szpital", "");
            AddRow("hospitalcorridor", "Hospital - Corridor", "Hôpital - Couloir", "Ospedale - Corridoio", "Hospital - Pasillo", "Szpital - korytarz", "");
            AddRow("hospitalrooma113", "Hospital - Room A113", "Hôpital - Chambre A113", "Ospedale - Stanza A113", "Hospital - Habitación A113", "Szpital - Pokój A113", "");
            AddRow("coffeestreet", "Coffee Street", "Rue du Café", "Strada del Caffé", "Calle del Café", "Ulica Kawowa", "");
            AddRow("kiosquestreet", "Newsstand", "Kiosque à Journaux", "Chiosco del giornalaio", "Kiosco", "Kiosk", "");
            AddRow("photostreet", "Photobooth Street", "Rue du Photomaton", "Strada della Photomaton", "Calle del Fotomatón", "Ulica Fotobudki", "");
            AddRow("mountaincabin", "Mountain Cabin", "Chalet", "Chalet di montagna", "Chalet de Montaña", "Chatka górska", "");
            AddRow("deadtree", "Dead Tree", "L'Arbre mort", "Albero morto", "Arbol Muerto", "Martwe Drzewo", "");
            AddRow("cliffs", "Cliffs", "Falaises", "Scogliere", "Acantilados", "Klify", "");
            AddRow("cliffedge", "Cliff Edge", "Bord de Falaise", "Bordo della Scogliera", "Borde del Acantilado", "Krawędź klifu", "");
            AddRow("cliffslope", "Cliff Slope", "Montée de la Falaise", "Pendenza della Scogliera", "Pendiente del Acantilado", "Zbocze klifu", "");
            AddRow("lab", "Lab", "Laboratoire", "Laboratorio", "Laboratorio", "Laboratorium", "");
            AddRow("superc", "Supercomputer", "Supercalculateur", "Supercomputer", "Superordenador", "Superkomputer", "");
            AddRow("bedroomj", "Jeremy's bedroom", "Chambre de Jérémie", "Camera da letto di Jeremy", "Habitación de Jeremy", "pokój Jeremiego", "");
            // bedroomj2 repeats the text of bedroomj, so two IDs again share one label.
            AddRow("bedroomj2", "Jeremy's bedroom", "Chambre de Jérémie", "Camera da letto di Jeremy", "Habitación de Jeremy", "pokój Jeremiego", "");
            AddRow("bedroomjim", "Jim Moralès's room", "Chambre de Jim Moralès", "Camera da letto di Jim Morales", "Habitación de Jim Morales", "pokój Jima Moralesa", "");
            AddRow("bedroomulrichodd", "Odd & Ulrich's bedroom", "Chambre d'Ulrich et Odd", "Camera da letto di Odd e Ulrich", "Habitación de Ulrich y Odd", "pokój Odda i Ulricha", "");
            AddRow("bedroomnicoherve", "Nicolas & Herb's bedroom", "Chambre de Nicolas et Hervé", "Camera da letto di Herb e Nicolas", "Habitación de Nicolas y Herb", "pokój Nicolasa i Herba", "");
            AddRow("bedrooma", "Aelita's bedroom", "Chambre d'Aelita", "Camera da letto di Aelita", "Habitación de Aelita", "pokój Aelity", "");
            AddRow("bedroomsissi", "Sissi's bedroom", "Chambre de Sissi", "Camera da letto di Sissi", "Habitación de Sissi", "pokój Sissi", "");
            AddRow("bedroomjulien", "Julien's bedroom", "Chambre de Julien", "Camera da letto di Julien", "Habitación de Julien", "pokój Julien", "");
            AddRow("bedroombastien", "Bastien's bedroom", "Chambre de Bastien", "Camera da letto di Bastien", "Habitación de Bastien", "pokój Bastien", "");
            AddRow("bedroomchristophe", "Christophe's bedroom", "Chambre de Christophe", "Camera da letto di Christophe", "Habitación de Christophe", "pokój Christophe", "");
            AddRow("bedroommatthieu", "Matthieu's bedroom", "Chambre de Matthieu", "Camera da letto di Matthieu", "Habitación de Matthieu", "pokój Matthieu", "");
            AddRow("bedroommathias", "Mathias's bedroom", "Chambre de Mathias", "Camera da letto di Mathias", "Habitación de Mathias", "pokój Mathias", "");
            AddRow("bedroommillytamiya", "Milly & Tamiya's bedroom", "Chambre de Milly et Tamiya", "Camera da letto di Milly e Tamiya", "Habitación de Milly y Tamiya", "pokój Milly i Tamiyi", "");
            AddRow("library", "Library", "Bibliothèque", "Biblioteca", "Biblioteca", "Biblioteka", "");
            AddRow("adminarchives", "Archives", "Archives", "Archivi", "Archivos", "Archiwum", "");
            AddRow("infirmary", "Infirmary", "Infirmerie", "Infermeria", "Enfermería", "Lecznica", "");
            AddRow("infirmaryoffice", "Yolande Perraudin's office", "Bureau de Yolande Perraudin", "Ufficio di Yolanda Perraudin", "Despacho de Yolanda Perraudin", "Gabinet Yolandy Perraudin", "");
            AddRow("annexentrance", "Annex - Entrance", "Annexe - Entrée", "Annesso - Ingresso", "Anexo - Entrada", "Łącznik - Wejście", "");
            AddRow("annexextup", "Annex - Entrance", "Annexe - Entrée", "Annesso - Ingresso", "Anexo - Entrada", "Łącznik - Wejście", "");
            AddRow("annextheaterold", "Theater", "Salle de spectacle", "Sala da ballo", "Salón de baile", "Sala balowa", "");
            AddRow("annexauditorium", "Annex - Auditorium", "Annexe - Auditorium", "Annesso - Auditorium", "Anexo - Auditorio", "Łącznik - Audytorium", "");
            AddRow("annexhall", "Annex - Hall", "Annexe - Hall", "Annesso - Hall", "Anexo - Hall", "Łącznik - Hol", "");
            AddRow("annexfloor", "Annex - Floor", "Annexe - Etage", "Annesso - Piano", "Anexo - Planta", "Łącznik - Piętro", "");
            AddRow("annexcorridor", "Annex - Corridor", "Annexe - Couloir", "Annesso - Corridoio", "Anexo - Pasillo", "Łącznik - Korytarz", "");
            AddRow("annexbackdoor", "Annex - Backdoor", "Annexe - Porte Arrière", "Annesso - Porta sul Retro", "Anexo - Puerta trasera", "Łącznik - Tylne drzwi", "");
            AddRow("science", "Classroom", "Salle de classe", "Classe", "Clase", "Klasa", "");
            AddRow("sciencecorridor", "Science Building - Corridor", "Bâtiment des Sciences - Couloir", "Edificio di Scienze - Corridoio", "Edificio de Ciencias - Pasillo", "Budynek Nauk Ścisłych - Korytarz", "");
            AddRow("sciencecorridorlower", "Science Building - Corridor", "Bâtiment des Sciences - Couloir", "Edificio di Scienze - Corridoio", "Edificio de Ciencias - Pasillo", "Budynek Nauk Ścisłych - Korytarz", "");
            AddRow("sciencecomputerroom", "Computers room", "Salle informatique", "Aula di informatica", "Sala de informática", "Sala komputerowa", "");
            AddRow("sciencehall", "Science Building - Hall", "Bâtiment des Sciences - Hall", "Edificio di Scienze - Hall", "Edificio de Ciencias - Hall", "Budynek Nauk Ścisłych - Hol", "");
            AddRow("classroomscience", "Science Classroom", "Salle de classe", "Aula di scienze", "Clase de ciencias", "Klasa przyrodnicza", "");
            AddRow("scienceroofstairs", "Science Building - Roof (Stairs)", "Toit du bâtiment des Sciences (Escaliers)", "Edificio di Scienze - Tetto (Scale)", "Edificio de Ciencias - Tejado (Escaleras)", "Budynek Nauk Ścisłych - Dach (Schody)", "");
            AddRow("scienceroof", "Science Building - Roof", "Toit du bâtiment des Sciences", "Edificio di Scienze - Tetto", "Edificio de Ciencias - Tejado", "Budynek Nauk Ścisłych - Dach", "");
            AddRow("foyer", "rec room", "Foyer des Elèves", "Sala Ricreativa", "Sala de Recreo", "Pokój rekreacyjny", "");
            AddRow("bayroom", "Glass room", "Salle vitrée", "Sala Vetrata", "Sala acristalada", "Szklarnia", "");
            AddRow("corridorneural", "Corridor", "Corridor", "Corridoio", "Pasillo", "Korytarz", "");
            AddRow("corridorcat", "Corridor C", "Corridor C", "Corridoio C", "Pasillo C", "Korytarz C", "");
            AddRow("corridorcatstairs", "Corridor C (Stairs)", "Corridor C (Escaliers)", "Corridoio C (Scale)", "Pasillo C (Escaleras)", "Korytarz C (Schody)", "");
            AddRow("corridorcontrol", "Corridor CC", "Corridor CC", "Corridoio CC", "Pasillo CC", "Korytarz CC", "");
            AddRow("factorymachines", "Engine room", "Salle des machines", "Sala macchine", "Sala de máquinas", "Maszynownia", "");
            AddRow("machines2", "Engine room 2", "Salle des machines 2", "Sala macchine 2", "Sala de máquinas 2", "Maszynownia 2", "");
            AddRow("factoryboiler", "Boiler room", "Chaufferie", "Sala della caldaia", "Sala de calderas", "Kotłownia", "");
            AddRow("factoryboilerk", "Boiler room", "Chaufferie", "Sala della caldaia", "Sala de calderas", "Kotłownia", "");
            // factoryskies has a single dash in four columns and an empty last column. The dash is
            // stored and returned as literal text, unlike the empty strings used for other
            // untranslated entries.
            AddRow("factoryskies", "Factory sky", "-", "-", "-", "-", "");
            AddRow("control", "Control room", "Salle de contrôle", "Sala di controllo", "Sala de control", "Dyspozytornia", "");
            AddRow("turbines", "Turbines room", "Salle des turbines", "Sala delle turbine", "Sala de turbinas", "Hala turbin", "");
            AddRow("turbinesCorridor", "Turbines corridor", "Corridor des turbines", "Corridoio delle turbine", "Pasillo de turbinas", "Korytarz - turbiny", "");
            AddRow("factoryLocker", "Locker room", "Vestiaires", "Spogliatoi", "Vestuarios", "Szatnia", "");
            AddRow("level25", "2.5 room", "Salle 2.5", "Sala 2.5", "Sala 2.5", "Pokój 2.5", "");
            // cathedral and cathedraldamaged share their text, as do the three scanner rows below,
            // so each damaged variant shows the same label as the plain one.
            AddRow("cathedral", "Cathedral room", "Salle cathédrale", "Ingresso della fabbrica", "Catedral", "Pokój katedralny", "");
            AddRow("cathedraldamaged", "Cathedral room", "Salle cathédrale", "Ingresso della fabbrica", "Catedral", "Pokój katedralny", "");
            AddRow("scannerking", "Scanners room", "Salle des scanners", "sala scanner", "Escáneres", "Pokój skanerów", "");
            AddRow("scanners", "Scanners room", "Salle des scanners", "sala scanner", "Escáneres", "Pokój skanerów", "");
            AddRow("scannersdamaged", "Scanners room", "Salle des scanners", "sala scanner", "Escáneres", "Pokój skanerów", "");
            AddRow("cable", "Cable", "Cable", "Cavi", "Cable", "Kable", "");
            AddRow("frontier", "Frontier", "Frontière", "Frontiera", "Frontera", "Granica", "");
            AddRow("kadicentrance", "Entrance Gate", "Portail d'entrée", "Cancello di ingresso", "Puerta de entrada", "Brama wejściowa", "");
            AddRow("hall", "Hall", "Hall", "Hall", "Hall", "Przedpokój", "");
            AddRow("hermitage", "Hermitage", "Hermitage", "Hermitage", "Hermita", "Pustelnia", "");
            AddRow("hmbedroom", "Hermitage - Bedroom", "Hermitage - Chambre", "Hermitage - Camera da letto", "Hermita - Habitación", "Pustelnia - Sypialnia", "");
            AddRow("hmentranceint", "Hermitage - Entrance", "Hermitage - Entrée", "Hermitage - Ingresso", "Hermita - Entrada", "Pustelnia - Wejście", "");
            AddRow("hmentranceintdamaged", "Hermitage - Entrance", "Hermitage - Entrée", "Hermitage - Ingresso", "Hermita - Entrada", "Pustelnia - Wejście", "");
            AddRow("hmentranceext", "Hermitage - Entrance (Ext)", "Hermitage - Entrée (Ext)", "Hermitage - Ingresso (Ext)", "Hermita - Entrada (Ext)", "Pustelnia - Wejście (Ext)", "");
            AddRow("hmgarden", "Garden", "Jardin", "Giardino", "Jardín", "Ogród", "");
            AddRow("hmoffice", "Office", "Bureau", "Ufficio", "Despacho", "Gabinet", "");
            AddRow("hmkitchen", "Kitchen", "Cuisine", "Cucina", "Cocina", "Kuchnia", "");
            AddRow("hmsalon", "Living room", "Salon", "Salone", "Salón", "Pokój dzienny", "");
            AddRow("hmboiler", "Boiler room", "Chaufferie", "Sala della caldaia", "Sala de calderas", "Kotłownia", "");
            AddRow("hmsurveillance", "Surveillance room", "Salle de surveillance", "Stanza di Sorveglianza", "Sala de vigilancia", "Pokój monitoringu", "");
            AddRow("cagibi", "Storeroom", "Cagibi", "Ripostiglio", "Trastero", "Schowek", "");
            AddRow("closedelevator", "Closed Elevator", "Élévateur Fermé", "Ascensore chiuso", "Ascensor cerrado", "Zamknięta Winda", "");
            AddRow("countryRoad", "Country road", "Route de campagne", "Strada di campagna", "Carretera de campo", "Wiejska droga", "");
            AddRow("gare", "Train Station - Campagne", "Gare - Campagne", "Stazione - Campagne", "Estación de tren - Campagne", "Stacja kolejowa - Campagne", "");
            AddRow("garelyon", "Train Station", "Gare", "Stazione", "Estación de tren", "Dworzec kolejowy", "");
            AddRow("garelockers", "Train Station - Lockers", "Gare - Casiers", "Stazione - Armadietti", "Estación de tren - Taquillas", "Dworzec kolejowy - Szafki", "");
            AddRow("gareHall", "Train Station - Hall", "Gare - Hall", "Stazione - Hall", "Estación de tren - Vestíbulo", "Dworzec kolejowy - Hala", "");
            AddRow("river", "River", "Fleuve", "Riva", "Río", "Rzeka", "");
            // The dam rows reuse generic room words such as Office, Archives and Corridor. They
            // are told apart from other rows with the same text only by their IDs, because GetRow
            // never looks at the text columns.
            AddRow("damlab", "Laboratory", "Laboratoire", "Laboratorio", "Laboratorio", "Laboratorium", "");
            AddRow("damcorridor", "Corridor", "Couloir", "Corridoio", "Pasillo", "Korytarz", "");
            AddRow("dammeetingroom", "Meeting Room", "Salle de réunion", "Sala delle riunioni", "Sala de reuniones", "Pokój spotkań", "");
            AddRow("damturbines", "Turbines room", "Salle des turbines", "Sala delle turbine", "Sala de turbinas", "Pokój turbin", "");
            AddRow("damparking", "Parking", "Parking", "Parking", "Parking", "Parking", "");
            AddRow("damarchives", "Archives", "Archives", "Archivi", "Archivos", "Archiwum", "");
            AddRow("damoffice", "Office", "Bureau", "Ufficio", "Oficina", "Biuro", "");
            AddRow("damlockers", "Lockers", "Vestiaires", "Armadietti", "Taquillas", "Szatnia", "");
            AddRow("receptionOffice", "Reception Office", "Bureau d'accueil", "Ufficio ricevimento", "Despacho de recepción", "Recepcja", "");
            AddRow("bakerystreet", "East Street", "Rue Est", "Strada Est", "Calle Este", "Ulica Wschodnia", "");
            // factoryextking has English and French text but dashes in the Italian, Spanish and
            // Polish columns.
            AddRow("factoryextking", "Factory Upper Heights", "Usine - Hauteurs", "-", "-", "-", "");
            AddRow("sewerking", "Sewers", "Egouts", "Fogne", "Alcantarillas", "Kanały", "");
            AddRow("caveking", "Cave", "Grotte", "Grotta", "Cueva", "Jaskinia", "");
            // From here through lab25, each row fills only the English column and leaves every
            // other column empty.
            AddRow("hubking", "Hub Arena", "", "", "", "", "");
            AddRow("prisonextking", "Prison exterior", "", "", "", "", "");
            AddRow("tunnelentranceking", "Entrance", "", "", "", "", "");
            AddRow("hospitalking", "Hospital Room", "", "", "", "", "");
            AddRow("prisoncellking", "Prison cell", "", "", "", "", "");
            AddRow("gouffreking", "Gouffre", "", "", "", "", "");
            AddRow("lab25", "Lab 25", "", "", "", "", "");
            AddRow("OLDcorridorwindow", "Laboratory - Bayroom", "Laboratoire - Baie", "Laboratorio - Baia", "Laboratorio - Ventanal", "Laboratorium - Trakt", "");
            // The Geneva rows follow two patterns: room, lounge and exterior carry the city name
            // in all five filled columns, while corridor and hospital have English and French
            // only.
            AddRow("genevaHotelRoom", "Geneva", "Genève", "Ginevra", "Ginebra", "Geneva", "");
            AddRow("genevaHotelCorridor", "Hotel Corridor", "Hotel Corridor", "", "", "", "");
            AddRow("genevaHospital", "Hospital", "Hospital", "", "", "", "");
            AddRow("genevaHotelLounge", "Geneva", "Genève", "Ginevra", "Ginebra", "Geneva", "");
            AddRow("genevaHotelExt", "Geneva", "Genève", "Ginevra", "Ginebra", "Geneva", "");
            // monmartre and monmartreview carry English and French street names only.
            AddRow("monmartre", "Paul Bert Street", "Rue Paul Bert", "", "", "", "");
            AddRow("monmartreview", "Jean-Paul Sartre Street", "Rue Jean-Paul Sartre", "", "", "", "");
            AddRow("abattoirs", "Old Slaughterhouse", "Anciens Abattoirs", "", "", "", "");
            AddRow("concertstreet", "Concert Hall", "Salle de concert", "Teatro", "Sala de conciertos", "Hala Koncertowa", "");

            // besaid and awakening are stored and looked up like any other ID. The English text of
            // awakening ends with a space, and AddRow passes it to Row exactly as written.
            AddRow("besaid", "Besaid Village", "Village de Besaid", "Villaggio di Besaid", "Pueblo de Besaid", "Wioska Besaid", "");
            AddRow("awakening", "Station of Awakening ", "Palier de l'Éveil", "Stazione del Risveglio", "Estación del Despertar", "Stacja Przebudzenia", "");
            //other places
            AddRow("memoryvoid", "Memory void", "", "", "", "", "");
            // The test room rows, like memoryvoid just above, have English only.
            AddRow("testroomblue", "Test Room Blue", "", "", "", "", "");
            AddRow("zanark", "Zanarkand Ruins", "", "", "", "", "");
            AddRow("testscenegeneral", "Test Scene General", "", "", "", "", "");
            AddRow("testroomorange", "Test Room Orange", "", "", "", "", "");
            AddRow("testroomgrey", "Test Room Grey", "", "", "", "", "");
            AddRow("testroomhall", "Test Room Hall", "", "", "", "", "");
            AddRow("testroomblack", "Test Room Black", "", "", "", "", "");
            AddRow("testroompuzzle", "Test Room Puzzle", "", "", "", "", "");
            // none is an ordinary ID whose English text is none. GetRow("none") returns this row
            // rather than null.
            AddRow("none", "none", "", "", "", "", "");
            // earth, week and weekend sit among the place rows and are looked up the same way.
            // Position in the list affects lookup only in deciding which duplicate comes first.
            AddRow("earth", "earth", "terre", "terra", "tierra", "ziemia", "");//gameplay word variant
            AddRow("week", "week", "semaine", "settimana ", "semana", "tydzień", "");//gameplay word variant
            AddRow("weekend", "weekend", "semaine", "weekend", "fin de semana", "weekend", "");//gameplay word variant
            
            //réplikas modules - place in section corresponding to code
            AddRow("GAMEPLAYWORDS", "-------------------------", "-------------------------", "-------------------------", "-------------------------", "-------------------------", "");
            AddRow("shields", "shields", "boucliers", "scudi", "escudos", "tarcze", "");//module variant
            AddRow("sonar", "sonar", "sonar", "sonar", "sónar", "sonar", "");//module variant
            AddRow("stabilizers", "stabilizers", "stabilisateurs", "stabilizzatori", "estabilizadores", "stabilizatory", "");//module variant
            AddRow("missiles", "missiles", "missiles", "missili", "misiles", "pociski", "");//module variant
            AddRow("torpedos", "torpedos", "torpilles", "siluri", "torpedos", "torpedy", "");//module variant
            AddRow("clamps", "clamps", "pinces", "agganci", "anclajes", "wiązania", "");//replika variant
            AddRow("digitalKey", "digital key", "clef numerique", "chiave numerica", "clave numérica", "klucz cyfrowy", "");//replika variant
            AddRow("turboHelix", "turbohelix", "turbohelice", "turboelica ", "hélice turbo", "turbośruba", "");//replika variant
            AddRow("retroBrakes", "retrobrakes", "retrofreins", "retro-freni", "retrofrenos", "retrohamulce", "");//replika variant
            AddRow("mainAxis", "main axis", "axe principal", "asse principale", "eje principal", "oś\u00A0podstawowa", "");//replika variant
            AddRow("propulsors", "propulsors", "propulseurs", "propulsori", "propulsores", "napęd", "");//replika variant
            // The destination rows mountain, desert, ice, forest and carthage hold the same
            // qualifiers that appear inside the replika rows at the top of the table.
            AddRow("mountain", "mountain", "montagne", "montagna", "montañas", "góry", "");//destination variant
            AddRow("desert", "desert", "desert", "deserto", "desierto", "pustynia", "");//destination variant
            AddRow("ice", "ice", "banquise", "ghiaccio", "hielo", "lód", "");//destination variant
            AddRow("forest", "forest", "foret", "foresta", "bosque", "las", "");//destination variant
            AddRow("carthage", "carthage", "carthage", "settore 5", "sector 5", "kartagina", "");//destination variant
            // The overbike, overwing and overboard rows repeat one word across all five filled
            // columns.
            AddRow("overbike", "overbike", "overbike", "overbike", "overbike", "overbike", "");//vehicules variant
            AddRow("overwing", "overwing", "overwing", "overwing", "overwing", "overwing", "");//vehicules variant
            AddRow("overboard", "overboard", "overboard", "overboard", "overboard", "overboard", "");//vehicules variant
        }

        /// <summary>
        /// Looks up a row by exact ID. Contains scans the ID list once and IndexOf scans it again,
        /// so each call walks the list up to twice. For example, GetRow("maze") finds maze and
        /// returns the Row built from maze, labyrinthe, labirinto and the rest. GetRow("Maze")
        /// finds nothing, logs an error and returns null, so callers must check for null before
        /// reading the row.
        /// </summary>
        public Row GetRow(string in_RowString)
        {
            // Starts as null so that the not-found path can return it unchanged.
            Row CurrentRow = null;
            // List<string>.Contains accepts null. Unless a caller has added a null ID, a null
            // argument therefore takes this branch, is logged, and gets null back.
            if (!rowIDs.Contains(in_RowString))
            {
                // Writes to Unity's console with the ID wrapped in escaped quotes, so a missing ID
                // such as Maze appears as "Maze" and any leading or trailing spaces in it are
                // visible.
                UnityEngine.Debug.LogError("\"" + in_RowString + "\" is not a member of the \"Names\" IDs enumeration.");
                return CurrentRow;
            }
            // IndexOf returns the first matching position. That is also the index of the matching
            // Row, because AddRow appends to both lists together. For a duplicated ID this picks
            // the earliest added row.
            CurrentRow = Rows[rowIDs.IndexOf(in_RowString)];
            return CurrentRow;
        }
        /// <summary>
        /// Appends one entry without checking whether the ID already exists, so adding a known ID
        /// creates a second row that GetRow will not return. The ID and the text columns go to the
        /// Row constructor in the order given, so the ID is kept both in rowIDs and inside the Row.
        /// </summary>
        public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
        {
            // The ID is added before the Row is created. If the Row constructor throws, the ID
            // stays in rowIDs with no matching row, and every later pair is shifted by one
            // position for GetRow.
            rowIDs.Add(ID);
            Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
        }

        /// <summary>
        /// Empties both lists together so they stay aligned. The private constructor does not run
        /// again, so the shared instance stays empty until callers add rows through AddRow, and
        /// every GetRow in between logs an error and returns null.
        /// </summary>
        public void ClearRows()
        {
            rowIDs.Clear();
            Rows.Clear();
        }

        /// <summary>
        /// Reading this triggers initialization of instanceHolder if it has not yet happened, which
        /// builds the whole table on that first use.
        /// </summary>
        public static Names Instance
        {
            get { return instanceHolder.instance; }
        }

        /// <summary>
        /// Nested holder for the single instance; as a nested class it is allowed to call the
        /// private constructor of Names.
        /// </summary>
        class instanceHolder
        {
            /// <summary>
            /// The runtime runs this static initializer once, before the field is first read, and
            /// other threads wait until it finishes. Because instanceHolder has no static
            /// constructor, the runtime may run the initializer earlier than that first read.
            /// </summary>
            internal static readonly Names instance = new Names();
        }
    }
}
