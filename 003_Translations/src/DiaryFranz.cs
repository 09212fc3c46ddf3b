/*
 * Holds a fixed table of multilingual text rows, each keyed by a string ID, and serves them
 * through one shared instance. The constructor fills two parallel lists through AddRow: one of IDs
 * and one of Row objects, so position i in the ID list names the Row at position i. GetRow finds
 * an ID's position in the ID list and returns the Row at that same position. When the ID is
 * absent, it logs a Unity error and returns null. The instance is built once by a nested holder's
 * static initializer before the first read of Instance returns, so the whole table is present
 * before any caller can look a row up. ClearRows empties both lists together.
 */
using System;
using System.Collections.Generic;

namespace Translations
{
    /// <summary>
    /// The parameterless constructor has no access modifier, so it is private, and Instance is the
    /// only way to reach an object of this class. Every row is added inside that constructor, and
    /// it runs once per process.
    /// </summary>
    public sealed class DiaryFranz : DB
    {
	     			

		/// <summary>
		/// This is a plain get/set over _rowIDs with no copy or check. Assigning a new list here
		/// replaces the list that GetRow searches and AddRow appends to, but Rows stays as it was.
		/// The two lists must be kept the same length and order, or GetRow will return a row that
		/// belongs to a different ID.
		/// </summary>
		public List<string> rowIDs
		{
			get
			{
				return this._rowIDs;
			}
			set
			{
				this._rowIDs = value;
			}
		}

		/// <summary>
		/// This list is index-aligned with _rowIDs. AddRow and ClearRows change both lists
		/// together, and GetRow reads this list only at a position found in the ID list.
		/// </summary>
		public List<Row> Rows = new List<Row>();
		/// <summary>
		/// This is the backing list for rowIDs and is public as well, so writing through either
		/// name changes the same list the lookup depends on.
		/// </summary>
		public List<string> _rowIDs = new List<string>();

		// Constructors
        		 
