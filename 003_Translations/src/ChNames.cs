/*
 * Holds a fixed table of text rows keyed by string IDs such as "ch_00" and hands them out through
 * one shared instance. The private constructor fills two parallel lists, rowIDs and Rows, by
 * calling AddRow once per entry, so position i in one list pairs with position i in the other.
 * GetRow turns an ID into a position with IndexOf and reads Rows at that position. For an unknown
 * ID it logs an error through UnityEngine.Debug and returns null. Instance builds the table on
 * first use through the nested holder class.
 */
using System;
using System.Collections.Generic;

namespace Translations
{
	/// <summary>
	/// Sealed and constructible only from inside itself, so Instance is the one way code outside
	/// the class can reach a table.
	/// </summary>
	public sealed class ChNames : DB
	{
		/// <summary>
		/// Property view over _rowIDs. Its setter swaps the whole list, so any replacement must
		/// match Rows in length and order, or GetRow will pair IDs with the wrong rows or index
		/// past the end.
		/// </summary>
		public List<string> rowIDs { get { return _rowIDs; } set { _rowIDs = value; } }
		/// <summary>
		/// Row objects in insertion order; Rows[i] was built from the ID stored at rowIDs[i].
		/// </summary>
		public List<Row> Rows = new List<Row>();

		/// <summary>
		/// Backing list for rowIDs. It is public as well, so code that writes through either name
		/// edits the same list.
		/// </summary>
		public List<string> _rowIDs = new List<string>();

