/*
 * Holds a fixed table of 64 TV news headline entries. Each entry is an ID, the headline in
 * English, French, Italian, Spanish and Polish, and a trailing empty value. The table is built
 * once in the private constructor and reached through a single shared instance. Two parallel lists
 * store the IDs and the Row objects at matching positions. AddRow appends to both lists, GetRow
 * finds an ID's position in the ID list and returns the Row at that same position, and ClearRows
 * empties both. Every caller goes through Instance, so all lookups see the same lists, including
 * any rows added or cleared later.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
    /// <summary>
    /// Sealed, and its only constructor is private, so the instance created for Instance is the one
    /// TvLx that code outside this class can obtain.
    /// </summary>
    public sealed class TvLx : DB
    {

        /// <summary>
        /// Wraps _rowIDs. The setter replaces the whole ID list without touching Rows. A
        /// replacement must hold the same IDs in the same order as Rows, or GetRow will return the
        /// Row at the wrong position or index past the end of Rows. Setting it to null makes the
        /// next GetRow throw a NullReferenceException from Contains.
        /// </summary>
        public List<string> rowIDs
        {
            get
            {
                // Returns the live list, not a copy, so changes a caller makes to it act on the
                // table directly.
                return _rowIDs;
            }

            set
            {
                // The assignment also makes _rowIDs point at the new list, since both names refer
                // to the same field.
                _rowIDs = value;
            }
        }

        /// <summary>
        /// Position i here holds the Row whose ID sits at position i of rowIDs; GetRow depends on
        /// this pairing. Field initializers run before the constructor body, so both lists exist by
        /// the time the first AddRow call appends to them.
        /// </summary>
        public List<Row> Rows = new List<Row>();

        /// <summary>
        /// Backing list for rowIDs. It is also public, so it can be changed directly and not only
        /// through the property. The same ordering rule with Rows applies either way.
        /// </summary>
        public List<string> _rowIDs = new List<string>();
        
        /// <summary>
        /// Adds the 64 rows in source order, and that order fixes each ID's index in both lists.
        /// For example, tvClassic lands at index 0 and tvMeteor at index 4. Reordering these calls
        /// changes the indices but not the result of any lookup by ID.
        /// </summary>
        TvLx()
        {
            // The five readable language columns hold a single "-" for this ID rather than a
            // headline.
            AddRow("tvClassic", "-", "-", "-", "-", "-", "");
            // Argument order matches AddRow's parameters: ID, then en, fr, it, es, pl, then pt,
            // which is an empty string here and in every other row.
            AddRow("tvWeatherDisaster", "Catastrophic snowstorm in town", "Tempête glaçiaire catastrophique dans la ville", "Bufera catastrofica in città", "Catastrófica tormenta de nieve en la ciudad", "Katastrofalna zamieć śnieżna w mieście", "");
            AddRow("tvElectricSphere", "Electrical sphere phenomenom - three people injured", "Phénomène de la sphère électrique - trois blessés", "Fenomeno della sfera elettrica - tre persone ferite", "Fenómeno de esfera eléctrica - tres heridos", "Zjawisko elektrycznej sfery - trzy osoby ranne", "");
            AddRow("tvToxicGaz", "Bacteriologic attack in town", "Attaque bactériologique en cours", "Attacco batteriologico in città", "Ataque bacteriológico en la ciudad", "Atak bakteriologiczny w mieście", "");
            // Text containing '?' or ':' is stored exactly as written; nothing here escapes or
            // formats it.
            AddRow("tvMeteor", "Meteor alert: Towards a catastrophic impact?", "Alerte meteorite: Vers un impact catastrophique ?", "Emergenza meteorite: verso un impatto catastrofico?", "Alerta de meteoro: ¿Hacia un impacto catastrófico?", "Alarm meteorytowy: Zbliżamy się do katastrofalnego zderzenia?", "");
            AddRow("tvNuclearOverload", "Alarming overload of power grid", "Surcharge alarmante du réseau électrique", "Preoccupante sovraccarico della rete elettrica", "Sobrecarga preocupante de la red energética", "Niepokojące przeciążenie sieci energetycznej", "");
            AddRow("tvHumanMIB", "Investigation at Kadic School", "Investigation à Kadic.", "Investigazioni al collegio Kadic", "Investigación en el Instituto Kadic", "Śledztwo w szkole Kadic", "");
            AddRow("tvHumanTeacher", "Kadic Principal kidnaps teenagers", "Adolescents kidnappés par le proviseur de Kadic", "Il preside del Kadic rapisce gli studenti", "Director de kadic rapta a alumnos", "Dyrektor Kadic porywa nastolatków", "");
            AddRow("tvHumanStudent", "Student violences at Kadic school", "Violences étudiantes au Collège-Lyçée Kadic", "Atti di bullismo e di violenza tra studenti al Kadic", "Alumnos muestran conductas violentas en Kadic", "Przemoc wśród uczniów szkoły Kadic", "");
            AddRow("tvHumanCriminal", "Criminal mastermind Peter Duncan on the run", "Le criminel Pierre Nanquin en fuite", "Il boss criminale Peter Duncan è in fuga", "El criminal Peter Duncan se fuga de prisión", "Niebezpieczny przestępca Peter Duncan na wolności", "");
            AddRow("tvDistantBeastWolf", "Wolves seen near Boulogne Billancourt forest", "Loups repérés près de la forêt de Boulogne Billancourt", "Avvisamento di lupi vicino alla foresta di Boulogne Billancourt", "Lobos avistados cerca del bosque de Boulogne Billancourt", "Wilki widziane niedaleko lasu Boulogne Billancourt", "");
            AddRow("tvDistantBeastBoar", "Wild animal seen near Boulogne Billancourt forest", "Animal sauvage repéré près de la forêt de Boulogne Billancourt", "Animali selvaggi avvistati nei pressi del bosco di Boulogne Billancourt", "Animal salvaje avistado cerca del bosque de Boulogne Billancourt", "Dzikie zwierze widziane w pobliżu lasu Boulogne Billancourt", "");
            AddRow("tvSwarmCrows", "Crows attacks at Kadic - investigation in progress", "Attaques de corbeaux à Kadic - Enquête en cours", "Corvi attaccano il Kadic - investigazioni in corso", "Ataques de cuervos en Kadic - investigación en curso", "Ataki kruków w Kadic - śledztwo w toku", "");
            AddRow("tvSwarmRats", "Worrying rats proliferation in city's sewers", "Inquiétante prolifération de rats dans les égouts de la ville", "Preoccupante proliferazione di ratti nelle fogne della città", "Preocupante proliferación de ratas en el alcantarillado de la ciudad", "Niepokojący przyrost liczby szczurów w miejskich kanałach", "");
            AddRow("tvSwarmHornets", "Hornets attacks at Kadic - investigation in progress", "Attaques de frelons à Kadic - Enquête en cours", "Calabroni attaccano il Kadic - indagini in corso", "Ataques de avispas en kadic - investigación en curso", "Ataki szerszeni w Kadic - śledztwo w toku", "");
            AddRow("tvKiwi2", "Robots dogs attacking in city center.", "Attaque de chiens robots dans le centre ville.", "Cani robot stanno assediando il centro della città", "Perros robot atacando en el centro de la ciudad.", "Psy-roboty atakują w centrum miasta.", "");
            AddRow("tvSamuraiArmor", "Dangerous armored man attacking neighboorhood.", "Dangereux homme en armure dans les rues.", "Pericoloso uomo armato attacca il quartiere", "Hombre armado y peligroso ataca el barrio.", "Uzbrojony i niebezpieczny mężczyzna atakuje w okolicy.", "");
            AddRow("tvFactoryRobot", "Agressive humanoid robot roaming in the streets.", "Robot humanoide agressif repéré en ville.", "Robot umanoide aggressivo si aggira fra le strade", "Robot humanoide agresivo amenaza las calles.", "Agresywny humanoidalny robot włóczy się po ulicach.", "");
            AddRow("tvMovieRobot", "Dangerous alien movie robot gone free.", "Dangereux robot alien libre de ses mouvements.", "Pericoloso alieno robot del noto film è ora in libertà", "Peligroso robot alienígena de una película se escapa.", "Niebezpieczny robot-kosmita uciekł z planu filmowego.", "");
            AddRow("tvLyokomonsters", "Dangerous animals seen in town", "Animaux dangereux repérés dans la ville", "Sono state avvistate in città specie alcune animali pericolose", "Animales peligrosos avistados en la ciudad", "Niebezpieczne zwierzęta widziane w mieście", "");
            AddRow("tvMilitaryLaserSat", "Control lost on French Military satellite 'Mirage'", "Perte de contrôle du satellite Militaire français 'Mirage'", "È stato perso controllo del satellite militare francese 'Mirage'", "Se pierde el control del Satélite Militar Francés \"Mirage\"", "Utracono kontrolę nad francuskim satelitą militarnym \"Mirage\"", "");
            AddRow("tvMagneticFieldOverload", "Paranormal magnetic overload around Kadic", "Surcharge magnétiques surnaturelles autour de Kadic", "Sovraccarico energetico paranormale al Kadic", "Sobrecarga magnética paranormal en Kadic", "Nienaturalne przeciążenia magnetyczne wokół Kadic", "");
            AddRow("tvPrologueAtk", "Sismic activity detected around the center of Paris", "Activité sismique détectée autour du centre de Paris", "Attività sismica rilevata nel centro di Parigi", "Actividad sísmica detectada en la zona céntrica de París", "Aktywność sejsmiczna wykryta w okolicy centrum Paryża", "");
            // The bracketed token is stored as plain text. GetRow returns it with [METEORNAME]
            // still in place, because this class never substitutes anything into a Row.
            AddRow("theMeteorX", "the meteor '[METEORNAME]'", "le météore '[METEORNAME]'", "Meteorite \"[METEORNAME]\"", "el meteoro \"[METEORNAME]\"", "meteor \"[METEORNAME]\"", "");
            AddRow("tvSuicideAutobus", "Electric bus out of control.", "Bus électrique hors de contrôle.", "Pullman fuori controllo.", "Bus eléctrico fuera de control.", "Elektryczny autobus poza kontrolą.", "");
            // Uses its own token, [AUTOBUSNAME], while the pylon, train and aircraft rows below
            // share the generic [NAME]. Any text substitution keyed on one token will not touch
            // the others.
            AddRow("theAutobusX", "the bus '[AUTOBUSNAME]'", "le bus '[AUTOBUSNAME]'", "pullman '[AUTOBUSNAME]'", "el bus '[AUTOBUSNAME]'", "autobus '[AUTOBUSNAME]'", "");
            // Every language column repeats the same token spelling, so one replacement per token
            // covers all languages of the row.
            AddRow("thePylonX", "the pylon '[NAME]'", "le pylône '[NAME]'", "il pilone '[NAME]'", "el poste '[NAME]'", "pylon '[NAME]'", "");
            AddRow("theTrainX", "the train '[NAME]'", "le train '[NAME]'", "il treno '[NAME]'", "el tren '[NAME]'", "pociąg '[NAME]'", "");
            AddRow("theAircraftX", "the aircraft '[NAME]'", "l'avion '[NAME]'", "l'aereo militare '[NAME]'", "el avión '[NAME]'", "samolot '[NAME]'", "");
            AddRow("tvFutureAstronaut", "Arrival of the French astronaut", "Arrivée de l'astronaute Français", "Arrivo dell'astronauta francese", "Llegada del astronauta francés", "Przybycie francuskiego astronauty", "");
            AddRow("tvFutureTree", "Re-planting of the southern forest woods", "Reimplentation des bois de la forêt sud", "Rimboschimento della flora della foresta meridionale", "Reforestación de la flora del bosque del sur", "Ponowne zalesianie lasów południowych", "");
            AddRow("tvFutureBase", "Renovation of the control towers", "Renovation des tours de contrôle", "Rinnovazione del controllo delle torri", "Renovación de las torres de control", "Remont wież kontrolnych", "");
            AddRow("tvFutureBus", "New bus lines in June", "Nouvelles lignes de bus en Juin", "Nuova linea dell'autobus a giugno", "Nuevas líneas de bus en junio", "Nowe linie autobusowe w czerwcu", "");
            AddRow("tvFutureBuilding", "Development of the station area", "Aménagement du quartier de la gare", "Sviluppo dell'area della stazione", "Desarrollo de la zona de la estación", "Rozbudowa obszaru dworca", "");
            // The ID does not have to describe the text: this one holds a headline about museum
            // openings.
            AddRow("tvFutureCity", "Free opening of the museums", "Ouverture gratuite des musées", "Apertura gratuita dei musei", "Apertura gratuita de los museos", "Bezpłatne wejściówki do muzeów", "");
            AddRow("tvFutureSport", "Triathlon champion's new achievement", "Nouvel exploit de la championne de Triathlon", "Nuovo traguardo del campione di triathlon", "El nuevo logro del campeón de triatlón", "Nowe osiągnięcie mistrza triathlonu", "");
            AddRow("tvArtCenter", "Art center closes for the year.", "Le Centre d'Art ferme pour l'année.", "Il Centro d'Arte rimarrà chiuso per il resto dell'anno", "El Centro de Arte cierra por este año.", "Centrum Sztuki zamknięte na rok.", "");
            AddRow("tvConcert", "Subdigitals live concert all the week", "Subdigitals en concert toute la semaine", "Per i fan più sfegatati! Subdigitals in concerto per tutta la settimana", "Subdigitales en concierto toda la semana", "Subdigitals na żywo przez cały tydzień", "");
            AddRow("tvCanteen", "Scandal on high school canteen budgets", "Scandale sur les budgets des cantines d'école secondaires", "Scandalo sui costi delle mense delle scuole superiori", "Escándalo en presupuestos de comedor escolar", "Skandal w sprawie budżetów szkolnych stołówek", "");
            AddRow("tvRetirementHome", "New retirement home in town.", "Nouvelle maison de retraite en ville.", "Nuova casa di riposo in città", "Nuevo hogar de retiro en la ciudad.", "Nowy dom spokojnej starości w mieście.", "");
            AddRow("tvNewOffice", "Office buildings desertion intensifies in periurban areas.", "L'abandon des bâtiments de bureaux s'intensifie en zone périurbaine.", "L'abbandono degli edifici per uffici sta aumentando nelle zone extraurbane", "El abandono de edificios de oficinas se intensifica en los barrios periféricos.", "Coraz więcej opuszczonych biurowców na obszarach podmiejskich.", "");
            AddRow("tvPills", "Reform on generic medicine costs", "Réforme sur les coûts des médicaments", "Riforma sui costi delle medicine generiche", "Reforma en costes de medicina general", "Reforma listy leków refundowanych", "");
            AddRow("tvJournal", "Big contest of in-school journalism", "Grand concours du journalisme des écoles", "Grande competizione giornalistica nelle scuole", "Gran concurso de periodismo interescolar", "Wielki konkurs wewnątrzszkolnego dziennikarstwa", "");
            AddRow("tvFoot", "New ranking for the Champions League Final", "Nouveau classement pour la finale de Ligue 1", "Nuova classifica per la finale della Champions League", "Nueva clasificación para la Final de la Champions League", "Nowy ranking na finał Ligii Mistrzów", "");
            AddRow("tvPaco", "Paco the king of disco is back with a new album", "Paco le roi du disco est de retour avec un nouvel album", "Paco il Re della disco è tornato con un nuovo album", "Paco el Rey de la Disco vuelve con un nuevo álbum", "Paco król disco powraca z nowym albumem", "");
            AddRow("tvMoney", "Small savings to be threathened this year", "Les petites épargnes menaçées cette année", "I piccoli risparmi devono essere trattenuti per quest'anno", "Pequeños ahorros amenzados este año", "Drobne oszczędności są w tym roku zagrożone", "");
            AddRow("tvFiremen", "Firemen achievements celebrated in north district", "Les exploits des pompiers célébrés dans le quartier nord", "Successi dei pompieri festeggiati nel distretto Nord", "Logros del cuerpo de bomberos celebrados en el barrio norte", "Świętowanie osiągnięć\u00A0strażaków w północnej dzielnicy", "");
            AddRow("tvPolice", "Investigation on the new police stations", "Enquête sur les nouvelles gendarmeries", "Indagini in corso sulla nuova stazione di polizia", "Investigación sobre las nuevas comisarías", "Śledztwo w sprawie nowych komisariatów", "");
            AddRow("tvPhones", "The phone coverage doubled within the next two years", "Une couverture téléphonique doublée d'ici 2 ans", "La copertura telefonica sarà raddoppiata nei prossimi due anni", "La cobertura telefónica se doblará en los próximos dos años", "Zasięg telefonii komórkowej podwoi się w ciągu dwóch lat", "");
            AddRow("tvForest", "Spotlight on preserving the Boulogne forest", "La préservation des bois de Boulogne à l'honneur", "La preservazione della foresta di Boulogne è nell'occhio del mirino", "La conservación del bosque de Boulogne en el punto de mira", "Rzucamy światło na sprawę\u00A0ratowania lasu w Boulogne", "");
            AddRow("tvFood", "The dangers of junk food highlighted", "Les dangers de la malbouffe pointés du doigt", "Pericoli e conseguenze del cibo spazzatura", "Los peligros de la comida basura", "Demaskujemy niebezpieczeństwa śmieciowego jedzenia", "");
            AddRow("tvTrainStation", "North train Station under renovations", "Renovations de la gare du nord", "In corso la restaurazione della stazione nord", "Reformas de la estación del norte", "Północna stacja kolejowa w remoncie", "");
            AddRow("tvHospital", "Hospital staff under major pressure", "Le personnel des hopitaux sous la pression", "Personale dell'ospedale sotto stress", "Personal del hospital bajo presión", "Personel szpitala pod dużą presją", "");
            AddRow("tvStrikeBus", "Bus and Car company strikes extended", "Grêve des transports reconduite", "È stato indetto uno sciopero delle compagnie di pullman e automobili", "Huelgas de transportes prolongadas", "Strajk pracowników komunikacji miejskiej przedłużony", "");
            AddRow("tvSwimmingPool", "Reopening of Big Park's swimming pool", "Reouverture de la piscine du Grand Parc", "Riapertura della piscina del Parco Maggiore", "Reapertura de la piscina del Parque Mayor", "Ponowne otwarcie pływalni Big Park", "");
            AddRow("tvCastleRenovation", "Renovation of Armand Castle", "Renovation du chateau d'Armand", "Ristrutturazione del Castello di Armand", "Renovación del Castillo de Armand", "Renowacja Zamku Armand", "");
            AddRow("tvLyceeOpening", "Open house at the Lycée Diderot", "Portes ouvertes du Lycée Diderot", "Open house al Liceo Diderot", "Puertas abiertas en el Liceo Diderot", "Dni otwarte w Liceum Diderot", "");
            AddRow("tvMuseumRenovation", "Renovation of the Museum of Dramatic Art", "Renovation du musée d'Art Dramatique", "Ristrutturazione del Museo delle Arti Drammatiche", "Renovación del Museo de Arte Dramático", "Renowacja Muzeum Sztuki Dramatycznej", "");
            AddRow("tvFloodingRisk", "Flooding risks in rural areas", "Risques de crues en zones rurales", "Rischi di alluvione in zone rurali", "Riesgos de inundación en las áreas rurales", "Zagrożenie powodziowe na obszarach wiejskich", "");
            AddRow("tvRadioStation", "New radio station in the South End", "Nouvelle station de radio dans le quartier Sud", "Nuova stazione radio nel quartiere Sud", "Nueva estación de radio en el barrio Sur", "Nowa stacja radiowa na południu miasta", "");
            AddRow("tvTechnoInstitute", "Record number of visits to the Institute of Technology", "Record de visites à l'institut de Technologie", "Record di visite all'Istituto di Tecnologia", "Récord de visitas al Instituto de Tecnología", "Rekordowa liczba zwiedzających w Instytucie Technologii", "");
            AddRow("tvSpace", "A new satelite operational this year", "Un nouveau satellite opérationnel cette année", "Un nuovo satellite è operativo quest'anno", "Nuevo satélite operativo este año", "Nowy satelita w użytku już od tego roku", "");
            AddRow("tvStreets", "Contest of most original streets names", "Concours des noms de rue les plus originaux", "Concorso sulle strade con nomi più originali", "Concurso de nombres de calles más originales", "Konkurs ulic z najoryginalniejszymi nazwami", "");
            // The last call in the constructor, so tvWeather sits at index 63. Any row added later
            // through AddRow takes index 64 onward.
            AddRow("tvWeather", "A sunny week for the whole country", "Une semaine ensoleillée pour tout le territoire", "In arrivo una settimana di sole per tutto il paese", "Semana soleada en todo el país", "Słoneczny tydzień w całym kraju", "");
        }

        /// <summary>
        /// Finds a row by exact ID. It scans the ID list twice: once with Contains to reject
        /// unknown IDs, and once with IndexOf to get the position. The lookup cost therefore grows
        /// with the number of rows. Returns null for an unknown ID instead of throwing.
        /// </summary>
        public new Row GetRow(string in_RowString)
        {
            // Starts as null, so the early return for an unknown ID hands back null.
            Row returnValue = null;
            // List<string>.Contains uses default string equality, which is ordinal and
            // case-sensitive. "TvMeteor" or "tvMeteor " with a trailing space therefore misses. A
            // null argument also gives false, because the constructor adds no null IDs.
            if (!rowIDs.Contains(in_RowString))
            {
                // Debug.LogError writes to the Unity console and does not throw, so execution
                // continues to the return. For a null ID the concatenation turns null into empty
                // text, and the message shows two quotes with nothing between them.
                Debug.LogError("\"" + in_RowString + "\" is not a member of the \"TvLx\" IDs enumeration.");
                // Callers get null here and must check for it before using the result.
                return returnValue;
            }

            // IndexOf returns the first match. If AddRow is later given an ID that already exists,
            // the new row is stored but never returned by GetRow. Example: "tvMeteor" is found at
            // index 4, so Rows[4] is returned. If Rows were shorter than rowIDs, this indexer
            // would throw ArgumentOutOfRangeException.
            returnValue = Rows[rowIDs.IndexOf(in_RowString)];
            return returnValue;
        }

        /// <summary>
        /// Appends one entry without checking for a null or duplicate ID. Because both lists grow
        /// by exactly one, calling only this method keeps rowIDs and Rows aligned by index.
        /// </summary>
        public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
        {
            // The ID goes first. If the Row constructor below throws, rowIDs is left one entry
            // longer than Rows, and that ID would then make GetRow index past the end of Rows.
            rowIDs.Add(ID);
            // The Row also receives the ID, so the ID is held both in rowIDs and in the Row
            // itself.
            Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
        }

        /// <summary>
        /// Empties both lists together, which keeps them aligned. After this, every GetRow call
        /// logs an error and returns null until rows are added again through AddRow. The
        /// constructor does not run a second time for the shared instance.
        /// </summary>
        public void ClearRows()
        {
            // Clears the list rowIDs currently points to. If the property was reassigned earlier,
            // that is the replacement list.
            rowIDs.Clear();
            // Cleared right after rowIDs, so both lists end up empty together.
            Rows.Clear();
        }

        // This is a singleton:
        public static TvLx Instance { get { return NestedDB.instance; } }

        /// <summary>
        /// Holds the single instance read by Instance. The runtime initializes this static readonly
        /// field once, no later than the first read, even if several threads read Instance at the
        /// same moment. The nested class may call the private TvLx constructor because a nested
        /// type can reach private members of the type that encloses it.
        /// </summary>
        class NestedDB { internal static readonly TvLx instance = new TvLx(); }
        // Constructor is 'private'.
    }
}
