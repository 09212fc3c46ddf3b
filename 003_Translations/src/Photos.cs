/*
 * Holds a fixed table of localized date and caption strings for a set of photos, built once when
 * the singleton is first reached through Instance. The private constructor fills two parallel
 * lists through AddRow: one of ID keys, and one of Row objects carrying six language columns in
 * the order en, fr, it, es, pl, pt. GetRow finds a key's position in the ID list and returns the
 * Row at that same position, so both lists must keep the same length and order. ClearRows empties
 * both together.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
	public sealed class Photos : DB
	{
		// Prevent non-singleton constructor use.
		private Photos()
		{
			// Rows are added in pairs, a key and then the same key with DESCR appended, so the
			// first pair sits at indices 0 and 1, the next at 2 and 3, and so on; reordering these
			// calls changes those indices.
			AddRow("photo_XX", "December 25nd, 1974",  "25 Décembre 1974",  "25 dicembre 1974",  "25 de diciembre del 1974",  "25 grudnia 1974 r.",  "25 de Dezembro de 1974");
			AddRow("photo_XXDESCR", "The sole picture of the project carthage's team",  "La seule photo existante de l'équipe du projet Carthage",  "L'unica immagine della squadra del progetto Cartagine",  "La única fotografía del equipo del Proyecto Cartago",  "Jedyne zdjęcie zespołu projektu Kartagina",  "A única foto de equipa do projeto Carthage");
			AddRow("photo_00", "November 18th, 1986",  "18 Novembre 1986",  "18 Novembre 1986",  "18 de noviembre del 1986",  "18 listopada 1986 r.",  "18 de Novembro de 1986");
			AddRow("photo_00DESCR", "Aelita in our chalet, in Switzerland",  "Aelita dans notre chalet, en Suisse",  "Aelita nel nostro chalet, in Svizzera",  "Aelita en nuestro chalé, en Suiza",  "Aelita w naszej chatce, Szwajcaria",  "Aelita no nosso chalé, na Suíça");
			AddRow("photo_01", "December 31st, 1988",  "31 Décembre 1988",  "31 Dicembre 1988",  "31 de diciembre del 1988",  "31 grudnia 1988 r.",  "31 de Dezembro de 1988");
			AddRow("photo_01DESCR", "My treasures on New year's Eve",  "Mes trésors à la veille du nouvel an",  "I miei tesori alla vigilia di Capodanno",  "Mis tesoros en Nochevieja",  "Moje skarby na Sylwestrze",  "Os meus tesouros na Véspera de Ano Novo");
			AddRow("photo_02", "January 7th, 1990",  "7 Janvier 1990",  "7 Gennaio 1990",  "7 de enero del 1990",  "7 stycznia 1990 r.",  "7 de Janeiro de 1990");
			AddRow("photo_02DESCR", "My last photo of her",  "Ma dernière photo d'elle",  "La mia ultima foto di lei",  "Mi última foto suya",  "Jej ostatnie zdjęcie",  "A Minha última foto dela");
			AddRow("photo_03", "May 22nd, 1990",  "22 Mai 1990",  "22 Maggio 1990",  "22 de mayo del 1990",  "22 maja 1990 r.",  "22 de Maio de 1990");
			AddRow("photo_03DESCR", "Me in front of the Hermitage, our new home in France.",  "Moi devant l'Hermitage, notre nouvelle maison en France.",  "Io di fronte all'hermitage, la nostra nuova casa in Francia",  "Yo delante de la Hermita, nuestro nuevo hogar en Francia.",  "Ja przed pustelnią, naszym nowym domem we Francji.",  "Eu à frente da Hermitage,a nossa nova casa em França.");
			AddRow("photo_04", "December 16th, 1991",  "16 Décembre 1991",  "16 Dicembre 1991",  "16 de diciembre del 1991",  "16 grudnia 1991 r.",  "16 de Dezembro de 1991");
			AddRow("photo_04DESCR", "Surprise visit at Kadic school",  "Visite surprise au collège Kadic",  "Visita a sorpresa al Collegio Kadic",  "Visita sorpresa en el Kadic",  "Niespodziewana wizyta w szkole Kadic",  "Visita surpresa na escola Kadic");
			// A row whose every column is a single hyphen is stored like any other, and GetRow
			// returns it unchanged; nothing in this class treats the hyphen specially.
			AddRow("photo_05", "-",  "-",  "-",  "-",  "-",  "-");
			AddRow("photo_05DESCR", "-",  "-",  "-",  "-",  "-",  "-");
			AddRow("photo_06", "April 13th, 2008",  "13 Avril 2008",  "-",  "-",  "-",  "-");
			AddRow("photo_06DESCR", "Reunited at last",  "Enfin réunis",  "-",  "-",  "-",  "-");
			AddRow("photo_07", "April 13th, 2008",  "13 Avril 2008",  "-",  "-",  "-",  "-");
			AddRow("photo_07DESCR", "The master and the apprentice",  "Le maître et l'élève",  "-",  "-",  "-",  "-");
			AddRow("photo_08", "April 14th, 2008",  "14 Avril 2008",  "-",  "-",  "-",  "-");
			AddRow("photo_08DESCR", "Ending Xana one more time",  "La seconde destruction de Xana",  "-",  "-",  "-",  "-");
			AddRow("photo_09", "May 5th, 2008",  "5 Mai 2008",  "-",  "-",  "-",  "-");
			AddRow("photo_09DESCR", "Shutting down the supercomputer",  "L'extinction du supercalculateur",  "-",  "-",  "-",  "-");
			AddRow("photo_10", "July 22nd, 2008",  "22 Juillet 2008",  "-",  "-",  "-",  "-");
			AddRow("photo_10DESCR", "Reunion",  "Retrouvailles",  "-",  "-",  "-",  "-");
			AddRow("photo_11", "-",  "-",  "-",  "-",  "-",  "-");
			AddRow("photo_11DESCR", "-",  "-",  "-",  "-",  "-",  "-");
			AddRow("photo_12", "January 1st, 2009",  "1er Janvier 2009",  "-",  "-",  "-",  "-");
			AddRow("photo_12DESCR", "Anniversary",  "Anniversary",  "-",  "-",  "-",  "-");
			AddRow("photo_13", "April 13th, 2009",  "13 Avril 2009",  "-",  "-",  "-",  "-");
			AddRow("photo_13DESCR", "Back to the factory",  "Retour à l'usine",  "-",  "-",  "-",  "-");
			AddRow("photo_14", "-",  "-",  "-",  "-",  "-",  "-");
			AddRow("photo_14DESCR", "-",  "-",  "-",  "-",  "-",  "-");
			AddRow("photo_15", "-",  "-",  "-",  "-",  "-",  "-");
			AddRow("photo_15DESCR", "-",  "-",  "-",  "-",  "-",  "-");
			AddRow("photo_16", "-",  "-",  "-",  "-",  "-",  "-");
			AddRow("photo_16DESCR", "-",  "-",  "-",  "-",  "-",  "-");
		}
		
		/// <summary>
		/// The field initializers for Rows and _rowIDs run before the constructor body, which is
		/// why AddRow can append to both lists from the constructor. This setter replaces only the
		/// ID list and leaves Rows as it was, so positions stop lining up unless Rows is replaced
		/// to match.
		/// </summary>
		public List<string> rowIDs { get { return _rowIDs; } set { _rowIDs = value; } }
		public List<Row> Rows = new List<Row>();
		public List<string> _rowIDs = new List<string>();
		
		// Static singleton instance.
		private class NestedDB
		{
			/// <summary>
			/// The explicit static constructor stops the runtime from initializing this nested type
			/// early, so the table is built on the first read of Instance, and the type initializer
			/// runs only once, even across threads.
			/// </summary>
			static NestedDB() {}
			internal static readonly Photos instance = new Photos();
		}
		
		public static Photos Instance
		{
			get { return NestedDB.instance; }
		}
		
		/// <summary>
		/// Does two linear scans, Contains and then IndexOf, with case-sensitive matching. IndexOf
		/// returns the first match, so if an ID were added twice, only its first row could be
		/// reached. For example, "photo_03" is the ninth ID added, so the lookup returns Rows[8].
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			Row s = null;
			if (!rowIDs.Contains(in_RowString))
			{
				Debug.LogError ("\"" + in_RowString + "\" is not a member of the \"Photos\" IDs enumeration.");
				// For an unknown key, the error is logged and null is returned, so callers must
				// check for null before using the Row.
				return s;
			}
			s = Rows[rowIDs.IndexOf(in_RowString)];
			return s;
		}
		
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			rowIDs.Add (ID);
			Rows.Add (new Row(ID, en, fr, it, es, pl, pt));
		}
		
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}
	}
}
