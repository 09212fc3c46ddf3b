/*
 * Holds a fixed, in-memory table of localized names, where each row is keyed by a string ID and
 * carries one text per language column (en, fr, it, es, pl, pt). The single instance is created
 * lazily through a nested holder class. Its private constructor fills the table by calling AddRow
 * once per entry. Keys and rows go into two parallel lists, so the ID at position i names Rows[i].
 * Lookups go through GetRow, which scans the key list and either returns the matching Row or logs
 * an error and returns null.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Translations
{
	/// <summary>
	/// Sealed and only constructed from inside itself, so every caller shares the one table
	/// returned by Instance rather than building its own.
	/// </summary>
	public sealed class Characters : DB
	{
		#region row ids
		/// <summary>
		/// Exposes the key list's backing field directly. The setter swaps in a whole new list
		/// without touching Rows, so any replacement must hold the same IDs in the same order as
		/// Rows. Otherwise GetRow will pair a key with the wrong row.
		/// </summary>
		public List<string> rowIDs{ 
			get{ return _rowIDs; } 
			set{ _rowIDs = value; } 
		}
		#endregion
		#region rows
		/// <summary>
		/// Row objects in insertion order, where Rows[i] belongs to rowIDs[i]. After the
		/// constructor runs it holds 321 entries, one per AddRow call. Code that adds to or removes
		/// from this list directly, instead of going through AddRow or ClearRows, must make the
		/// same change at the same position in _rowIDs.
		/// </summary>
		public List<Row> Rows = new List<Row>();
		#endregion
		/// <summary>
		/// Key list paired with Rows. Its initializer, like the one on Rows, runs before the
		/// constructor body even though it is declared later in the class. So both lists already
		/// exist when the constructor starts calling AddRow.
		/// </summary>
		public List<string> _rowIDs = new List<string>();
		#region singleton implementation
		/// <summary>
		/// Holder type whose only job is to own the static instance field. The table is therefore
		/// created on the first read of Instance, not when Characters itself is first referenced.
		/// </summary>
		private class NestedDB
		{
			/// <summary>
			/// An explicit static constructor, even an empty one, stops the runtime from
			/// initializing NestedDB's static fields early, so the instance is built no sooner than
			/// its first use. The runtime runs a type initializer only once, even when several
			/// threads reach it together, so no lock is needed to avoid a second instance.
			/// </summary>
			static NestedDB(){}
			/// <summary>
			/// readonly, so once the holder is initialized this reference can never point at
			/// another table. The table's contents can still change through AddRow, ClearRows and
			/// the public lists.
			/// </summary>
			internal static readonly Characters instance = new Characters();

		}
		/// <summary>
		/// Private, so no other code can build a second table. Rows are added in the order written
		/// below, and that order fixes each row's index: the first AddRow lands at index 0, and
		/// every later row sits at a position equal to the number of AddRow calls before it.
		/// </summary>
		private Characters()
		{
			// Each call passes the key, then texts for English, French, Italian, Spanish, Polish
			// and Portuguese, in the order of AddRow's parameters. The last column is an empty
			// string in every row here.
			AddRow("neutre", @"neutral", @"neutre", @"neutro", @"neutro", @"neutralny", @"");
			AddRow("template", @"template", @"template", @"template", @"template", @"template", @"");
			AddRow("templateDESCR", @"template description", @"template description", @"template description", @"template description", @"template description", @"");
			AddRow("dalrenor", @"dalrenor", @"dalrenor", @"dalrenor", @"dalrenor", @"dalrenor", @"");
			AddRow("dalrenorFullName", @"bata", @"bata", @"bata", @"bata", @"bata", @"");
			AddRow("dalrenorDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("jeremie", @"jeremy", @"jérémie", @"jeremy", @"jeremy", @"jeremy", @"");
			AddRow("jeremieFullName", @"belpois", @"belpois", @"belpois", @"belpois", @"belpois", @"");
			// The Polish text here is empty while the other languages hold "-". Rows store exactly
			// the string passed in, so an empty column and a dash are distinct values to whatever
			// reads them.
			AddRow("jeremieDESCR", @"-", @"-", @"-", @"-", @"", @"");
			AddRow("gjeremie", @"jeremy", @"jérémie", @"jeremy", @"jeremy", @"jeremy", @"");
			AddRow("gjeremieFullName", @"belpois", @"belpois", @"belpois", @"belpois", @"belpois", @"");
			AddRow("gjeremieDESCR", @"-", @"-", @"-", @"-", @"", @"");
			AddRow("aelita", @"aelita", @"aelita", @"aelita", @"aelita", @"aelita", @"");
			AddRow("aelitaFullName", @"schaeffer", @"schaeffer", @"schaeffer", @"schaeffer", @"schaeffer", @"");
			AddRow("aelitaDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("aelitaFake", @"aelita", @"aelita", @"aelita", @"aelita", @"aelita", @"");
			AddRow("otherAelita", @"other aelita", @"l'autre aelita", @"altra aelita", @"otra aelita", @"druga aelita", @"");
			AddRow("odd", @"odd", @"odd", @"odd", @"odd", @"odd", @"");
			AddRow("oddFullName", @"della Robbia", @"della Robbia", @"della Robbia", @"della Robbia", @"della Robbia", @"");
			AddRow("oddDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("ulrich", @"ulrich", @"ulrich", @"ulrich", @"ulrich", @"ulrich", @"");
			AddRow("ulrichFullName", @"stern", @"stern", @"stern", @"stern", @"stern", @"");
			AddRow("ulrichDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("yumi", @"yumi", @"yumi", @"yumi", @"yumi", @"yumi", @"");
			AddRow("yumiFullName", @"ishiyama", @"ishiyama", @"ishiyama", @"ishiyama", @"ishiyama", @"");
			AddRow("yumiDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("akikoPERSONAL", @"akiko", @"akiko", @"akiko", @"akiko", @"akiko", @"");
			AddRow("akikoFullName", @"ishiyama", @"ishiyama", @"ishiyama", @"ishiyama", @"ishiyama", @"");
			// Key naming is not uniform across entries. Here the bare key holds the titled form
			// and the PERSONAL key holds the given name, while for jim and gilles the bare key is
			// the given name and the titled form lives under TITLE or Title. Keys match
			// case-sensitively, so callers must use the exact suffix spelling each entry uses.
			AddRow("akiko", @"Mrs Ishiyama", @"Mme Ishiyama", @"Mrs Ishiyama", @"Srta. Ishiyama", @"Pani Ishiyama", @"");
			AddRow("akikoDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("william", @"william", @"william", @"william", @"william", @"william", @"");
			AddRow("williamFullName", @"dunbar", @"dunbar", @"dunbar", @"dunbar", @"dunbar", @"");
			AddRow("williamDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("delmasPERSONAL", @"jean-pierre", @"jean-pierre", @"jean-pierre", @"jean-pierre", @"jean-pierre", @"");
			AddRow("delmasFullName", @"delmas", @"delmas", @"delmas", @"delmas", @"delmas", @"");
			AddRow("delmas", @"Mr Delmas", @"M. Delmas", @"Pres. Delmas", @"Sr. Delmas", @"Pan Delmas", @"");
			AddRow("delmasDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("meyerPERSONAL", @"brigitte", @"brigitte", @"brigitte", @"brigitte", @"brigitte", @"");
			AddRow("meyerFullName", @"meyer", @"meyer", @"meyer", @"meyer", @"meyer", @"");
			AddRow("meyer", @"Mrs Meyer", @"Mme Meyer", @"Mrs Meyer", @"Srta. Meyer", @"Pani Meyer", @"");
			AddRow("meyerDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("jim", @"jim", @"jim", @"jim", @"jim", @"jim", @"");
			AddRow("jimFullName", @"morales", @"moralès", @"morales", @"morales", @"morales", @"");
			AddRow("jimTITLE", @"Mr Morales", @"M. Moralès", @"Sig. Morales", @"Sr. Morales", @"Pan Morales", @"");
			AddRow("jimDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("nicolePERSONAL", @"nicole", @"nicole", @"nicole", @"nicole", @"nicole", @"");
			AddRow("nicoleFullName", @"weber", @"weber", @"weber", @"weber", @"weber", @"");
			AddRow("nicole", @"Mrs Weber", @"Mme Weber", @"Mrs Weber", @"Srta. Weber", @"Pani Weber", @"");
			AddRow("nicoleDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("yolandePERSONAL", @"yolanda", @"yolande", @"yolanda", @"yolanda", @"yolandy", @"");
			AddRow("yolandeFullName", @"perraudin", @"perraudin", @"perraudin", @"perraudin", @"perraudin", @"");
			AddRow("yolande", @"Mrs Perraudin", @"Mme Perraudin", @"Mrs Perraudin", @"Srta. Perraudin", @"Pani Perraudin", @"");
			AddRow("yolandeDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("suzannePERSONAL", @"suzanne", @"suzanne", @"suzanne", @"suzanne", @"suzanne", @"");
			AddRow("suzanneFullName", @"hertz", @"hertz", @"hertz", @"hertz", @"hertz", @"");
			AddRow("suzanne", @"Mrs Hertz", @"Mme Hertz", @"Mrs Hertz", @"Srta. Hertz", @"Pani Hertz", @"");
			AddRow("suzanneDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("gilles", @"gilles", @"gilles", @"gilles", @"gilles", @"gilles", @"");
			AddRow("gillesFullName", @"fumet", @"fumet", @"fumet", @"fumet", @"fumet", @"");
			AddRow("gillesTitle", @"Mr Fumet", @"M. Fumet", @"Sig. Fumet", @"Sr. Fumet", @"Pan Fumet", @"");
			AddRow("gillesDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("gustave", @"gustave", @"gustave", @"gustave", @"gustave", @"gustave", @"");
			AddRow("gustaveFullName", @"chardin", @"chardin", @"chardin", @"chardin", @"chardin", @"");
			AddRow("gustaveTitle", @"Mr Chardin", @"M. Chardin", @"Sig. Chardin", @"Sr. Chardin", @"Pan Chardin", @"");
			AddRow("gustaveDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("simone", @"simone", @"simone", @"simone", @"simone", @"simone", @"");
			AddRow("simoneFullName", @"torres", @"torres", @"torres", @"torres", @"torres", @"");
			AddRow("simoneDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			// Only the English column is filled for this key and the next one; the other language
			// slots hold empty strings. Nothing in this class fills an empty column from another
			// language.
			AddRow("vera", @"vera", @"", @"", @"", @"", @"");
			AddRow("veraFullName", @"bernier", @"", @"", @"", @"", @"");
			AddRow("veraTitle", @"Mrs Bernier", @"Mme Bernier", @"Mrs Bernier", @"Srta. Bernier", @"Pani Bernier", @"");
			AddRow("veraDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("franz", @"franz", @"franz", @"franz", @"franz", @"franz", @"");
			AddRow("franzFullName", @"hopper", @"hopper", @"hopper", @"hopper", @"hopper", @"");
			AddRow("franzDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("gfranz", @"franz", @"franz", @"franz", @"franz", @"franz", @"");
			AddRow("gfranzFullName", @"hopper", @"hopper", @"hopper", @"hopper", @"hopper", @"");
			AddRow("gfranzDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("sissi", @"sissi", @"sissi", @"sissi", @"sissi", @"sissi", @"");
			AddRow("sissiFullName", @"delmas", @"delmas", @"delmas", @"delmas", @"delmas", @"");
			AddRow("sissiTitle", @"elisabeth", @"elisabeth", @"elisabeth", @"elisabeth", @"elisabeth", @"");
			AddRow("sissiDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("tamiya", @"tamiya", @"tamiya", @"tamiya", @"tamiya", @"tamiya", @"");
			AddRow("tamiyaFullName", @"diop", @"diop", @"diop", @"diop", @"diop", @"");
			AddRow("tamiyaDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("milly", @"milly", @"milly", @"milly", @"milly", @"milly", @"");
			AddRow("millyFullName", @"solovieff", @"solovieff", @"solovieff", @"solovieff", @"solovieff", @"");
			AddRow("millyDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			// This key and its two companions are added again further down. GetRow uses IndexOf,
			// which returns the first match, so lookups by these keys return these earlier rows
			// (index 88 for sandra, 89 and 90 for the next two). The later copies are reachable
			// only by position in Rows.
			AddRow("sandra", @"sandra", @"sandra", @"sandra", @"sandra", @"sandra", @"");
			AddRow("sandraFullName", @"dialo", @"dialo", @"dialo", @"dialo", @"dialo", @"");
			AddRow("sandraDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("veronique", @"veronique", @"veronique", @"veronique", @"veronique", @"veronique", @"");
			AddRow("veroniqueFullName", @"fayolle", @"fayolle", @"fayolle", @"fayolle", @"fayolle", @"");
			AddRow("veroniqueDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("sam", @"sam", @"sam", @"sam", @"sam", @"sam", @"");
			AddRow("samFullName", @"knight", @"knight", @"knight", @"knight", @"knight", @"");
			AddRow("samTitle", @"samantha", @"samantha", @"samantha", @"samantha", @"samantha", @"");
			AddRow("samDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("thomas", @"thomas", @"thomas", @"thomas", @"thomas", @"thomas", @"");
			AddRow("thomasFullName", @"jolivet", @"jolivet", @"jolivet", @"jolivet", @"jolivet", @"");
			AddRow("thomasDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("herve", @"herb", @"hervé", @"herb", @"herb", @"herve", @"");
			AddRow("herveFullName", @"pichon", @"pichon", @"pichon", @"pichon", @"pichon", @"");
			AddRow("herveDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("nicolas", @"nicolas", @"nicolas", @"nicolas", @"nicolas", @"nicolas", @"");
			AddRow("nicolasFullName", @"poliakoff", @"poliakoff", @"poliakoff", @"poliakoff", @"poliakoff", @"");
			AddRow("nicolasDESCR", @"-", @"-", @"-", @"", @"", @"");
			AddRow("mathias", @"mathias", @"mathias", @"mathias", @"mathias", @"mathias", @"");
			AddRow("mathiasFullName", @"burrel", @"burrel", @"burrel", @"burrel", @"burrel", @"");
			AddRow("mathiasDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("julien", @"julien", @"julien", @"julien", @"julien", @"julien", @"");
			AddRow("julienFullName", @"xao", @"xao", @"xao", @"xao", @"xao", @"");
			AddRow("julienDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("matthieu", @"matthieu", @"matthieu", @"matthieu", @"matthieu", @"matthieu", @"");
			AddRow("matthieuFullName", @"ducrocq", @"ducrocq", @"ducrocq", @"ducrocq", @"ducrocq", @"");
			AddRow("matthieuDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("noemie", @"noemie", @"noémie", @"noemie", @"noemie", @"noemie", @"");
			AddRow("noemieFullName", @"n'Guyen", @"n'Guyen", @"n'Guyen", @"n'Guyen", @"n'Guyen", @"");
			AddRow("noemieDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("christophe", @"christophe", @"christophe", @"christophe", @"christophe", @"christophe", @"");
			AddRow("christopheFullName", @"m'Bala", @"m'Bala", @"m'Bala", @"m'Bala", @"m'Bala", @"");
			AddRow("christopheDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("chris", @"chris", @"chris", @"chris", @"chris", @"chris", @"");
			AddRow("chrisFullName", @"morales", @"moralès", @"morales", @"morales", @"morales", @"");
			AddRow("chrisDESCR", @"-", @"-", @"-", @"", @"", @"");
			AddRow("hiroki", @"hiroki", @"hiroki", @"hiroki", @"hiroki", @"hiroki", @"");
			AddRow("hirokiFullName", @"ishiyama", @"ishiyama", @"ishiyama", @"ishiyama", @"ishiyama", @"");
			AddRow("hirokiDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("heidi", @"heidi", @"heidi", @"heidi", @"heidi", @"heidi", @"");
			AddRow("heidiFullName", @"klinger", @"klinger", @"klinger", @"klinger", @"klinger", @"");
			AddRow("heidiDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("kiwi", @"kiwi", @"kiwi", @"kiwi", @"kiwi", @"kiwi", @"");
			AddRow("kiwiFullName", @"pepito", @"pepito", @"pepito", @"pepito", @"pepito", @"");
			AddRow("kiwiDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("wolf", @"wolf", @"loup", @"-", @"lobo", @"-", @"");
			AddRow("wolfFullName", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("wolfDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("bravo", @"bravo", @"bravo", @"bravo", @"bravo", @"bravo", @"");
			AddRow("bravoFullName", @"morgana", @"morgana", @"morgana", @"morgana", @"morgana", @"");
			AddRow("bravoDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("emilie", @"emilie", @"émilie", @"emilie", @"emilie", @"emilie", @"");
			AddRow("emilieFullName", @"leDuc", @"leDuc", @"leDuc", @"leDuc", @"leDuc", @"");
			AddRow("emilieDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("tania", @"tania", @"tania", @"tania", @"tania", @"tania", @"");
			AddRow("taniaFullName", @"grandjean", @"grandjean", @"grandjean", @"grandjean", @"grandjean", @"");
			AddRow("taniaDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("theo", @"theo", @"théo", @"theo", @"theo", @"theo", @"");
			AddRow("theoFullName", @"gauthier", @"gauthier", @"gauthier", @"gauthier", @"gauthier", @"");
			AddRow("theoDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("claire", @"claire", @"claire", @"claire", @"claire", @"claire", @"");
			AddRow("claireFullName", @"girard", @"girard", @"girard", @"girard", @"girard", @"");
			AddRow("claireDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("azra", @"azra", @"azra", @"azra", @"azra", @"azra", @"");
			AddRow("azraFullName", @"ürgüp", @"ürgüp", @"ürgüp", @"ürgüp", @"ürgüp", @"");
			AddRow("azraDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("jeanne", @"jeanne", @"jeanne", @"jeanne", @"jeanne", @"jeanne", @"");
			AddRow("jeanneFullName", @"le Bihan", @"le Bihan", @"le Bihan", @"le Bihan", @"le Bihan", @"");
			AddRow("jeanneDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			// Second entry under a key already used above. rowIDs ends up holding sandra at both
			// index 88 and index 158, and GetRow("sandra") resolves to 88. The texts on these
			// three lines are therefore not what a lookup by key yields.
			AddRow("sandra", @"sandra", @"sandra", @"sandra", @"sandra", @"sandra", @"");
			AddRow("sandraFullName", @"dialot", @"dialot", @"dialot", @"dialot", @"dialot", @"");
			AddRow("sandraDESCR", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("paul", @"paul", @"paul", @"paul", @"paul", @"paul", @"");
			AddRow("paulFullName", @"gaillard", @"gaillard", @"gaillard", @"gaillard", @"gaillard", @"");
			AddRow("bastien", @"bastien", @"bastien", @"bastien", @"bastien", @"bastien", @"");
			AddRow("bastienFullName", @"roux", @"roux", @"roux", @"roux", @"roux", @"");
			AddRow("mohamed", @"mohamed", @"mohamed", @"mohamed", @"mohamed", @"mohamed", @"");
			AddRow("mohamedFullName", @"kantaoui", @"kantaoui", @"kantaoui", @"kantaoui", @"kantaoui", @"");
			AddRow("anais", @"anais", @"anais", @"anais", @"anais", @"anais", @"");
			AddRow("anaisFullName", @"fiquet", @"fiquet", @"fiquet", @"fiquet", @"fiquet", @"");
			AddRow("patrick", @"patrick", @"patrick", @"patrick", @"patrick", @"patrick", @"");
			AddRow("patrickFullName", @"belpois", @"belpois", @"belpois", @"belpois", @"belpois", @"");
			AddRow("rosa", @"rosa", @"rosa", @"rosa", @"rosa", @"rosa", @"");
			AddRow("rosaFullName", @"grosjean", @"grosjean", @"grosjean", @"grosjean", @"grosjean", @"");
			AddRow("homelessguyOLD", @"Homeless", @"Sans-abri", @"Senzatetto", @"Vagabundo", @"Bezdomny", @"");
			AddRow("homelessguy", @"Walt", @"Walt", @"Walt", @"Walt", @"Walt", @"");
			AddRow("homelessguyFullName", @"-", @"-", @"-", @"-", @"-", @"");
			// Several keys map to identical texts, but each is still its own row. Changing the
			// wording for one key leaves the others as they are.
			AddRow("fernand", @"Policeman", @"Policier", @"Poliziotto", @"Policía", @"Policjant", @"");
			AddRow("fernandFullName", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("fabrice", @"Policeman", @"Policier", @"Poliziotto", @"Policía", @"Policjant", @"");
			AddRow("fabriceFullName", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("fredo", @"Policeman", @"Policier", @"Poliziotto", @"Policía", @"Policjant", @"");
			AddRow("fredoFullName", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("francois", @"Policeman", @"Policier", @"Poliziotto", @"Policía", @"Policjant", @"");
			AddRow("francoisFullName", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("florence", @"Policewoman", @"Policière", @"Poliziotta", @"Policía", @"Policjantka", @"");
			AddRow("florenceFullName", @"-", @"-", @"-", @"-", @"-", @"");
			AddRow("npcfemalea", @"Passerby", @"Passante", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcfemaleb", @"Passerby", @"Passante", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcfemalec", @"Passerby", @"Passante", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcfemaled", @"Passerby", @"Passante", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcfemalee", @"Passerby", @"Passante", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcfemalef", @"Passerby", @"Passante", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcfemaleg", @"Passerby", @"Passante", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcmalea", @"Passerby", @"Passante", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcmaleb", @"Passerby", @"Passant", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcmalec", @"Passerby", @"Passant", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcmaled", @"Passerby", @"Passant", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcmalee", @"Passerby", @"Passant", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcmalef", @"Passerby", @"Passant", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("npcmaleg", @"Passerby", @"Passant", @"Passante", @"Transeúnte", @"Przechodzień", @"");
			AddRow("writer", @"Writer", @"Ecrivaine", @"Scrittore", @"Escritor", @"Pisarz", @"");
			AddRow("anthea", @"Anthea", @"Anthéa", @"Anthea", @"Anthea", @"Antea", @"");
			AddRow("antheaFullName", @"Schaeffer", @"Schaeffer", @"Schaeffer", @"Schaeffer", @"Schaeffer", @"");
			AddRow("hopper", @"Hopper", @"Hopper", @"Hopper", @"Hopper", @"Hopper", @"");
			AddRow("lisa", @"Lisa", @"Lisa", @"Lisa", @"Lisa", @"Lisa", @"");
			AddRow("mib1", @"Mib1", @"Mib1", @"Mib1", @"Mib1", @"Mib1", @"");
			AddRow("manInBlack", @"Man in black", @"Homme en noir", @"Uomo in nero", @"Hombre de negro", @"Facet w czerni", @"");
			AddRow("alternurse", @"Nurse", @"Infirmière", @"Infermiera", @"Enfermera", @"Pielęgniarka", @"");
			AddRow("beckett", @"Beckett", @"Beckett", @"Beckett", @"Beckett", @"Beckett", @"");
			AddRow("gustavio", @"Gustavio", @"Gustavio", @"Gustavio", @"Gustavio", @"Gustavio", @"");
			AddRow("waldo", @"Waldo", @"Waldo", @"Waldo", @"Waldo", @"Waldo", @"");
			AddRow("waldoFullName", @"Schaeffer", @"Schaeffer", @"Schaeffer", @"Schaeffer", @"Schaeffer", @"");
			AddRow("alan", @"Alan", @"Alan", @"Alan", @"Alan", @"Alan", @"");
			AddRow("alanFullName", @"Beaugrand", @"Beaugrand", @"Beaugrand", @"Beaugrand", @"Beaugrand", @"");
			AddRow("flynn", @"Flynn", @"Flynn", @"Flynn", @"Flynn", @"Flynn", @"");
			AddRow("flynnFullName", @"Howard", @"Howard", @"Howard", @"Howard", @"Howard", @"");
			AddRow("philippe", @"Philippe", @"Philippe", @"Philippe", @"Philippe", @"Philippe", @"");
			AddRow("philippeFullName", @"Torres", @"Torres", @"Torres", @"Torres", @"Torres", @"");
			AddRow("sergei", @"Sergeï", @"Sergeï", @"Sergeï", @"Sergeï", @"Sergeï", @"");
			AddRow("sergeiFullName", @"Ludanov", @"Ludanov", @"Ludanov", @"Ludanov", @"Ludanov", @"");
			AddRow("ryan", @"Ryan", @"Ryan", @"Ryan", @"Ryan", @"Ryan", @"");
			AddRow("ryanFullName", @"Silverman", @"Silverman", @"Silverman", @"Silverman", @"Silverman", @"");
			AddRow("ludwig", @"Ludwig", @"Ludwig", @"Ludwig", @"Ludwig", @"Ludwig", @"");
			AddRow("ludwigFullName", @"Eriksen", @"Eriksen", @"Eriksen", @"Eriksen", @"Eriksen", @"");
			AddRow("pietro", @"Pietro", @"Pietro", @"Pietro", @"Pietro", @"Pietro", @"");
			AddRow("pietroFullName", @"Leone", @"Leone", @"Leone", @"Leone", @"Leone", @"");
			AddRow("enrique", @"Enrique", @"Enrique", @"Enrique", @"Enrique", @"Enrique", @"");
			AddRow("enriqueFullName", @"Quispe", @"Quispe", @"Quispe", @"Quispe", @"Quispe", @"");
			AddRow("ian", @"Ian", @"Ian", @"Ian", @"Ian", @"Ian", @"");
			AddRow("ianFullName", @"Krakowski", @"Krakowski", @"Krakowski", @"Krakowski", @"Krakowski", @"");
			AddRow("walter", @"Walter", @"Walter", @"Walter", @"Walter", @"Walter", @"");
			AddRow("walterFullName", @"Cornut", @"Cornut", @"Cornut", @"Cornut", @"Cornut", @"");
			AddRow("kaplan", @"Kaplan", @"Kaplan", @"Kaplan", @"Kaplan", @"Kaplan", @"");
			AddRow("kaplanFullName", @"Özcan", @"Özcan", @"Özcan", @"Özcan", @"Özcan", @"");
			AddRow("yves", @"Yves", @"Yves", @"Yves", @"Yves", @"Yves", @"");
			AddRow("yvesFullName", @"Müller", @"Müller", @"Müller", @"Müller", @"Müller", @"");
			AddRow("hans", @"Hans", @"Hans", @"Hans", @"Hans", @"Hans", @"");
			AddRow("hansFullName", @"Bujard", @"Bujard", @"Bujard", @"Bujard", @"Bujard", @"");
			AddRow("theboy", @"The boy", @"Le garçon", @"Il ragazzo", @"El chico", @"Chłopiec", @"");
			AddRow("vendeuse", @"Saleswoman", @"Vendeuse", @"Commessa", @"Vendedora", @"Sprzedawczyni", @"");
			AddRow("johnny", @"Johnny", @"Johnny", @"Johnny", @"Johnny", @"Johnny", @"");
			AddRow("stern", @"Stern", @"Stern", @"Stern", @"Stern", @"Stern", @"");
			AddRow("dellarobbia", @"Dellarobbia", @"Dellarobbia", @"Dellarobbia", @"Dellarobbia", @"Dellarobbia", @"");
			AddRow("dunbar", @"Dunbar", @"Dunbar", @"Dunbar", @"Dunbar", @"Dunbar", @"");
			AddRow("ishiyama", @"Ishiyama", @"Ishiyama", @"Ishiyama", @"Ishiyama", @"Ishiyama", @"");
			AddRow("hertz", @"Hertz", @"Hertz", @"Hertz", @"Hertz", @"Hertz", @"");
			AddRow("tidus", @"Tidus", @"Tidus", @"Tidus", @"Tidus", @"Tidus", @"");
			AddRow("silhouette", @"Silhouette", @"", @"", @"", @"", @"");
			// Keys with the xana_ prefix are separate rows from the bare keys further down (krabe,
			// kankrelat), and their texts differ. A caller gets the wording of whichever exact key
			// it asks for.
			AddRow("xana_sphere", @"sphere", @"sphere", @"sphere", @"sphere", @"sphere", @"");
			AddRow("xana_krabe", @"krabe", @"krabe", @"krabe", @"krabe", @"krabe", @"");
			AddRow("xana_kankrelat", @"kankrelat", @"kankrelat", @"", @"cucaracha", @"", @"");
			AddRow("xana_swarmrats", @"swarm", @"nuée", @"sciame", @"enjambre", @"swarm", @"");
			AddRow("xana_swarmcrows", @"swarm", @"nuée", @"sciame", @"enjambre", @"swarm", @"");
			AddRow("xana", @"xana", @"xana", @"xana", @"xana", @"xana", @"");
			AddRow("krabe", @"krab", @"krabe", @"krab", @"cangrejo", @"krab", @"");
			// Plural forms are stored as separate Pluriel rows rather than derived from the
			// singular. Each language's plural must be written out in full, and a language can
			// repeat the singular text, as the Italian column does here.
			AddRow("krabePluriel", @"krabs", @"krabes", @"krab", @"cangrejos", @"kraby", @"");
			AddRow("block", @"blok", @"block", @"block", @"bloque", @"blok", @"");
			AddRow("blockPluriel", @"bloks", @"blocks", @"block", @"bloques", @"bloki", @"");
			AddRow("kankrelat", @"kankrelat", @"kankrelat", @"kankrelat", @"cucaracha", @"karaluch", @"");
			AddRow("kankrelatPluriel", @"kankrelats", @"kankrelats", @"kankrelat", @"cucarachas", @"karaluchy", @"");
			AddRow("kankrelat2D", @"kankrelat", @"kankrelat", @"kankrelat", @"cucaracha", @"karaluch", @"");
			AddRow("kankrelat2DPluriel", @"kankrelats", @"kankrelats", @"kankrelat", @"cucarachas", @"karaluchy", @"");
			AddRow("cyberSpider2D", @"cyber spider", @"araignée cybernétique", @"ragno cibernetico", @"ciberaraña", @"cyber pająk", @"");
			AddRow("cyberSpider2DPluriel", @"cyber spiders", @"araignées cybernétiques", @"ragni cibernetici", @"ciberarañas", @"cyber pająk", @"");
			AddRow("spiderQueen2D", @"spider queen", @"reine araignée", @"ragno regina", @"reina araña", @"królowa pająków", @"");
			AddRow("cyberSaurien2D", @"cyber saurien", @"saurien cybernétique", @"cybersauro", @"cibersaurio", @"cyber jaszczur", @"");
			// The French text is a regular string rather than a verbatim one, so the \n escape
			// becomes a real line break inside the label. In the verbatim @"" strings used
			// elsewhere, a backslash would stay a literal character.
			AddRow("cyberSaurien2DPluriel", @"cyber sauriens", "sauriens\ncybernétiques", @"cybersauri", @"cibersaurios", @"cyber jaszczury", @"");
			AddRow("gigaSaurien2D", @"giga saurien", @"giga saurien", @"gigasauro", @"gigasaurio", @"giga jaszczur", @"");
			AddRow("gigaSaurien2DPluriel", @"giga sauriens", @"giga sauriens", @"gigasauri", @"gigasaurios", @"giga jaszczury", @"");
			// Uses the same escaped line break as above, here and in the plural entry on the next
			// line.
			AddRow("cyberScorpion2D", @"cyber scorpion", "scorpion\ncybernétique", @"scorpione cybernetico", @"ciberescorpión", @"cyber skorpion", @"");
			AddRow("cyberScorpion2DPluriel", @"cyber scorpions", "scorpions\ncybernétiques", @"scorpioni cybernetici", @"ciberescorpiones", @"cyber skorpiony", @"");
			AddRow("superScorpion2D", @"super scorpion", @"super scorpion", @"super scorpione", @"superescorpión", @"super skorpion", @"");
			AddRow("superScorpion2DPluriel", @"super scorpions", @"super scorpions", @"super scorpioni", @"superescorpiones", @"super skorpiony", @"");
			AddRow("scientist2D", @"scientist", @"scientifique", @"scienziato", @"científico", @"naukowiec", @"");
			AddRow("scientist2DPluriel", @"scientists", @"scientifiques", @"scienziati", @"científicos", @"naukowcy", @"");
			AddRow("nekrophore2D", @"nekrophorus", @"nekrophore", @"necroforo", @"nekróforo", @"nekrofor", @"");
			AddRow("nekrophore2DPluriel", @"nekrophorus", @"nekrophores", @"nekrofori", @"nekróforos", @"nekrofory", @"");
			AddRow("superNekrophore2D", @"super nekrophorus", @"super nekrophore", @"super necroforo", @"super nekróforo", @"super nekrofor", @"");
			AddRow("superNekrophore2DPluriel", @"super nekrophorus", @"super nekrophores", @"super nekrofori", @"super nekróforos", @"super nekrofory", @"");
			AddRow("orb2D", @"orb", @"orbe", @"sfera", @"orbe", @"kula", @"");
			AddRow("orb2DPluriel", @"orbs", @"orbes", @"sfere", @"orbes", @"kule", @"");
			AddRow("megaOrb2D", @"mega orb", @"mega orb", @"mega sfera", @"mega orbe", @"mega kula", @"");
			AddRow("mech2D", @"mech", @"mech", @"mech", @"robot", @"mech", @"");
			AddRow("mech2DPluriel", @"mechs", @"mechs", @"mech", @"robots", @"mechy", @"");
			AddRow("megaMech2D", @"megaMech", @"mega mech", @"mega mech", @"mega robot", @"megaMech", @"");
			AddRow("frolion", @"hornet", @"frolion", @"hornet", @"avispa", @"szerszeń", @"");
			AddRow("frolionPluriel", @"hornets", @"frolions", @"hornet", @"avispas", @"szerszenie", @"");
			AddRow("tarentule", @"tarantula", @"tarentule", @"tarantula", @"tarántula", @"tarantula", @"");
			AddRow("tarentulePluriel", @"tarantulas", @"tarentules", @"tarantule", @"tarántulas", @"tarantule", @"");
			AddRow("megatank", @"megatank", @"mégatank", @"megatank", @"megatanque", @"megaczołg", @"");
			AddRow("megatankPluriel", @"megatanks", @"mégatanks", @"megatank", @"megatanques", @"megaczołgi", @"");
			AddRow("gardien", @"guardian", @"gardien", @"guardiano", @"guardián", @"strażnik", @"");
			AddRow("meduse", @"scyphozoa", @"méduse", @"scyphozoa", @"scyphozoa", @"scyfozoa", @"");
			AddRow("manta", @"manta", @"manta", @"manta", @"manta", @"manta", @"");
			AddRow("mantaPluriel", @"mantas", @"mantas", @"mante", @"mantas", @"manty", @"");
			AddRow("mantaBlack", @"black manta", @"manta noire", @"manta nera", @"manta negra", @"czarna manta", @"");
			AddRow("tarentuleBlack", @"black tarentula", @"tarentule noir", @"tarantula nera", @"tarántula negra", @"czarna tarantula", @"");
			AddRow("blockBlack", @"black block", @"block noir", @"block nero", @"bloque negro", @"czarny blok", @"");
			AddRow("krabeBlack", @"black krab", @"krabe noir", @"krab nero", @"cangrejo negro", @"czarny krab", @"");
			AddRow("frolionDuoBlack", @"black hornet (duo)", @"frolion noirs (duo)", @"hornet nero (duo)", @"avispas negras (dúo)", @"czarny szerszeń (duet)", @"");
			AddRow("rampant", @"creeper", @"rampant", @"creeper", @"gusano", @"pełzacz", @"");
			AddRow("rampantPluriel", @"creepers", @"rampants", @"creeper", @"gusanos", @"pełzacze", @"");
			AddRow("kolosse", @"kolossus", @"kolosse", @"kolosso", @"koloso", @"kolos", @"");
			AddRow("kolosseBras", @"kolossus arm", @"bras du kolosse", @"braccio del kolosso", @"brazo del koloso", @"ramię kolosa", @"");
			AddRow("kalamar", @"kalamar", @"kalamar", @"kalamar", @"kalamar", @"kalmar", @"");
			AddRow("kongre", @"kongre", @"kongre", @"kongre", @"kongrio", @"konger", @"");
			AddRow("rekin", @"shark", @"rekin", @"shark", @"tiburón", @"rekin", @"");
			AddRow("polymorphe", @"polymorph", @"polymorphe", @"poliforme", @"polimorfo", @"polimorf", @"");
			AddRow("clone_polymorphe", @"polymorphic clone", @"clone polymorphe", @"clone poliforme", @"clon polimórfico", @"klon polimorficzny", @"");
			AddRow("clone_polymorphePluriel", @"polymorphic clones", @"clones polymorphe", @"cloni poliformi", @"clones polimórficos", @"klony polimorficzne", @"");
			AddRow("clone", @"clone", @"clone", @"clone", @"clon", @"klon", @"");
			AddRow("clone_aelita", @"aelita's clone", @"clone d'aelita", @"clone di aelita", @"clon de aelita", @"klon aelity", @"");
			AddRow("clone_odd", @"odd's clone", @"clone d'odd", @"clone di odd", @"clon de odd", @"klon odda", @"");
			AddRow("clone_ulrich", @"ulrich's clone", @"clone d'ulrich", @"clone di ulrich", @"clon de ulrich", @"klon urlicha", @"");
			AddRow("clone_yumi", @"yumi's clone", @"clone de yumi", @"clone di yumi", @"clon de yumi", @"klon yumi", @"");
			AddRow("clone_william", @"william's clone", @"clone de william", @"clone di william", @"clon de william", @"klon williama", @"");
			AddRow("oktopus", @"oktopus", @"oktopus", @"", @"oktopus", @"", @"");
			AddRow("manta_franz", @"franz's manta", @"manta de franz", @"manta di franz hopper", @"manta de franz hopper", @"manta franza", @"");
			AddRow("rampant_franz", @"franz's creeper", @"rampant de franz", @"creeper di franz hopper", @"gusano de franz hopper", @"pełzacz franza", @"");
			AddRow("lgXana", @"xanafiedLw", @"lgXanatifié", @"GLXanificato", @"GLXanificado", @"zxanafikowanyWL", @"");
			AddRow("lgXanaPluriel", @"xanafiedLw", @"lgXanatifiés", @"GLXanificati", @"GLXanificados", @"zxanafikowaniWL", @"");
		}
		/// <summary>
		/// Gets the <see cref="Row"/> with the given string. Equals doing Characters.Instance.Rows[Characters.Instance.rowIDs.IndexOf("in_string")].
		/// </summary>
		/// <returns>The row.</returns>
		/// <param name="in_RowString">In string.</param>
		public Row GetRow(string in_RowString){
			// Stays null on the miss path, and that null is the value callers receive for an
			// unknown key.
			Row row = null;
			// Contains compares with default string equality, so matching is exact and
			// case-sensitive: "aelita" is found, "Aelita" is not. A null key never matches a
			// stored ID and takes this branch too. This scan and the IndexOf below each walk the
			// list from the start, so one lookup can cost two passes over all 321 keys.
			if (!rowIDs.Contains(in_RowString)) {
				// Logs to the Unity console instead of throwing, so execution continues and the
				// caller must check for null. A null key prints as empty quotes, because string
				// concatenation treats null as empty.
				Debug.LogError ("\"" + in_RowString + "\" is not a member of the \"Characters\" IDs enumeration.");
				return row;
			}

			// IndexOf returns the first position holding the key, and Rows shares that position.
			// For example, "aelita" is the thirteenth AddRow call, so IndexOf gives 12 and
			// Rows[12] is the row built from the aelita line. If Rows were shorter than rowIDs at
			// that position, the indexer would throw ArgumentOutOfRangeException.
			row = Rows [rowIDs.IndexOf (in_RowString)];
			return row;
		}
		/// <summary>
		/// Appends to both lists in the same call, which is what keeps rowIDs[i] and Rows[i]
		/// describing the same entry. It does not check for an existing key, so adding a key twice
		/// stores both rows while GetRow only ever returns the first. The ID is both stored in the
		/// key list and passed into the Row.
		/// </summary>
		public void AddRow (string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			// The key goes in first, so if constructing the Row below throws, the key list is left
			// one entry longer than Rows.
			rowIDs.Add (ID);
			Rows.Add ( new Row(ID, en, fr, it, es, pl, pt) );
		}
		/// <summary>
		/// Empties both lists together so they stay the same length. Afterwards every GetRow call
		/// logs an error and returns null until rows are added again. The constructor does not run
		/// a second time, so the original texts do not come back on their own.
		/// </summary>
		public void ClearRows ()
		{
			rowIDs.Clear ();
			Rows.Clear ();
		}
		/// <summary>
		/// The only way to reach the table. The first read triggers NestedDB's initialization, and
		/// with it the private constructor that fills all rows; every later read returns that same
		/// object.
		/// </summary>
		public static Characters Instance {
			get { return NestedDB.instance; }
		}
		#endregion
	}
}