		/// <summary>
		/// Fills the table once, when Instance is first read. IDs are not sorted, so order matters
		/// only for positions: "ch_10alt" sits at index 11 and "ch_11" at index 12.
		/// </summary>
		ChNames()
		{
			AddRow("ch_00", "Xanapocalypse", "Xanapocalypse", "Xanapocalisse", "Xanapocalipsis", "Xanapokalipsa", "Xanapocalipse");
			AddRow("ch_01", "Jeremy Awakens", "Le Réveil de Jérémie", "Il Risveglio di Jeremy", "El Despertar de Jeremy", "Jeremy się budzi", "O Despertar de Jeremy");
			AddRow("ch_02", "Second Chance", "Deuxième Chance", "Seconda Chance", "Segunda Oportunidad", "Druga szansa", "Segunda Oportunidade");
			AddRow("ch_03", "Fighting Spirits", "Esprits Combattants", "Spiriti Combattenti", "Espíritus Luchadores", "Duchy walki", "Espíritos Combatentes");
			AddRow("ch_04", "Ikigai", "Ikigai", "Ikigai", "Ikigai", "Ikigai", "Ikigai");
			AddRow("ch_05", "Wild Creatures", "Créatures Sauvages", "Creature Selvagge", "Criaturas Salvajes", "Dzikie stworzenia", "Criaturas Selvagens");
			AddRow("ch_06", "A World Without Us", "Un Monde Sans Nous", "Un Mondo senza di Noi", "Un mundo sin nosotros", "Świat bez nas", "Um Mundo Sem Nós");
			AddRow("ch_07", "His and Her Circumstances", "Entre Elle Et Lui", "Le situazioni di Lui & Lei", "Las cosas de él y de ella", "Jego i jej sprawa", "-");
			AddRow("ch_08", "The Frontier Express", "Le Frontière-Express", "Il Frontiera Express", "El Frontera Express", "Graniczny Ekspres", "-");
			AddRow("ch_09", "The Network King", "Le Roi du Réseau", "Il Re della Rete", "El Rey de la Red", "Król sieci", "-");
			AddRow("ch_10", "Kadic Invaders", "Les Envahisseurs de Kadic", "Gli invasori del Kadic", "Los Invasores de Kadic", "Najeźdźcy Kadic", "-");
			AddRow("ch_10alt", "Kadic Invasion", "L'Invasion de Kadic", "L'Invasione del Kadic", "La Invasión de Kadic", "Inwazja Kadic", "A Invasão da Kadic");
			AddRow("ch_11", "The House of Our Dreams", "La Maison de Nos Rêves", "La Casa dei Nostri Sogni", "La Casa de Nuestros Sueños", "Dom naszych marzeń", "A Casa dos Nossos Sonhos");
			AddRow("ch_12", "The Protector", "Le Protecteur", "Il Protettore", "El Protector", "Obrońca", "O Protetor");
			AddRow("ch_13", "Grey Matter", "Matière Grise", "Materia Grigia", "Materia Gris", "Szare komórki", "Massa Cinzenta");
			AddRow("ch_14", "Eternal Cold War", "Guerre Froide Forever", "Guerra Fredda Permanente", "Guerra Fría Eterna", "Wieczna zimna wojna", "Guerra Fria");
			AddRow("ch_15", "Capernaum", "Capharnaüm", "", "", "", "");
			AddRow("ch_16", "The Flashback machine", "La machine à souvenirs", "", "", "", "");
			AddRow("ch_17", "New Season", "Nouvelle saison", "", "", "", "");
			AddRow("ch_18", "A World With Him", "Un Monde Avec Lui", "", "", "", "");
			AddRow("ch_19", "Fondamental Constant", "Constante Fondamentale", "", "", "", "");
			AddRow("ch_20", "Vacation Homework", "Devoirs de Vacances", "Compiti delle Vacanze", "Deberes de Vacaciones", "Wakacyjna praca domowa", "Trabalho de Férias");
			AddRow("ch_21", "2957 Consequences", "2957 Conséquences", "2957 Conseguenze", "2957 Consecuencias", "2957 konsekwencji", "2957 Consequências");
			AddRow("ch_22", "Perfect Clone", "Un Clone Parfait", "", "", "", "");
			AddRow("ch_23", "Days of Tomorrow", "Les Jours de Demain", "Giorni di domani", "Días del Mañana", "Dni jutra", "Dias do Amanhã");
			AddRow("ch_24", "Past Future", "Futur Passé", "Futuro Passato", "Futuro pasado", "Przeszła przyszłość", "Futuro passado");
			AddRow("ch_25", "Days of Yesterday", "Les Jours d'Hier", "Giorni di ieri", "Días del Ayer", "Dni wczorajsze", "Dias de Ontem");
			AddRow("ch_26", "Simone's Fate", "Le Destin de Simone", "", "", "", "");
			AddRow("ch_27", "Replikarium", "Replikarium", "", "", "", "");
			AddRow("ch_28", "Kaijus Of Lyoko", "Les Kaijus de Lyoko", "", "", "", "");
			AddRow("ch_29", "A First Ending", "Une Première Fin", "", "", "", "");
			AddRow("ch_30", "Ghosts of Future Past", "Fantômes d’un Avenir Passé", "", "", "", "");
			AddRow("ch_31", "Bis repetita", "Bis repetita", "", "", "", "");
			AddRow("ch_31old", "Epilogue", "Epilogue", "Epilogo", "Eplílogo", "Epilog", "Epílogo");
			// From here several rows pass only the first text argument and "" for the rest; AddRow
			// stores whatever strings it is given, with no check on any value.
			AddRow("ch_50", "OrangeRoom", "", "", "", "", "");
			AddRow("ch_51", "SimoneRoom", "", "", "", "", "");
			AddRow("ch_52", "RedRoom", "", "", "", "", "");
			AddRow("ch_53", "GoldenRoom", "", "", "", "", "");
			AddRow("ch_54", "NeuralRoom", "", "", "", "", "");
			// Suffixed IDs such as "ch_07alt" are keys separate from "ch_07", and where a row sits
			// in this list does not affect lookup by ID.
			AddRow("ch_07alt", "The In Between", "L'Entre-Deux", "L'intermezzo", "El intermedio", "Pomiędzy", "O Intervalo");
			AddRow("ch_12old", "A DNA Story", "Une histoire d'ADN", "", "", "", "");
			AddRow("ch_60", "The Geneva Initiative", "L'Initiative de Genève", "L'iniziativa di Ginevra", "La Iniciativa de Génova", "Inicjatywa genewska", "A Iniciativa de Genebra");
			AddRow("ch_61", "Visionary Minds", "Esprits Visionnaires", "Menti Visionarie", "Mentes Visionarias", "Wizjonerskie umysły", "Mentes Visionárias");
			AddRow("ch_62", "Isotopia", "Isotopia", "Isotopia", "Isotopía", "Izotopia", "Isotopia");
			AddRow("ch_63", "Psychotopia", "Psychotopia", "Psicopatia", "Psicotopía", "Psychotopia", "Psicopatia");
			AddRow("ch_85", "Chapter Copy", "Chapter Copy", "-", "-", "-", "-");
			AddRow("ch_90", "Evdevo's Room", "Evdevo's Room", "-", "-", "-", "-");
			AddRow("ch_91", "Dalrenor's Room", "Dalrenor's Room", "-", "-", "-", "-");
			AddRow("ch_92", "Donator's Room", "Donator's Room", "-", "-", "-", "-");
			AddRow("ch_93", "Countryyard Room", "Countryyard Room", "-", "-", "-", "-");
			AddRow("ch_94", "Ruins Rooms", "Ruins Rooms", "-", "-", "-", "-");
			AddRow("OLD_1", "Slice of Life", "Tranche de Vie", "Sfumature della Vita", "Recuentos de la Vida", "Okruchy życia", "Pedaço de Vida");
			AddRow("OLD_2", "The Forgotten Warriors", "Les Guerriers Oubliés", "I Guerrieri Dimenticati", "Los Guerreros Olvidados", "Zapomniani wojownicy", "Os Guerreiros Esquecidos");
			AddRow("OLD_3", "Code: Alive", "Code: Vivant", "Codice: Vivo", "Código: Vivo", "Kod: Życie", "Código: Vivo");
			AddRow("OLD_5", "Melancholia", "Melancholia", "Melancholia", "Melancholia", "Melancholia", "Melancolia");
			AddRow("OLD_6", "Rebirth", "Renaissance", "Rinascita", "Renacer", "Odrodzenie", "Renascer");
			AddRow("OLD_7", "Fight to the Finish", "Contre Attaque", "L'ultima battaglia ", "Luchar hasta el Final", "Walka aż do Końca", "Lutar até ao final");
			AddRow("ch_10old", "Hermitage", "Hermitage", "Hermitage", "Hermita", "Pustelnia", "Hermitage");
			AddRow("OLD_10", "Afterimage", "Image Rémanente", "Immagine Residua", "Imagen residual", "Powidok", "Imagem Residual");
			AddRow("OLD_15", "Fujiwara", "Fujiwara", "Fujiwara", "Fujiwara", "Fujiwara", "Fujiwara");
			AddRow("ch_19old", "A Jump to the Past", "Un Saut vers le Passé", "Un Salto nel Passato", "Un Salto al Pasado", "Skok w przeszłość", "Um Salto ao Passado");
			AddRow("ch_09old", "What's left of it?", "Qu'en reste-t-il ?", "Che cosa ne resta?", "¿Qué queda de ello?", "Co pozostało?", "O que resta dele?");
			AddRow("ch_06old", "A World Without Me", "Un Monde Sans Moi", "Un Mondo senza di Me", "Un mundo sin mi", "Świat beze mnie", "Um Mundo Sem Mim");
			AddRow("ch_05old", "The Guardian Angel", "L'Ange Gardien", "L'Angelo Custode", "El Ángel Guardián", "Anioł Stróż", "O Anjo da Guarda");
			AddRow("ch_19old2", "A World Without You", "Un Monde Sans Toi", "Un Mondo senza di Te", "Un Mundo sin Ti", "Świat bez ciebie", "Um Mundo Sem Ti");
			AddRow("CH03_OLD", "Strokes of Genius", "Traits de Génie", "Colpi di Genio", "Rasgos de Genio", "Przebłysk geniuszu", "Traços de Génio");
			AddRow("ch_LAR", "Last Room", "Last Room", "-", "-", "-", "-");
			AddRow("ch_TER", "Test Room", "Test Room", "-", "-", "-", "-");
		}