		DiaryFranz()
		{						
			
		// Each call appends one entry, so this row lands at index 0 of both lists and later rows
		// follow in call order. The four rows starting here take indices 0 to 3. The six text
		// arguments match AddRow's parameters en, fr, it, es, pl and pt in that order. The strings
		// are passed through as written, including the bracketed prefix and the \n line breaks.
		AddRow("ICanHelpYou_franz_001", "[HIDENAME]I ca...can...helpyu...I want to to get in ...touchwith\nou now now... ko am I fra... ho I am lyoko...", "[HIDENAME]Je p..aid..euxze...Je veux rtcatn... vous...maintenant...\nfra hop ...neuom... aider... lyoko createur...lyoko", "[HIDENAME]Po...posso...aiutart...Voglio entrare in ...contatto con\ne ora ora... ko sono fra... sono lyoko...", "[HIDENAME]Pue...pdo...yudrte fr...qiro Lyk pnerm e cotto cotio\nahra hpe sy raz nac opr so l rdor e loo...", "[HIDENAME]J ac...hcę...wampo...Chcę się z wami t ...erazskont ak tow ac...\nja jes em fra... ho jes w lyoko...", "");
		
		AddRow("ICanHelpYou_franz_002", "[HIDENAME]I can help you...get in...with...ko am I ...now...\nam now... can... I help can... you anz am lyoko.", "[HIDENAME]Je fra..euxze...Vous aider rtcatn... franz_..lyoko...\nfra hop ...createur aider... lyoko.", "[HIDENAME]Io posso aiutarti...entrare in...con...ko sono ...ora...\nora sono... posso... posso aiutarti... tu anz sono lyoko.", "[HIDENAME]Puedo...drtae... en quior permeno cotgoin caoncto aroha...\nfrzna hpoepr syo... le ed caerodr syo lokyo.", "[HIDENAME]Mogę wam pomóc...wejść do...z...ko jestem Ja...teraz...\nteraz... mogę... pomóc... wam anz w lyoko.", "");
		
		AddRow("ICanHelpYou_franz_003", "[HIDENAME]I can help you, I want to get in touch with you now! ", "[HIDENAME]Je peux vous aider, je veux rentrer en contact avec vous maintenant!", "[HIDENAME]Posso aiutarti! Voglio entrare in contatto con te, adesso!", "[HIDENAME]Puedo ayudarte, ¡quiero ponerme en contacto contigo ahora! ", "[HIDENAME]Mogę wam pomóc, chcę się z wami teraz skontaktować!", "");
		
		AddRow("ICanHelpYou_franz_004", "I'm Franz Hopper! I'm the creator of Lyoko!", "Je suis Franz Hopper! Je suis le créateur de Lyoko!", "Sono Franz Hopper! Il creatore di Lyoko!", "¡Soy Franz Hopper! ¡Soy el creador de Lyoko!", "Jestem Franz Hopper! Jestem twórcą Lyoko!", "");
		
		// From here on, many columns hold "-" or an empty string instead of text. AddRow stores
		// these exactly as given, and nothing in this class substitutes another column's text for
		// them. Any fallback therefore depends on Row or its callers. This is the fifth row added,
		// at index 4.
		AddRow("day0002_franz_001", "June 6, 1994....Day 2? ", "-", "", "-", "-", "");
		
		AddRow("day0002_franz_002", "This... this defies imagination!", "-", "", "-", "-", "");
		
		AddRow("day0002_franz_003", "Even the neural headset was nothing compared to this! ", "-", "", "-", "-", "");
		
		AddRow("day0002_franz_004", "From now on, I’ll record everything... everything that ever happens or ever will.", "-", "", "-", "-", "");
		
		AddRow("day0003_franz_001", "June 6, 1994, day 3.", "-", "", "-", "-", "");
		
		AddRow("day0003_franz_002", "I should start with a simple question.", "-", "", "-", "", "");
		
		AddRow("day0003_franz_003", "Who Am I ?", "-", "", "-", "", "");
		
		AddRow("day0003_franz_004", "Does that mean where I’m from ?...", "-", "", "-", "", "");
		
		AddRow("day0003_franz_005", "What I’ve done?... What I do?...", "-", "", "-", "", "");
		
		AddRow("day0003_franz_006", "What I dream?... What I...fear ?...", "-", "", "-", "", "");
		
		AddRow("day0003_franz_007", "Who I love?... Who I lost?...", "-", "", "-", "", "");
		
		AddRow("day0003_franz_008", "Who...am I ?", "-", "", "-", "", "");
		
		AddRow("day0003_franz_009", "I think I am the sum of my changes. ", "-", "", "-", "", "");
		
		AddRow("day0003_franz_010", "I...am, Franz Hopper.", "-", "", "-", "", "");
		
		AddRow("day0003_franz_011", "But before that,\nI was Waldo Schaeffer.", "-", "", "-", "", "");
		
		AddRow("day0011_franz_001", "June 6, 1994, day 11.", "-", "", "-", "-", "");
		
		AddRow("day0011_franz_002", "I was brilliant, but not made for theoretical research.", "-", "", "-", "", "");
		
		AddRow("day0011_franz_003", "So I followed my mother’s steps,", "-", "", "-", "", "");
		
		AddRow("day0011_franz_004", "I got hired in the army which gave me the opportunity to leave France and travel around the world.", "-", "", "-", "", "");
		
		AddRow("day0012_franz_001", "June 6, 1994, day 12.", "-", "", "-", "-", "");
		
		AddRow("day0035_franz_001", "June 6, 1994, day 35.", "-", "", "-", "-", "");
		
		AddRow("day0067_franz_001", "June 6th, 1994, day 67.", "-", "-", "-", "-", "");
		
		AddRow("day0067_franz_002", "Project Carthage was a military program used to block enemy communications", "-", "-", "-", "-", "");
		
		AddRow("day0067_franz_003", "...destined to become the next tool in what they called the ‘digital war’ to come.", "-", "-", "-", "-", "");
		
		AddRow("day0067_franz_004", "It was far from the digital heaven of knowledge that I dreamed about.", "-", "-", "-", "-", "");
		
		AddRow("day0068_franz_001", "June 6th, 1994, day 68.", "-", "", "-", "-", "");
		
		AddRow("day0080_franz_001", "June 6th, 1994, day 80.", "-", "", "-", "-", "");
		
		AddRow("day0081_franz_001", "June 6th, 1994, day 81.", "-", "", "-", "-", "");
		
		AddRow("day0085_franz_001", "June 6th, 1994, day 85.", "-", "", "-", "-", "");
		
		AddRow("day0090_franz_001", "June 6th, 1994, day 90.", "-", "", "-", "-", "");
		
		AddRow("day0104_franz_001", "June 6th, 1994, day 104.", "-", "", "-", "-", "");
		
		AddRow("day0106_franz_001", "June 6th, 1994, day 106.", "-", "", "-", "-", "");
		
		AddRow("day0200_franz_001", "June 6th, 1994, day 200.", "6 Juin 1994, jour 200.", "6 Giugno 1994, giorno 200.", "6 de junio de 1994, día 200.", "6 czerwca, 1994, dzień 200.", "");
		
		AddRow("day0200_franz_002", "Simone wasn’t there anymore and...", "Simone était déjà partie quand...", "Simona non c'era più e...", "Simone ya no estaba allí cuando...", "Simone już tu nie było i...", "");
		
		AddRow("day0200_franz_003", "June 6th 1994 arrived...", "le 6 Juin 1994 arriva...", "Arrivò il 6 Giugno 1994...", "el 6 de junio de 1994 llegó...", "Nadszedł 6 czerwca 1994 roku...", "");
		
		AddRow("day0200_franz_004", "That day...The day my enemies found us,\nAelita and I. ", "Ce jour... Le jour où mes ennemis nous ont retrouvés,\nAelita et moi.", "Il giorno...Il giorno in cui i miei nemici ci hanno trovato,\nAelita e io. ", "Aquel día... El día que mis enemigos nos encontraron,\na Aelita y a mí.", "Ten dzień... Dzień, w którym znaleźli nas moi wrogowie,\nAelitę i mnie.", "");
		
		AddRow("day0205_franz_001", "June 6th, 1994, day 205.", "-", "", "-", "", "");
		
		AddRow("day0205_franz_002", "Aelita was shot. This was bad, really bad.", "-", "", "-", "", "");
		
		AddRow("day0205_franz_003", "I thought she was dead.", "-", "", "-", "", "");
		
		AddRow("day0205_franz_004", "I wanted to destroy the supercomputer,\nand destroy all evidence of my activities.", "-", "", "-", "", "");
		
		AddRow("day0205_franz_005", "That’s when I discovered one of its fascinating properties... returning to the past.", "-", "", "-", "", "");
		
		AddRow("day0205_franz_006", "It gave me all the time I could possibly need to perfect my great project.", "-", "", "-", "", "");
		
		AddRow("day0205_franz_007", "The only thing that would allow me to escape my enemies. ", "-", "", "-", "", "");
		
		AddRow("day0205_franz_008", "I...I think that’s it...I’ve told everything I could...", "-", "", "-", "", "");
		
		AddRow("day0205_franz_009", "Time to catch up with what’s happening now.", "-", "", "-", "", "");
		
		AddRow("day0206_franz_001", "June 6th, 1994, day 206.", "6 Juin 1994, jour 206.", "6 Giugno, 1994, giorno 206.", "6 de junio de 1994, día 206.", "6 czerwca, 1994, dzień 206.", "");
		
		AddRow("day0206_franz_002", "The return to the past program has proved to be very useful.", "Le programme du retour vers le passé s'est vite avéré être indispensable.", "Il ritorno al passato si è dimostrato molto utile. ", "El programa de vuelta al pasado ha resultado ser muy útil.", "Program powrotu do przeszłości okazał się być bardzo przydatny.", "");
		
		AddRow("day0206_franz_003", "I can go back for 24 hours each day, each time, and make progress on Lyoko and Xana.", "Je peux retourner 24 heures dans le passé, chaque jour, chaque fois, tout en faisant des progrès sur Lyoko et Xana.", "Posso tornare indietro di 24 ore ogni giorno, ogni volta, e fare progressi su Lyoko e Xana.", "Puedo retroceder 24 horas cada día, cada vez y hacer progresos en Lyoko y en X.A.N.A.", "Mogę cofać się o 24 godziny każdego dnia, za każdym razem. I rozwijać Lyoko oraz Xanę.", "");
		
		AddRow("day0206_franz_004", "And the supercomputer seems to get more powerful every time.", "Et le supercalculateur semble gagner de la puissance à chaque fois.", "E il Supercomputer sembra acquisire più potere ogni volta.", "Y el superordenador parece hacerse más poderoso cada vez.", "I Superkomputer wydaje się\u00A0stawać za każdym razem coraz potężniejszy.", "");
		
		AddRow("day0300_franz_001", "June 6th, 1994, day 300.", "-", "-", "-", "-", "");
		
		AddRow("day0326_franz_001", "June 6th, 1994, day 326.", "-", "-", "-", "-", "");
		
		AddRow("day0327_franz_001", "June 6th, 1994, day 327.", "-", "-", "-", "-", "");
		
		// Only the first text column has content here, and the other five are empty strings. The
		// row is still added and can be found by its ID like any other.
		AddRow("day0609_franz_001", "June 6th, 1994, day 609.", "", "", "", "", "");
		
		AddRow("day0620_franz_001", "June 6th, 1994, day 620.", "-", "-", "-", "-", "");
		
		AddRow("day0639_franz_001", "June 6th, 1994, day 639.", "-", "-", "-", "-", "");
		
		AddRow("day0639_franz_002", "The new prototype of Xana is collecting data from the military services", "-", "-", "-", "-", "");
		
		AddRow("day0639_franz_003", "to seek and destroy project Carthage, but also, anything related to it", "-", "-", "-", "-", "");
		
		AddRow("day0639_franz_004", "On latest report, he was indexing the people that worked on the project -including me- as a list of ‘potential obstacles’.", "-", "-", "-", "-", "");
		
		AddRow("day0639_franz_005", "I have to be careful about his emerging behaviours.", "-", "-", "-", "-", "");
		
		AddRow("day0779_franz_001", "June 6th, 1994, day 779.", "6 Juin 1994, jour 779.", "6 Giugno, 1994, giorno 779.", "6 de junio de 1994, día 779.", "6 czerwca 1994, dzień 779.", "");
		
		AddRow("day0779_franz_002", "Xana and Lyoko are ready...\nAfter so many sacrifices, they're both...ready.", "Xana et Lyoko sont prêts...\nAprès tant de sacrifices, ils sont tous les deux...prêts.", "Xana e Lyoko sono pronti...\nDopo così tanti sacrifici, sono entrambi...pronti. ", "X.A.N.A. y Lyoko están listos...\nDespués de tantos sacrificios, están los dos... listos.", "Xana i Lyoko są gotowe...\nPo tak wielu wyrzeczeniach, oba są...gotowe.", "");
		
		AddRow("day0930_franz_001", "June 6th, 1994, day 930.", "6 Juin 1994, jour 930.", "6 Giugno 1994, giorno 930.", "6 de junio de 1994, día 930.", "6 czerwca 1994, dzień 930.", "");
		
		AddRow("day0930_franz_002", "Oooh... Will I ever finish?", "Oooh... Est-ce qu'un jour j'en aurais fini ?", "Oooh... Riuscirò mai a finire? ", "Oooh...¿Acabaré alguna vez?", "Oooh...Czy kiedykolwiek skończę?", "");
		
		AddRow("day0937_franz_001", "June 6th, 1994, day 937.", "-", "-", "-", "-", "");
		
		AddRow("day0937_franz_002", "-", "", "", "", "", "");
		
		AddRow("day0942_franz_001", "June 6th, 1994, day 942.", "-", "-", "-", "-", "");
		
		AddRow("day0942_franz_002", "-", "", "", "", "", "");
		
		AddRow("day0980_franz_001", "June 6th, 1994, day 980.", "-", "-", "-", "-", "");
		
		AddRow("day0980_franz_002", "-", "", "", "", "", "");
		
		AddRow("day0982_franz_001", "June 6th, 1994, day 982.", "-", "-", "-", "-", "");
		
		AddRow("day0982_franz_002", "-", "", "", "", "", "");
		
		AddRow("day1080_franz_001", "June 6th, 1994, day 1080.", "-", "-", "-", "-", "");
		
		AddRow("day1080_franz_002", "-", "", "-", "", "", "");
		
		AddRow("day1085_franz_001", "June 6th, 1994, day 1085.", "-", "-", "-", "-", "");
		
		AddRow("day1085_franz_002", "-", "-", "-", "-", "-", "");
		
		AddRow("day1086_franz_001", "June 6th, 1994, day 1086.", "-", "-", "-", "-", "");
		
		AddRow("day1086_franz_002", "-", "", "", "", "", "");
		
		AddRow("day1092_franz_001", "June 6th, 1994, day 1092.", "-", "-", "-", "-", "");
		
		AddRow("day1092_franz_002", "-", "", "", "", "", "");
		
		AddRow("day1203_franz_001", "June 6th, 1994, day 1203.", "-", "-", "-", "-", "");
		
		AddRow("day1203_franz_002", "-", "-", "-", "-", "-", "");
		
		AddRow("day1265_franz_001", "June 6th, 1994, day 1256.", "6 Juin 1994, jour 1256.", "6 Giugno, 1994, giorno 1256.", "6 de junio de 1994, día 1256.", "6 czerwca 1994, dzień 1256.", "");
		
		AddRow("day1265_franz_002", "Someone's watching me. Someone wants to get rid of me.\n...How could I fail every single time otherwise?", "Quelqu'un m'espionne. Quelqu'un qui veut m'éliminer...\n...Comment pourrais-je échouer à chaque fois autrement?", "Qualcuno mi sta spiando. Qualcuno vuole sbarazzarsi di me.\n...Come potrei fallire ogni volta altrimenti?", "Alguien me vigila. Alguien quiere librarse de mí.\n...¿Cómo puedo fallar siempre si no fuera así?", "Ktoś mnie obserwuje. Ten ktoś chce się mnie pozbyć.\n...Jak w innym wypadku mógłbym za każdym razem odnosić\u00A0porażkę?", "");
		
		AddRow("day1265_franz_003", "...No...no I have to stay put.", "...Non...non je dois rester concentré.", "...No...no. Devo rimanere concentrato.", "...No...no, me tengo que mantener concentrado.", "...Nie...nie. Nie mogę dać się\u00A0rozproszyć.", "");
		
		AddRow("day1265_franz_004", "It’s only my 180th attempt, I can still try again.", "Ce n'est que ma 180e tentative, je peux encore ré-essayer.", "È soltanto il mio 180esimo tentativo, posso provarci ancora.", "Tan sólo es mi 180º intento, aún puedo probar otra vez.", "To dopiero moje 180 podejście, ciągle mogę próbować.", "");
		
		AddRow("day1800_franz_001", "-", "-", "-", "-", "-", "");
		
		AddRow("day1800_franz_002", "-", "-", "-", "-", "-", "");
		
		AddRow("day2546_franz_001", "June 6th, 1994, day 2546.", "6 Juin 1994, jour 2546.", "6 Giugno 1994, giorno 2546.", "6 de junio de 1994, día 2546.", "6 czerwca 1994, dzień 2546.", "");
		
		AddRow("day2546_franz_002", "The scanners and virtualization programs are ready.", "Les scanners et les programmes de virtualisation sont prêts.", "Gli scanner e i programmi di virtualizzazione sono pronti.", "Los escáneres y los programas de virtualización están listos.", "Skanery i programy wirtualizujące są gotowe.", "");
		
		AddRow("day2546_franz_003", "In a few hours, I will go, to Lyoko with Aelita.", "D'ici quelques heures, je m'en irai sur Lyoko avec Aelita. ", "Fra poche ore, andrò a Lyoko con Aelita.", "En unas pocas horas, me iré a Lyoko con Aelita.", "Za parę godzin, pójdę do Lyoko z Aelitą.", "");
		
		AddRow("day2546_franz_004", "Just like me, Aelita will hold the keys to Lyoko...", "Tout comme moi, Aelita détiendra les clefs de Lyoko...", "Proprio come me, Aelita terrà le chiavi di Lyoko...", "Al igual que yo, Aelita tendrá la llave de Lyoko...", "Tak jak ja, Aelita będzie posiadała klucze do Lyoko...", "");
		
		AddRow("day2546_franz_005", "Together, we will be the absolute masters,", "Ensemble, nous en serons les maîtres absolus,", "Insieme saremo i padroni assoluti,", "Juntos, seremos los dueños absolutos.", "Razem, będziemy władcami absolutnymi,", "");
		
		AddRow("day2546_franz_006", "we will live together...Forever.", "et nous pourrons y vivre elle et moi...à tout jamais.", "vivremo insieme...per sempre.", "¡Viviremos juntos!... para siempre", "będziemy żyć razem...Wiecznie.", "");
		
		AddRow("day4500_franz_001", "April 13th 2010.", "13 avril... 2010.", "13 Aprile, 2010", "13 de abril de 2010.", "13 kwietnia 2010", "");
		
		AddRow("day4500_franz_002", "I am an anomaly...", "Je suis une anomalie...", "Io sono un'anomalia...", "Soy una anomalía...", "Ja, jestem anomalią...", "");
		
		AddRow("day4500_franz_003", "...a glitch, in the fabric of reality.", "... un accroc, dans le tissu même de cette réalité.", "...una falla, nella fabbrica della realtà.", "...un fallo, en el tejido de la realidad.", "...błędem, w strukturze rzeczywistości.", "");
		
		// The \" escapes put literal double-quote characters into the stored English and Spanish
		// text. The other columns use single quotes, which need no escape.
		AddRow("day4500_franz_004", "This \"alternate\" reality,\nwhatever you call it.", "Cette réalité... 'alternative',\nquelque soit la manière dont tu l'appelles.", "Questa realtà 'alternativa', in qualsiasi modo la si chiami", "Esta realidad \"alternativa\",\no como quiera que la llames.", "Ta \"alternatywna\" rzeczywistość,\njakkolwiek chcesz ją sobie nazywać", "");
		
		AddRow("day4500_franz_005", "This...'parallel world'.", " Ce... ce 'monde parallèle'...", "Questo...'mondo parallelo'.", "Este... \"mundo paralelo\".", "Ten... 'równoległy świat'", "");
		
		// The trailing \n sequences are part of the stored string, so the English value ends with
		// three line breaks and the French value with one.
		AddRow("day4500_franz_006", "Mmh, that’s funny.\nThat’s one of the ways I used to think about Lyoko...\n\n\n", "Mmh, c'est amusant...\nC'est l'une des façons dont je considérais Lyoko...\n", "Hmm...quanto è ironico.\nUna volta ero abituato a riferirmi a Lyoko con simili appellativi...", "Mmm... es divertido.\nEsa es una de las formas de las que solía pensar en Lyoko...", "Mmh, czy to nie zabawne?\nTo jeden ze sposobów, w jaki myślałem o Lyoko...", "");
		
		AddRow("day4500_franz_007", "A parallel world...", "Un monde parallèle.", "Un mondo parallelo...", "Un mundo paralelo...", "Równoległy świat...", "");
		
		AddRow("day4500_franz_008", "But... I know...\nI'm still... dead.", "Et pourtant... Je le sais...\nJe suis toujours... mort.", "Ma...lo so...\nsono ancora...morto.", "Pero... lo sé...\naún estoy... muerto.", "Ale... Wiem...\nŻe nadal jestem... martwy.", "");
		}
		
