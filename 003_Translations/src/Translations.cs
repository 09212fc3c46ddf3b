/*
 * Holds fixed translation tables in which each row has a string ID and one text for each of six
 * language columns. Row stores the ID and the six texts, and returns a text by language code or by
 * column index, trimmed by default. Readme_Color, Readme_Tooltip and SocialW each implement DB in
 * the same way: a private constructor fills two parallel lists through AddRow, and a nested holder
 * class creates the one shared instance that Instance exposes. A caller reads a table through
 * Instance, fetches a Row with GetRow, then picks a language column. Failed lookups log through
 * Unity's Debug.LogError and return null or a marker string instead of throwing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
    /// <summary>
    /// Only the constructor writes the seven private fields, so a Row's texts cannot change after
    /// it is built. The ID is kept apart from the six language texts and is reached only through
    /// GetID and ToString, never through the indexer or the language lookups.
    /// </summary>
    public class Row
    {
        #region Members 

        private string _ID;
        /// <summary>
        /// The column order en, fr, it, es, pl, pt is the same as indices 0 to 5 in
        /// GetStringDataByIndex and as the argument order of the constructor and every AddRow.
        /// </summary>
        private string _en;
        private string _fr;
        private string _it;
        private string _es;
        private string _pl;
        /// <summary>
        /// Every AddRow call in the three tables passes an empty string here, so reading the pt
        /// column returns "" rather than an error marker.
        /// </summary>
        private string _pt;
        #endregion

        #region Constructors 

        /// <summary>
        /// The parameter names are the same as the field names, which is why each assignment needs
        /// the this. prefix. Without it, each parameter would be assigned to itself and every field
        /// would stay null.
        /// </summary>
        public Row( string _ID , string _en , string _fr , string _it , string _es , string _pl , string _pt )
        {
            this._ID = _ID;
            this._en = _en;
            this._fr = _fr;
            this._it = _it;
            this._es = _es;
            this._pl = _pl;
            this._pt = _pt;
        }
        #endregion

        #region IndexerProperty 

        /// <summary>
        /// Read-only shortcut for GetStringDataByIndex with trimming always on. For example, row[0]
        /// gives the trimmed en text and row[5] the pt text. An index outside 0 to 5 logs an error
        /// and returns "UNKNOWN LANGUAGE" instead of throwing.
        /// </summary>
        public string this[ int i ]
        {
            get {

                return GetStringDataByIndex( i , true );
            }
        }
        #endregion

        #region Property 

        /// <summary>
        /// Number of language columns that can be reached by index, 0 to 5; the ID is not counted.
        /// GetStringDataByIndex builds its error text from Length - 1, so this value and the index
        /// branches have to change together if a column is added.
        /// </summary>
        public int Length => 6; 
        #endregion

        #region Functions

        /// <summary>
        /// Returns the ID with leading and trailing whitespace removed unless trim is false. Trim
        /// is called on the stored value, so the ID must be non-null whenever trimming is
        /// requested.
        /// </summary>
        public string GetID( bool trim = true )
        {
            if ( !trim )
            {
                return _ID;
            }
            return _ID.Trim();
        }

        // By language (colID)
        public string GetStringData( string colID , bool trim = true )
        {
            // Compares colID with the six codes in turn, using exact, case-sensitive matching, so
            // "EN" or " en" falls through to the unknown-language branch. A null colID fails every
            // test, including the empty-string check, and ends at the last branch with "UNKNOWN
            // LANGUAGE". Only an empty code returns "NO LANGUAGE". An empty stored text is
            // returned as "" and is not treated as an error.
            if ( colID is "en" )
            {
                // Trim removes only whitespace at the two ends, so line breaks and non-breaking
                // spaces inside a text reach the caller unchanged.
                return trim ? _en.Trim() : _en;
            }
            if ( colID is "fr" )
            {
                return trim ? _fr.Trim() : _fr;
            }
            if ( colID is "it" )
            {
                return trim ? _it.Trim() : _it;
            }
            if ( colID is "es" )
            {
                return trim ? _es.Trim() : _es;
            }
            if ( colID is "pl" )
            {
                return trim ? _pl.Trim() : _pl;
            }
            if ( colID is "pt" )
            {
                return trim ? _pt.Trim() : _pt;
            }
            // Tested after the six codes so that an empty code gets its own message and marker.
            // Both markers are plain return values, so a caller can tell them from a real
            // translation only by comparing with these exact literals.
            if ( colID == "" )
            {
                Debug.LogError( "The language variable is empty." );
                return "NO LANGUAGE";
            }
            Debug.LogError( "The language variable doesn't match any accepted language" );
            return "UNKNOWN LANGUAGE";
        }

        // By language index (int)
        public string GetStringDataByIndex( int index , bool trim = true )
        {
            // Same column mapping as GetStringData, but chosen by position: 0 en, 1 fr, 2 it, 3
            // es, 4 pl, 5 pt. Negative values and any value from 6 upward reach the error branch.
            if ( index == 0 )
            {
                return trim ? _en.Trim() : _en;
            }
            if ( index == 1 )
            {
                return trim ? _fr.Trim() : _fr;
            }
            if ( index == 2 )
            {
                return trim ? _it.Trim() : _it;
            }
            if ( index == 3 )
            {
                return trim ? _es.Trim() : _es;
            }
            if ( index == 4 )
            {
                return trim ? _pl.Trim() : _pl;
            }
            if ( index  == 5 )
            {
                return trim ? _pt.Trim() : _pt;
            }
            // With Length at 6 the message reads "The language index is out of range. [0-5]". For
            // example, index 6 or -1 logs that text and returns "UNKNOWN LANGUAGE".
            Debug.LogError( $"The language index is out of range. [0-{Length - 1}]");
            return "UNKNOWN LANGUAGE";
        }

        public override string ToString() 
        {
            // Doubled braces in the interpolated strings become literal braces, and the fields are
            // printed untrimmed. A row with ID "a" and en text "b" starts "{ID : a} {en : b} ",
            // and every pair, including the last, is followed by a space.
            return $"{{ID : {_ID}}} {{en : {_en}}} {{fr : {_fr}}} {{it : {_it}}} "
                + $"{{es : {_es}}} {{pl : {_pl}}} {{pt : {_pt}}} ";
        }
        #endregion
    }

    /// <summary>
    /// Contract shared by the three tables: a list of row IDs plus lookup, append and clear
    /// operations. It does not expose the Row list itself, so code that holds only a DB reaches
    /// rows through GetRow.
    /// </summary>
    public interface DB
    {
        #region Members 

        /// <summary>
        /// Settable through the interface, so a caller can replace the whole ID list.
        /// Implementations use positions in this list to index their Row list, so any replacement
        /// must keep the same order and length as the rows.
        /// </summary>
        List<string> rowIDs { get; set; } 
        #endregion

        #region functions 
        
        /// <summary>
        /// The implementations here return null when the ID is not present and log the miss.
        /// </summary>
        Row GetRow( string in_RowString ); 

        /// <summary>
        /// Takes the ID first, then the six texts in the fixed column order, which is the same
        /// order Row's constructor expects.
        /// </summary>
        void AddRow( string ID, string en, string fr, string it, string es, string pl, string pt );

        /// <summary>
        /// The implementations empty the ID list and the row list together, so positions stay
        /// aligned.
        /// </summary>
        void ClearRows();
        #endregion
    }

    /// <summary>
    /// Table of 55 rows with IDs color_00 to color_54, filled once by the private constructor. Most
    /// texts are single camel-case words in each language. The rows color_02, color_03 and color_28
    /// repeat the same text in all five filled columns, so every language returns that text
    /// unchanged.
    /// </summary>
    public sealed class Readme_Color : DB
    {
        #region Members 

        /// <summary>
        /// Rows and _rowIDs are parallel: the row at position i belongs to the ID at position i in
        /// _rowIDs. Both lists are public and mutable, so adding to one directly without the other
        /// breaks the position lookup in GetRow.
        /// </summary>
        public List<Row> Rows = new List<Row>();
        #endregion

        #region DBconfig 

        /// <summary>
        /// Returns and replaces the backing field _rowIDs itself. Setting it leaves Rows untouched.
        /// </summary>
        public List<string> rowIDs
        {
            get => _rowIDs;
            set => _rowIDs = value;
        }

        /// <summary>
        /// Field initializers run before the constructor body, so both lists already exist when the
        /// constructor's AddRow calls run.
        /// </summary>
        public List<string> _rowIDs = new List<string>();
        #endregion

        #region Constructors

        // Constructor for class rows
        private Readme_Color()
        {
            // Each call appends to both lists in the order written, so a row's place in this
            // sequence sets its index. The IDs must stay distinct because GetRow finds positions
            // with IndexOf, which returns the first match.
            AddRow( "color_00", 
                "surfaceSectorName",
                "nomTerritoireDeSurface",
                "superficieNomeSettore", 
                "nombreSectorSuperficial", 
                "nazwaSektoraPowierzchniowego",   
                "" );

            AddRow( "color_01", 
                "sectorName",
                "nomTerritoire",
                "nomeSettore", 
                "nombreSector", 
                "nazwaSektora",   
                "" );

            AddRow( "color_02", 
                "crdZ",
                "crdZ",
                "crdZ", 
                "crdZ", 
                "crdZ",   
                "" );

            AddRow( "color_03", 
                "crdX",
                "crdX",
                "crdX", 
                "crdX", 
                "crdX",   
                "" );

            AddRow( "color_04", 
                "lwName",
                "nomLG",
                "nomeGL", 
                "nombreGL", 
                "imięWL",   
                "" );

            AddRow( "color_05", 
                "numSeconds",
                "nbSecondes", 
                "numSecondi", 
                "numSegundos", 
                "liczbaSekund",   
                "" );

            AddRow( "color_06", 
                "numMinutes",
                "nbMinutes", 
                "numMinuti", 
                "númeroMinutos", 
                "liczbaMinut",   
                "" );

            AddRow( "color_07", 
                "numHours",
                "nbHeures", 
                "numOre", 
                "númeroHoras", 
                "liczbaGodzin",   
                "" );

            AddRow( "color_08", 
                "characterName",
                "nomPersonnage", 
                "nomePersonaggio", 
                "nombrePersonaje", 
                "imięOsoby",   
                "" );

            AddRow( "color_09", 
                "phoneNum",
                "numeroDeTelephone", 
                "numTelefono", 
                "numTeléfono", 
                "numerTelefonu",   
                "" );

            AddRow( "color_10", 
                "vehicleName",
                "nomVehicule", 
                "nomeVeicolo", 
                "nombreVehículo", 
                "nazwaPojazdu",   
                "" );

            AddRow( "color_11", 
                "towerNum",
                "numTour", 
                "numTorre", 
                "númeroTorre", 
                "numWieży",   
                "" );

            AddRow( "color_12", 
                "satName",
                "nomSat", 
                "nomeSatellite", 
                "nombreSatélite", 
                "nazwaSatelity",   
                "" );

            AddRow( "color_13", 
                "countryName",
                "nomPays", 
                "nomeNazione", 
                "nombrePaís", 
                "nazwaKraju",   
                "" );

            AddRow( "color_14", 
                "numFKey",
                "numToucheF", 
                "numTastoF", 
                "númeroTeclaF", 
                "numerKlawiszaF",   
                "" );

            AddRow( "color_15", 
                "parameter",
                "paramètre", 
                "parametro", 
                "parámetro", 
                "parametr",   
                "" );

            AddRow( "color_16", 
                "continentName",
                "nomContinent", 
                "nomeContinente", 
                "nombreContinente", 
                "nazwaKontynentu",   
                "" );

            AddRow( "color_17", 
                "scannerNum",
                "numScanner", 
                "numScanner", 
                "númeroEscáner", 
                "numerSkanera",   
                "" );

            AddRow( "color_18", 
                "torpedosNumber",
                "nombreTorpilles", 
                "numSiluri", 
                "númeroTorpedos", 
                "liczbaTorped",   
                "" );

            AddRow( "color_19", 
                "boostLevel",
                "niveauBoost", 
                "livelloPotenziamento", 
                "nivelMejora", 
                "poziomPrzyspieszenia",   
                "" );

            AddRow( "color_20", 
                "hullLevel",
                "niveauCoque", 
                "livelloScafo", 
                "nivelEscudos", 
                "poziomPowłoki",   
                "" );

            AddRow( "color_21", 
                "buildCode",
                "codeConstruction", 
                "codiceCostruzione", 
                "códigoConstrucción", 
                "kodBudowy",   
                "" );

            AddRow( "color_22", 
                "buildName",
                "nomConstruction", 
                "nomeCostruzione", 
                "nombreConstrucción", 
                "nazwaBudowy",   
                "" );

            AddRow( "color_23", 
                "replikaCoreName",
                "replikaNomCoeur", 
                "nomeCuoreReplika", 
                "nombreNúcleoReplika", 
                "nazwaRdzeniaRepliki",   
                "" );

            AddRow( "color_24", 
                "nameCommand",
                "nomCommande", 
                "nomeComando", 
                "nombreComando", 
                "nazwaKomendy",   
                "" );

            AddRow( "color_25", 
                "floorNumber",
                "numeroEtage", 
                "numeroPiano", 
                "númeroPlanta", 
                "numerPiętra",   
                "" );

            AddRow("color_26",
                "uniqueValue",
                "valeurUnique",
                "valoreUnico",
                "valorÚnico",
                "unikatowaWartość",
                "");

            AddRow("color_27",
                "moduleName",
                "nomModule",
                "nomeModulo",
                "nombreMódulo",
                "nazwaModułu",
                "");

            // Same text in all five filled columns, like color_02 and color_03, so the language
            // choice makes no difference for this row.
            AddRow("color_28",
                "navskidx",
                "navskidx",
                "navskidx",
                "navskidx",
                "navskidx",
                "");

            AddRow("color_29",
                "energyValue",
                "valeurEnergie",
                "valoreEnergia",
                "valorEnergía",
                "wartośćEnergii",
                "");

            AddRow("color_30",
                "dayNumber",
                "numJour",
                "numGiorno",
                "númeroDía",
                "numerDnia",
                "");

            AddRow("color_31", 
                "hubIdentifier",
                "identifiantHub", 
                "IdentificatoreHub", 
                "identificadorHub", 
                "identyfikatorWęzła",   
                "" );

            AddRow("color_32", 
                "worldIdentifier",
                "identifiantMonde", 
                "identificatoreMondo", 
                "identificadorMundo", 
                "identyfikatorŚwiata",   
                "" );

            AddRow("color_33", 
                "capValue",
                "valeurCap", 
                "valoreAngolazione", 
                "valorRumbo", 
                "wartośćKierunku",   
                "" );

            AddRow("color_34", 
                "speedValue",
                "valeurVitesse", 
                "valoreVelocità", 
                "valorVelocidad", 
                "wartośćPrędkości",   
                "" );

            AddRow("color_35", 
                "tunnelName",
                "nomTunnel", 
                "nomeTunnel", 
                "nombreTúnel", 
                "nazwaTunelu",   
                "" );

            AddRow("color_36", 
                "sector5DestinationName",
                "nomDestination5eTerritoire", 
                "nomeDestinazioneSettore5", 
                "nombreDestinoSector5", 
                "nazwaCeluSektora5",   
                "" );

            AddRow("color_37", 
                "towerDestinationName",
                "nomDestinationTour", 
                "nomeDestinazioneTorre", 
                "nombreTorreDestino", 
                "nazwaWieżyDocelowej",   
                "" );

            AddRow("color_38", 
                "superscanTargetName",
                "nomCibleSuperscan", 
                "nomeObiettivoSuperscanner", 
                "nombreObjetivoSuperescáner", 
                "nazwaCeluSuperskanu",   
                "" );

            AddRow("color_39", 
                "monoscanTargetName" ,
                "nomCibleMonoscan" ,
                "nomeObiettivoMonoscanner" ,
                "nombreObjetivoMonoescáner" ,
                "nazwaCeluMonoskanu" , 
                "" );

            AddRow("color_40", 
                "destinationName",
                "nomDestination", 
                "nomeDestinazione", 
                "nombreDestino", 
                "nazwaCelu",   
                "" );

            AddRow("color_41", 
                "locationName",
                "nomLieu", 
                "nomePosizione", 
                "nombreLugar", 
                "nazwaLokacji",   
                "" );

            AddRow("color_42", 
                "monitorName",
                "nomMoniteur", 
                "nomeMonitor", 
                "nombreMonitor", 
                "nazwaMonitora",   
                "" );

            AddRow("color_43", 
                "suggestionNumber",
                "numeroSuggestion", 
                "numeroSuggerimento", 
                "númeroSugerencia", 
                "numerSugestii",   
                "" );

            AddRow("color_44", 
                "glyphcodeNumber",
                "numeroGlyphcode", 
                "numeroCodiceGlifo", 
                "númeroCódigoGlifo", 
                "numerGlifkodu",   
                "" );

            AddRow("color_45", 
                "programName",
                "nomProgramme", 
                "nomeProgramma", 
                "nombrePrograma", 
                "nazwaProgramu",   
                "" );

            AddRow("color_46", 
                "antennaIdentifier",
                "identifiantAntenne", 
                "identificatoreAntenna", 
                "identificadorAntena", 
                "identyfikatorAnteny",   
                "" );

            AddRow("color_47", 
                "cryptoTargetName",
                "nomCibleCrypto", 
                "nomeObiettivoCrypto", 
                "nombreObjetivoCrypto", 
                "nazwaCeluDeszyfrowania",   
                "" );

            AddRow("color_48", 
                "itemIdentifier",
                "identifiantObjet", 
                "identificatoreOggetto", 
                "identificadorObjeto", 
                "identyfikatorObiektu",   
                "" );

            AddRow("color_49", 
                "slotNumber",
                "numeroSlot", 
                "numeroSlot", 
                "númeroRanura", 
                "numerSlotu",   
                "" );

            AddRow("color_50", 
                "codeBlockName",
                "nomCodeBlock", 
                "nomeBloccoCodice", 
                "nombreBloqueCódigo", 
                "nazwaBlokuKodu",   
                "" );

            AddRow("color_51", 
                "curveName",
                "nomCourbe", 
                "nomeCurva", 
                "nombreCurva", 
                "nazwaKrzywej",   
                "" );

            AddRow("color_52", 
                "datapackName",
                "nomDataPack", 
                "nomeDataPack", 
                "nombreDataPack", 
                "nazwaDatapacka",   
                "" );

            AddRow("color_53", 
                "patchName",
                "nomPatch", 
                "nomePatch", 
                "nombreParche", 
                "nazwaPatcha",   
                "" );

            AddRow("color_54", 
                "modulePassword",
                "passwordModule", 
                "passwordModulo", 
                "contraseñaMódulo", 
                "hasłoModułu",   
                "" );
        }
        #endregion

        #region Functions 

        /// <summary>
        /// Finds the ID's position in rowIDs and uses it to index Rows. Contains and IndexOf each
        /// scan the list, so one lookup makes two linear passes over the 55 IDs. Matching is exact
        /// and case-sensitive: "color_05" returns the sixth row, while "Color_05" or "color_55"
        /// logs an error and returns null. Callers must check for null before reading a language.
        /// </summary>
        public Row GetRow( string in_RowString )
        {
            Row to_ret = null;
            if ( !rowIDs.Contains( in_RowString ) )
            {
                Debug.LogError( $"\"{in_RowString}\" is not a member of the \"Readme_Color\" IDs enumeration." );
                return to_ret;
            }
            // IndexOf cannot return -1 here, because Contains has just found the same value in the
            // same list. If the ID appeared twice, the first position would be used.
            to_ret = Rows[ rowIDs.IndexOf( in_RowString ) ];
            return to_ret;
        }

        /// <summary>
        /// Appends the ID and the new Row in one step, which keeps the two lists aligned. It does
        /// not look for an existing ID, so a repeated ID adds a second row that GetRow never
        /// returns.
        /// </summary>
        public void AddRow( string ID, string en, string fr, string it, string es, string pl, string pt )
        {
            rowIDs.Add( ID );
            Rows.Add( new Row( ID , en , fr , it , es , pl , pt ) );
        }

        /// <summary>
        /// Empties both lists together so positions stay aligned. The constructor runs only once
        /// for the shared instance and does not refill them, so every later GetRow logs an error
        /// and returns null until AddRow is called again.
        /// </summary>
        public void ClearRows()
        {
            rowIDs.Clear();
            Rows.Clear();
        }

        #endregion
        #region singleton 
        /// <summary>
        /// Holder for the single instance. The runtime initializes a type's static fields once, so
        /// all callers, on any thread, get the same object. Because the constructor is private,
        /// this field initializer is the only place outside the class body that can create a
        /// Readme_Color.
        /// </summary>
        private class NestedDB
        {
            internal static readonly Readme_Color instance = new Readme_Color();
        }

        /// <summary>
        /// Every read returns the same object, so changes made through ClearRows, AddRow or the
        /// public lists are seen by every other user of the table.
        /// </summary>
        public static Readme_Color Instance => NestedDB.instance;
        #endregion

    } // #end class

    /// <summary>
    /// Table of longer help texts keyed by descriptive IDs rather than numbered ones. Several IDs
    /// here, such as destinationName, towerDestinationName, lwName and floorNumber, are the same
    /// strings as en texts in Readme_Color, but neither class refers to the other.
    /// </summary>
    public sealed class Readme_Tooltip : DB
    {
        #region Members 

        public List<Row> Rows = new List<Row>();
        #endregion

        #region DBconfig 

        public List<string> rowIDs
        {
            get => _rowIDs;
            set => _rowIDs = value;
        }

        public List<string> _rowIDs = new List<string>();
        #endregion

        #region Constructors

        // Constructor for class rows
        private Readme_Tooltip()
        {
            // Texts use \n\n to separate a list of dot-prefixed options from a following note.
            // Row's trimming affects only the two ends, so these line breaks reach the caller
            // intact.
            AddRow( "destinationName" , ".sectorName.towerNum or .sectorName.crdX.crdZ or .tmap or .lwName or .tmonoscan or .tsuperscan or .tskid or .skid\n\n.sectorName.towerNum and.sectorName.crdX.crdZ are not available for replikas"
                                      , ".nomTerritoire.numTour ou .nomTerritoire.crdX.crdZ ou .tmap ou .nomLG ou .tmonoscan ou .tsuperscan ou .tskid ou .skid\n\n.nomTerritoire.numTour et .nomTerritoire.crdX.crdZ ne sont pas disponibles pour les replikas"
                                      , ".nomeSettore.numTorre o .nomeSettore.crdX.crdZ o .tmap o .nomeGL o .tmonoscan o .tsuperscan o .tskid o .skid\n\n.nomeSettore.numTorre e .nomeSettore.crdX.crdZ non sono disponibili per le replike"
                                      , ".nombreSector.númeroTorre o .tmap o .nombreSector.crdX.crdZ o .nombreGL o .tmonoscan o .tsuperscan o .tskid o .skid\n\n.tmap, .tskid, .tmonoscan y .tsuperscan son las únicas opciones disponibles en Replikas"
                                      , ".nazwaSektora.numWieży lub .nazwaSektora.crdX.crdZ lub .tmap lub .imięWL lub .tmonoscan lub .tsuperscan lub .tskid lub .skid\n\n.nazwaSektora.numWieży i .nazwaSektora.crdX.crdZ nie są dostępne w replikach" 
                                      , "" );

            AddRow( "towerDestinationName" , ".sectorName.towerNum or .tmap or .tmonoscan or .tsuperscan or .tskid\n\n.sectorName.towerNum and.sectorName.crdX.crdZ are not available for replikas"
                                           , ".nomTerritoire.numTour ou .tmap ou .tmonoscan ou .tsuperscan ou .tskid\n\n.nomTerritoire.numTour et .nomTerritoire.crdX.crdZ ne sont pas disponibles pour les replikas"
                                           , ".nomeSettore.numTorre o .tmap o .tmonoscan o .tsuperscan o .tskid\n\n.nomeSettore.numTorre e .nomeSettore.crdX.crdZ non sono disponibili per le replike"
                                           , ".nombreSector.númeroTorre o .tmap o .tmonoscan o .tsuperscan o .tskid\n\n.tmap, .tskid, .tmonoscan y .tsuperscan son las únicas opciones disponibles en Replikas"
                                           , ".nazwaSektora.numWieży lub .tmap lub .tmonoscan lub .tsuperscan lub .tskid\n\n.nazwaSektora.numWieży i .nazwaSektora.crdX.crdZ nie są dostępne w replikach"  
                                           , "" );

            AddRow( "superscanTargetName" , ".sectorName.towerNum or .tmap or .tskid\n\n.tmap and .tskid are the only ones available for replikas"
                                          , ".nomTerritoire.numTour ou .tmap ou .tskid\n\n.tmap et .tskid sont les seules disponibles pour les replikas"
                                          , ".nomeSettore.numTorre o .tmap o .tskid\n\n.tmap e .tskid sono disponibili solamente per le replike"
                                          , ".nombreSector.númeroTorre o .tmap o .tskid\n\n.tmap y .tskid son las únicas opciones disponibles en Replikas"
                                          , ".nazwaSektora.numWieży lub .tmap lub .tskid\n\njedynie .tmap i .tskid są dostępne w replikach"  
                                          , "" );

            AddRow( "sector5DestinationName" , ".arena or .garage or .bridge or .heart or .elevator"
                                             , ".arena ou .garage ou .pont ou .coeur ou .elevator"
                                             , ".arena o .garage o .bridge o .heart o .elevator"
                                             , ".arena o .garage o .bridge o .heart o .elevator"
                                             , ".arena lub .garage lub .bridge lub .heart lub .elevator"
                                             , "" );

            // Each option sits on its own line after a heading line. Some option tokens are
            // translated in the fr column and kept as written in the others; each column is
            // returned exactly as stored.
            AddRow( "locationName" , "real world locations\n.factory\n.hermitage\n.ishiyama\n.forest\n.kadic\n.powerplant\n.chemicplant"
                                   , "lieux du monde réel\n.usine\n.hermitage\n.ishiyama\n.foret\n.kadic\n.centrale\n.petrochim"
                                   , "posizioni del mondo reale\n.factory\n.hermitage\n.ishiyama\n.forest\n.kadic\n.powerplant\n.chemicplant"
                                   , "lugares del mundo real\n.factory\n.hermitage\n.ishiyama\n.forest\n.kadic\n.powerplant\n.chemicplant"
                                   , "lokacje w świecie rzeczywistym\n.factory\n.hermitage\n.ishiyama\n.forest\n.kadic\n.powerplant\n.chemicplant"
                                   , "" );

            AddRow( "monitorName" , "activity monitors\n.telecom\n.powergrid\n.meteor\n.railway\n.bus"
                                  , "moniteurs d'activité\n.telecom\n.reseauelec\n.meteore\n.train\n.bus"
                                  , "monitor dell'attività\n.telecom\n.powergrid\n.meteor\n.railway\n.bus"
                                  , "monitores de actividad\n.telecom\n.powergrid\n.meteor\n.railway\n.bus"
                                  , "monitory aktywności\n.telecom\n.powergrid\n.meteor\n.railway\n.bus"
                                  , "" );

            AddRow( "cryptoTargetName" , "crypto targets\n.inhib\n.web\n.replika"
                                       , "cibles du cryptosmasher\n.inhib\n.web\n.replika"
                                       , "bersagli del crypto\n.inhib\n.web\n.replika"
                                       , "objetivos del desencryptador\n.inhib\n.web\n.replika"
                                       , "cele deszyfratora\n.inhib\n.web\n.replika"
                                       , "" );

            AddRow( "lwName" , "example: .aelita"
                             , "exemple: .aelita"
                             , "esempio: .aelita"
                             , "ejemplo: .aelita"
                             , "przykład: .aelita"
                             , "" );

            // Stored and fetched like any other row, by this exact ID. It is a separate entry from
            // monitorName, which holds a different option list.
            AddRow( "OLDmonitorName" , ".spaceforce\n.sismic\n.meteo\n.airforce\n.gravity"
                                     , ".spaceforce\n.sismique\n.meteo\n.airforce\n.gravité"
                                     , ".spaceforce\n.sismic\n.meteo\n.airforce\n.gravity"
                                     , ".spaceforce\n.sismic\n.meteo\n.airforce\n.gravity"
                                     , ".spaceforce\n.sismic\n.meteo\n.airforce\n.gravity"
                                     , "" );

            AddRow( "dayFragment" , "DF = Day Fragment, a period of time in the agenda (dusk, early morning, morning, afternoon, etc...)" 
                                  , "FJ = Fragment de Journée, une période de temps dans l'agenda (coucher de soleil, début de matinée, matinée, après-midi, etc...)"
                                  , "PG = Parte del Giorno, un periodo di tempo nell'agenda (tramonto, primo mattino, mattina, pomeriggio, ecc...)" 
                                  , "FD = Fragmento de Día, un periodo de tiempo en la agenda (puesta de sol, mañana temprana, mañana, tarde, etc...)" 
                                  , "CD = Część Dnia, okres czasu w terminarzu (wschód słońca, wczesny ranek, poranek, popołudnie itd...)"
                                  , "" );

            AddRow( "glyphcodesInfo" , "Find the sequence of glyphcodes to enter in the related book"
                                     , "Trouvez la suite de glyphcodes à entrer dans le livre associé"
                                     , "Trova la sequenza di codici glifo da inserire nel libro appropriato"
                                     , "Encuentra la secuencia de códigos glifo que debes introducir en el libro relacionado"
                                     , "Znajdź poprawną\u00A0sekwencję\u00A0glifkodów do wprowadzenia w odpowiedniej książce"
                                     , "" );

            // Kept as plain text; the comma-separated numbers are not parsed anywhere in this
            // class.
            AddRow( "floorNumber" , "-2,-1,0,1,2..."
                                  , "-2,-1,0,1,2..."
                                  , "-2,-1,0,1,2..."
                                  , "-2, -1, 0, 1, 2..."
                                  , "-2,-1,0,1,2..."
                                  , "" );

            AddRow( "missionStartRequired" , "You need to start a mission to bring LWs to the factory"
                                           , "Vous devez commencer une mission pour amener les LGs à l'usine."
                                           , "Devi iniziare una missione per portare i GL alla fabbrica"
                                           , "Debes comenzar una misión para traer a los Guerreros de Lyoko a la fábrica."
                                           , "Musisz rozpocząć misję, aby sprowadzić\u00A0WL do fabryki"
                                           , "" );
        }
        #endregion

        #region Functions 

        /// <summary>
        /// Same lookup as Readme_Color.GetRow, with two linear scans and a null return on a miss;
        /// only the class name in the error message differs.
        /// </summary>
        public Row GetRow( string in_RowString )
        {
            Row to_ret = null;
            if ( !rowIDs.Contains( in_RowString ) )
            {
                Debug.LogError( $"\"{in_RowString}\" is not a member of the \"Readme_Tooltip\" IDs enumeration." );
                return to_ret;
            }
            to_ret = Rows[ rowIDs.IndexOf( in_RowString ) ];
            return to_ret;
        }

        /// <summary>
        /// Appends to both parallel lists in one step and does not check for an existing ID, just
        /// like the other tables.
        /// </summary>
        public void AddRow( string ID, string en, string fr, string it, string es, string pl, string pt )
        {
            rowIDs.Add( ID );
            Rows.Add( new Row( ID , en , fr , it , es , pl , pt ) );
        }

        /// <summary>
        /// Clears both lists together; nothing here refills them afterwards.
        /// </summary>
        public void ClearRows()
        {
            rowIDs.Clear();
            Rows.Clear();
        }

        #endregion
        #region singleton 
        /// <summary>
        /// Creates the single Readme_Tooltip once, on static initialization of this holder. The
        /// private constructor stops any other instance from being made outside the class.
        /// </summary>
        private class NestedDB
        {
            internal static readonly Readme_Tooltip instance = new Readme_Tooltip();
        }

        /// <summary>
        /// All callers share this one object, so changes to its public lists are visible
        /// everywhere.
        /// </summary>
        public static Readme_Tooltip Instance => NestedDB.instance;
        #endregion
    } // #end class

    /// <summary>
    /// Table of labels that mostly come in pairs: an ID, and the same ID with DESCR added. Several
    /// later rows have "" or "-" in some language columns. Both are returned as ordinary text,
    /// because Row reports errors only for bad language codes or indices, never for empty values.
    /// </summary>
    public sealed class SocialW : DB
    {
        #region Members 
        
        public List<Row> Rows = new List<Row>();
        #endregion

        #region DBconfig 

        public List<string> rowIDs
        {
            get => _rowIDs;
            set => _rowIDs = value;
        }

        public List<string> _rowIDs = new List<string>();
        #endregion

        #region Constructors

        // Constructor for class rows
        private SocialW()
        {
            // The DESCR row of each pair is its own entry, so a label and its description take two
            // GetRow calls with two different IDs.
            AddRow( "soccerMatch" , "soccer match" 
                                  , "match de foot" 
                                  , "partita di calcio" 
                                  , "partido de fútbol" 
                                  , "mecz piłki nożnej" 
                                  , "" );

            // "-" in every filled column is returned as a one-character text, not as a missing
            // value.
            AddRow( "soccerMatchDESCR"  , "-" 
                                        , "-" 
                                        , "-" 
                                        , "-" 
                                        , "-"
                                        , "" );

            AddRow( "encourage" , "Encourage" 
                                , "Encourager" 
                                , "Incoraggia" 
                                , "Animar" 
                                , "Przekonaj" 
                                , "" );

            AddRow( "encourageDESCR" , "Increase discretion" 
                                     , "Augmente la discrétion" 
                                     , "Aumenta la discrezione" 
                                     , "Aumentar la discreción" 
                                     , "Zwiększa dyskrecję" 
                                     , "" );

            AddRow( "tacticalHelp" , "Tactical help" 
                                   , "Aide tactique" 
                                   , "Aiuto tattico" 
                                   , "Ayuda táctica" 
                                   , "Taktyczna pomoc" 
                                   , "" );

            AddRow( "tacticalHelpDESCR" , "Ulrich bonus" 
                                        , "Bonus Ulrich" 
                                        , "Bonus Ulrich" 
                                        , "Bonus Ulrich" 
                                        , "Bonus Ulricha" 
                                        , "" );

            AddRow( "observe" , "Observe" 
                              , "Observer" 
                              , "Osserva" 
                              , "Observar" 
                              , "Obserwuj" 
                              , "" );

            AddRow( "observeDESCR" , "Increase inspiration" 
                                   , "Augmente l'inspiration" 
                                   , "Aumenta l'ispirazione" 
                                   , "Incrementa la inspiración" 
                                   , "Zwiększa inspirację" 
                                   , "" );

            AddRow( "listenStory" , "Listen" 
                                  , "Ecouter" 
                                  , "Ascolta" 
                                  , "Escuchar" 
                                  , "Słuchaj" 
                                  , "" );

            AddRow( "listenStoryDESCR" , "Increase inspiration & discretion" 
                                       , "Remonte l'inspiration et la discretion" 
                                       , "Aumenta l'ispirazione e la discrezione" 
                                       , "Incrementa la inspiración y la discreción" 
                                       , "Zwiększa inspirację\u00A0i dyskrecję" 
                                       , "" );

            AddRow( "sportsExemption" , "Sports exemption" 
                                      , "Dispense de sport" 
                                      , "Esenzione da ginnastica" 
                                      , "Dispensa de deporte" 
                                      , "Zwolnienie z WFu" 
                                      , "" );

            // The bracketed tokens [X] and [W] appear in every language. Row returns them
            // unchanged, and this class does not fill them in.
            AddRow( "sportsExemptionDESCR" , "Min discretion: [X] | Max vitality: [W]" 
                                           , "Min discrétion: [X] | Max vitalité: [W]" 
                                           , "Min discrezione: [X] | Max vitalità: [W]" 
                                           , "Discreción mín.: [X] | Vitalidad máx.: [W]" 
                                           , "Min. dyskrecja: [X] | Maks. witalność: [W]" 
                                           , "" );

            // Written on one line but equivalent to the multi-line calls, with the same argument
            // order: ID, en, fr, it, es, pl, pt.
            AddRow( "shopMedicine", "Medicines", "Médicaments", "Medicine", "Medicamentos", "Leki"  , "" );
            AddRow( "shopMedicineDESCR", "For immediate consumption", "Pour consommation immédiate", "Da assumere nell'immediato", "Para consumo inmediato", "Do natychmiastowego zażycia", "" );

            AddRow( "socialEntertainment" , "Social Entertainment" 
                                          , "Divertissement social" 
                                          , "Evento Sociale" 
                                          , "Entretenimiento social" 
                                          , "Rozrywka towarzyska" 
                                          , "" );

            AddRow( "jimStory" , "The Affabulations" 
                               , "Les Affabulations" 
                               , "Le Fantasticherie" 
                               , "Los Cuentos" 
                               , "Konfabulacje" 
                               , "" );

            AddRow( "yolandAsk" , "Infirmary" 
                                , "Infirmerie" 
                                , "Infermeria" 
                                , "Enfermería" 
                                , "Pielęgniarka" 
                                , "" );

            // Holds the same five texts as the row just above it, under a different ID. Each is a
            // separate entry with its own position in both lists.
            AddRow("infirmary",
                "Infirmary",
                "Infirmerie",
                "Infermeria",
                "Enfermería",
                "Pielęgniarka" ,
                "");

            AddRow( "healthAndSafety" , "Health & Safety" 
                                      , "Santé et sécurité" 
                                      , "Salute e Sicurezza" 
                                      , "Salud y seguridad" 
                                      , "Zdrowie i bezpieczeństwo" 
                                      , "" );

            AddRow( "kadicEchoes" , "Kadic Echoes" 
                                  , "Les Echos de Kadic" 
                                  , "Echi del Kadic" 
                                  , "El Eco de Kadic" 
                                  , "Echa Kadic" 
                                  , "" );

            AddRow( "kadicEchoesDESCR" , "Increase inspiration & discretion" 
                                       , "Remonte l'inspiration et la discretion" 
                                       , "Aumenta l'ispirazione e la discrezione" 
                                       , "Incrementa la inspiración y la discreción" 
                                       , "Zwiększa inspirację\u00A0i dyskrecję" 
                                       , "" );

            AddRow( "ech_moralesState" , "The worrying state of Mr Moralès" 
                                       , "L'état inquiétant de Monsieur Moralès" 
                                       , "Le condizioni preoccupanti del Sig. Morales" 
                                       , "El inquietante estado del Señor Morales" 
                                       , "Niepokojący stan pana Moralesa" 
                                       , "" );

            // The it, es and pl columns are empty here, so GetStringData("it") returns "" after
            // trimming, while en and fr return "-".
            AddRow( "ech_moralesStateDESCR" , "-" 
                                            , "-" 
                                            , "" 
                                            , ""
                                            , ""  
                                            , "" );

            // The es column holds "-" while it and pl are empty. The same mix of empty and "-"
            // values appears in the rows that follow.
            AddRow( "ech_studentRevolt" , "The student revolt" 
                                        , "La révolte étudiante" 
                                        , "" 
                                        , "-"
                                        , ""  
                                        , "" );

            AddRow( "ech_studentRevoltDESCR" , "-" 
                                             , "-" 
                                             , "" 
                                             , ""
                                             , ""  
                                             , "" );

            AddRow( "ech_diderotCall" , "The phone call from Mr Delmas" 
                                      , "Le coup de fil de M. Delmas" 
                                      , "" 
                                      , "-"
                                      , ""  
                                      , "" );

            AddRow( "ech_diderotCallDESCR" , "-" 
                                           , "-" 
                                           , "" 
                                           , ""
                                           , ""  
                                           , "" );

            AddRow( "ech_riffifiTeacherLounge" , "Trouble in the teachers' lounge" 
                                               , "Du rififi en salle des profs" 
                                               , "" 
                                               , "-"
                                               , ""  
                                               , "" );

            AddRow( "ech_riffifiTeacherLoungeDESCR" , "-" 
                                                    , "-" 
                                                    , "" 
                                                    , ""
                                                    , ""  
                                                    , "" );
        }
        #endregion

        #region Functions 

        /// <summary>
        /// Same two-scan lookup as in the other tables. An unknown ID, such as "soccermatch" in the
        /// wrong case, logs an error naming SocialW and returns null.
        /// </summary>
        public Row GetRow( string in_RowString )
        {
            Row to_ret = null;
            if ( !rowIDs.Contains( in_RowString ) )
            {
                Debug.LogError( $"\"{in_RowString}\" is not a member of the \"SocialW\" IDs enumeration." );
                return to_ret;
            }
            to_ret = Rows[ rowIDs.IndexOf( in_RowString ) ];
            return to_ret;
        }

        /// <summary>
        /// Appends the ID and its Row together so that the two lists keep matching positions.
        /// </summary>
        public void AddRow( string ID, string en, string fr, string it, string es, string pl, string pt )
        {
            rowIDs.Add( ID );
            Rows.Add( new Row( ID , en , fr , it , es , pl , pt ) );
        }

        /// <summary>
        /// Empties both lists together. After this call, every lookup fails until rows are added
        /// again.
        /// </summary>
        public void ClearRows()
        {
            rowIDs.Clear();
            Rows.Clear();
        }

        #endregion
        #region singleton 
        /// <summary>
        /// Creates the single SocialW once, on static initialization of this holder. The
        /// constructor is private, so this is the only instance outside the class body.
        /// </summary>
        private class NestedDB
        {
            internal static readonly SocialW instance = new SocialW();
        }

        /// <summary>
        /// Returns the shared table. Every caller sees the same rows and any changes made to them.
        /// </summary>
        public static SocialW Instance => NestedDB.instance;
        #endregion
    } // #end class
}