		/// <summary>
		/// Looks up one entry by exact, case-sensitive ID. For "ch_11", Contains succeeds, IndexOf
		/// returns 12, and Rows[12] is returned. Both calls scan the list from the start, so a
		/// lookup costs up to two linear passes over the entries.
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			Row row = null;

			// An unknown ID, or null, fails here. Concatenating null into the message yields an
			// empty quoted name, and the caller gets null back rather than an exception, so
			// callers need a null check.
			if (!rowIDs.Contains(in_RowString))
			{
				UnityEngine.Debug.LogError("\"" + in_RowString + "\" is not a member of the \"" + "ChNames" + "\" IDs enumeration.");
				return row;
			}

			// IndexOf returns the first match, so if an ID were added twice, the earlier row would
			// be the one returned.
			row = Rows[rowIDs.IndexOf(in_RowString)];

			return row;
		}

		/// <summary>
		/// Appends the ID and a new Row built from all seven arguments in the same call, which is
		/// what keeps the two lists aligned; duplicate IDs are not rejected.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			rowIDs.Add(ID);
			Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

		/// <summary>
		/// Empties both lists together so they stay the same length. After this, every GetRow call
		/// logs an error and returns null until rows are added again.
		/// </summary>
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}

		/// <summary>
		/// Shared access point; reading it forces NestedDB's static field to be initialized, which
		/// constructs the table.
		/// </summary>
		public static ChNames Instance { get { return NestedDB.instance; } }

		private class NestedDB
		{
			/// <summary>
			/// The runtime runs NestedDB's type initialization once, even if several threads read
			/// Instance at the same moment, and no later than the first read of this field, so
			/// ChNames is constructed exactly once.
			/// </summary>
			internal static readonly ChNames instance = new ChNames();
		}
	}
}