		/// <summary>
		/// The match is exact and case-sensitive, because List&lt;string&gt;.Contains and IndexOf
		/// use default string equality. For example, "day0002_franz_001" was the fifth ID added, so
		/// IndexOf returns 4 and Rows[4] comes back. If an ID were added twice, IndexOf reports the
		/// first position, so the earliest row would win. A null argument matches no stored ID, so
		/// it takes the error branch.
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			
			// This starts as null so the miss path can return it unchanged. Callers must therefore
			// check the result for null before using it.
			Row foundRow = null;

			// Contains and IndexOf each scan the list from the start, so a hit costs two linear
			// passes over the IDs. A miss costs one pass.
			if (!rowIDs.Contains(in_RowString))
			{
				// Unity's Debug.LogError only writes to the log and does not throw, so execution
				// continues to the return below. The ID is wrapped in quotes in the message so
				// that an empty or whitespace-only ID still shows up in the log.
				UnityEngine.Debug.LogError("\"" + in_RowString + "\"" + " is not a member of the \"DiaryFranz\" IDs enumeration.");
				return foundRow;
			}
			
			// This relies on the two lists being aligned. If Rows were shorter than the ID list,
			// an index past its end would throw ArgumentOutOfRangeException here instead of
			// returning null.
			foundRow = Rows[rowIDs.IndexOf(in_RowString)];
			return foundRow;
		}
		
		/// <summary>
		/// This appends without checking for duplicate or null IDs, and both lists grow by exactly
		/// one entry per call. Because the method is public, code holding Instance can extend the
		/// table after construction, and the new rows become reachable through GetRow straight
		/// away.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
 			// The ID goes in before the Row is built. If the Row constructor threw, the ID list
 			// would be one entry longer than Rows, and that ID would map past the end of Rows.
 			rowIDs.Add (ID);
 			// The same ID is passed into the Row as well, so each row is built with its own key
 			// alongside its six text values.
 			Rows.Add (new Row (ID, en, fr, it, es, pl, pt));
		}
		
		/// <summary>
		/// Both lists are cleared together, which keeps them aligned at length zero. After this,
		/// every GetRow call logs an error and returns null until rows are added again through
		/// AddRow. The constructor does not run a second time to refill them.
		/// </summary>
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}
			
        /// <summary>
        /// Every read returns the same object held by NestedDB. Changes made through AddRow or
        /// ClearRows are therefore seen by all callers for the rest of the run.
        /// </summary>
        public static DiaryFranz Instance
        {
            get
            {
                return NestedDB.instance;
            }
        }

        /// <summary>
        /// As a nested class, this holder can call DiaryFranz's private constructor. Its static
        /// field is set by its type initializer, which the runtime runs once, so only one
        /// DiaryFranz is ever built.
        /// </summary>
        class NestedDB
        {
            /// <summary>
            /// If the constructor threw, the runtime would wrap the failure in a
            /// TypeInitializationException. Every later read of Instance would then throw that same
            /// exception rather than retry.
            /// </summary>
            internal static readonly DiaryFranz instance = new DiaryFranz();
        }
    }
}
