/*
 * Builds a fixed, in-memory table of text rows keyed by string IDs, with five filled text columns
 * per row and an empty sixth. The private constructor fills two parallel public lists, _rowIDs
 * (exposed as rowIDs) and Rows, through AddRow in a fixed order. Position i in one list therefore
 * always describes the same entry as position i in the other. GetRow finds an ID's position in
 * rowIDs and uses that position to index Rows; an unknown ID is reported through Unity's
 * Debug.LogError and yields null. The single shared instance is created on the first read of
 * Instance through the NestedDB holder, and ClearRows empties both lists together.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
    /// <summary>
    /// Sealed, and its only constructor is private, so code outside the class cannot create a
    /// second table. Inside the class the one call to that constructor is NestedDB's field
    /// initializer, which makes Instance the route by which every caller reaches the same rows and
    /// the same two lists.
    /// </summary>
    public sealed class Ch08 : DB
    {
        /// <summary>
        /// Exposes the same list object as _rowIDs, and the setter swaps in a new list without
        /// touching Rows. GetRow pairs the position of an ID in this list with the same position in
        /// Rows. A list assigned here must therefore hold the IDs in exactly the order of the
        /// existing Rows; otherwise later lookups return another entry's Row, or an index outside
        /// Rows throws.
        /// </summary>
        public List<string> rowIDs { get => _rowIDs ; set => _rowIDs = value;}
        /// <summary>
        /// Public and mutable, where entry i belongs to the ID at position i of _rowIDs. Field
        /// initializers run before the constructor body, which is why the AddRow calls there find a
        /// list to append to instead of null.
        /// </summary>
        public List<Row> Rows = new List<Row>();
        /// <summary>
        /// Backing list for rowIDs, and itself public, so writes through either name land in one
        /// list. Within this class it grows only through AddRow, one ID per Row, which keeps its
        /// Count equal to Rows.Count.
        /// </summary>
        public List<string> _rowIDs = new List<string>();

        /// <summary>
        /// Fills the table once with 433 AddRow calls, and their order fixes every index: the nth
        /// call lands at position n−1 in both lists. Each call passes seven strings: the ID, then
        /// en, fr, it, es, pl and pt in the order AddRow declares them, and pt is an empty string
        /// in every call here. This body runs inside NestedDB's type initialisation. An exception
        /// thrown here would therefore reach callers of Instance as a TypeInitializationException,
        /// and the runtime would not run the constructor again.
        /// </summary>
        private Ch08()
        {
            // First call, so this ID sits at index 0 of rowIDs and its Row at index 0 of Rows.
            // GetRow("introInfirmarySus_yolande_001") matches on the first comparison of Contains
            // and returns Rows[0]. Each \n is a C# escape that stores a real line-feed character,
            // and AddRow keeps the text exactly as written.
            AddRow("introInfirmarySus_yolande_001","Last week, during our school trip,\nyou and some of your classmates disappeared."
, "La semaine dernière, durant notre excursion en classe verte,\ntu as disparu avec quelques-uns de tes camarades."
, "La settimana scorsa, durante l'escursione, \ntu e alcuni dei tuoi compagni di classe siete spariti."
, "La semana pasada, durante nuestra excursión,\nalgunos de tus compañeros y tú desaparecisteis."
, "W zeszłym tygodniu, podczas naszej szkolnej wycieczki,\nty i kilkoro twoich kolegów nagle zniknęło bez żadnej informacji."
, ""
);
			// Index 1. The IDs here share their first underscore-separated part and differ in the
			// rest. Each middle segment keeps its own counter, so this one starts at 001 even
			// though index 0 already used 001; that is allowed because lookups compare the whole
			// ID string.
			AddRow("introInfirmarySus_jeremie_001","Um... Yeah... We wandered off a little. B...\nbut we handed in your homework at the end of class!"
, "Heu... Oui. On s'est un peu éloignés,\nmais on vous a rendu les devoirs en fin de classe !"
, "Ah... Sì... Ci siamo allontanati un po'. Ma... \nma abbiamo consegnato i compiti alla fine della lezione!"
, "Eh... Sí... Nos alejamos un poco.\nP... ¡pero le entregamos los deberes al final de la clase!"
, "Um... Tak... Trochę zboczyliśmy z trasy. Ale...\nale na koniec zajęć oddaliśmy przecież pracę domową!"
, ""
);
			// Index 2, the second step of the counter that began at index 0. Nothing checks that
			// counters run in sequence or that an ID is new: AddRow appends whatever it receives,
			// and if an ID were added twice, GetRow's IndexOf would always return the earlier Row.
			AddRow("introInfirmarySus_yolande_002","That's true. But guess who I saw yesterday evening?\nIn town, and outside of permitted hours..."
, "C'est vrai. Mais, devine qui j'ai aperçu hier soir ?\nEn ville, et en dehors des heures autorisées..."
, "Vero, ma indovina un po' chi ho visto proprio ieri sera? \nIn città, e fuori dalle ore consentite..."
, "Eso es cierto. ¿Pero adivinas a quién vi ayer por la tarde...?\nEn la ciudad, y fuera de las horas permitidas..."
, "To prawda. Ale zgadnij, kogo widziałam wczoraj wieczorem?\nW mieście, poza dozwolonymi godzinami wyjść..."
, ""
);
			// Index 3, where all five filled columns hold only an ellipsis. Such rows are ordinary
			// entries, and GetRow returns a non-null Row for this ID. Null comes back only when
			// the ID itself is absent from rowIDs, never because of what the texts contain.
			AddRow("introInfirmarySus_jeremie_002","..."
, "..."
, "..."
, "..."
, "..."
, ""
);
			// Index 4. Each column is an independent string, so nothing enforces equal length,
			// equal wording or an equal number of lines across the five filled columns.
			AddRow("introInfirmarySus_yolande_003","I'm going to have to file a report with the principal.\nI have better things to do than investigate..."
, "Je vais devoir écrire un signalement à Monsieur le Proviseur.\nJ'ai mieux à faire que de mener l'enquête..."
, "Dovrò compilare una segnalazione per il Direttore.\nHo di meglio da fare che mettermi a indagare..."
, "Tendré que escribirle un informe al Director.\nTengo mejores cosas que hacer que investigarlo..."
, "Muszę to zgłosić do Pana Dyrektora.\nNie moja rola dociekać co, kto i gdzie..."
, ""
);
			// Index 5. The en text carries one line break while the pl text has none, which shows
			// that breaks are chosen per column rather than copied from one language into the
			// others.
			AddRow("introInfirmarySus_yolande_004","If you're willing, we'll make up\nfor the two medical appointments you missed this year."
, "Si tu le veux bien, on va donc rattraper\nles deux convocations médicales que tu as ratées cette année."
, "Se sei d'accordo, recupereremo gli ultimi \ndue appuntamenti medici che hai mancato quest'anno."
, "Si quieres, también podemos hablar\nde las dos citas médicas que te has saltado este año."
, "Jeżeli byś chciał, możemy nadrobić dwa zaległe bilanse lekarskie, które opuściłeś w tym roku."
, ""
);
			// Index 6. The inner quotation marks are written as \" escapes so they do not end the
			// C# literal, and the stored text holds plain quote characters. Line counts differ per
			// column: en, it and pl each carry one \n, while fr and es each carry two.
			AddRow("introInfirmarySus_yolande_005","Your teachers have reported several absences from class due to what they call \"headaches\".\nYet I have never seen you have this problem."
, "Tes professeurs signalent plusieurs sorties de cours pour,\nje cite, \"maux de tête\".\nJe ne t'ai pourtant jamais vu à ce propos."
, "I tuoi insegnanti hanno riferito che hai saltato diverse lezioni per, cito testualmente, \"mal di testa\". \nEppure, non ti ho mai visto soffrirne."
, "Tus profesores han informado de varias salidas de clase\npor, cito, \"dolores de cabeza\".\nY pese a ello, nunca te he visto con este problema."
, "Nauczyciele zgłaszali mi, że opuszczałeś wielokrotnie lekcje z powodu \"bólów głowy\".\nA jednak nigdy nie wybrałeś się do mnie, żebym ci jakoś z nimi pomogła."
, ""
);
			// Index 7, the third entry of the counter that has 001 at index 1 and 002 at index 3.
			// Its slot counts in the position numbering like any other, so deleting this call
			// would shift every later index down by one. Lookups by ID would still find each
			// remaining row.
			AddRow("introInfirmarySus_jeremie_003","..."
, "..."
, "..."
, "..."
, "..."
, ""
);
			// Index 8. Apostrophes and accented letters need no escaping inside a regular C#
			// string literal, so the fr and pl columns are stored exactly as typed.
			AddRow("introInfirmarySus_jeremie_004","Yes...\nYes, I was planning to come..."
, "Oui...\nOui je comptais venir..."
, "Sì...\nSì, pensavo di venire..."
, "Sí...\nPensaba venir..."
, "Tak...\nTak, ja właśnie miałem zamiar przyjść..."
, ""
);
			// Index 9. GetRow compares IDs with the default string equality of
			// List<string>.Contains and IndexOf, which is ordinal and case-sensitive. Asking for
			// "introInfirmarySus_Yolande_006" with a capital Y would miss this row, log an error
			// and return null.
			AddRow("introInfirmarySus_yolande_006","Huh. I thought you were more talkative.\nI'll give you something to make you feel better."
, "Eh bien... Je t'aurais cru plus bavard.\nJe vais te donner quelque chose pour aller mieux."
, "Hm... Ti facevo più loquace.\nTi darò qualcosa per farti sentire meglio."
, "Eh... Pensé que eras un poco más hablador.\nTe daré algo para que estés mejor."
, "No cóż... Myślałam, że będziesz bardziej rozmowny.\nDam ci coś, co powinno ci pomóc."
, ""
);
			// Index 10. Lookup cost grows with position, because Contains and then IndexOf each
			// walk rowIDs from the start. This ID takes eleven comparisons per scan, twenty-two
			// for one GetRow call.
			AddRow("introInfirmarySus_yolande_007","I'm noting this on the list of medications I'm going to give you..."
, "Je note dans la liste des médicaments que je vais te fournir..."
, "Lascio un promemoria sulla lista dei medicinali che ti darò..."
, "Voy a apuntarlo en la lista de medicamentos que te voy a dar..."
, "Zapiszę to na liście leków, które tobie podałam..."
, ""
);
			AddRow("introInfirmarySus_yolande_008","This is the new procedure with the... the...\nAnyway, it's new, that's all."
, "C'est la nouvelle procédure avec les... les...\nEnfin, c'est nouveau quoi."
, "È la nuova procedura dopo... dopo...\nVabbè. È una novità, tutto qui."
, "Es el nuevo procedimiento con los... los...\nEn fin, que es algo nuevo."
, "Mamy nową procedurę na... na...\nNieważne. Nowa papierologia."
, ""
);
			// Index 12. The fr column ends with a space after the question mark. AddRow trims
			// nothing, so that trailing space is part of the stored string.
			AddRow("introInfirmarySus_jeremie_005","You... You've had thefts?"
, "Vous... Vous avez eu des vols ? "
, "Avete... Avete avuto furti?"
, "Habéis... ¿habéis tenido robos?"
, "Ktoś... Ktoś kradł leki?"
, ""
);
			AddRow("introInfirmarySus_yolande_009","Thefts...?\nHa ha. No, no, never."
, "Des vols de... ?\nAh ah. Non non, jamais."
, "Furti...?\nAh ah. No. No, mai."
, "¿Robos...?\nJa ja. No, no, nunca."
, "Kradł...?\nHaha. Nie, nie, nigdy się to nie zdarzyło."
, ""
);
			// Index 14. Line counts diverge again: en, es and pl use one \n, while fr and it use
			// two. The number of lines in one column says nothing about another.
			AddRow("introInfirmarySus_yolande_010","For that to happen, I'd have to forget\nto lock the cupboard properly! I'd look pretty silly!"
, "Pour ça,\nil faudrait que j'oublie de fermer l'armoire à double tour !\nJ'aurais l'air maligne !"
, "Al massimo, ci sarebbero se mi dimenticassi \ndi chiudere a chiave la credenza!\nChe figura che farei!"
, "¡Para que eso ocurriese, tendría que olvidarme de cerrar el armario con doble vuelta de llave!\n¡Sería bastante tonta si lo hiciese!"
, "Musiałabym zapomnieć o zamknięciu szafki na klucz!\nByłabym bardzo nieprofesjonalna, gdybym nie pilnowała takich rzeczy!"
, ""
);
			AddRow("introInfirmarySus_jeremie_006","But I didn't mean to imply that..."
, "Mais je ne voulais pas insinuer que..."
, "Non volevo insinuare nulla..."
, "Pero yo no quería insinuar que..."
, "Nie to miałem na myśli..."
, ""
);
			AddRow("introInfirmarySus_yolande_011","No. No, of course not. Ha ha."
, "Non. Non bien sûr. Ah ah."
, "No. No, di certo. Ah ah."
, "No. No, por supuesto que no. Ja ja."
, "Nie. Nie, oczywiście, że nie. Haha."
, ""
);
			// Indexes 17 and 18 are consecutive placeholder rows with different IDs. Both are
			// stored and both resolve through GetRow, since the class never inspects the text.
			AddRow("introInfirmarySus_yolande_012","..."
, "..."
, "..."
, "..."
, "..."
, ""
);
			AddRow("introInfirmarySus_jeremie_007","..."
, "..."
, "..."
, "..."
, "..."
, ""
);
			AddRow("introInfirmarySus_yolande_013","Oh dear...\nWhat's going on?"
, "Allons bon ?\nQu'est-ce qu'il se passe..."
, "Oh?\nChe sta succedendo?"
, "¿Y ahora...?\n¿Qué pasa?"
, "O jejku.\nCo się znowu dzieje?"
, ""
);
			AddRow("introInfirmarySus_yolande_014","The network's down again."
, "On a encore perdu le réseau."
, "La rete è di nuovo a terra."
, "Se ha vuelto a caer la red."
, "Znowu nie działa internet."
, ""
);
			// Index 21. Parentheses are ordinary characters in these literals. The fr column has a
			// space just before its \n, and that space is kept as the last character of the first
			// line.
			AddRow("introInfirmarySus_yolande_015","(And Jim is still in the hospital...)\nCome in?"
, "(Et Jim qui est toujours à l'hôpital...) \nEntrez ?"
, "(E Jim è ancora in ospedale...)\nAvanti!"
, "(Y Jim todavía está en el hospital...)\n¿Adelante?"
, "(A Jim jest dalej w szpitalu...)\nProszę wejść?"
, ""
);
			AddRow("introInfirmarySus_yolande_016","Oh...\nIt's customary to knock; I was in a consultation."
, "Oh...\nJe suis... Enfin, j'étais en consultation."
, "Oh...\nBussare non è un optional; stavo facendo un colloquio."
, "Oh...\nEs buena costumbre llamar; estoy en una consulta."
, "Oh...\nWypadałoby zapukać; mam właśnie konsultację."
, ""
);
			// Index 23. The bracketed token at the start of the middle segment is part of the key,
			// so a lookup must include it exactly, brackets and all. "introInfirmarySus_vera_001"
			// is not stored anywhere in this table, so GetRow with that string logs an error and
			// returns null.
			AddRow("introInfirmarySus_[HIDENAME]vera_001","Yes, and you just finished it."
, "Oui, et tu viens justement de la finir."
, "Sì, infatti vedo che hai appena finito."
, "Sí, y justo acabas de terminarla."
, "Tak, i właśnie ją skończyłaś."
, ""
);
			AddRow("introInfirmarySus_yolande_017","Well hem...\nYou can go Jeremy."
, "Bon heu...\nTu peux y aller Jérémie."
, "Ehm...\nPuoi andare, Jeremy."
, "Bueno, eh...\nPuedes irte, Jeremy."
, "No dobrze...\nMożesz iść Jeremy."
, ""
);
			AddRow("introInfirmarySus_[HIDENAME]vera_002","Tell your little classmates\nI'll be a late to the sports class... "
, "Préviens donc tes petits camarades\nque j'aurai du retard au cours de sport."
, "Dì ai tuoi compagni che farò un po' di ritardo in palestra..."
, "Ahora te veo en clase de educación física...\nDile a tus compañeros que llegaré un poco tarde..."
, "Powiedz reszcie tych swoich kolegów, że się trochę spóźnię na wasze zajęcia..."
, ""
);
			// Index 26, the last row with this prefix; the next call starts a new prefix at index
			// 27. Rows that share a prefix sit together only because their calls are written
			// together, and GetRow has no notion of prefixes or groups.
			AddRow("introInfirmarySus_[HIDENAME]vera_003","..."
, "..."
, "..."
, "..."
, "..."
, ""
);
			// Index 27. Lookups match complete IDs only, so passing "derangeB" to GetRow finds
			// nothing. "derangeB_herve_001" and "derangeBList_yolande_001" are unrelated keys
			// despite their shared start.
			AddRow("derangeB_herve_001","All right Belpois?\nAre you eavesdropping?"
, "Ça va Belpois ? Tranquille ?\nT'écoutes aux portes ?"
, "Tutto bene, Belpois?\nOrigliavi?"
, "¿Y bien, Belpois?\n¿Estás espiando?"
, "Wszystko w porządku Belpois?\nPodsłuchujesz?"
, ""
);
			AddRow("derangeB_jeremie_001","..."
, "..."
, "..."
, "..."
, "..."
, ""
);
			// Index 29, the first of four IDs with this prefix, which end at index 32. Their place
			// in the list follows the order of the calls, not any sort order. Contains and IndexOf
			// scan linearly and do not binary-search, so unsorted IDs are fine.
			AddRow("derangeBList_yolande_001","I'm sorry,\nbut there's nothing more to say."
, "Je suis désolée,\nmais il n'y a plus rien à dire."
, "Mi dispiace, \nnon c'è altro da aggiungere."
, "Lo siento, pero no tengo nada más que decir."
, "Przykro mi, ale nie mam ci nic więcej do powiedzenia."
, ""
);
			// Index 30. The en column starts with an escaped quote, so the stored string's first
			// character is a quote mark. The es column places ¿ before that quote.
			AddRow("derangeBList_[HIDENAME]vera_001","\"Nothing more\"? What do you mean, \"nothing more\"?\nYou can't just sweep everything under the rug like that!"
, "Plus rien ? Comment ça \"plus rien\" ?\nTu ne peux pas tout mettre sous le tapis comme ça !"
, "\"Non c'è altro\"? Che intendi con: \"Non c'è altro\"?\nNon puoi nascondere la polvere sotto al tappeto in questo modo!"
, "¿\"Nada más\"? ¿A qué te refieres con \"nada más\"?\n¡No puedes esconder todo bajo la alfombra de ese modo!"
, "\"Nic więcej\"? Co ma znaczyć \"nic więcej\"?\nNie możesz zamiatać wszystkiego pod dywan!"
, ""
);
			// Index 31. The en, fr and it texts each hold two line breaks, while es and pl hold
			// one each; every count stands as typed.
			AddRow("derangeBList_yolande_002","...I'm not putting anything under...\nLook, I just don't like dwelling on the past, that's all!\nI made up my mind a long time ago."
, "... Je ne mets rien sous...\nÉcoute, je n'aime pas ressasser le passé, c'est tout !\nJ'ai pris ma décision depuis longtemps."
, "...Ma non sto mettendo niente sotto... Guarda, \nnon mi piace rievocare il passato, tutto qui!\nHo preso una decisione molto tempo fa."
, "...No estoy escondiendo nada... Mira, ¡sencillamente no me gusta remover el pasado, eso es todo!\nYa tomé una decisión hace mucho tiempo."
, "...Ja nic nie zamiatam pod... Słuchaj, po prostu nie chcę rozpamiętywać przeszłości i tyle!\nPodjęłam decyzję już dawno temu."
, ""
);
			AddRow("derangeBList_jeremie_001","..."
, "..."
, "..."
, "..."
, "..."
, ""
);
			// Index 33. "glassBroken" here and "glassBrokenKeepDist" at index 49 share a start but
			// are separate whole keys.
			AddRow("glassBroken_jeremie_001","How are you?"
, "Ça va ?"
, "Come va?"
, "¿Cómo estás?"
, "Co słychać?"
, ""
);
			AddRow("glassBroken_herve_001","I was quietly studying,\nwhen some idiot kicked a football right in my face..."
, "J'étais tranquillement en train d'étudier,\net un abruti m'a envoyé un ballon de foot en plein visage..."
, "Stavo studiando per i fatti miei, quando \nqualche idiota mi ha calciato un pallone proprio in faccia..."
, "Estaba estudiando tranquilamente\ncuando algún idiota me ha dado un balonazo en toda la cara..."
, "W spokoju się uczyłem,\nkiedy nagle jakiś idiota kopnął piłkę prosto w moją twarz..."
, ""
);
			AddRow("glassBroken_herve_002","Now my glasses are ruined..."
, "Maintenant mes lunettes sont fichues..."
, "I miei occhiali si sono spaccati..."
, "Ahora mis gafas están hechas polvo..."
, "Teraz moje okulary są całe połamane..."
, ""
);
			// Index 36. This ID has no numeric final segment, unlike its neighbours. A lookup
			// still needs the exact string "fqGlassA_question_jeremie", because nothing builds IDs
			// from a pattern.
			AddRow("fqGlassA_question_jeremie","You're making a big deal out of it..."
, "Ça va. T'en fais toute une histoire..."
, "Ne stai facendo una questione di Stato..."
, "Estás exagerando un poco..."
, "Robisz z tego wielką aferę..."
, ""
);
			// Index 37. Its counter starts at 001 right after an ID that had no counter at all.
			// Uniqueness rests only on the full string, and this one differs from every earlier
			// ID.
			AddRow("fqGlassA_herve_001","Of course, for you, it's nothing!\nYour parents will buy you a new pair!"
, "Évidemment, pour toi, c'est rien !\nTes parents t'en achèteront une nouvelle paire !"
, "Ma certo, questo è niente per te! \nI tuoi genitori ti comprerebbero un nuovo paio!"
, "¡Por supuesto! ¡Para ti no es nada!\n¡Tus padres te comprarán unas nuevas!"
, "No jasne, dla ciebie to nic takiego!\nRodzice kupią ci przecież nowe!"
, ""
);
			AddRow("fqGlassA_jeremie_001","As far as I know,\nyour parents aren't any poorer than mine!"
, "Que je sache,\ntes parents sont pas plus pauvres que les miens !"
, "Già, ma vedi, \nnon mi pare che i tuoi genitori siano meno benestanti dei miei!"
, "Hasta donde yo sé,\n¡tus padres no son más pobres que los míos!"
, "Z tego co wiem,\nto twoi rodzice wcale nie są jakoś szczególnie biedniejsi niż moi!"
, ""
);
			AddRow("fqGlassA_herve_002","Yeah, well, believe it or not,\nthings can change!"
, "Ouais, bein figure-toi que ça peut changer !"
, "Beh, che tu ci creda o no, \nle cose cambiano!"
, "Ya, bueno, lo creas o no,\n¡las cosas cambian!"
, "Tak jasne, wierz lub nie,\nale dużo się pozmieniało!"
, ""
);
			AddRow("fqGlassA_jeremie_002","Um... Sorry.\nI didn't know."
, "Heu... Désolé.\nJ'savais pas."
, "Ah... Mi dispiace. \nNon lo sapevo."
, "Ah... Lo siento.\nNo lo sabía."
, "Um... Przepraszam.\nNie wiedziałem."
, ""
);
			AddRow("fqGlassA_herve_003","Yeah, well,\nthere are a lot of things you don't know."
, "Ouais, bah,\ny a beaucoup de choses que tu ne sais pas."
, "Ecco, infatti, \nci sono molte cose che non sai."
, "Ya, sí,\nhay muchas cosas que no sabes."
, "Tak, pewnie,\no wielu rzeczach jeszcze nie masz pojęcia."
, ""
);
			AddRow("fqGlassA_herve_004","Now leave me alone."
, "Maintenant laisse-moi tranquille."
, "Ora lasciami in pace."
, "Ahora déjame en paz."
, "A teraz zostaw mnie w spokoju."
, ""
);
			// Index 43, the same shape as the ID at index 36 with one letter changed. Comparison
			// is ordinal over the whole string, so that single differing character keeps the two
			// rows apart.
			AddRow("fqGlassB_question_jeremie","That's a shame."
, "C'est pas de chance."
, "Che peccato."
, "Es una pena."
, "Wielka szkoda."
, ""
);
			AddRow("fqGlassB_jeremie_001","I hope you get a new pair soon."
, "J'espère que t'auras une nouvelle paire rapidement."
, "Spero ne prenderai presto di nuovi."
, "Espero que consigas unas nuevas pronto."
, "Mam nadzieję, że uda ci się jednak kupić nową parę."
, ""
);
			AddRow("fqGlassB_herve_001","Go on, have a laugh."
, "C'est ça, moque-toi."
, "Fa' pure, fatti una risata."
, "Venga, sí, ríete."
, "No dawaj, wyśmiewaj się dalej."
, ""
);
			AddRow("fqGlassB_jeremie_002","I don't..."
, "Je ne..."
, "Io non..."
, "Yo no..."
, "Ja nie..."
, ""
);
			AddRow("fqGlassB_herve_002","..."
, "..."
, "..."
, "..."
, "...."
, ""
);
			AddRow("fqGlassB_herve_003","I don't care about your sympathy."
, "J'en ai rien à faire de ta compassion."
, "Non mi interessa la tua compassione."
, "Me da igual tu compasión."
, "Nie obchodzi mnie twoje współczucie."
, ""
);
			AddRow("glassBrokenKeepDist_herve_001","Keep your distance, Belpois..."
, "Garde tes distances Belpois..."
, "Mantieni le distanze, Belpois..."
, "Mantente alejado, Belpois..."
, "Trzymaj się z dala, Belpois..."
, ""
);
			// Index 50. This prefix extends "hesitateFracture", which first appears at index 74.
			// The longer and shorter prefixes are distinct keys, and list order, not naming,
			// decides which index each receives.
			AddRow("hesitateFractureNic_nicolas_001","It's taking him ages to get his eyes sorted out..."
, "Il en met un temps pour se faire réparer les yeux..."
, "Ci sta mettendo un sacco per farsi sistemare gli occhi..."
, "Está tardando una eternidad para que le arreglen los ojos..."
, "Leczenie wzroku trwa bardzo długo..."
, ""
);
			AddRow("hesitateFractureNic_nicolas_002","I hope he doesn't go blind!!!"
, "J'espère qu'il deviendra pas aveugle !!!"
, "Mi auguro che non diventi cieco!!"
, "¡¡¡Espero que no se quede ciego!!!"
, "Mam nadzieję, że nie oślepnie!!!"
, ""
);
			// Index 52, opening the block that runs to index 65, fourteen entries in all. Its
			// three middle segments count 001–005, 001–005 and 001–004. Reordering calls inside
			// the block would change their indexes but not what GetRow returns for each ID.
			AddRow("annexHallBreakdance_ulrich_001","So, what did Yolanda want from you?"
, "Alors, elle te voulait quoi Yolande ?"
, "Allora, cosa voleva Yolanda?"
, "Entonces, ¿para qué te quería Yolanda?"
, "No i, czego chciała od ciebie Yolanda?"
, ""
);
			// Index 53. The en, fr and it columns each split into three lines with two \n escapes,
			// while es and pl are each one unbroken string.
			AddRow("annexHallBreakdance_jeremie_001","She's snooping through our things...\nBut anyway, that's the least of my worries.\nI'm worried Aelita's glitch might spred."
, "Elle fouine dans nos affaires...\nMais de toute façon, c'est le cadet de mes soucis.\nJ'ai peur que le bug d'Aelita continue de s'étendre..."
, "Sta ficcando il naso nei fatti nostri... Ma non fa niente, \nè l'ultimo dei miei pensieri. Sono preoccupato \nche il glitch di Aelita possa espandersi."
, "Está husmeando en nuestras cosas... Pero de todos modos, ese es el menor de mis problemas. Me preocupa que el glitch de Aelita se extienda."
, "Chyba zaczyna coś podejrzewać... Nieważne, to teraz moje najmniejsze zmartwienie. Martwię się, czy glitche Aelity się nie zaczną się rozprzestrzeniać."
, ""
);
			AddRow("annexHallBreakdance_jeremie_002","I still have a few days, but it's tight, and there's\nnothing I can do right now. I'm waiting for the\ncompilation of my... emergency patch to finish."
, "J'ai encore quelques jours devant moi mais c'est serré,\net là, j'peux rien faire. J'attends la fin de la compilation\nde mon... patch d'urgence."
, "Ho ancora qualche giorno, ma non c'è tempo e non c'è nulla che io possa fare al momento. Sto aspettando che la compilazione della mia... patch d'emergenza finisca."
, "Aún me quedan un par de días, pero va a ser muy justo, y no hay nada que pueda hacer ahora. Estoy esperando a que acabe de compilar mi... parche de emergencia."
, "Zostało nam jeszcze kilka dni, ale to bardzo mało czasu, i nie jestem w stanie nic więcej zrobić. Czekam na zakończenie kompilacji mojego... awaryjnego patcha."
, ""
);
			AddRow("annexHallBreakdance_ulrich_002","Well, that's something.\nMaybe take this opportunity to relax a little?"
, "Bon, c'est déjà ça.\nProfites-en p'têt pour te détendre un peu ?"
, "Beh, è già qualcosa.\nForse potresti approfittarne per rilassarti un po'?"
, "Bueno, algo es algo.\n¿A lo mejor deberías aprovechar la oportunidad para relajarte un poco?"
, "No to już jest coś.\nMoże skorzystaj z okazji i odpocznij trochę?"
, ""
);
			AddRow("annexHallBreakdance_odd_001","You know what would make you feel good?\nTake part in my latest musical production!"
, "Tu sais ce qui te ferait du bien ?\nParticiper à ma toute dernière production musicale !"
, "Sai che cosa ti farebbe bene?\nPrendere parte al mio ultimo corto musicale!"
, "¿Sabes qué te haría sentir mejor?\n¡Participar en mi última producción musical!"
, "Wiesz co zrobiłoby ci dobrze?\nWystąpienie w teledysku do mojego najnowszego numeru!"
, ""
);
			AddRow("annexHallBreakdance_jeremie_003","I'm not interested, Odd."
, "Ça ne m'intéresse pas, Odd."
, "Non mi interessa, Odd."
, "No me interesa, Odd."
, "Nie jestem zainteresowany, Odd."
, ""
);
			AddRow("annexHallBreakdance_odd_002","I have a demo all ready!\nI need students who dance in the background!"
, "J'ai une démo toute prête !\nJ'ai besoin d'élèves qui dansent dans le fond !"
, "Ho un demo già pronto! Mi servono solo degli studenti che ballino sullo sfondo!"
, "¡Ya tengo una demo lista! ¡Sólo necesito alumnos que quieran bailar de fondo!"
, "Demo mam już gotowe! Potrzebuję tylko ogarnąć uczniów, który tańczyliby w tle!"
, ""
);
			AddRow("annexHallBreakdance_jeremie_004","I know for a fact that Yumi and Ulrich refused,\nI'm sure they had a good reason."
, "Je sais de source sûre que Yumi et Ulrich ont refusé,\nje suis certain qu'ils avaient une bonne raison."
, "So già che Yumi e Ulrich rifiuteranno,\nsono certo che hanno una buona ragione."
, "Sé de buena tinta que Yumi y Ulrich se han negado,\ny estoy seguro de que tenían un buen motivo."
, "Dobrze wiem, że Yumi i Ulrich już ci odmówili i mieli do tego raczej dobry powód."
, ""
);
			AddRow("annexHallBreakdance_odd_003","What?!\nThe traitors!"
, "Quoi ?!\nLes traîtres !"
, "Cosa?!\nTraditori!"
, "¡¿Qué?!\n¡Traidores!"
, "Co?!\nZdrajcy!"
, ""
);
			AddRow("annexHallBreakdance_ulrich_003","Don't look at me like that.\nYou're not selling your video clip well."
, "Me regarde pas comme ça.\nTu le vends mal ton clip."
, "Non guardarmi così. Non venderai il tuo videoclip come speri."
, "No me mires así. No es que estés vendiendo tu videoclip muy bien."
, "Nie patrz tak na mnie. Słabo sprzedajesz ten swój klip."
, ""
);
			AddRow("annexHallBreakdance_ulrich_004","Ask Sam instead!"
, "Demande plutôt à Sam !"
, "Chiedi a Sam!"
, "¡Mejor pregúntale a Sam!"
, "Może lepiej zapytaj Sam!"
, ""
);
			AddRow("annexHallBreakdance_odd_004","Hm yes, but no, you understand?\nShe's is a free spirit!"
, "Ah oui, mais non, tu comprends ?\nSam c'est un esprit libre !"
, "Ah sì, ma no, capito? Sam è uno spirito libero!"
, "Ah, sí, pero no, ¿entiendes? ¡Sam es un espíritu libre!"
, "No tak, to nie takie proste, wiesz?\nSam jest wolnym duchem!"
, ""
);
			AddRow("annexHallBreakdance_ulrich_005","Or... she's been ignoring you\nsince you stood her up the other night."
, "Ou alors... elle t'ignore\ndepuis que tu lui as posé un lapin l'autre soir."
, "O forse... ti sta ignorando da quando l'hai piantata in asso l'altra sera."
, "O... te ha estado ignorando desde que la dejaste plantada la otra noche."
, "Albo... po prostu cię ignoruje od kiedy wystawiłeś ją tamtego wieczoru."
, ""
);
			AddRow("annexHallBreakdance_jeremie_005","Besides, she's probably still convinced that\nAelita has a twin sister..."
, "D'ailleurs, elle doit être encore convaincue\nqu'Aelita a une sœur jumelle..."
, "Tra l'altro, probabilmente è ancora convinta che Aelita abbia una sorella gemella..."
, "Además, probablemente esté convencida de que Aelita tiene una hermana gemela..."
, "I pewnie dalej jest przekonana, że Aelita ma siostrę bliźniaczkę..."
, ""
);
			// Index 66, starting a block that ends at index 73. Removing any of these calls would
			// make GetRow for that ID take the error path and return null, while every other ID in
			// the block would still resolve.
			AddRow("freePrison_ulrich_001","Odd told me what happened yesterday...\nduring your confrontation with the fake Aelita."
, "Odd m'a raconté ce qui s'était passé hier...\nlors de votre confrontation avec la fausse Aelita."
, "Odd mi ha detto quello che è successo ieri... Durante il vostro confronto con la falsa Aelita."
, "Odd me ha contado lo que pasó ayer...\ndurante tu enfrentamiento con la falsa Aelita."
, "Odd powiedział mi co stało się wczoraj... W trakcie konfrontacji z fejkową Aelitą."
, ""
);
			// Index 67. Every filled column is wrapped entirely in escaped quotes, so each stored
			// string begins and ends with a quote character.
			AddRow("freePrison_ulrich_002","\"Free ourselves from our prison...\""
, "\"Se libérer de notre prison...\""
, "\"Liberarci dalle nostri prigioni...\""
, "\"Liberarnos de nuestra prisión...\""
, "\"Uwolnić się ze swojego więzienia...\""
, ""
);
			AddRow("freePrison_ulrich_003","Why did Xana said that?"
, "Pourquoi il a dit ça Xana ?"
, "Perché Xana ha detto così?"
, "¿Por qué dijo X.A.N.A. eso?"
, "Czemu Xana to powiedział?"
, ""
);
			AddRow("freePrison_odd_001","Xana? You think it was actually Xana\nspeaking through Aelita?"
, "Xana ? Tu penses que c'est carrément Xana\nqui parlait à travers Aelita ?"
, "Xana? Dici che era Xana a parlare attraverso la copia?"
, "¿X.A.N.A.? ¿Tú crees que era realmente X.A.N.A. hablando a través de Aelita?"
, "Xana? Myślisz, że to Xana mówił poprzez Aelitę?"
, ""
);
			AddRow("freePrison_ulrich_004","Well... yeah. Don't you?\nAnyway. That's not the point.\nWhy does Xana want to break free from the supercomputer?"
, "Ben... ouais. Pas toi ?\nEnfin. C'est pas la question.\nPourquoi Xana veut-il se libérer du supercalculateur ?"
, "Beh... sì. Tu no?\nComunque non è questo il punto.\nPerché Xana vuole liberarsi dal supercomputer?"
, "Bueno... sí. ¿Tú no?\nDe todos modos, no es esa la cuestión.\n¿Por qué quiere X.A.N.A. liberarse del superordenador?"
, "No... tak. A ty nie?\nNieważne. Nie o to mi chodzi.\nDlaczego Xana chce wydostać się z superkomputera?"
, ""
);
			// Index 71. Only the en column contains a \n; the other four are single-line strings.
			AddRow("freePrison_jeremie_001","He can only act within the network close to the computer he's in.\nAnd being tied to a single machine isn't ideal."
, "Il ne peut agir que dans le réseau proche de l'ordinateur qui l'héberge. Et puis, être lié à une seule machine, c'est pas l'idéal."
, "Può agire soltanto nella rete più vicina al computer in cui è confinato. Essere vincolato a una sola macchina non sarà l'ideale."
, "Sólo puede actuar en la red cercana al ordenador en el que esté. Y estar vinculado a una única máquina no es muy ideal."
, "Może oddziaływać jedynie na sieci, które są w pobliżu komputera, w którym się znajduje. Dlatego nie chce być uwięziony w jednej maszynie."
, ""
);
			AddRow("freePrison_ulrich_005","... Right.\nThe supercomputer is as much his home as it is his prison..."
, "... D'accord.\nLe supercalculateur c'est autant sa maison que sa prison..."
, "...Già.\nIl supercomputer è la sua casa quanto la sua prigione."
, "...De acuerdo.\nEl superordenador es tanto su casa como es su prisión..."
, "... No jasne.\nSuperkomputer jest nie tyle jego domem, co jego więzieniem..."
, ""
);
			AddRow("freePrison_odd_002","Just like school!"
, "C'est comme l'école quoi !"
, "Proprio come il collegio!"
, "¡Como el colegio!"
, "Tak samo jak szkoła!"
, ""
);
			AddRow("hesitateFracture_tania_001","We heard that Jim's substitute was terrible in class."
, "On nous a dit que la remplaçante de Jim\nétait horrible en cours."
, "Ci è stato detto che la sostituta di Jim è una frana come insegnante."
, "Nos han dicho que la sustituta de Jim es terrible en clase."
, "Mówią, że zastępstwo za Jima jest tragiczne."
, ""
);
			AddRow("hesitateFracture_julien_001","I'm tempted to fake a sprained ankle just to skip it..."
, "J'hésite à me faire une entorse juste pour pas y aller..."
, "Sono davvero tentato di slogarmi una caviglia solo per saltare ginnastica..."
, "Me están dando ganas de hacerme un esguince sólo para no tener que ir..."
, "Myślę, czy by nie skręcić sobie kostki, żeby tylko nie musieć iść na zajęcia..."
, ""
);
			// Index 76. A long en line with no break at all. AddRow sets no length limit and adds
			// no wrapping of its own.
			AddRow("gillesClub_gilles_001","Oh, Mr Belpois. My club is in dire need of new companions, would you like to join us in our beautiful quest ?"
, "Oh, Monsieur Belpois. Mon club est en manque de compagnons, nous rejoindriez-vous dans notre belle quête ?"
, "Oh, Signor Belpois. Il mio club è a corto di membri, ti piacerebbe entrare a farvi parte?"
, "Oh, Señor Belpois. Mi club necesita imperiosamente nuevos compañeros, ¿te unirías a nosotros en nuestra noble gesta?"
, "Oh, Pan Belpois. Mój klub bardzo potrzebuje nowych członków - nie zechciałbyś dołączyć do naszej pięknej inicjatywy?"
, ""
);
			AddRow("gillesClub_jeremie_001","I'm sorry?"
, "Hein ?"
, "Cosa?"
, "¿Perdona?"
, "Przepraszam?"
, ""
);
			AddRow("gillesClub_gilles_002","Would you like to join our little poetry club?"
, "Souhaiteriez-vous rejoindre mon petit club de poésie ?"
, "Vuoi entrare nel mio club di poesia?"
, "¿Querrías unirte a nosotros en el club de poesía?"
, "Czy chciałbyś dołączyć do naszego małego klubu poetyckiego?"
, ""
);
			AddRow("gillesClub_jeremie_002","I... Um. Too busy. Sorry."
, "Je... Heu. Trop occupé. Désolé."
, "Io... Uhm. Sono molto impegnato, al momento."
, "Esto... Eh... Estoy demasiado ocupado, lo siento."
, "Ja... Um. Jestem zbyt zajęty. Przepraszam."
, ""
);
			// Index 80. The pl column uses the typographic quotes „ and ” typed directly, which a
			// C# literal accepts unescaped, while the other columns use \" escapes for plain
			// quotes. Each column carries three \n escapes, giving four lines per string.
			AddRow("gillesClub_gilles_003","He flees from verses like he flees the rain,\n\" A poetry club? No thanks, not today! \"\nHe'd rather keep silence than chase a rhyme,\nand holds his words warm, committing no crime."
, "Il fuit les vers comme on fuit la pluie,\n\"Un club de poésie ? Non, merci !\"\nIl préfère le silence à la rime,\net garde ses mots bien au chaud, sans crime."
, "Così fuggì dai versi come fuggiva dalla pioggia,\n\"Un club di poesia? No, grazie, non oggi!\"\nPreferisce inseguire il silenzio alle rime,\ne dosa con cura le sue parole, senza essere al crimine incline."
, "Rehúye de los versos como rehúye de la lluvia,\n\"¿Un club de poesía? ¡No, gracias, hoy no!\"\nPrefiere el silencio a la rima,\ny mantiene sus palabras calientes, en lugar de compartirlas."
, "Ucieka od wierszy jak przed deszczem w dal,\n„Klub poezji? Nie, dziękuję, to nie mój bal!”\nCiszę wybiera zamiast rymów brzmienia,\nI słowa swe chowa, bez cienia sumienia."
, ""
);
			AddRow("gillesClub_azra_001","(Why on earth did I sign up for this?)"
, "(Pourquoi je me suis inscrite à ce truc ?...)"
, "(Perché mi sono iscritta a questo scempio?)"
, "(¿En qué momento se me ocurrió apuntarme a esto...?)"
, "(Po jaką cholerę się na to zapisywałam?)"
, ""
);
			AddRow("gillesClub_gilles_004","Joking aside. The poetry books I took out this morning have gone missing. Have you happened to see them by any chance?"
, "Blague mise à part, les livres de poésie que j'ai sortis ce matin ont disparu. Vous ne les auriez pas vus par hasard ?"
, "Scherzi a parte, il libro di poesie che ho preso in prestito stamani si è volatilizzato. Ti è capitato di vederlo da qualche parte?"
, "Bromas aparte, los libros de poesía que he cogido esta mañana han desaparecido. ¿Hay alguna posibilidad de que los hayas visto tú?"
, "A mówiąc poważnie, tomiki poezji, które wyjąłem dziś rano, gdzieś mi zginęły. Nie widziałeś ich przypadkiem?"
, ""
);
			// Index 83. Prefixes are compared only as part of the whole ID, so
			// "intervEchoesTeacher" here and "fqEchoesTeacherA" at index 87 have no lookup
			// relation, even though one name shares most of its letters with the other.
			AddRow("intervEchoesTeacher_tamiya_001","You got any info on the new teacher?"
, "T'as des infos sur la nouvelle prof ?"
, "Hai qualche informazione sulla nuova professoressa?"
, "¿Tienes alguna noticia sobre la nueva profesora?"
, "Masz jakieś informacje o nowej nauczycielce?"
, ""
);
			AddRow("intervEchoesTeacher_milly_001","Apparently she showed up last night :\nword is she was parachuted onto the roof of the building!"
, "À ce qu'il paraît, elle est arrivée cette nuit :\non l'aurait parachutée sur le toit du bâtiment !"
, "Pare che sia arrivata la notte scorsa, si è paracadutata sul tetto del collegio!"
, "Por lo visto llegó anoche. ¡Dicen que aterrizó en paracaídas en el techo del edificio!"
, "Wygląda na to, że przybyła do nas wczoraj wieczorem. Podobno wylądowała ze spadochronem na dachu szkoły!"
, ""
);
			AddRow("intervEchoesTeacher_tamiya_002","Yeah! She was supposed to have been in special forces!\nSame unit as Jim..."
, "Ouais ! Elle aurait fait les forces spéciales !\nLes mêmes que Jim..."
, "Già! Faceva parte delle forze speciali!\nLe stesse di Jim..."
, "¡Sí! ¡Seguro que ha estado en las fuerzas especiales!\nIgual que Jim..."
, "Tak! Należała kiedyś do sił specjalnych!\nTak samo jak Jim..."
, ""
);
			AddRow("intervEchoesTeacher_milly_002","What did she want from you, anyway?"
, "Elle te voulait quoi d'ailleurs ?"
, "Che cosa voleva da te, comunque?"
, "¿Y para qué quería hablar contigo?"
, "A tak w ogóle, to czego od ciebie chciała?"
, ""
);
			// Index 87. Four IDs in the table end in "question_jeremie" with no counter: those at
			// indexes 36, 43, 87 and 92.
			AddRow("fqEchoesTeacherA_question_jeremie","Nothing important."
, "Rien d'important."
, "Niente di importante."
, "Nada importante."
, "Nic ważnego."
, ""
);
			AddRow("fqEchoesTeacherA_milly_001","Oh really?\nShe still came looking for you in the middle of the night!\nWell, according to Nicolas."
, "Ah ouais ?\nElle est quand même allée te chercher en pleine nuit !\nEnfin, selon Nicolas."
, "Ah sì? Ma è venuta comunque a cercarti nel cuore della notte! Beh, stando a Nicolas."
, "¿Ah sí? ¡Pues parece que fue a buscarte en mitad de la noche! Según Nicolás, al menos."
, "Oh, naprawdę? To czemu w takim razie szukała ciebie w środku nocy! Tak powiedział nam Nicolas."
, ""
);
			AddRow("fqEchoesTeacherA_tamiya_001","Milly, we said we don't reveal our sources!"
, "Mais Milly,\non a dit qu'on révélait pas nos sources !"
, "Milly, avevamo giurato di non svelare le nostre fonti!"
, "Pero Milly, ¡dijimos que no íbamos a revelar nuestras fuentes!"
, "Milly, nie ujawniamy naszych źródeł!"
, ""
);
			AddRow("fqEchoesTeacherA_milly_002","That doesn't count.\nNicolas tells everyone everything!"
, "Mais ça compte pas.\nNicolas il dit tout à tout le monde !"
, "Non fa testo. Nicolas spiffera tutto a tutti!"
, "No importa. ¡Nicolás le cuenta todo a todo el mundo!"
, "To się nie liczy. Nicolas i tak wszystkim by to powiedział!"
, ""
);
			AddRow("fqEchoesTeacherA_jeremie_001","I'll leave you two to debate that."
, "Je vais vous laisser débattre de ça."
, "Vi lascio alla vostra discussione."
, "Os dejo que discutáis eso."
, "To ja może tą dyskusję pozostawię wam."
, ""
);
			// Index 92. The parenthesised word at the start of each column is part of the stored
			// text; this class strips and parses nothing.
			AddRow("fqEchoesTeacherB_question_jeremie","(Sarcastically) She thought I was the best at sports..."
, "(Sarcastique) Elle pensait que j'étais le meilleur en sport..."
, "(Ironia) Pensava che fossi il più bravo in ginnastica..."
, "(Sarcástico) Creía que yo era el mejor en los deportes..."
, "(Sarkastycznie) Słyszała, że jestem najlepszy w sporcie..."
, ""
);
			AddRow("fqEchoesTeacherB_jeremie_001","...and she wanted to understand how that was possible."
, "...et elle voulait comprendre comment c'était possible."
, "...e voleva sapere come fosse possibile."
, "...y quería saber cómo era eso posible."
, "...i chciała dowiedzieć się jak to możliwe."
, ""
);
			AddRow("fqEchoesTeacherB_tamiya_001","Oh yeah.\nShe must be really cross-eyed."
, "Ah ouais.\nElle doit être super bigleuse."
, "Ah, certo. \nDev'essere proprio strabica, allora."
, "Ah, vale.\nPues sí debe de estar cegata."
, "Ah tak.\nDo tego naprawdę musiałaby być ślepa."
, ""
);
			AddRow("fqEchoesTeacherB_milly_001","Or maybe you're pulling our leg...\nBut honestly, I have a feeling that's exactly it."
, "Ou alors, tu te fiches de nous...\nMais honnêtement, j'ai comme un doute."
, "O forse ti stai prendendo gioco di noi...\nOnestamente, penso sia così."
, "¿Estás de broma?\nAunque, la verdad, tengo mis dudas."
, "A może po prostu sobie z nas żartujesz... Ale szczerze mówiąc, mam wątpliwości."
, ""
);
			// Index 96. This ID and "sportsWithV_vera_001" at index 98 differ only by the
			// bracketed token. They are separate keys, and each keeps its own counter from 001.
			AddRow("sportsWithV_[HIDENAME]vera_001","No one's killing themselves to hurry over here.\nI've been ready since 2 in the morning!"
, "On se presse les mous du genou.\nJ'suis prête depuis 2h du matin moi !"
, "Stiamo battendo la fiacca, qui.\nIo sono pronta dalle due del mattino!"
, "A ver si nos damos un poco más de prisa.\n¡Algunas llevamos listas desde las 2 de la mañana!"
, "Widzę nikomu się tutaj nie spieszy.\nJa jestem gotowa już od 2 rano!"
, ""
);
			// Index 97. The two counters run side by side: the bracketed one reaches 002 here, and
			// the plain one begins with the next call.
			AddRow("sportsWithV_[HIDENAME]vera_002","You'll call me Mrs. Bernier.\nNot \"Miss\". Not \"Madame\".\nIt's \"Mrs. Bernier\"."
, "Vous m'appelerez Madame Bernier.\nPas \"Mademoiselle\", pas \"Miss\".\nMais bien \"Madame Bernier\"."
, "Chiamatemi Signora Bernier.\nNon \"Signorina\". Non \"Signora\".\nÈ \"Signora Bernier\"."
, "Me llamarán Señorita Bernier.\nNo \"Señora Bernier\", no \"Señorita\".\nEs \"Señorita Bernier\"."
, "Będziecie się do mnie zwracać per Pani Bernier.\nNie \"Panno\". Nie \"Pani\".\nTylko \"Pani Bernier\"."
, ""
);
			// Index 98, the first of ten plain-counter rows for this middle segment, numbered 001
			// through 010. They end at index 111, with rows under other middle segments
			// interleaved between them.
			AddRow("sportsWithV_vera_001","Even \"Vera\",\nfor those who will have the privilege of impressing me."
, "Voire même \"Vera\",\npour ceux qui auront le privilège de m'impressionner."
, "Persino \"Vera\", \nper quei pochi privilegiati che riusciranno a impressionarmi."
, "Incluso podría ser \"Vera\",\npara aquellos que tengan el privilegio de impresionarme."
, "\"Vera\" mogę być tylko dla tych,\nktórzy będą mieli zaszczyt mi zaimponować."
, ""
);
			AddRow("sportsWithV_vera_002","But for that, you'll need to earn your place on my team.\nAnd my team is made up of winners, if you catch my drift."
, "Mais, pour ça, faudra mériter une place dans mon équipe.\nEt mon équipe, c'est celle des vainqueurs,\nsi vous voyez ce que je veux dire."
, "Ma per quello, dovrete meritare di entrare a far parte della mia squadra. E la mia squadra è fatta di vincitori, \nse capite cosa intendo."
, "Pero para que eso ocurra, tendrán que ganarse un lugar en mi equipo.\nY en mi equipo sólo entran ganadores, no sé si me entienden."
, "Ale do tego, będziecie musieli zasłużyć na miejsce w mojej drużynie.\nA moja drużyna jest złożona jedynie ze zwycięzców, rozumiecie?"
, ""
);
			AddRow("sportsWithV_vera_003","The young lady in the back,\ntrying to hide behind her foundation.\nOut."
, "La miss qui essaye de se cacher derrière son fond de teint.\nTu sors."
, "La ragazza in fondo,\nche sta nascondendo la faccia nel fondotinta. \nFuori."
, "La chica del fondo\nque se intenta esconder detrás de su maquillaje.\nFuera."
, "Młoda dama, tam z tyłu,\npróbująca schować się za swoim makijażem.\nŻegnam."
, ""
);
			// Index 101. The arguments sit on one line here and on separate lines elsewhere.
			// Layout makes no difference: the call still passes the same seven strings in the same
			// order.
			AddRow("sportsWithV_sissi_001","What? But...", "Hein ? Mais...", "Ehhh? Ma...", "¿Eh? Pero...", "Co? Ale...", ""
);
			AddRow("sportsWithV_vera_004","Good, you can string two words together,\nbut that's not what I asked."
, "C'est bien, tu sais aligner deux mots,\nmais ce n'est pas ce que je t'ai demandé."
, "Ottimo, sai infilare due parole in una frase, \nma non è quello che ti ho chiesto."
, "Bien, bien, sabe decir dos palabras seguidas,\npero eso no es lo que yo he pedido."
, "Co za niespodzianka, potrafisz sklecić dwa słowa ze sobą,\nale nie o to prosiłam."
, ""
);
			AddRow("sportsWithV_sissi_002","I'm telling my father, this is outrageous!"
, "J'vais l'dire à mon père, c'est scandaleux !"
, "Lo dirò a mio padre, è scandaloso!"
, "¡Se lo voy a decir a mi padre! ¡Es una vergüenza!"
, "Powiem o tym swojemu ojcu, to oburzające!"
, ""
);
			// Index 104. One-word columns are as valid as long ones, since there is no minimum
			// length, and the empty pt argument is stored like any other.
			AddRow("sportsWithV_ulrich_001","(chuckles)", "(glousse)", "(ridacchia)", "(se ríe)", "(chichocze)", ""
);
			AddRow("sportsWithV_vera_005","Hey, you! Find that funny? Go join the porcupines I spotted on the side of the road."
, "Hé, toi ! Ça te fait rire ? Va donc rejoindre les porcs-épics\nque j'ai aperçus sur le bord de la route."
, "Hey, tu! Ti fa ridere? Va' a fare compagnia al porcospino \nche ho visto sul ciglio della strada."
, "¡Eh, usted! ¿Le hace gracia? Vaya a juntarse\ncon los puercoespines que he visto junto a la carretera."
, "Hej, ty! Śmieszy cię to? To lepiej idź do piaskownicy i policz ziarnka piasku."
, ""
);
			AddRow("sportsWithV_ulrich_002","But... I...", "Mais... Je...", "Ma... Io...", "Pero... Yo...", "Ale... Ja...", ""
);
			AddRow("sportsWithV_vera_006","Dear students, making you run a marathon would be pointless,\nyour athletic skills are obivously catastrophic."
, "Chers élèves, vous faire courir un marathon est inutile,\nça se devine : vos compétences sportives sont catastrophiques. "
, "Cari studenti. Farvi correre in una maratona è tempo sprecato, \nmi sembra evidente; le vostre capacità sportive sono catastrofiche."
, "Queridos estudiantes. Hacerles correr una maratón\no tiene sentido, sus habilidades atléticas son catastróficas."
, "Drodzy uczniowie, zmuszanie was do przebiegnięcia maratonu byłoby całkowicie bezsensowne,\nwasze umiejętności sportowe są ewidentnie na tragicznym poziomie."
, ""
);
			AddRow("sportsWithV_vera_007","But don't worry. Mrs. Bernier is here,\nand she's prepared a tailored program for you."
, "Mais pas d'inquiétude. Madame Bernier est là,\net elle vous a préparé un programme sur mesure."
, "Ma non preoccupatevi, la Signora Bernier è qui \ne ha preparato un programma su misura solo per voi."
, "Pero no se preocupen, la Señorita Bernier está aquí,\ny ha preparado un programa a medida para ustedes."
, "Ale nie martwcie się. Pani Bernier przybywa z odsieczą i ma na was idealny plan."
, ""
);
			AddRow("sportsWithV_vera_008","So we'll start by \"fixing\" the worst performers in the class."
, "Nous allons donc commencer par \"corriger\"\nles pires éléments de la classe."
, "Inizieremo \"correggendo\" i peggiori elementi della classe."
, "Comenzaremos \"corrigiendo\"\na los peores elementos de la clase."
, "Zaczniemy od \"poprawiania\" najgorszych uczniów w klasie."
, ""
);
			AddRow("sportsWithV_vera_009","For those with a math average above 18 out of 20,\nyou'll be doing laps!"
, "Pour ceux qui ont une moyenne en maths supérieure\nà 18 sur 20, vous allez me faire des tours de piste !"
, "Per quelli che hanno una media in matematica più alta del 9... \nfarete una bella corsa lungo il campo!"
, "Para aquellos que tengan más de un 9\nde media en matemáticas... ¡A dar vueltas a la pista!"
, "Wszyscy, którzy mają średnią z matematyki powyżej 4,5... będziecie robić kółka wokół stadionu!"
, ""
);
			AddRow("sportsWithV_vera_010","And the rest of you,\nwe're getting out the jump ropes!"
, "Et le reste des élèves,\non va sortir les cordes à sauter !"
, "Mentre il resto degli studenti, \nvoialtri andrete a fare un po' di salto con la corda!"
, "Y el resto de alumnos,\n¡saquen las combas!"
, "Co do reszty,\nwyciągamy skakanki!"
, ""
);
			// Index 112. Five prefixes differing only in their last letter, A through E, occupy
			// indexes 112 to 123, and each changed letter gives a separate key.
			AddRow("jppA_theo_001","I'm really putting Mr. Moralès's classes\ninto perspective now..."
, "Je relativise vachement\nsur les cours de M'sieur Moralès maintenant..."
, "Sto iniziando a rimpiangere le lezioni del Sig. Morales ora..."
, "Me voy a tomar las clases del Señor Morales\nmucho mejor ahora..."
, "Teraz zupełnie inaczej patrzę na zajęcia z Panem Moralesem..."
, ""
);
			AddRow("jppA_theo_002","It wasn't that bad..."
, "C'était pas si pire..."
, "Non erano così male..."
, "No era tan malo..."
, "Wcale nie było tak źle..."
, ""
);
			AddRow("jppB_matthieu_001","I'm already sore and we've barely finished the class."
, "J'ai des courbatures alors qu'on a à peine fini le cours."
, "Mi fa male ovunque e abbiamo a malapena finito la lezione."
, "Tengo agujetas y apenas hemos terminado la clase."
, "Wszystko mnie boli, a ledwo skończyliśmy lekcję."
, ""
);
			AddRow("jppB_paul_001","I just want to end it now.."
, "Je veux juste en finir..."
, "Voglio solo farla finita..."
, "Yo sólo quiero que esto se acabe ya..."
, "Niech to już się skończy..."
, ""
);
			AddRow("jppC_azra_001","I just want to go back to my room and read a novel..."
, "Je veux juste retourner dans ma chambre et lire un roman..."
, "Voglio tornare nella mia stanza e leggere un romanzo..."
, "Sólo quiero volver a mi habitación y leer una novela..."
, "Ja tylko chcę wrócić do swojego pokoju i poczytać książkę..."
, ""
);
			AddRow("jppC_azra_002","The kind that'll take me very...\nvery... very far from this hell."
, "Le genre qui me fera voyager très...\ntrès... très loin de cet enfer."
, "Uno che mi faccia viaggiare in un posto molto... molto... molto lontano da quest'inferno."
, "Una de esas que me hacen viajar muy...\nmuy... muy lejos de este infierno."
, "Taką, która zabierze mnie bardzo... bardzo... bardzo daleko od tego piekła."
, ""
);
			AddRow("jppD_tania_001","I don't think I'll survive until next year like this."
, "J'crois que j'tiendrai pas jusqu'à l'année prochaine comme ça."
, "Non credo che ce la farò fino alla fine dell'anno prossimo."
, "No creo que llegue a final de curso así."
, "Jak tak dalej pójdzie, to nie dożyję następnej klasy."
, ""
);
			AddRow("jppD_odd_001","Yeah...", "Ouais...", "Già...", "Ya...", "Ta...", ""
);
			AddRow("jppD_odd_002","So anyway, wanna be in my music video?"
, "Et sinon, tu veux pas participer à mon clip musical ?"
, "Comunque, vuoi partecipare al mio videoclip?"
, "Y por cierto,\n¿te apetecería participar en mi próximo videoclip?"
, "A tak w ogóle, nie chcesz może wystąpić w moim teledysku?"
, ""
);
			AddRow("jppE_vera_001","You don't need glasses to do sports..."
, "Vous n'avez pas besoin de vos lunettes\npour faire du sport voyons..."
, "Non hai bisogno degli occhiali per fare sport, su..."
, "No necesitas tus gafas para hacer deporte, vamos..."
, "Nie potrzebujesz okularów do ćwiczenia na wf-ie..."
, ""
);
			// Index 122. Every column breaks off with an ellipsis; the strings are kept as typed,
			// with no completeness check.
			AddRow("jppE_herve_001","Well, a little when m...", "Bah un peu quand m...", "Beh, direi proprio di...", "Bueno, un poco cuando...", "W zasadzie, to ja...", ""
);
			AddRow("jppE_vera_002","If they're broken, maybe it's a sign they weren't really necessary."
, "Si elle sont cassées, c'était peut-être un signe\nqu'elles n'étaient pas vraiment utiles."
, "Sì, si saranno rotti perché probabilmente non erano così indispensabili."
, "Si se rompieron, a lo mejor es una señal\nde que no eran tan necesarias."
, "Jeżeli się połamały, to może znak, że nie były nigdy potrzebne."
, ""
);
			AddRow("beforeRepeat_bastien_001","Thank goodness she's only here temporarily!"
, "Heureusement qu'elle n'est pas là longtemps !"
, "Grazie al cielo è qui solo momentaneamente!"
, "¡Menos mal que sólo está aquí de sustituta!"
, "Dzięki bogu ona jest tutaj tylko tymczasowo!"
, ""
);
			AddRow("beforeRepeat_thomas_001","Faaact, I'm already fed up with this slacker"
, "Grave, elle est trop reloue."
, "Sul serio, è insopportabile."
, "Sí, a mí ya me tiene harto."
, "Prawda, mam już jej serdecznie dość."
, ""
);
			AddRow("gusCheers_gustave_001","Mr. Dellarobbia has tremendous potential!\nSo many ideas, so much ambition!\nI love it!"
, "Monsieur Dellarobbia a un potentiel énorme !\nQue d'idées, que d'ambitions !\nJ'adore !"
, "Il Signor Dellarobbia ha un sacco di potenziale!\nCosì tante idee, altrettanta ambizione!\nMi piace!"
, "¡El Señor Dellarrobbia tiene un potencial enorme!\n¡Tantas ideas, tanta ambición!\n¡Me encanta!"
, "Pan Dellarobbia ma ogromny potencjał!\nTyle pomysłów, wielkie ambicje!\nBardzo mi się to podoba!"
, ""
);
			AddRow("gusCheers_gustave_002","(Between you and me, I'd love to make an appearance in his music video, but a teacher's duty is to stay in the background!)"
, "(Entre nous, j'aimerais bien faire une apparition dans son clip,\nmais le devoir d'un professeur est de rester en arrière plan !)"
, "(Che resti fra me e te, mi piacerebbe fare una comparsa nel suo videoclip, ma il dovere di un insegnante è di restare dietro le quinte!)"
, "(Entre tú y yo, me encantaría aparecer en su vídeo musical,\n¡pero la labor de un profesor es estar en el fondo!)"
, "(A tak między nami, to bardzo bym chciał wystąpić w jego teledysku, ale obowiązkiem nauczyciela jest pozostać za kulisami!)"
, ""
);
			AddRow("oddIndications_odd_001","Come on, girls!\nGive it your all!"
, "Allez-y les filles !\nDonnez tout ce que vous avez !"
, "Forza, ragazze!\nDate il massimo!"
, "¡Vamos, chicas!\n¡Dádmelo todo!"
, "Dawajcie dziewczyny! Dajcie z siebie wszystko!"
, ""
);
			AddRow("oddIndications_odd_002","(They're all completely captivated by my talent, it's hard to manage them!)"
, "(Elles sont toutes subjuguées par mon talent,\nc'est difficile de les diriger !)"
, "(Sono così tanto accecate dal mio talento che mi è difficile coordinarle!)"
, "(¡Están tan cautivadas por mi talento que es difícil dirigirlas!)"
, "(Są kompletnie zauroczone moim talentem - trudno nad nimi zapanować!)"
, ""
);
			AddRow("inTheMiddleA_odd_001","Jeremy! I know you've always wanted to be in front of the cameras, but you should've signed up earlier, get out of the way!"
, "Jérémie ! Je sais que tu rêves d'être dans le champ\ndes caméras, mais fallait t'inscrire avant, bouge de là !"
, "Jeremy! Lo so che non vedi l'ora di essere ripreso dalle telecamere, ma avresti dovuto prenotarti prima. Togliti di mezzo!"
, "¡Jeremy! Sabía que siempre habías querido ponerte delante\nde la cámara, ¡pero te deberías de haber apuntado antes!\n¡Quita del medio!"
, "Jeremy! Wiem, że masz parcie na szkło, ale było trzeba zapisać się wcześniej - zejdź mi z drogi!"
, ""
);
			AddRow("inTheMiddleB_odd_001","Come on Jeremy!\nYou're ruining my take!"
, "Sérieusement Jérémie !\nTu vas ruiner ma prise là !"
, "Eddai, Jeremy!\nCosì rovini tutto!"
, "¡Vamos Jeremy!\n¡Me estás arruinando el plano!"
, "No weź Jeremy!\nPsujesz mi ujęcie!"
, ""
);
			AddRow("ulAboutGus_ulrich_001","Mr. Chardin blew a ton of cash on all this stuff.\nHe only did it ’cause Odd gave him the idea."
, "Monsieur Chardin a claqué un paquet d'argent pour ce matos.\nIl l'a fait suite à une suggestion d'Odd."
, "Il Signor Chardin ha speso una fortuna su quell'attrezzatura. È stato Odd a dargli l'idea."
, "El Señor Chardin se ha gastado una fortuna en todo ese equipo.\nTodo por sugerencia de Odd."
, "Pan Chardin wydał fortunę na ten cały sprzęt. Kupił wszystko co Odd mu zasugerował."
, ""
);
			AddRow("ulAboutGus_ulrich_002","Something tells me he's trying to convince himself\nit was a good idea..."
, "Quelque chose me dit qu'il essaye de se convaincre\nque c'était une bonne idée..."
, "Qualcosa mi dice che sta cercando di convincersi che era una buona idea..."
, "Algo me dice que se está intentando autoconvencer\nde que fue buena idea..."
, "Coś mi mówi, że sam próbuje się oszukać że to jednak był dobry pomysł..."
, ""
);
			AddRow("ulAboutGus_jeremie_001","Who? Odd or Chardin?"
, "Qui ?\nOdd ou Chardin ?"
, "Chi? Odd o Chardin?"
, "¿Quién?\n¿Odd o Chardin?"
, "Kto? Odd czy Chardin?"
, ""
);
			AddRow("ulAboutGus_ulrich_003","Perhaps a bit of both..."
, "Un peu des deux peut-être..."
, "Mah, forse entrambi..."
, "A lo mejor un poco los dos..."
, "W sumie to chyba oboje..."
, ""
);
			AddRow("ulAboutGus_jeremie_002","I see...", "Je vois...", "Capisco...", "Ya veo...", "No tak...", ""
);
			// Index 137. A space sits before the \n in the en column, so it becomes the last
			// character of the first line in the stored string.
			AddRow("ulAboutGus_jeremie_003","By the way, will you come and help me with... \nmy \"paperwork\"?"
, "Dis... Tu viens m'aider pour...\nmes \"histoires de paperasse\" ?"
, "Comunque, vieni ad aiutarmi con... i miei \"fogli da firmare\"?"
, "Por cierto... ¿vendrás a ayudarme con... mi \"papeleo\"?"
, "A tak w ogóle, pójdziesz ze mną pomóc mi z moją... \"papierologią\"?"
, ""
);
			AddRow("ulAboutGus_ulrich_004","Sure, l've heard enough.", "Ouais. J'en ai entendu assez.", "Ah sì sì. Ho capito.", "Claro, ya me has dicho lo suficiente.", "Jasne, już wystarczająco się nasłuchałem.", ""
);
			AddRow("girlsAboutOdd_heidi_001","I hope it becomes an international hit!"
, "J'espère que ça aura un succès international !"
, "Spero diventi una hit internazionale!"
, "¡Espero que se convierta en un hit internacional!"
, "Mam nadzieję, że to będzie międzynarodowy hit!"
, ""
);
			AddRow("girlsAboutOdd_tania_001","Apparently, with the internet,\nyou can reach loads of people!"
, "À ce qui paraît avec internet,\non peut atteindre plein de gens !"
, "Con internet si possono raggiungere migliaia di persone!"
, "Por lo visto, con Internet,\n¡puedes llegar a muchísima gente!"
, "Niech tylko rozniesie się w internecie!"
, ""
);
			// Index 141, starting a block that runs to index 154: fourteen entries, with two
			// middle segments each counting from 001 to 007.
			AddRow("snkDossier_jeremie_001","You think Yumi’s still angry at me for the other day?\nWe haven’t heard anything from her."
, "Tu penses que Yumi m'en veut encore pour l'autre jour ?\nOn n'a pas eu de ses nouvelles."
, "Pensi che Yumi ce l'ha ancora con me dall'altro giorno? \nÈ da un po' che non la sentiamo."
, "¿Crees que Yumi aún está enfadada conmigo\npor lo del otro día? No he vuelto a saber de ella."
, "Myślisz, że Yumi jest dalej na mnie zła za to co wtedy się stało?\nNic się nie odzywa."
, ""
);
			AddRow("snkDossier_ulrich_001","You've got some awkward questions..."
, "T'en as de ces questions..."
, "Che domande che fai..."
, "Haces unas preguntas..."
, "Głupie pytanie..."
, ""
);
			AddRow("snkDossier_jeremie_002","...Soooo ?"
, "... Et donc ?"
, "...Che ho detto?"
, "¿Entonces?"
, "...Czyli?"
, ""
);
			AddRow("snkDossier_ulrich_002","So Yumi’s just Yumi, end of story.\nI think she has tests. She’s just studying, that’s all."
, "Donc Yumi, c'est Yumi, un point c'est tout.\nJe crois qu'elle a des contrôles. Elle révise c'est tout."
, "È Yumi, lei è fatta così.\nCredo che abbia delle verifiche. Starà ripetendo, tutto qui."
, "Pues que Yumi es Yumi, y punto.\nCreo que tiene exámenes. Está estudiando."
, "Yumi po prostu tak ma.\nMyślę, że ma dużo sprawdzianów, po prostu się uczy, i tyle."
, ""
);
			AddRow("snkDossier_ulrich_003","And you, how’s it going with the Aelita bug?\nHas it really kept getting worse, even on Lyoko?"
, "Et toi, comment ça se passe avec le bug d'Aelita ?\nIl a vraiment progressé, même sur Lyoko ?"
, "Come vanno le cose con Aelita?\nSta peggiorando anche su Lyoko?"
, "¿Y cómo va lo del bug de Aelita?\n¿Ha empeorado pese a estar en Lyoko?"
, "A tobie jak idzie z błędami Aelity?\nCzy naprawdę dalej się pogarsza, nawet w Lyoko?"
, ""
);
			AddRow("snkDossier_jeremie_003","Yes, but I should be able to rematerialize her soon."
, "Oui, mais je devrais pouvoir la rematérialiser sous peu."
, "Sì, ma dovrei essere in grado di rimaterializzarla molto presto."
, "Sí, pero debería poder rematerializarla en breve."
, "Tak, ale niedługo powinienem być w stanie ją zrematerializować."
, ""
);
			AddRow("snkDossier_ulrich_004","But... yesterday you seemed completely desperate!\nLike it was going to take you months to get over it!\nWhy didn't you tell us this morning at breakfast?"
, "Mais... hier tu semblais totalement désespéré !\nGenre que ça allait te reprendre des mois !\nPourquoi tu nous l'as pas dit ce matin au p'tit dèj ?"
, "Ma... ieri mi sei sembrato completamente a corto di idee!\nCome se ci volessero mesi interi!\nPerché non ci hai detto niente oggi a colazione?"
, "¡Pero si ayer parecías completamente desesperado!\n¡Como si fuera a llevarte meses!\n¿Por qué no has dicho nada esta mañana en el desayuno?"
, "Chwila... wczoraj wydawałeś się totalnie zrezygnowany!\nJakby miało ci to zająć co najmniej kilka miesięcy!\nDlaczego nic mam nie powiedziałeś dzisiaj rano przy śniadaniu?"
, ""
);
			AddRow("snkDossier_jeremie_004","Because this time, I refuse to get our hopes up for nothing...\nAnd besides... we have to take things one step at a time!"
, "Parce que cette fois je ne veux pas cultiver de faux espoirs...\nEt puis... faut faire les choses dans l'ordre !"
, "Perché questa volta non voglio darvi false speranze... \nE poi... le cose devono essere fatte un passo per volta!"
, "Porque esta vez me niego a daros falsas esperanzas...\nY además... ¡hay que hacer las cosas paso a paso!"
, "Bo tym razem nie chcę robić nam fałszywej nadziei...\nA poza tym... musimy to zaplanować krok po kroku!"
, ""
);
			AddRow("snkDossier_jeremie_005","This time, I want her enrolment at Kadic sorted,\nYumi to be ready to take her in, and..."
, "Cette fois-ci, je veux son admission à Kadic réglée,\nYumi prête pour l'héberger et..."
, "Questa volta, vorrei che la sua iscrizione al Kadic sia ultimata, \nche Yumi sia pronta ad accoglierla, e..."
, "Esta vez quiero su su admisión en Kadic esté arreglada,\nYumi esté preparada para alojarla, y..."
, "Tym razem, najpierw chcę ogarnąć zapisanie jej do Kadic, przygotować Yumi na jej przyjęcie i..."
, ""
);
			AddRow("snkDossier_jeremie_006","I don’t have the right to make any more mistakes...\nYou understand?"
, "J'ai plus le droit à l'erreur...\nTu comprends ?"
, "Non posso più permettermi altri errori... \nCapisci?"
, "No me puedo permitir más errores... ¿Entiendes?"
, "Tym razem nie mam prawa popełnić żadnego błędu... Rozumiesz?"
, ""
);
			AddRow("snkDossier_ulrich_005","...That’s why you want me to help you\nwith her phony school file, huh?"
, "... C'est pour ça que tu veux que j't'aide\npour son dossier scolaire bidon ?"
, "...Ecco perché volevi il mio aiuto \ncon i suoi dossier scolastici falsificati, eh?"
, "...¿Por eso querías que te ayudase\ncon ese expediente académico falso?"
, "...Dlatego chcesz, żebym pomógł ci\nz podrabianiem szkolnych dokumentów?"
, ""
);
			AddRow("snkDossier_jeremie_007","... Right, I need to go and nudge a file out of my school's archives. But I need you to create a diversion."
, "... Exactement, il faut que je me rende dans la salle des archives. Mais j'ai besoin que tu fasses diversion."
, "...Esatto, devo andare a prendere un fascicolo dall'archivio \ndella scuola. Ma ho bisogno che tu crei un diversivo."
, "...Exacto. Necesito ir a coger un expedientede los archivos\ndel colegio. Pero necesito que crees una distracción."
, "...Dokładnie tak, muszę iść do archiwum i wygrzebać odpowiednie dokumenty. A ty w tym czasie pomożesz odwrócić uwagę."
, ""
);
			AddRow("snkDossier_ulrich_006","Great. The nurse is already on your case.\nNot worried about getting kicked out..."
, "Et beh. Déjà que l'infirmière te surveille.\nT'as pas peur de te faire renvoyer toi..."
, "Ottimo. L'infermiera ti sta già addosso.\nNon hai paura di essere espulso?"
, "Uff, y con la enfermera vigilándote.\nTú no tienes miedo de que te expulsen, ¿no?"
, "Super. Z pielęgniarką depczącą ci po piętach.\nNie boisz się, że wywalą cię ze szkoły..."
, ""
);
			AddRow("snkDossier_ulrich_007","Anyway, that's a good opportunity. With the gym grade Bernier's gonna give me and Sissi, Delmas could be in a pretty good mood to hear me out."
, "Enfin, ça tombe bien. Avec le zéro en sport que Bernier risque de coller à Sissi et moi, Delmas sera p'têt d'humeur à m'écouter."
, "In ogni caso, forse ci sta. Visto lo zero che la Bernier \ndarà sia a me che a Sissi in educazione fisica, \nDelmas potrebbe essere disposto ad ascoltarmi."
, "En cualquier caso, es una buena ocasión. Con el cero\nque Bernier nos va a poner a Sissi y a mí en gimnasia,\nDelmas va a estar encantado de hablar conmigo."
, "Ale w sumie to dobra okazja. Z ocenami, jakie Bernier zapewne wystawi mnie i Sissi, Delmas powinien być w niezłym nastroju do pogaduszek."
, ""
);
			AddRow("ulrichWorrySneak_ulrich_001","It's still a really risky business, this whole thing.\nI wish Odd had been there to help us.\nHim and his bloody music video."
, "C'est quand même super risqué cette histoire.\nJ'aurais aimé qu'Odd soit là pour nous aider.\nLui et son fichu clip."
, "Tutta questa faccenda è un'operazione rischiosissima.\nAvrei voluto che Odd fosse qui a darci una mano.\nLui e il suo maledetto corto."
, "Aún así es un plan arriesgado.\nOjalá estuviese Odd aquí para ayudarnos.\nPero está demasiado ocupado con su maldito videoclip."
, "Ta cała akcja jest naprawdę ryzykowna.\nDobrze by było, gdyby Odd mógł nam pomóc.\nOn i ten jego cholerny teledysk."
, ""
);
			AddRow("notListTube_mathias_001","...Anyway, we should bring back the student council and everything..."
, "... D'ailleurs, on devrait reformer un conseil des élèves et..."
, "...Ad ogni modo, dovremmo ripristinare il consiglio studentesco e poi..."
, "...de hecho, deberíamos informar al consejo de estudiantes y..."
, "...Poza tym powinniśmy przywrócić samorząd uczniowski i w ogóle..."
, ""
);
			AddRow("notListTube_mathias_002","Dude, are you listening to me at all?\nI swear you’re just zoned out in your music again."
, "Dis, tu m'écoutes quand j'te parle ?\nJ'ai l'impression que t'es juste sur ta musique."
, "Ehi, mi ascolti quando ti parlo?\nHo l'impressione che ti importi solo della tua musica."
, "¡Hey! ¿Me escuchas cuando te hablo?\nTengo la sensación de que sigues escuchando tu música."
, "Stary, czy ty mnie w ogóle słuchasz?\nPrzysięgam, znowu odleciałeś przez tą muzykę."
, ""
);
			AddRow("notListTube_christophe_001","Sorry man, I’ve had Odd’s demo on repeat.\nNot really my vibe, but I gave him my word I'd help."
, "Pardon, j'écoute en boucle le pré-mix du tube d'Odd.\nC'est pas mon style, mais j'ai promis de l'aider."
, "Scusami, sto ascoltando a oltranza il demo di Odd. Non è nel mio stile, ma ho promesso di aiutarlo."
, "Perdona, tengo la premezcla del hit de Odd en bucle. No es mi estilo, pero le prometí que le ayudaría."
, "Sorry stary, ciągle słucham demka Odda. Nie mój styl, ale obiecałem, że mu pomogę."
, ""
);
			// Index 159, starting the block that ends at index 179: twenty-one entries, fourteen
			// under one middle segment and seven under the other. Looking up the last of them
			// costs 180 comparisons per scan, 360 across Contains and IndexOf.
			AddRow("snkInterrupt_vera_001","So, what are you doing here?"
, "Ben alors, qu'est-ce qu'il fait là lui ?"
, "Allora, che stiamo combinando qui?"
, "Vaya, vaya. ¿Qué estamos haciendo aquí?"
, "A co ty tutaj robisz?"
, ""
);
			AddRow("snkInterrupt_jeremie_001","Um... I...", "Heu... je...", "Ah... Io...", "Eh... Esto...", "Um... Ja...", ""
);
			AddRow("snkInterrupt_vera_002","I see... Off to the principal's office!"
, "Allez hop, bureau du proviseur !"
, "Benissimo, nell'ufficio del preside!"
, "Hala, ¡al despacho del director!"
, "Właśnie widzę... Do gabinetu dyrektora!"
, ""
);
			AddRow("snkInterrupt_vera_003","I had two words to say about the choices in sports education... We'll kill two birds with one stone!"
, "J'avais deux mots à dire sur les choix d'éducation sportive\nde votre classe... On va faire d'une pierre deux coups !"
, "Avevo comunque due paroline da spendere con lui sulle lezioni di ginnastica... Prenderemo due piccioni con una fava!"
, "Tengo también un par de cosas que decirle\nsobre vuestras elecciones en educación física...\n¡Vamos a matar dos pájaros de un tiro!"
, "I tak miałam przegadać sprawę wyboru zajęć sportowych...\nDwie pieczenie na jednym ogniu!"
, ""
);
			AddRow("snkInterrupt_jeremie_002","But, um... And, um, excuse me, but... You...\nWhat were you doing there?"
, "Mais heu... Et heu pardon mais... Vous...\nQu'est-ce que faisiez là ?"
, "Ah, ma... Chiedo scusa, ma... Lei...\nChe cosa ci fa lei qui?"
, "Pero, eh... Esto... perdóneme, pero... Usted...\n¿Qué estaba haciendo ahí?"
, "Ale, ja... I, um, przepraszam, ale... Pani..\nCo Pani tutaj robi?"
, ""
);
			AddRow("snkInterrupt_vera_004","...What did you say, brat?"
, "... T'as dit quoi, morveux ?"
, "...Che hai detto, moccioso?"
, "¿...Qué has dicho, mocoso?"
, "...Co ty do mnie powiedziałeś, gówniarzu?"
, ""
);
			AddRow("snkInterrupt_jeremie_003","As a substitute teacher...\nyou are not supposed to have access to the archives room."
, "En tant que prof remplaçante...\nvous n'êtes pas censée avoir accès à la salle des archives."
, "In quanto supplente...\nnon dovrebbe avere accesso alla stanza degli archivi."
, "Como profesora sustituta... \nse supone que no puede entrar en la sala del archivo."
, "Jako nauczyciel na zastępstwie...\nnie powinna Pani mieć dostępu do archiwum."
, ""
);
			AddRow("snkInterrupt_vera_005","Little...", "Petit...", "Piccolo...", "Pequeño...", "Ty...", ""
);
			AddRow("snkInterrupt_vera_006","You...", "Tu...", "Tu...", "Tú...", "Mały...", ""
);
			AddRow("snkInterrupt_vera_007","We're going to make a deal.\nWe're friends, you and I, right?"
, "On va passer un marché.\nOn est potes toi et moi non ?"
, "Facciamo un patto.\nSiamo amici io e te, giusto?"
, "Vamos a hacer un trato.\nSomos amigos, tú y yo, ¿no?"
, "Dobra, dogadamy się, ok?\nPrzecież się kumplujemy, prawda?"
, ""
);
			AddRow("snkInterrupt_jeremie_004","Huh? Um...\nI don't know, Mrs. Bernier."
, "Hein ? Heu...\nJe sais pas Madame Bernier."
, "Eh? Hm...\nNon saprei, Signora Bernier."
, "¿Eh? Hmmm...\nNo lo sé, Señorita Bernier."
, "Huh? Um...\nNo nie wiem, Pani Bernier."
, ""
);
			// Index 170. The call is written on one line even though its columns span two lines;
			// the \n escapes still produce two-line strings.
			AddRow("snkInterrupt_vera_008","No fuss.\nCall me Vera.", "Pas de chichi.\nAppelle-moi Vera.", "Niente formalità. \nChiamami Vera.", "Déjate de tonterías.\nLlámame Vera.", "Czemu tak oficjalnie.\nMów mi Vera.", ""
);
			AddRow("snkInterrupt_vera_009","Listen, Jerome.", "Écoute Jérôme.", "Ascolta, Jerôme.", "Escucha, Jérôme.", "Słuchaj, Jerome.", ""
);
			// Index 172. Punctuation may differ per column: four columns wrap the name in escaped
			// quotes and the es column does not, and each is stored exactly as given.
			AddRow("snkInterrupt_jeremie_005","\"Jeremy\"...", "\"Jérémie\"...", "\"Jeremy\"...", "Jeremy...", "\"Jeremy\"...", ""
);
			AddRow("snkInterrupt_vera_010","Listen Jojo.\nYou didn't see me, I didn't see you. Is that clear?"
, "Écoute Jojo.\nTu ne m'as pas vu, je ne t'ai pas vu. C'est clair ?"
, "Ascolta Jojo.\nTu non mi hai vista. Io non ti ho visto. Ci siamo intesi?"
, "Escucha Jojo.\nTú no me has visto. Yo no te he visto. ¿Estamos?"
, "Słuchaj Jojo.\nTy mnie tutaj nie widziałeś. Ja nie widziałam ciebie.\nJasne?"
, ""
);
			AddRow("snkInterrupt_jeremie_006","I... Yes, very clear Mrs. Ber...\nUm... Vera."
, "Je... Oui, très clair Madame Ber...\nHeu... Vera."
, "Io... sì. Forte e chiaro, Signora B...\nEhm, Vera."
, "E... Estamos, sí, Señorita B...\nEh... Vera."
, "Tak... Jasne jak słońce Pani B...\nZnaczy. Vera."
, ""
);
			AddRow("snkInterrupt_vera_011","Alright.", "Très bien.", "Molto bene.", "Muy bien.", "No i fajnie.", ""
);
			AddRow("snkInterrupt_vera_012","Oh, and um... Was Jimmy in charge of the network?"
, "Ah et heu... Le réseau, c'était Jimmy qui s'en occupait ?"
, "Oh, e... era compito di Jimmy supervisionare la rete?"
, "Ah, y eh... La red, ¿se ocupaba Jimmy de ella?"
, "Oh, I... Czy Jimmy się zajmował waszą siecią?"
, ""
);
			AddRow("snkInterrupt_jeremie_007","Jimmy... Do you mean Mr Morales? ... Yes.\nYes, I was even supposed to help him finish setting it up,\nbut there were still some issues."
, "Jimmy... Vous voulez dire M'sieur Moralès ?... Oui.\nOui, je devais même l'aider à finir de le réinstaller,\nmais il restait des problèmes."
, "Jimmy... Intendi il Signor Morales? ...Sì. \nSì, tra l'altro avrei dovuto aiutarlo io a finire di installare \nl'impianto, ma abbiamo avuto altri problemi."
, "¿Jimmy? ¿Te refieres al Señor Morales?... Sí.\nSí, y se suponía que yo debía ayudarlo a terminar de instalarla,\npero aún nos quedaba algún problema por resolver."
, "Jimmy... Masz na myśli Pana Moralesa? ... Tak.\nTak, nawet miałem mu pomóc z jej ustawieniem,\nale ciągle były jakieś problemy."
, ""
);
			AddRow("snkInterrupt_vera_013","I would have suspected as much...", "Je m'en serais douté...", "Ci avrei scommesso...", "Eso me temía...", "W ogóle się nie dziwię...", ""
);
			AddRow("snkInterrupt_vera_014","This building is really falling into disrepair."
, "Cet établissement est vraiment en décrépitude."
, "Questo stabilimento è decrepito."
, "Estos edificios son demasiado antiguos."
, "Ten budynek jest już w naprawdę opłakanym stanie."
, ""
);
			AddRow("noConnexion_paul_001","You still got internet connection?\nThis network is absolute garbage and I can’t even download\nmy episode of Annihilator 2000..."
, "T'as encore de la connexion toi ?\nLe réseau est vraiment pourri et j'peux pas télécharger\nmon épisode d'Annihilator 2000..."
, "Hai ancora accesso a internet? \nQuesta rete fa schifo e non posso nemmeno scaricare \nl'episodio di Annihilator 2000..."
, "¿Aún tienes Internet?\nLa red es una basura y ni siquiera puedo descargar\nmi episodio de Aniquilador 2000..."
, "Dalej działa wam internet?\nTa sieć to jakiś szajs, nawet nie mogę pobrać jednego odcinka Anihilatora 2000..."
, ""
);
			AddRow("teacherComplaint_mathias_001","The teachers are really worked up since Jim’s accident."
, "Les profs sont vachement remontés depuis l'accident de Jim."
, "I professori sono tutti in fermento dall'incidente di Jim."
, "Los profesores están hasta las narices desde el accidente de Jim."
, "Nauczyciele są naprawdę wściekli od czasu wypadku Jima..."
, ""
);
			AddRow("teacherComplaint_mathias_002","Even in the class council, and we were sitting right there,\nthey were badmouthing the school direction..."
, "Même en conseil de classe, alors qu'on était présents,\nils se plaignaient de la direction de l'école..."
, "Anche nel consiglio di classe, mentre eravamo presenti, si sono lamentati della gestione della scuola..."
, "Incluso en el consejo escolar, con nosotros delante, ponen a parir a la dirección del colegio..."
, "Narzekali na szkołę nawet przy nas, podczas rady klasowej."
, ""
);
			AddRow("usurpatrice_sissi_001","My dad said we don’t have a choice,\nwe have to keep Madame Bernier."
, "Mon père, il a dit qu'on n'avait pas le choix\nde garder Madame Bernier."
, "Mio padre ha detto che non abbiamo scelta, dobbiamo tenerci la Signora Bernier."
, "Mi padre dice que no tenemos elección,\nque tenemos que quedarnos con la Señorita Bernier."
, "Mój ojciec mówi, że nie mamy wyboru, Pani Bernier musi zostać."
, ""
);
			AddRow("usurpatrice_sissi_002","I just don’t get why he won’t fire this...\nthis total usurper!"
, "Je comprends pas ce qui l'empêche de renvoyer cette...\ncette usurpatrice !"
, "Non capisco perché non la licenzi questa...\nquesta usurpatrice!"
, "No entiendo qué le impide despedir a esta...\n¡esta usurpadora!"
, "Nie rozumiem, czemu po prostu nie wywali tej... wrednej baby!"
, ""
);
			AddRow("relouMusic_bastien_001","Odd has locked himself in your room\nto work on his daft music video.\nHe doesn't know about wearing headphones, does he?"
, "Odd s'est enfermé dans ta chambre\npour bosser sur son clip débile.\nIl connaît pas le principe de mettre un casque non ?"
, "Odd si è chiuso a chiave nella sua stanza per finire il suo stupido videoclip. Non potrebbe mettersi delle cuffie?"
, "Odd se ha encerrado en tu cuarto\npara trabajar en su maldito videoclip.\n¿No sabe para qué sirven los auriculares?"
, "Odd zamknął się w twoim pokoju, żeby pracować nad swoim teledyskiem. Czy wie, że mógłby założyć słuchawki?"
, ""
);
			AddRow("relouMusic_julien_001","It's very kind of you to lend him your computer.\nHe's really going to make us famous!"
, "C'est sympa de ta part de lui prêter ton ordi.\nIl va vraiment nous rendre célèbre !"
, "Molto gentile da parte tua prestargli il computer.\nCi farà diventare famosi!"
, "Eres muy generoso dejándole tu ordenador.\n¡Nos va a hacer famosos a todos!"
, "Bardzo miło z twojej strony, że udostępniłeś mu swój komputer.\nOn naprawdę zrobi z nas gwiazdy!"
, ""
);
			AddRow("relouMusic_bastien_002","You say that because you're too proud\nto be in his music video..."
, "Tu dis ça parce que t'es trop fier\nd'avoir participé à son clip..."
, "Lo dici perché sei orgoglioso di essere apparso nel suo corto musicale..."
, "Sólo lo dices porque estás demasiado orgulloso\nde salir en su videoclip."
, "Mówisz tak, bo wystąpiłeś w jego teledysku..."
, ""
);
			AddRow("relouMusic_julien_002","Oh, but you're on it too.\nDidn't you see?"
, "Oh, mais, t'es aussi dessus.\nT'as pas vu ?"
, "Oh, ma ci sei anche tu. \nNon hai visto?"
, "Ah, pero tú también sales.\n¿No te has visto?"
, "Oh, ale ty przecież też w nim jesteś.\nNie widziałeś?"
, ""
);
			AddRow("relouMusic_bastien_003","Huh? What?", "Hein ? Quoi ?", "Chi? Cosa?", "¿Eh? ¿Qué?", "Huh? Co?", ""
);
			AddRow("relouMusic_julien_003","He cut out the faces from the school photo gallery\nto include them in his video edit!"
, "Il a découpé les têtes du trombinoscope\npour les intégrer dans son montage !"
, "Ha preso le teste dall'annuario e le ha messe nel suo montaggio!"
, "¡Ha recortado las caras de la galería de fotos del colegio\npara incluirlas en su montaje!"
, "Wyciął twarze ze zdjęć ze szkolnej galerii, żeby wstawić je do teledysku!"
, ""
);
			AddRow("relouMusic_bastien_004","What about my image rights, then??", "Et mon droit à l'image alors ??", "E i miei diritti, allora??", "¡¿Y mis derechos de imagen?!", "A co z moim prawem do wizerunku??", ""
);
			// Index 192. "nightBreakdance" rows run to index 200, and "nightBreakdancePostWatch"
			// rows follow from index 201 to 213. The longer prefix does not make GetRow treat the
			// two groups as related.
			AddRow("nightBreakdance_jeremie_001","Ugh. And the network's down! \nI can't even talk to Aelita!"
, "Rhâââ ! Et le réseau qui marche plus !\nJe peux même pas communiquer avec Aelita !"
, "Ahhh! E la rete è morta! \nNon posso neanche parlare con Aelita!"
, "Argh. ¡Y la red está caída!\n¡Ni siquiera puedo hablar con Aelita!"
, "Ugh. Sieć padła! Nawet nie mogę skontaktować się Aelitą!"
, ""
);
			AddRow("nightBreakdance_jeremie_002","Come on, Odd!\nDid you download another virus on my computer?"
, "Non, mais, Odd !\nTu m'as encore téléchargé un virus ?"
, "No, eddai, Odd!\nNon mi avrai scaricato un altro virus?"
, "Venga ya, Odd.\n¿Ya has descargado otro virus en mi ordenador?"
, "No nie, Odd!\nCzy znowu pobrałeś jakiegoś wirusa na mój komputer?"
, ""
);
			AddRow("nightBreakdance_odd_001","With the connection issues\nwe've been having lately? Clearly not."
, "Avec les problèmes de connexion\nqu'on se paye dernièrement ? Clairement pas."
, "Con tutti i problemi di connessione \nche stiamo avendo? Certo che no."
, "¿Con los problemas de conexión que estamos teniendo?\nDesde luego que no."
, "Z tymi problemami z siecią,\nktóre ostatnio ciągle mamy? Oczywiście, że nie."
, ""
);
			AddRow("nightBreakdance_odd_002","Besides,\nweren't you supposed to help Jim set up the new network?"
, "Du coup, t'attends que Jim soit\nde retour pour l'aider à réparer le réseau ?"
, "Tra l'altro, \nnon dovevi aiutare Jim a installare la nuova rete?"
, "Además,\n¿no se supone que ibas a ayudar a Jim a configurar la red nueva?"
, "A tak poza tym,\nczy nie miałeś pomagać Jimowi z ustawieniem nowej sieci?"
, ""
);
			AddRow("nightBreakdance_jeremie_003","Well, yes... Delmas trusts me, but not enough\nto let me get my hands on everything without Jim.\nBut you’re changing the subject!"
, "Bah oui... Delmas me fait confiance,\nmais pas au point de me laisser toucher à tout sans Jim.\nMais tu changes le sujet !"
, "Beh, sì... Delmas si fida di me, ma non abbastanza\nda lasciarmi mettere le mani sull'impianto senza Jim.\nMa stai cambiando discorso!"
, "Bueno, sí... Delmas se fía de mí, pero no lo suficiente\ncomo para dejarme tocarlo todo sin Jim.\n¡Pero no me cambies de tema!"
, "No tak... Delmas mi ufa, ale nie na tyle,\nżeby zrobić coś bez Jima patrzącego mi na ręce.\nAle nie zmieniaj tematu!"
, ""
);
			AddRow("nightBreakdance_jeremie_004","What did you do to my computer this time?"
, "Qu'est-ce que t'as fait sur ma machine encore ?"
, "Che altro hai scaricato sul mio computer, questa volta?"
, "¿Qué le has hecho a mi ordenador esta vez?"
, "Co tym razem zrobiłeś z moim komputerem?"
, ""
);
			AddRow("nightBreakdance_odd_003","I just installed my editing software,\nbut I uninstalled it afterwards...\nRelax, it's not like I deleted Aelita either..."
, "Bah, j'ai juste installé mon logiciel de montage,\nmais je l'ai désinstallé direct après...\nÇa va, j'ai pas supprimé Aelita non plus..."
, "Giusto il mio programma di editing, \nma l'ho cancellato subito dopo...\nRilassati, non ho mica cancellato Aelita..."
, "Sólo he instalado mi software de edición,\npero luego lo he desinstalado...\nTranquilo, no es como si hubiese borrado a Aelita..."
, "Tylko zainstalowałem program do montażu,\nale potem go odinstalowałem...\nUspokój się, przecież nie usunąłem Aelity..."
, ""
);
			AddRow("nightBreakdance_odd_004","And because I'm a nice guy, I've burned you a copy\nof the first version of my masterpiece as a sneak preview."
, "Et comme j'suis sympa, je t'ai gravé la première version\nde mon chef d'œuvre en avant-première."
, "E siccome sono un tipo generoso, ho masterizzato solo per te \nuna prima versione del mio capolavoro come anteprima."
, "Y como soy tan majo, te he grabado una copia\nde la primera versión de mi obra maestra en primicia."
, "A ponieważ jestem miłym gościem, wypaliłem tobie kopię pierwszej wersji mojego arcydzieła."
, ""
);
			AddRow("nightBreakdance_odd_005","You should give it a listen,\nit'll help you relax!"
, "Tu devrais l'écouter,\nça te détendra !"
, "Dovresti ascoltarlo, \nti aiuterà a rilassarti!"
, "Deberías escucharlo,\n¡te ayudará a relajarte!"
, "Powinieneś sobie przesłuchać,\npomoże ci się zrelaksować!"
, ""
);
			AddRow("nightBreakdancePostWatch_jeremie_001","It's... Unique.", "C'est... Particulier.", "È... Particolare.", "Es... Particular.", "To jest... Wyjątkowe.", ""
);
			AddRow("nightBreakdancePostWatch_odd_001","Yeah, that's normal, there are still a few transitions missing."
, "Oui c'est normal, il manque encore quelques transitions."
, "Sì, è normale, mancano ancora alcune transizioni."
, "Sí, eso es normal, aún faltan algunas transiciones."
, "Ta, to normalne, brakuje jeszcze kilku przejść."
, ""
);
			AddRow("nightBreakdancePostWatch_jeremie_002","Yeah... I'm not quite sure what to make of it at the moment.\nDid you check it wasn't... tiring over time?"
, "Oui... Je suis pas trop sûr de quoi en penser pour l'instant.\nT'as vérifié que c'était pas... fatiguant sur la longueur ?"
, "Hm... Ho bisogno di un po' di tempo per pensarci su.\nAd ogni modo, non hai pensato che fosse un po'... sempre la stessa cosa?"
, "Sí, bueno... No sé muy bien qué pensar al respecto de momento.\n¿Has probado si no se vuelve un poco... pesada con el tiempo?"
, "Tak... Nie wiem co mam powiedzieć.\nSprawdziłeś, czy nie jest... męczący na dłuższą metę?"
, ""
);
			AddRow("nightBreakdancePostWatch_odd_002","Oh yeah, I've had it in my ears for ten hours straight.\nWhen I do something, I test it on myself!"
, "Oh bah oui, ça fait dix heures que je l'ai dans les oreilles,\nquand je fais quelque chose, je le teste sur moi-même !"
, "Oh sì, ce l'ho avuta nelle orecchie per dieci ore di fila. \nQuando faccio qualcosa, la devo provare prima su di me!"
, "Ah, sí. La llevo escuchando diez horas.\n¡Cuando hago algo, lo pruebo yo mismo!"
, "No jasne, słucham tego bez przerwy od dziesięciu godzin.\nKiedy coś robię, to muszę sprawdzić najpierw na sobie!"
, ""
);
			// Index 205, an all-ellipsis row with a twin at index 207 under a different middle
			// segment; both are kept because their IDs differ.
			AddRow("nightBreakdancePostWatch_odd_003","...", "...", "...", "...", "...", ""
);
			AddRow("nightBreakdancePostWatch_odd_004","Well?... Do I have something on my nose?\nHello, Earth?"
, "Oui ?... J'ai quelque chose sur le nez ?\nAllô, la Terre ?"
, "Beh...? Ho qualcosa fra i denti?\nTerra chiama Einstein!"
, "¿Qué?... ¿Tengo algo en la cara?\nTierra llamando a Einstein."
, "No i?... Siedzi mi coś na nosie?\nHalo, ziemia do Jeremiego?"
, ""
);
			AddRow("nightBreakdancePostWatch_jeremie_003","...", "...", "...", "...", "...", ""
);
			AddRow("nightBreakdancePostWatch_jeremie_004","Keep going, it's great!"
, "Continue, c'est super !"
, "Stai andando alla grande, continua così!"
, "Sigue así, ¡vas genial!"
, "Oby tak dalej, jest super!"
, ""
);
			AddRow("nightBreakdancePostWatch_odd_005","Oh? Ah, that's nice of you.\nEven the school nerds like it..."
, "Oh ? Ah, c'est gentil ça.\nSi même les tronches du bahut aiment ça..."
, "Ah, gentile da parte tua. Anche i nerd della scuola hanno buon gusto..."
, "Ah, eso está muy bien.\nHasta a los frikis del colego les gusta..."
, "Oh? Ach, to miłe z twojej strony. Nawet kujonom się podoba..."
, ""
);
			AddRow("nightBreakdancePostWatch_odd_006","All that's left is to play it for Xana. If he thinks it's brilliant...\nthen I've definitely created a universal masterpiece!"
, "Manquera plus qu'à le faire écouter à Xana.\nS'il trouve ça génial... c'est que j'ai fait une œuvre universelle !"
, "Resta solo da farla ascolare a Xana. Se gli piacerà... allora avrò creato un capolavoro universale!"
, "Sólo queda ponérsela a X.A.N.A. Si piensa que es brillante...\n¡entonces sí que he creado una obra maestra universal!"
, "Pozostaje puścić to Xanie. Jak stwierdzi, że jest świetny... to będzie znaczyło, że stworzyłem uniwersalne arcydzieło!"
, ""
);
			AddRow("nightBreakdancePostWatch_jeremie_005","Yeah... Everyone has their masterpiece...\nmine is the integrated quanta polynodal transfer."
, "Ouais... Chacun son œuvre...\nmoi, c'est le transfert polynodal à quantas intégrés."
, "Già... Ognuno ha il proprio capolavoro... il mio è il trasferimento polinodale di quanti integrati. "
, "Sí... Cada uno tiene su obra maestra...\nla mía es la transferencia polynodal de quantas integradas."
, "Tak... Każdy ma swoje arcydzieło... moje to zintegrowany transfer kwantowo-wielowęzłowy."
, ""
);
			AddRow("nightBreakdancePostWatch_odd_007","Oh yes, your new program...\nI've got a better name for it: \"The Frontier Express\"!"
, "Ah oui, ton nouveau programme...\nJ'ai un meilleur nom : \"Le Frontière-Express\" !"
, "Ah sì, il tuo nuovo programma... Ho un nome migliore: \"Il Frontiera Express\"!"
, "Ah, sí, tu nuevo programa...\nTengo un nombre mejor: ¡\"El Frontera Express\"!"
, "Ah tak, twój nowy program... Mam dla niego lepszą nazwę: \"Graniczny Ekspres\"!"
, ""
);
			AddRow("nightBreakdancePostWatch_jeremie_006","I'll never name it that way...", "Jamais je le nommerais comme ça.", "Non lo chiamerei mai in quel modo...", "No lo pienso llamar así nunca.", "Nigdy bym tego tak nie nazwał...", ""
);
			AddRow("whenImFamous_odd_001","Don't worry, I won't forget you.", "T'inquiète, je t'oublierai pas.", "Non ti preoccupare, non mi dimenticherò di te.", "No te preocupes, no te olvidaré.", "Nie martw się, nie zapomnę o tobie.", ""
);
			AddRow("whenImFamous_jeremie_001","Huh?", "Hein ?", "Che?", "¿Eh?", "Huh?", ""
);
			AddRow("whenImFamous_odd_002","When I'm famous,\nI won't forget you!"
, "Quand je serai célèbre,\nje t'oublierai pas !"
, "Quando diventerò famoso,\nnon mi dimenticherò di te!"
, "Cuando sea famoso,\n¡no te olvidaré!"
, "Kiedy będę już sławny:\nNie zapomnę o tobie!"
, ""
);
			AddRow("whenImFamous_jeremie_002","Oh. Uh... Thanks?", "Ah. Heu... Merci ?", "Ah. Ehm... Grazie?", "Ah. Eh... ¿Gracias?", "Oh. Uh... dzięki?", ""
);
			// Index 218, starting the block that ends at index 232. Adding a call anywhere above
			// would renumber every one of these positions, while their ID lookups would stay
			// unchanged.
			AddRow("readyToFactory_ulrich_001","Well, at least I won't get a zero in gym class.\nThat's one thing I can count on."
, "Bon. J'aurai pas de zéro en sport.\nC'est ça de gagné."
, "Beh, almeno non prenderò uno zero in ginnastica. \nSu questo posso starne certo."
, "Bueno, al menos me voy a librar del cero en gimnasia.\nEso por lo menos me lo llevo."
, "Cóż, przynajmniej nie dostanę pały z wf-u.\nPrzynajmniej to udało się załatwić."
, ""
);
			AddRow("readyToFactory_ulrich_002","I ended up talking to the teachers for thirty minutes.\nThey've been on edge ever since Jim's accident..."
, "J'me suis retrouvé à parler aux profs pendant trente minutes.\nIls sont à bout de nerfs depuis l'accident de Jim..."
, "Alla fine ho parlato con i professori per trenta minuti. \nSono tutti provati dall'incidente di Jim..."
, "He acabado hablando con los profesores media hora.\nEstán hasta las narices desde el accidente de Jim..."
, "Gadałem z nauczycielami z pół godziny. Są ciągle wkurzeni od wypadku Jima..."
, ""
);
			AddRow("readyToFactory_jeremie_001","Well... As for me,\nI've finished all the paperwork."
, "Eh ben... De mon côté,\nj'ai fini tout ce qu'il fallait faire pour la paperasse."
, "Ah bene... Per quanto riguarda me, \nho finito con i dossier. "
, "Bueno... pues por mi parte,\nacabo de terminar todo el papeleo."
, "Dobrze słyszeć... A jeżeli chodzi o mnie, to udało mi się ogarnąć wszystkie dokumenty."
, ""
);
			AddRow("readyToFactory_ulrich_003","If you say so.", "Si tu le dis.", "Se lo dici tu.", "Si tú lo dices...", "Skoro tak mówisz.", ""
);
			AddRow("readyToFactory_jeremie_002","Now, I need to execute my new program.\nIt's almost ready!"
, "Maintenant, il faut que je mette à exécution\nmon nouveau programme. C'est presque prêt !"
, "Adesso devo solo lanciare il mio nuovo programma. \nÈ quasi pronto!"
, "Ahora sólo tengo que lanzar mi nuevo programa.\n¡Ya está casi listo!"
, "Teraz, muszę odpalić mój nowy program. Jest już prawie gotowy!"
, ""
);
			AddRow("readyToFactory_ulrich_004","Wow. That was fast...\nWhat can I do?"
, "Wow. C'était rapide...\nQu'est-ce que je peux faire ?"
, "Wow... Ti ci è voluto poco... \nChe posso fare?"
, "Guau. Has sido muy rápido.\n¿Yo puedo hacer algo?"
, "Wow. Poszło szybko... Mogę ci jeszcze jakoś pomóc?"
, ""
);
			AddRow("readyToFactory_jeremie_003","Well... You'll need to be there to receive me\nwhen I reappear in the scanners."
, "Bein... Il faudra être présent pour me réceptionner\nlorsque je vais réapparaître dans les scanners."
, "Beh... Ho bisogno che siate lì a ricevermi \nquando riapparirò nello scanner."
, "Bueno... Me vendría bien que estuvieses para recibirme\ncuando vuelva a aparecer en el escáner."
, "A no tak... Będę cię potrzebował, żebyś mnie zgarnął, kiedy pojawię się z powrotem w skanerze."
, ""
);
			AddRow("readyToFactory_ulrich_005","Wait a minute... You?\nYou're planning to get into a scanner to go to Lyoko?"
, "Attends une minute... Toi ?\nTu comptes entrer dans un scanner pour aller sur Lyoko ?"
, "Aspetta un secondo... Tu? \nVuoi davvero entrare in uno scanner e andare a Lyoko?"
, "Espera un momento... ¿Tú?\n¿Piensas entrar en un escáner para ir a Lyoko?"
, "Czekaj chwilę... Ty?\nPlanujesz wejść do skanera i przenieść się do Lyoko?"
, ""
);
			// Index 226. The en, it and pl columns are single lines, while fr and es each split
			// into three lines with two \n escapes.
			AddRow("readyToFactory_jeremie_004","Yes. No. Not exactly. I'm going to perform an isolated micro-virtualization, in a memory sub-level of the transfer core, without altering the main matrix..."
, "Oui. Non. Pas exactement. Je vais faire une micro\nvirtualisation isolée, dans un sous-niveau mémoire\ndu noyau de transfert, sans altérer la matrice principale... "
, "Sì. No. Allora, ciò che farò è lanciare una micro virtualizzazione isolata in un sottolivello della memoria del nucleo di trasferimento, senza alterare la matrice principale..."
, "Sí. No. No del todo. Voy a hacer una micro-virtualización\naislada, en un sub-nivel de memoria\ndel núcleo de transferencia, sin alterar la matriz principal..."
, "Tak. Nie. Znaczy się, nie do końca. Zamierzam przeprowadzić izolowaną mikro-wirtualizację, w pamięci podsystemu transferu, bez modyfikacji głównej macierzy..."
, ""
);
			AddRow("readyToFactory_jeremie_005","...then reintegrate the fractal coordinates\ninto Lyoko's quantum network, in real time."
, "... puis réintégrer les coordonnées fractales\ndans le réseau quantique de Lyoko, en temps réel."
, "...e quindi reintegrare le coordinate frattali \nnella rete quantistica di Lyoko, in tempo reale."
, "y luego reintegrar las coordenadas fractales\nen la red cuántica de Lyoko, en tiempo real."
, "a potem zreintegrować koordynaty fraktalne z kwantową siecią Lyoko w czasie rzeczywistym."
, ""
);
			AddRow("readyToFactory_ulrich_006","...", "...", "...", "...", "...", ""
);
			AddRow("readyToFactory_odd_001","Hmm... Yeah, I felt the same way.\nBut don't worry ! It makes more sense by the eighth time."
, "Hm... Oui, ça m'a fait pareil...\nC'est plus compréhensible au bout de la huitième fois."
, "Hmm... Sì, mi sono sentito così anch'io. \nNon ti preoccupare, avrà più senso \ndopo averlo sentito altre otto volte."
, "Hmmm... Sí, a mí me ha dado la misma sensación.\nPero no te apures, que a la octava vez se entiende mejor."
, "Hmm...\nTak, rozumiem dokładnie tyle co ty. Ale nie martw się. Po ósmym razie zaczyna mieć jakiś sens."
, ""
);
			AddRow("readyToFactory_jeremie_006","Me: \"Go to place that connects our world with Lyoko's.\"\nAnd program: \"Retrieve materialisation data.\""
, "Moi : \"aller dans lieu qui relie notre monde et celui de Lyoko\".\nEt programme : \"récupérer données de la matérialisation\"."
, "Io: \"Andare in un ambiente che collega il nostro mondo e Lyoko\".\nIl programma: \"Recuperare i dati di materializzazione\"."
, "Yo: \"Ir a un entorno que conecta nuestro mundo con Lyoko\".\nY programa: \"Recuperar los datos de materialización\"."
, "Ja: \"Wchodzę do środowiska, które łączy nasz świat z Lyoko\". Program: \"Odzyskuje dane materializacyjne\"."
, ""
);
			AddRow("readyToFactory_odd_002","And...Yumi... She...?", "Et... Yumi... Elle... ?", "E Yumi...?", "¿Y... Yumi...?", "A... Yumi... Ona...?", ""
);
			AddRow("readyToFactory_ulrich_007","She couldn't come.\nI don't think she would have liked this plan anyway."
, "Elle n'a pas pu venir.\nJe pense qu'elle n'aimerait pas ce plan de toute façon."
, "Non è potuta venire. Non credo che il piano le sarebbe andato a genio, comunque."
, "No podía venir.\nTampoco creo que le hubiese gustado este plan de todos modos."
, "Nie mogła przyjść. Myślę, że i tak nie spodobałby się jej ten plan."
, ""
);
			AddRow("doubtsFrontier_ulrich_001","Your \"border\" thingy...", "Ta \"bordure\" là...", "Questa cosa del \"limite\"...", "Esa cosa tuya del \"límite\"...", "Te twoje \"pogranicze\"...", ""
);
			AddRow("doubtsFrontier_jeremie_001","The \"frontier\"?", "La \"frontière\" ?", "La \"frontiera\"?", "¿La \"frontera\"?", "\"Granica\"?", ""
);
			AddRow("doubtsFrontier_ulrich_002","Yes. Right.\nWell, I'll come with you.", "Oui. Voilà.\nBen je vais t'y accompagner.", "Sì, giusto.\nVoglio venire con te.", "Sí, eso.\nBueno, quiero ir contigo.", "Tak. Właśnie.\nDobra, pójdę tam z tobą.", ""
);
			AddRow("doubtsFrontier_jeremie_002","No Ulrich, it's...\nthere's no point.", "Non Ulrich, c'est...\nça ne sert à rien.", "No, Ulrich, è... \nnon serve a nulla.", "No, Ulrich. Es...\nno tiene sentido.", "Nie, Ulrich, to...\nnie ma potrzeby.", ""
);
			AddRow("doubtsFrontier_odd_001","Why? He's right, what are you going to do\nif you come across some monsters?"
, "Bah pourquoi ?\nIl a raison, tu fais quoi si tu tombes sur des monstres ?"
, "Perché? Ha ragione, \ncosa pensi di fare se ti imbatterai nei mostri?"
, "¿Por qué? Tiene razón.\n¿Qué vas a hacer si te encuentras con unos monstruos?"
, "Dlaczego? On ma rację - co zrobisz, jeżeli natrafisz na jakieś potwory?"
, ""
);
			AddRow("doubtsFrontier_jeremie_003","It’s not like... Xana doesn’t have any towers there;\nthere aren’t any monsters. It’s a buffer zone, a limbo."
, "C'est pas... Xana n'a pas de tours là-bas,\nil n'y a pas de monstres.\nC'est une mémoire tampon, un entre-deux."
, "Non funziona così. Xana non ha torri lì; \nnon ci saranno mostri. È un limbo, una zona intermedia."
, "No es así. X.A.N.A. no tiene torres ahí, y no hay monstruos.\nEs una zona intermedia, un limbo."
, "To tak nie działa... Xana nie ma tam żadnych wież, nie ma tam żadnych potworów. To bufor, otchłań."
, ""
);
			AddRow("doubtsFrontier_jeremie_004","You won’t find a quieter place than this.\nI’ll just have to wait for the supercomputer\nto retrieve my data."
, "Y'aura pas plus calme comme endroit.\nJ'aurai juste à patienter le temps\nque le supercalculateur analyse mes données."
, "Non c'è posto più tranquillo di quello. \nDevo solo aspettare che il supercomputer elabori i miei dati."
, "No encontraréis un lugar más tranquilo que ese.\nSólo tendré que esperar a que el superordenador\nanalice mis datos."
, "Nie ma bardziej spokojnego miejsca. Będę musiał tylko zaczekać, aż superkomputer odczyta potrzebne dane."
, ""
);
			AddRow("doubtsFrontier_jeremie_005","And if Xana does attack, I’d prefer you to be ready\nto go to Lyoko. Aelita will be able to help you remotely."
, "Et si justement Xana attaque, je préfère que vous soyez prêts\nà aller sur Lyoko. Aelita pourra vous aider à distance."
, "E se Xana dovesse attaccare, preferirei che siate pronti \nad andare a Lyoko. Aelita vi guiderà da remoto."
, "Y si X.A.N.A. ataca, prefiero que estéis listos para ir a Lyoko.\nAelita podrá ayudaros desde dentro."
, "A jeżeli Xana przypuści atak, wolałbym, żebyście byli gotowi do ruszenia do Lyoko. Aelita będzie mogła wam w razie czego zdalnie pomóc."
, ""
);
			AddRow("doubtsFrontier_ulrich_003","Hum...", "Hm...", "Hm...", "Hmmm...", "Hymm...", ""
);
			AddRow("beforeSelfVirtOdd_odd_001","Ready for the big dive?", "Prêt pour le grand plongeon ?", "Pronto per il grande salto?", "¿Listo para zambullirte?", "Gotowy na wielki skok?", ""
);
			AddRow("beforeSelfVirtOdd_jeremie_001","That wouldn't be the first", "Ce serait pas le premier.", "Non sarebbe la prima volta.", "No sería la primera vez.", "Przynajmniej to nie pierwszy raz.", ""
);
			AddRow("beforeSelfVirtUlrich_ulrich_001","Everything's going to be fine, right?", "Tout va bien se passer hein ?", "Andrà tutto bene, vero?", "Va a ir todo bien, ¿no?", "Wszystko będzie dobrze, prawda?", ""
);
			AddRow("beforeSelfVirtUlrich_jeremie_001","Of course!", "Mais oui !", "Certo!", "¡Por supuesto!", "Oczywiście!", ""
);
			AddRow("beforeSelfVirtAelita_aelita_001","The bug is weakening me, but fortunately,\nits spread is slower on Lyoko..."
, "Le bug m'affaiblit, heureusement,\nsa progression semble être ralentie sur Lyoko..."
, "Il bug mi indebolisce, ma fortunatamente\nsu Lyoko è stato rallentato..."
, "El bug me debilita, pero afortunadamente,\nparece que en Lyoko va más lento..."
, "Ten glitch mnie osłabia, ale na szczęście,\nw Lyoko rozprzestrzenia się coraz wolniej..."
, ""
);
			AddRow("beforeSelfVirtAelita_aelita_002","I reread the code of your program. It's solid!\nBut still, continuing down this path..."
, "J'ai relu le code de ton programme. C'est solide !\nMais quand même, poursuivre dans cette voie..."
, "Ho riletto il codice del tuo programma. È solido!\nTuttavia, continuando così..."
, "He releído el código de tu programa. ¡Es sólido!\nPero aún así, si sigo por este camino..."
, "Przejrzałam kod twojego programu. Jest solidny! Ale mimo wszystko, decydowanie się na to, żeby..."
, ""
);
			AddRow("beforeSelfVirtAelita_jeremie_001","We don't have time to redo all the research for a program.\nTime is running out."
, "On n'a pas le temps de refaire\ntoutes les recherches pour un programme. Le temps presse."
, "Non abbiamo tempo per rifare il programma tutto daccapo. \nSiamo agli sgoccioli."
, "No tenemos tiempo de hacer toda la investigación necesaria\npara el programa. El tiempo apremia."
, "Nie mamy czasu, żeby jeszcze raz wszystko sprawdzić.\nCzas nam się kończy."
, ""
);
			AddRow("beforeSelfVirtAelita_aelita_003","Let me go instead. You said it yourself, it'll just be a matter of floating for a while in the frontier."
, "Laisse-moi y aller. Tu l'as dit toi-même, ce ne sera qu'une histoire de flotter quelques temps dans la frontière."
, "Lascia che sia io ad andare. L'hai detto tu stesso, \nsarà soltanto questione di fluttuare per un po' nella frontiera."
, "Déjame ir a mí en tu lugar. Tú mismo lo dijiste,\nsólo será como flotar un rato en la frontera."
, "Pozwól iść mnie, zamiast ciebie. Sam mówiłeś, to tylko kwestia chwilowego podryfowania na granicy."
, ""
);
			AddRow("beforeSelfVirtAelita_jeremie_002","Yes, it's risk-free. It's the program that self-analyzes.\nBut with your bugs, unpredictable things could happen."
, "Oui, c'est sans risque. C'est le programme qui auto-analyse.\nMais avec tes bugs, il peut se passer des choses imprévisibles."
, "Sì, non è nulla di rischioso. È solo il programma che si analizza \nda solo. Ma con il tuo bug, potrebbe succedere la qualsiasi."
, "Sí, no hay riesgo. Es el programa el que analiza todo.\nPero con tus bugs, pueden pasar cosas impredecibles."
, "Tak, nie ma żadnego ryzyka. To program dokonuje samoanalizy.\nAle z twoimi błędami, mogą dziać się nieprzewidziane rzeczy."
, ""
);
			AddRow("beforeSelfVirtAelita_aelita_004","Very well. I understand...\nDon't worry, you'll manage!\nThe others know it too!"
, "Très bien. Je comprends...\nNe t'inquiète pas, tu vas y arriver !\nEt les autres aussi le savent !"
, "Molto bene. Ho capito...\nNon preoccuparti, ce la farai! \nAnche gli altri sono dalla tua parte!"
, "Vale. Entiendo...\n¡No te preocupes, lo conseguirás!\n¡Los demás también lo saben!"
, "Niech będzie. Rozumiem...\nNie martw się, dasz sobie radę! Reszta też w ciebie wierzy!"
, ""
);
			AddRow("beforeSelfVirtAelita_jeremie_003","The others?", "Les autres ?", "Gli altri?", "¿Los demás?", "Reszta?", ""
);
			AddRow("beforeSelfVirtAelita_jeremie_004","Yumi didn't even come.\nShe's giving me the cold shoulder..."
, "Yumi n'est même pas venue.\nElle me fait la tronche..."
, "Yumi non è nemmeno venuta, mi sta tenendo il muso..."
, "Yumi ni siquiera ha venido.\nMe está devolviendo la del otro día..."
, "Yumi nawet nie przyszła. Olewa mnie ostatnio..."
, ""
);
			AddRow("beforeSelfVirtAelita_jeremie_005","Ulrich... Well, that's just Ulrich.", "Ulrich... C'est Ulrich.", "Ulrich... Beh, è Ulrich.", "Ulrich... Es Ulrich.", "Ulrich... To tylko Ulrich.", ""
);
			// Index 255. Only the es column carries \n escapes, two of them, so only es is stored
			// as a multi-line string here.
			AddRow("beforeSelfVirtAelita_jeremie_006","And Odd. He's going to drive me crazy. He's messing around with his music video while you... you could disappear at any moment.", "Et Odd. Il va me rendre fou. Il s'amuse avec son clip alors que toi tu... tu peux disparaître à tout moment.", "E Odd... Odd mi sta facendo impazzire. Non fa altro che pensare al suo demo mentre tu... tu potresti scomparire da un momento all'altro.", "Y Odd... Odd va a volverme loco. Se entretiene\ncon su videoclip mientras tú...\ntú podrías desaparecer en cualquier momento.", "I Odd. Doprowadza mnie do szału. Bawi się tym swoim teledyskiem, podczas gdy ty... ty możesz w każdej chwili zniknąć na zawsze.", ""
);
			AddRow("beforeSelfVirtAelita_jeremie_007","My materialization program is less important\nthan the drawing on his CD cover!"
, "Mon programme de matérialisation est moins important\nque la déco de son fichu CD !"
, "Il mio programma di materializzazione è meno importante \ndella copertina del suo stupido CD!"
, "¡Mi programa de materialización es menos importante\nque dibujar la carátula de su CD!"
, "Mój program materializacyjny jest mniej istotny,\nniż ta jego grafika na płytę CD!"
, ""
);
			AddRow("beforeSelfVirtAelita_aelita_005","Hm. You know, the drawing, we did it together last week. It helped me keep my spirits up.", "Hm... Tu sais, cette déco, on l'a fait ensemble la semaine dernière, ça m'aidait à garder le moral.", "Ah... Sai, a proposito di quel disegno, l'abbiamo fatto insieme la settimana scorsa. Mi ha aiutato a distogliere i pensieri negativi.", "Hmmm. ¿Sabes? Ese dibujo lo hicimos juntos\nél y yo la semana pasada. Me ayudó a mantener la moral alta.", "Hm. No wiesz, ta okładka, robiliśmy ją razem w zeszłym tygodniu. Pomogło mi to podnieść się trochę na duchu.", ""
);
			AddRow("beforeSelfVirtAelita_jeremie_008","Ugh... I always find a way to put my foot in my mouth.", "Ahr... J'en manque pas une pour me taire.", "Argh... Trovo sempre un modo per rovinare tutto, non è così?", "Argh... Nunca pierdo una ocasión para fastidiarla.", "Ugh... Zawsze mi wszystko nie pasuje, co.", ""
);
			AddRow("beforeSelfVirtAelita_aelita_006","You know. Odd clowns around in two situations:\nwhen he's not doing well,\nand when he needs to cheer everyone up."
, "Tu sais, Odd fait le pitre dans deux situations :\nlorsqu'il ne va pas bien,\net quand il a besoin de remonter le moral de tout le monde."
, "Sai una cosa? Ho notato che Odd fa un po' il burlone in due casi: quando non si sente bene oppure quando deve tirare tutti su di morale."
, "¿Sabes una cosa? Odd hace el tonto en dos situaciones:\ncuando no le va bien\ny cuando necesita animar a los demás."
, "No wiesz. Odd wygłupia się w dwóch sytuacjach:\nkiedy jest mu źle, albo kiedy chce wszystkim poprawić humor."
, ""
);
			AddRow("beforeSelfVirtAelita_aelita_007","What matters to me, is that you don't hold it against him,\nhe's just wired differently from you.", "Ce qui compte pour moi, c'est que tu ne lui en veuilles pas,\nil est juste programmé différemment de toi.", "Ciò che mi preme al momento è che tu non ce l'abbia con lui, è solo programmato diversamente da te.", "Así que lo que me preocupa a mí ahora es\nque no la tomes con Odd, sólo está programado diferente a ti.", "Dla mnie ważne jest tylko to, żebyś nie miał mu tego za złe; on jest po prostu zaprogramowany inaczej niż ty.", ""
);
			AddRow("beforeSelfVirtAelita_jeremie_009","You're right...", "Tu as raison...", "Hai ragione...", "Tienes razón...", "Masz rację...", ""
);
			AddRow("beforeSelfVirtAelita_aelita_008","By the way, what was it you were saying about\nthe CD cover again?"
, "Sinon, qu'est-ce que tu disais à propos de\nla couverture du CD déjà ?"
, "Comunque, cosa dicevi della copertina del CD?"
, "Por cierto,\n¿qué estabas diciendo sobre la carátula de su CD?"
, "A tak poza tym, to co mówiłeś o okładce?"
, ""
);
			AddRow("beforeSelfVirtAelita_jeremie_010","Uh, well I... I. It's true, it is a pretty CD...", "Heu, et ben... Heu... C'est vrai qu'il est joli ce CD...", "Ah, ehm... Sì, è vero, è proprio un bel CD...", "Ah, eh... esto... Es verdad que es un CD muy bonito...", "Uh... ja.. To prawda, jest bardzo ładna...", ""
);
			// Index 264, starting the block that runs to index 273. Three of its calls have all
			// their arguments on one line, which changes nothing about the stored values.
			AddRow("onInsideScanner_odd_001","All aboard the \"Frontier-Express\" train.\nYou're in luck, there are no delays on departure!"
, "Embarquement prêt pour le train du \"Frontière-Express\".\nVous avez de la chance, il n'y a aucun retard au départ !"
, "Tutti a bordo del \"Frontiera-Express\".\nSiete fortunati, non ci sono ritardi sulla linea!"
, "¡Todos al tren! ¡El \"Frontera-Express\" va a partir!\n¡Hoy tenemos suerte, puntualidad perfecta!"
, "Wszyscy na pokład pociągu \"Graniczny-Ekspres\".\nMacie wielkie szczęście - tym razem bez opóźnień!"
, ""
);
			AddRow("onInsideScanner_jeremie_001","Very funny Odd.", "Très drôle Odd.", "Molto divertente, Odd.", "Muy gracioso, Odd.", "Bardzo śmieszne Odd.", ""
);
			// Index 266. The en and it columns quote a word with \" escapes and the pl column with
			// „ and ” typed directly, while the fr and es columns contain no quotation marks.
			AddRow("onInsideScanner_jeremie_002","By the way, \"Breakdance\"... Cool tune.", "Au fait, il est cool ton tube.", "Comunque, \"Breakdance\"... non è male, mi ha dato un'ottima sensazione.", "Por cierto, tu disco mola.", "A tak w ogóle... „Breakdance”. Niezły numer.", ""
);
			AddRow("onInsideScanner_odd_002","Thanks !", "Merci !", "Grazie!", "¡Gracias!", "Dzięki!", ""
);
			AddRow("onInsideScanner_odd_003","Did you mean... \"Cool tube\" ?", "Le tiens aussi !", "Dopo le sensazioni, sei pronto alle vibrazioni ora?", "¡El tuyo también!", "Miałeś na myśli... „niezły skaner”?", ""
);
			AddRow("onInsideScanner_jeremie_003","Eh ?", "Hein ?", "Eh?", "¿Eh?", "Co?", ""
);
			AddRow("onInsideScanner_odd_004","Well, the scanner.", "Bah là, le scanner.", "Nello scanner, vedrai che musica!", "¡El \"Frontera Express\"! ¡Tu programa!\nVenga, entra ahí y dale caña.", "No bo zamiast numerów to on chyba czyta kody kreskowe.", ""
);
			AddRow("onInsideScanner_jeremie_004","...", "...", "...", "...", "...", ""
);
			AddRow("onInsideScanner_jeremie_005","Okay, I'll be back in two minutes.", "Bon, je reviens dans deux minutes hein.", "Bene, sarò di ritorno in due minuti.", "Vale, debería volver en un par de minutos.", "Okej, będę z powrotem za dwie minuty.", ""
);
			AddRow("onInsideScanner_odd_005","\"Bon voyage !\"", "Bon voyaaaage !", "Bon voyaaage!", "¡\"Bon voyage\"!", "\"Bon voyage !\"", ""
);
			// Index 274. This ID does not follow the underscore pattern of its neighbours, and all
			// six text arguments are empty strings. It is still stored, and GetRow("----ARRIVAL
			// SIM----") returns Rows[274], not null, because the method tests only whether the ID
			// is present and never what the Row holds.
			AddRow("----ARRIVAL SIM----","", "", "", "", "", ""
);
			// Index 275. Every position from here on depends on the entry at index 274; inserting
			// or deleting any call above would shift this index and every later one.
			AddRow("exitSelfScan_jeremie_001","I think it worked.\nI... I saw... I don't know what I saw anymore...", "Je crois que ça a marché.\nJe... J'ai vu... Je sais plus ce que j'ai vu...", "Credo che abbia funzionato.\nIo... Mi sembra di aver visto... Non ne sono più sicuro.", "Creo que ha funcionado.\nCreo... Creo que he visto... Ya no sé ni qué he visto.", "Myślę, że to zadziałało.\nJa... Ja widziałem... Sam już nie wiem co widziałem...", ""
);
			AddRow("exitSelfScan_jeremie_002","But... I feel clearer in my head.\nThat hadn't happened to me in months!"
, "Mais... J'me sens mieux dans ma tête.\nÇa ne m'était pas arrivé depuis des mois !"
, "Ma... Sento la testa più leggera.\nNon mi capitava da mesi!"
, "Pero... Me siento mejor de la cabeza.\n¡Hace meses que no me pasaba!"
, "Ale... Czuję jakby głowa mi się oczyściła.\nNie miałem tak od miesięcy!"
, ""
);
			AddRow("exitSelfScan_odd_001","Guess that's what two hours in a scanner does to you!"
, "Faut croire que c'est ce que ça fait,\ndeux heures dans le scanner !"
, "Suppongo che l'effetto che lo scanner ha su di te nel giro di due ore!"
, "¡Adivina lo que te hace haber pasado dos horitas en el escáner!"
, "Najwyraźniej to robią z człowiekiem dwie godziny w skanerze!"
, ""
);
			AddRow("exitSelfScan_jeremie_003","Two hours? But... \nAarg! I forgot to factor in the relative temporality of the frontier!"
, "Deux heures ? Mais...\nRââh ! J'ai oublié de prendre en compte\nla temporalité relative de la frontière !"
, "Due ore? Ma... Ma...\nAhhh! Mi ero dimenticato della relatività temporale della frontiera!"
, "¿Dos horas? Pero... pero.\n¡Ahhh! Se me olvidó tener en cuenta la relatividad temporal de la frontera!"
, "Dwie godziny? Ale...\nArgh! Zapomniałem uwzględnić względność czasową granicy!"
, ""
);
			AddRow("exitSelfScan_ulrich_001","Yeah yeah. Sure. In the meantime, I went back to Kadic,\nand guess who came back from the dead?"
, "Oui oui. C'est ça. En attendant, je suis repassé à Kadic,\net devine qui est revenu d'entre les morts ?"
, "Sì, sì, certo. Nel frattempo, sono tornato al Kadic, e indovina un po' chi è tornato dall'oltretomba?"
, "Sí, sí. Eso. Mientras tanto, he vuelto a Kadic,\ny adivina quién ha vuelto de entre los muertos."
, "Tak, tak. Jasne. W międzyczasie przeszedłem się do Kadic, i nie zgadniesz kto wrócił do świata żywych?"
, ""
);
			AddRow("exitSelfScan_jeremie_004","Jim?!", "Jim ?!", "Jim?!", "¡¿Jim?!", "Jim?!", ""
);
			AddRow("exitSelfScan_ulrich_002","Yep! He \"requires your presence\"... He wants to get to the network right away! You were supposed to help him, weren't you?"
, "Ouaip ! Il \"requiert ta présence\"... Il veux s'occuper du réseau illico presto ! T'étais censé l'aider non ?"
, "Proprio così! Ah, e \"richiede la tua presenza\"... Vuole sistemare la rete il prima possibile! Non spettava a te dargli una mano?"
, "¡Sí! Y \"requiere tu presencia\"... ¡Quiere que le ayudes\na arreglar la red inmediatamente!\n¿Se supone que le ibas a ayudar, ¿no?"
, "Tak! Mówił, że \"potrzebuje twojego zaangażowania\"... Chce od razu się szkolną siecią! Miałeś mu pomagać, prawda?"
, ""
);
			AddRow("exitSelfScan_jeremie_005","Darn. But... I need to analyze\nthe Frontier-Express tests to work on..."
, "Ah zut. Mais... faut que j'analyse les tests\ndu Frontière-Express pour travailler sur..."
, "Maledizione. Ho bisogno di analizzare i risultati del Frontiera Express per lavorare su..."
, "Ah, mierda. Necesito analizar las pruebas\ndel Frontera Express para trabajar en..."
, "Cholera. Ale... przecież muszę przeanalizować testy Granicznego Ekspresu, żeby móc dalej pracować nad..."
, ""
);
			AddRow("exitSelfScan_odd_002","Nah! You've done enough today!\nCome on, get going!"
, "Taratata ! Tu en as fait assez aujourd'hui !\nAllez, vas-y !"
, "Nah! Hai già fatto molto oggi! Forza, va' pure!"
, "¡Lalalalala! ¡Tú ya has hecho mucho por hoy!\n¡Vamos, ve!"
, "Nie ma takiej opcji! Wystarczająco się dzisiaj napracowałeś! No już, zmykaj stąd!"
, ""
);
			AddRow("exitSelfScan_ulrich_003","We'll take care of letting Aelita know the good news.\nShe can work on it too, you know."
, "On s'occupe d'annoncer la bonne nouvelle à Aelita.\nElle pourra travailler dessus aussi tu sais."
, "Penseremo noi a dare ad Aelita la buona notizia. Può lavorarci su anche lei, no?"
, "Nosotros nos encargamos de que Aelita reciba la buena noticia.\nTambién puede trabajar en esto ella, ¿sabes?"
, "My przekażemy dobre wieści Aelicie. Ona też przecież może nad tym popracować."
, ""
);
			AddRow("exitSelfScan_odd_003","And you should go to bed too.", "Et profites-en pour aller te reposer aussi tiens !", "E dovresti andare anche a riposarti un po'.", "¡Y tú también deberías irte a descansar un poco!", "A tobie przydałby się porządny sen!", ""
);
			// Index 286. "strangeCall_jeremie_001" and "strangeCall3_jeremie_001" at index 411
			// differ by one inserted character, and ordinal comparison treats them as unrelated
			// keys.
			AddRow("strangeCall_jeremie_001","Hello?", "Allô ?", "Pronto?", "¿Hola?", "Halo?", ""
);
			// Index 287. This bracketed token differs from the one used earlier. The table gives
			// no meaning to either, and callers must pass it exactly, brackets included.
			AddRow("strangeCall_[HIDEALL]aelita_001","...", "...", "...", "...", "...", ""
);
			AddRow("strangeCall_jeremie_002","Who is this?", "C'est qui ?", "Chi è?", "¿Quién es?", "Kto mówi?", ""
);
			AddRow("strangeCall_[HIDEALL]aelita_002","...", "...", "...", "...", "...", ""
);
			AddRow("strangeCall_jeremie_003","Okay...", "Bon...", "Bene...", "Vale...", "Okej...", ""
);
			AddRow("strangeCall_jeremie_004","The school's network is getting worse and worse..."
, "Super, le réseau de l'école se dégrade de plus en plus..."
, "La rete del collegio peggiora sempre di più..."
, "Genial, la red del colegio va cada vez peor..."
, "Szkolna sieć jest w coraz gorszym stanie..."
, ""
);
			AddRow("moralesIsThere_delmas_001","Ah, Jeremy! Mr. Morales is back.\nHe's looking for you."
, "Ah. Jérémie ! Monsieur Moralès est de retour.\nIl vous cherche."
, "Ah, Jeremy! Il Signor Morales è tornato.\nTi sta cercando."
, "¡Ah, Jeremy! El Señor Morales ha vuelto.\nLe está buscando."
, "Ah, Jeremy! Pan Morales już wrócił.\nSzuka ciebie."
, ""
);
			AddRow("moralesIsThere_delmas_002","I am well aware that it is not the students' role\nto help with such tasks."
, "Je suis bien conscient que ce n'est pas le rôle des élèves\nd'aider pour de telles tâches."
, "Sono ben consapevole che non rientra nella nostra prassi abituale affidare queste faccende agli studenti."
, "Soy muy consciente que no forma parte del papel\nde los alumnos ayudar en estas tareas."
, "Zdaję sobie sprawę, że jako uczeń, niekoniecznie powinieneś pomagać w takich obowiązkach."
, ""
);
			AddRow("moralesIsThere_nicole_001","So don't let him use you as free labor!\nWe’re already operating outside the scope of the regulations!"
, "Donc, ne le laissez pas vous exploiter !\nOn agit déjà en dehors du cadre du règlement !"
, "Ma non lasciare che si approfitti della tua disponibilità!\nSiamo già oltre i confini del regolamento!"
, "¡Pero no deje que le use de mano de obra gratis!\n¡Ya estamos saliéndonos bastante de lo que marca el reglamento!"
, "Tylko nie pozwól, żeby wykorzystał cię jako darmową siłę roboczą!\nI tak naginamy już przepisy!"
, ""
);
			// Index 295, starting the block that ends at index 313, nineteen entries under three
			// middle segments.
			AddRow("findJimAgain_jeremie_001","Mr. Morales!", "M'sieur Moralès !", "Signor Morales!", "¡Señor Morales!", "Pan Morales!", ""
);
			AddRow("findJimAgain_jim_001","Ah, Jeremy, you're here too! It's crazy, ever since I got back, I feel like I've become the centre of the world!"
, "Aah Jérémie, tu es là aussi ! C'est fou, depuis que je suis revenu, j'ai l'impression d'être devenu le centre du monde !"
, "Ah, Jeremy, sei qui anche tu! È pazzesco, da quando sono tornato, mi sembra di essere diventato il centro del mondo!"
, "¡Ah, Jeremy! ¡Por fin has venido! ¡Esto es de locos!\nDesde que he vuelto, ¡es como si fuese el centro del mundo!"
, "Ah, Jeremy, ty też tu jesteś! To jakieś szaleństwo, od kiedy wróciłem, mam wrażenie\u00A0że wszystko kręci się\u00A0wokół mnie!"
, ""
);
			AddRow("findJimAgain_jeremie_002","Are you doing alright, sir?"
, "Vous allez bien M'sieur ?"
, "Va tutto bene, Signore?"
, "¿Está bien, señor?"
, "Czy wszystko u Pana w porządku?"
, ""
);
			AddRow("findJimAgain_jim_002","I'm in great shape, unlike everyone else around here who seems to have eaten some bad shepherd's pie."
, "J'pète la forme, contrairement à tout le monde ici qui semble avoir mangé un mauvais hâchis parmentier."
, "Sono in gran forma, a differenza di qualcuno qui che sembra aver mangiato un pasticcio di carne andato a male."
, "Estoy en plena forma, no como todos vosotros,\nque parece que habéis comido un pastel de carne en mal estado."
, "Czuję się świetnie, w przeciwieństwie do reszty towarzystwa, które chyba najadło się zepsutej zapiekanki."
, ""
);
			AddRow("findJimAgain_jim_003","Good timing, Belpois, are you still available to come help me with the networking of the science building?"
, "Tu tombes bien Belpois, c'est toujours bon pour que tu viennes m'aider pour la mise en réseau du bâtiment des sciences ?"
, "Che tempismo, Belpois, sei ancora disponibile per aiutarmi con l'impianto di rete dell'edificio di scienze?"
, "Llegas justo a tiempo, Belpois. ¿Aún estás disponible\npara ayudarme con la red del edificio de ciencias?"
, "W samą porę, Belpois, nadal jesteś w stanie pomóc mi z siecią w budynku nauk ścisłych?"
, ""
);
			AddRow("findJimAgain_jeremie_003","Are you sure you don't want to let Odd help you?"
, "Vous êtes sûr de pas vouloir laisser Odd vous aider ?"
, "Sei proprio sicuro che non vuoi che sia Odd a darti una mano?"
, "¿Seguro que no quiere que le ayude Odd?"
, "A może chciałby Pan poprosić o to Odda?"
, ""
);
			AddRow("findJimAgain_jim_004","Very funny, Jeremy.\nNo, I need someone who actually knows what they're doing!"
, "Très drôle Jérémie.\nNon, j'ai besoin de quelqu'un qui sait vraiment ce qu'il fait !"
, "Molto spiritoso, Jeremy. \nNo, ho bisogno di qualcuno che sappia cosa sta facendo!"
, "Muy gracioso, Jeremy.\nNo, ¡necesito a alguien que de verdad sepa lo que hace!"
, "Bardzo zabawne, Jeremy.\nNie, potrzebuję kogoś, kto wie co robi!"
, ""
);
			AddRow("findJimAgain_suzanne_001","Take care of my students, Jim.\nDon't wear this one out!"
, "Faites attention à mes élèves Jim.\nNe l'abîmez pas celui-là !"
, "Abbi cura dei miei studenti, Jim. Vacci piano!"
, "Ten cuidado con mis alumnos, Jim.\n¡No me desgastes a este!"
, "Uważaj na mojego ucznia, Jim. Niech mu włos z głowy nie spadnie!"
, ""
);
			AddRow("findJimAgain_jim_005","No problemo, Suzanne!", "No problemo Suzanne !", "No problemo, Suzanne!", "¡No problemo, Suzanne!", "Ma się rozumieć, Suzanne!", ""
);
			AddRow("findJimAgain_jim_006","So, you're coming ?", "Alors. Tu te ramènes ?", "Allora, vieni?", "Entonces, ¿vienes?", "To jak, idziesz ze mną?", ""
);
			AddRow("findJimAgain_jeremie_004","Well, it's just that...\nI've got things to do, and never enough time."
, "Bah c'est que...\nJ'ai des choses à faire et jamais assez de temps."
, "Beh, è solo che... \nHo molte cose da fare, e non c'è mai tempo a sufficienza."
, "Bueno, es que...\nTengo cosas que hacer, y nunca tengo suficiente tiempo."
, "W zasadzie to...\nmam parę rzeczy do załatwienia i zawsze brakuje mi na nie czasu."
, ""
);
			AddRow("findJimAgain_jim_007","You want to negotiate? Very well.\nI love that can-do attitude."
, "Tu veux négocier ? Très bien.\nJ'aime cet esprit."
, "Vuoi negoziare? Molto bene.\nMi piace il tuo temperamento."
, "¿Quieres negociar? Muy bien.\nMe encanta esa actitud."
, "Chcesz ponegocjować? Niech ci będzie.\nPodoba mi się te pozytywne nastawienie."
, ""
);
			AddRow("findJimAgain_jeremie_005","You leave me alone for the next six PE classes?\nI'm going to be very busy..."
, "Vous me laissez tranquille pendant\nles six prochains cours d'EPS ? Je vais être super occupé..."
, "Facciamo che mi permetti di saltare le prossime sei lezioni di ginnastica? Sarò davvero occupato..."
, "¿Me deja tranquilo las siguientes\nseis clases de Educación Física? Voy a estar muy ocupado..."
, "Odpuści mi pan następne sześć lekcji WF-u? Będę bardzo zajęty i..."
, ""
);
			AddRow("findJimAgain_jim_008","The next two classes.", "Les deux prochains cours.", "Le prossime due lezioni.", "Las dos próximas clases.", "Następne dwie lekcje.", ""
);
			AddRow("findJimAgain_jeremie_006","Four!", "Les quatre !", "Quattro!", "¡Cuatro!", "Cztery!", ""
);
			AddRow("findJimAgain_jim_009","Deal!", "Tope-là !", "Affare fatto!", "¡Hecho!", "Umowa stoi!", ""
);
			AddRow("findJimAgain_suzanne_002","Come on, Jim!\nYou don't make deals with students!"
, "Mais enfin Jim !\nOn ne fait pas des accords avec des élèves !"
, "Ma allora, Jim! Non si fanno accordi con gli studenti!"
, "¡Venga, Jim!\n¡No puedes regatear con los estudiantes!"
, "Daj spokój, Jim! Nie tak dogaduje się z uczniami!"
, ""
);
			AddRow("findJimAgain_jim_010","It's not an agreement, it's\nintergenerational tactical cooperation!"
, "C'est pas un accord, c'est de la coopération\ntactique intergénérationelle !"
, "Non è un accordo, ma una cooperazione tattica intergenerazionale!"
, "No es un regateo,\n¡es una cooperación táctica intergeneracional!"
, "To nie żadne dogadywanie - to międzypokoleniowa operacja taktyczna!"
, ""
);
			AddRow("findJimAgain_jim_011","Come on, Belpois, let's go!\nThe Ethernet cable won't wait!"
, "Allez Belpois, on y va !\nLe câble Ethernet n'attend pas !"
, "Allora, Belpois, andiamo!\nIl cavo Ethernet non aspetterà a lungo."
, "Vamos, Belpois.\n¡El cable Ethernet no va a esperar!"
, "No dobra, Belpois, chodź!\nKable Ethernetowe nie będą czekać wiecznie!"
, ""
);
			AddRow("moralesIsBack_matthieu_001","Finally !", "Enfin ! ", "Finalmente!", "¡Por fin!", "Nareszcie!", ""
);
			AddRow("moralesIsBack_tania_001","Mr. Morales is back!\nWe're saved!"
, "Monsieur Moralès est de retour !\nOn est sauvés !"
, "Il Signor Morales è tornato! \nSiamo salvi!"
, "¡El Señor Morales ha vuelto!\n¡Estamos salvados!"
, "Pan Morales wrócił!\nJesteśmy uratowani!"
, ""
);
			AddRow("noBernierRepeat_bastien_001","Jim's replacement left yet?", "La remplaçante de Jim est déjà repartie ?", "La sostituta di Jim se n'è già andata?", "¿La sustituta de Jim ya se ha ido?", "Czy zastępczyni Jima już odeszła?", ""
);
			AddRow("noBernierRepeat_thomas_001","Yeah.\nShe was only there temporarily, after all."
, "Bah ouais.\nElle n'était là que temporairement après tout."
, "Sì. \nDopotutto, era qui solo in via eccezionale."
, "Sí.\nSólo estaba aquí temporalmente, después de todo."
, "Tak.\nW końcu była tutaj tylko tymczasowo."
, ""
);
			AddRow("noBernierRepeat_bastien_002","So much the better,\nI was already fed up with this slacker"
, "Tant mieux,\nj'en pouvais déjà plus de cette reloue."
, "Tanto meglio, non la sopportavo più."
, "Tanto mejor.\nYa me había cansado de ella."
, "Tyle dobrego,\nmiałem jej już serdecznie dość."
, ""
);
			// Index 319, starting the block that ends at index 332. GetRow for any ID here scans
			// past the 319 entries before it in both Contains and IndexOf.
			AddRow("computerRoomIntro_jim_001","Welcome to the holy grail of computer nerds!\nYou'd never been here before, had you?"
, "Bienvenue dans le saint graal des informaticiens !\nTu n'étais jamais venu ici n'est-ce pas ?"
, "Benvenuto al Sacro Graal di ogni nerd che si rispetti!\nNon eri mai stato qui, dico bene?"
, "¡Bienvenido al Santo Grial de los frikis informáticos!\nNunca habías estado aquí, ¿verdad?"
, "Witaj w świątyni każdego komputerowca!\nNie byłeś tutaj jeszcze, prawda?"
, ""
);
			AddRow("computerRoomIntro_jeremie_001","Well no, of course not! Computer classes\nonly start next year for me, sir."
, "Ah bein non c'est clair, les cours d'informatique\nc'est seulement à partir de la troisième M'sieur."
, "Beh, no, certo che no! Le lezioni di informatica\niniziano il prossimo anno per me, Signore."
, "Pues... no, claro que no.\nLas clases de informática empiezan en 3º, señor."
, "Oczywiście, że nie! Lekcje informatyki\nbędę miał dopiero w dziewiątej klasie, proszę pana."
, ""
);
			// Index 321. The en and fr texts use the typographic apostrophe ’ rather than the
			// plain ' found in most other rows. The two are different characters, so a search for
			// one does not match the other.
			AddRow("computerRoomIntro_jim_002","Oh yes, Yumi’s class... They’re a right lot of them too.\nI didn’t think I’d miss them so much after just two days away!"
, "Ah oui, la classe de Yumi... Une sacrée bande ceux-là aussi.\nJe ne pensais pas qu’ils me manqueraient autant\naprès seulement deux jours d'absence !"
, "Ah sì, la classe di Yumi... Sono parecchi. \nNon avrei mai pensato che mi sarebbero mancati così tanto dopo appena due giorni di assenza!"
, "Ah, sí, la clase de Yumi... Tienen su aquello los de ese curso.\n¡Nunca creí que no veros durante dos días me haría echaros tanto de menos!"
, "Ah tak, rocznik Yumi... Niezła z nich grupa.\nNie sądziłem, że będę za nimi tak bardzo tęsknił zaledwie po dwóch dniach!"
, ""
);
			AddRow("computerRoomIntro_jeremie_002","Two days?\nYou were in hospital for a week."
, "Deux jours ?\nVous avez fait une semaine à l'hôpital."
, "Due giorni? \nÈ stato in ospedale per una settimana."
, "¿Dos días?\nHa estado en el hospital una semana."
, "Dwóch dniach?\nPrzecież był pan w szpitalu cały tydzień."
, ""
);
			AddRow("computerRoomIntro_jim_003","Really?\nThe nurses were really nice;\nit seemed to go by so much quicker!"
, "Ah bon ?\nLes infirmières étaient très gentilles,\nça m'a semblé tellement plus court !"
, "Davvero?\nLe infermiere erano molto gentili; \nnon mi sembrava che fosse passato così tanto!"
, "Ah, ¿en serio?\nLas enfermeras han sido muy agradables,\n¡se me ha hecho mucho más corto!"
, "Naprawdę?\nPielęgniarki były takie miłe;\nczas wydawał się płynąć dużo szybciej!"
, ""
);
			AddRow("computerRoomIntro_jim_004","You know,\nI'm glad we're finally doing this together!"
, "Tu sais,\nje suis content qu'on fasse enfin ça ensemble !"
, "Sai, \nsono contento che ci stiamo finalmente mettendo al lavoro!"
, "¿Sabes?\n¡Me alegro de que estemos haciendo esto juntos al fin!"
, "Wiesz,\nbardzo się cieszę, że możemy w końcu zrobić coś razem!"
, ""
);
			AddRow("computerRoomIntro_jim_005","As far as your sporting achievements go,\nI’m not holding my breath, but when it comes to IT, \n’m pinning all my hopes on you."
, "Autant pour tes performances sportives, je n'espère rien,\nautant pour l'informatique, je place tous mes espoirs en toi."
, "Non mi aspetto granché dalle tue abilità sportive, \nma quando si tratta di informatica, \nripongo su di te tutte le mie speranze."
, "En cuanto a tus habilidades deportivas,\nno puedo esperar nada, pero en cuanto a la informática,\ntengo bastantes expectativas en ti."
, "Jeżeli chodzi o twoje osiągnięcia sportowe, nie mam zbyt wysokich oczekiwań, ale jeżeli chodzi o informatykę, pokładam w tobie wielkie nadzieje."
, ""
);
			AddRow("computerRoomIntro_jim_006","The cables have finally been laid, and the new electrical budget for the building has been approved."
, "Les câbles ont enfin été tirés, et on nous a validé\nle nouveau budget électrique pour le bâtiment."
, "I cavi sono stati finalmente sistemati \ne hanno approvato il nuovo budget per l'impianto elettrico."
, "Los cables ya han sido colocados, y se ha aprobado\nel nuevo presupuesto eléctrico para el edificio."
, "W końcu położono wszystkie kable i zatwierdzono nowy budżet na dostawę energii elektrycznej do budynku."
, ""
);
			AddRow("computerRoomIntro_jeremie_003","Tell me, sir, is it possible to pay an electricity bill over...\n10 years or more?"
, "Dites M'sieur,\nc'est possible de payer une facture électrique sur...\n10 ans ou plus ?"
, "Mi dica, Signore, è possibile pagare la bolletta della luce... \ntipo da qui a 10 anni o più?"
, "Dígame, señor,\n¿es posible dejar pagada la factura de la luz durante...\n10 años, o más?"
, "A tak z ciekawości, niech mi pan powie, czysto teoretycznie, czy jest możliwe opłacenie prądu z góry na powiedzmy... 10 czy więcej lat?"
, ""
);
			AddRow("computerRoomIntro_jim_007","You mean, in advance?...\nUh yes. I think so. Why?"
, "Tu veux dire, en avance ?...\nHeu oui. Je pense. Pourquoi ?"
, "Intendi in anticipo? \n...Sì, credo. Perché?"
, "¿Te refieres, por adelantado?...\nEh, sí, supongo. ¿Por qué?"
, "Z góry, to znaczy?...\nRaczej tak. Tak mi się wydaje. Czemu pytasz?"
, ""
);
			AddRow("computerRoomIntro_jeremie_004","Oh, no reason.\nIt's for a maths problem."
, "Oh pour rien.\nC'est pour un problème de mathématiques."
, "Ah, nessun motivo in particolare. \nEra un esercizio di matematica."
, "Oh, por nada.\nEs para un problema de matemáticas."
, "Oh, bez powodu.\nDo zadania z matematyki."
, ""
);
			AddRow("computerRoomIntro_jim_008","Always calculating, I see...", "Toujours à calculer à ce que je vois...", "Sempre a fare i calcoli, vedo.", "Siempre calculando, ya veo.", "Ciągle coś liczysz...", ""
);
			AddRow("computerRoomIntro_jim_009","You know I used to be an electrician on TV sets?"
, "Tu sais que j'ai déjà été électricien sur des plateaux télé ?"
, "Lo sai che una volta facevo l'elettricista negli studi televisivi?"
, "¿Sabes que durante un tiempo fui electricista\nen platós de televisión?"
, "Mówiłem ci, że byłem kiedyś elektrykiem na planie telewizyjnym?"
, ""
);
			AddRow("computerRoomIntro_jeremie_005","Oh really?", "Ah bon ?", "Ah sì?", "¿En serio?", "Oh, naprawdę?", ""
);
			AddRow("sickStudent_emilie_001","I have a bad stomach ache...", "J'ai un mauvais mal de ventre...", "Ho un forte mal di stomaco...", "Me duele mucho el estómago...", "Bardzo boli mnie brzuch...", ""
);
			AddRow("sickStudent_suzanne_001","You too ?... Oh well...", "Vous aussi ? Et bien...", "Anche tu? Grandioso...", "¿Tú también?... Vaya...", "Ciebie też?... To niedobrze...", ""
);
			AddRow("whileNetworking_jim_001","Everything alright?\nI scribbled all the infos I managed to get on the board!"
, "Ça va ? Tu arrives à t'en sortir ?\nJe t'ai mis toutes les infos que j'ai chopé au tableau !"
, "Va tutto bene? \nHo scritto tutte le informazioni \nche sono riuscito a raccogliere sulla lavagna!"
, "¿Todo bien?\n¡He escrito todos los datos que he podido obtener en la pizarra!"
, "Wszystko w porządku?\nZanotowałem wszystkie informacje, które udało mi się zebrać,\nna tej tablicy!"
, ""
);
			AddRow("networkEnded_jeremie_001","I think it's working!", "Je pense que ça marche !", "Credo che funzioni!", "¡Creo que funciona!", "Wydaje mi się, że działa!", ""
);
			AddRow("networkEnded_jeremie_002","Oh, great!", "Ah très bien !", "Ah, ottimo!", "¡Oh! ¡Genial!", "Oh, cudownie!", ""
);
			AddRow("networkEnded_jeremie_003","Sir?...", "M'sieur... ?", "Signore...?", "¿Señor?...", "Proszę pana?...", ""
);
			AddRow("networkEnded_jim_001","Sorry, kid.\nI went to get you something to perk you up!"
, "Pardon gamin.\nJ'étais allé te chercher un remontant !"
, "Scusami, ragazzo. \nSono andato a prendere qualcosa per tirarti su il morale!"
, "Lo siento, chico.\n¡He ido a buscar algo para animarte!"
, "Przepraszam cię młody.\nPoszedłem po coś dla ciebie na poprawę humoru!"
, ""
);
			AddRow("networkEnded_jim_002","You managed it?\nThat's great!", "T'as réussi ?\nC'est super !", "Ce l'hai fatta? \nGrandioso!", "¿Lo has conseguido?\n¡Genial!", "Udało ci się?\nTo świetnie!", ""
);
			AddRow("networkEnded_jim_003","Come on, let's get out of this hole!", "Allez viens, on sort de ce trou !", "Forza, andiamo via da questo bunker!", "Vamos, ¡salgamos de este agujero!", "Chodź, wyjdźmy z tej dziury!", ""
);
			// Index 342, starting the block that ends at index 353.
			AddRow("networkEndedSuite_jim_001","Say... What are you and your friends up to?"
, "Dis... Qu'est-ce que vous trafiquez toi et tes potes ?"
, "Dimmi un po'... Che cosa sta succedendo tra te e i tuoi amici?"
, "Dime... ¿en qué andáis metidos tus amigos y tú?"
, "Powiedz mi... Co tam porabiasz ze swoimi kumplami?"
, ""
);
			AddRow("networkEndedSuite_jeremie_001","Nothing at all, sir, I swear.", "Rien du tout M'sieur, j'vous jure.", "Niente di niente, Signore.", "En nada, señor, se lo juro.", "Nic ciekawego proszę pana, naprawdę.", ""
);
			AddRow("networkEndedSuite_jim_002","Hm... It's not good to lie.\nEspecially when you're bad at it."
, "Hm... C'est pas bien de mentir...\nSurtout quand on est un mauvais menteur."
, "Hm... Non fa bene mentire.\nSpecialmente quando non è la tua specialità."
, "Hmmm... No está bien mentir.\nSobre todo si no se te da bien."
, "Hm... Nieładnie jest kłamać.\nW szczególności kiedy ci to nie wychodzi."
, ""
);
			AddRow("networkEndedSuite_jim_003","You know, since you formed your little group,\nyou've opened up to the other students. That's good."
, "Tu sais, depuis que vous formez vot' bande,\ntu t'es ouvert aux autres élèves, c'est bien hein."
, "Lo sai, da quando avete formato il vostro piccolo gruppo, \nvi siete aperti agli altri studenti. È una cosa bella."
, "¿Sabes? Desde que formasteis vuestro grupito,\nte has abierto al resto de alumnos. Y eso está muy bien."
, "Wiesz, od kiedy utworzyliście tą swoją małą grupę,\nzauważyłem, że otworzyłeś się na innych uczniów. To bardzo dobrze."
, ""
);
			AddRow("networkEndedSuite_jim_004","And it's good that you hang out with a 3rd year.\nIt used to sadden me to see Yumi alone."
, "Et puis c'est bien que vous fréquentiez une 3ème.\nÇa me désolait de la voir seule la Yumi."
, "Ed è bello che tu esca con una studentessa del terzo anno. \nMi rattristava vedere Yumi tutta sola."
, "Y también está bien que salgáis con una chica de 3º.\nSiempre me daba pena cuando la veía sola."
, "I dobrze, że widujecie się z dziewiątoklasistami.\nZawsze było mi żal Yumi, kiedy widziałem ją ciągle samą."
, ""
);
			AddRow("networkEndedSuite_jeremie_002","Did you also have friends\nwho changed you like that?"
, "Vous aussi vous avez rencontré des amis\nqui vous ont changé comme ça ?"
, "Ha avuto anche lei degli amici \nche le hanno cambiato la vita?"
, "¿Usted también tuvo amigos\nque le cambiaron de esta forma?"
, "Czy ty też poznałeś przyjaciół,\nktórzy tak cię odmienili?"
, ""
);
			AddRow("networkEndedSuite_jim_005","Oh yes, that's what they call the power of friendship, kid!"
, "Ah oui, on appelle ça le pouvoir de l'amitié gamin !"
, "Oh sì, direi proprio che è quello che chiamano \nil potere dell'amicizia, ragazzo!"
, "Oh, sí, ¡eso es lo que se llama el poder de la amistad, chico!"
, "Oh tak, to się nazywa moc prawdziwej przyjaźni, młody!"
, ""
);
			AddRow("networkEndedSuite_jim_006","It reminds me of when I used to be\na voice actor on an animated series."
, "Ça me rappelle l'époque où j'étais comédien\nde doublage dans une série de dessins animés."
, "Mi ricorda quando ero un doppiatore \nin una serie animata."
, "Me recuerda a cuando fui doblador\nen una serie de animación."
, "Przypomina mi to czasy, gdy byłem\naktorem głosowym w serialu animowanym."
, ""
);
			AddRow("networkEndedSuite_jeremie_003","You were a voice actor?", "Vous avez été comédien de doublage ?", "Era un doppiatore?", "¿Fue doblador?", "Byłeś aktorem głosowym?", ""
);
			AddRow("networkEndedSuite_jim_007","Oh yes... but I'd rath...", "Oh oui... mais je préf...", "Già... ma preferirei non...", "Oh, sí... pero prefiero no hablar del tema.", "Oh tak... ale wolałbym o tym...", ""
);
			AddRow("networkEndedSuite_jeremie_004","I have to take this call.", "Je dois prendre cet appel.", "Devo rispondere.", "Tengo que cogerlo.", "Muszę odebrać ten telefon.", ""
);
			AddRow("networkEndedSuite_jim_008","No worries. I'll tidy up the room.\nBye!"
, "Pas de soucis. Je vais ranger la salle.\nBonne soirée !"
, "Nessun problema. Metterò a posto la stanza.\nPassa una buona serata!"
, "No te preocupes. Voy a ordenar la sala.\n¡Pasa buena tarde!"
, "Nie ma problemu. Ja posprzątam pomieszczenie.\nCześć!"
, ""
);
			// Index 354, starting a sixteen-entry block that ends at index 369 and alternates
			// between two middle segments.
			AddRow("yumiCall_jeremie_001","Oh! Yumi?\nWere you the one who tried to call me?"
, "Ah ! Yumi ?\nC'est toi qui a essayé de m'appeler ?"
, "Ah! Yumi?\nEri tu che hai provato a chiamarmi, prima?"
, "¡Oh! ¿Yumi?\n¿Has sido tú la que ha intentado llamarme?"
, "Oh! Yumi?\nTo ty próbowałaś się do mnie dodzwonić?"
, ""
);
			AddRow("yumiCall_yumi_001","No. Not at all.", "Non. Pas du tout.", "No, affatto.", "No, para nada.", "Nie. To nie byłam ja.", ""
);
			AddRow("yumiCall_yumi_002","I wanted to tell you...\nabout Aelita."
, "Je voulais te dire...\nà propos d'Aelita."
, "Volevo dirti...\ndi Aelita."
, "Quería comentarte...\nsobre Aelita."
, "Chciałam ci coś powiedzieć...\no Aelicie."
, ""
);
			AddRow("yumiCall_jeremie_002","What?", "Quoi ?", "Cosa?", "¿Qué?", "Co?", ""
);
			AddRow("yumiCall_yumi_003","She managed to rematerialized."
, "Elle a réussi à se rematérialiser."
, "È riuscita a materializzarsi."
, "Ha conseguido rematerializarse."
, "Udało się ją zmaterializować."
, ""
);
			AddRow("yumiCall_jeremie_003","What? But...", "Hein ? Mais...", "Che cosa? Ma...", "¿Qué? Pero...", "Co? Ale...", ""
);
			AddRow("yumiCall_yumi_004","Yes, she was able to use the data from your micro-virtualization..."
, "Oui, elle a pu utiliser les données de ta micro-virtualisation..."
, "Sì, ha potuto usare i dati \ndella tua micro-virtualizzazione..."
, "Sí, Aelita consiguió usar los datos\nde tu micro-virtualización..."
, "Tak, Aelita wykorzystała dane zebrane podczas twojej\nmikro-wirtualizacji..."
, ""
);
			AddRow("yumiCall_yumi_005","Since you weren't there, we helped her,\nand she guided us."
, "Comme tu n'étais pas là, on l'a aidée,\nelle nous a guidés."
, "Siccome non eri qui, ci ha guidati lei \ne ce la siamo vista noi."
, "Como no estabas, la ayudamos nosotros,\ny ella nos fue guiando."
, "Ponieważ ciebie z nami nie było, pomogliśmy jej, a ona nas pokierowała."
, ""
);
			AddRow("yumiCall_jeremie_004","But... But... Why didn't you...", "Mais... Mais... Pourquoi tu ne m'as pas prév...", "Ma... Ma... Perché non mi avete...", "Pero... Pero... ¿Por qué no me...?", "Ale... Ale... Dlaczego nie...", ""
);
			AddRow("yumiCall_yumi_006","She was in danger on Lyoko, you know that. \nI brought her back to my place; I have to go now."
, "Elle était en danger sur Lyoko, tu le sais. \nJe l'ai ramenée chez moi, je dois te laisser."
, "Era in pericolo su Lyoko, lo sai bene.\nL'ho portata a casa mia; devo andare ora."
, "En Lyoko corría peligro, y lo sabes.\nLa he traído a mi casa. Tengo que dejarte."
, "W Lyoko była w ciągłym niebezpieczeństwie, sam dobrze to wiesz.\nPrzyprowadziłam ją do mnie; Muszę już kończyć."
, ""
);
			AddRow("yumiCall_jeremie_005","Can you put her on?\nIs she okay?", "Tu peux me la passer ?\nElle va bien ?", "Puoi passarmela?\nSta bene?", "¿Puedes pasarme con ella?\n¿Está bien?", "Możesz dać mi ją do telefonu?\nCzy dobrze się czuje?", ""
);
			AddRow("yumiCall_yumi_007","She was very tired.\nShe's already asleep."
, "Elle était très fatiguée.\nElle dort déjà."
, "Sta già dormendo.\nEra molto stanca."
, "Estaba muy cansada.\nYa se ha dormido."
, "Była bardzo zmęczona.\nWłaśnie zasnęła."
, ""
);
			AddRow("yumiCall_jeremie_006","It's just... I...\nI would have wanted to be there... Why did you...?"
, "C'est que... Je...\nJ'aurais voulu être là... Pourquoi tu... ?"
, "È solo che... Io... \nAvrei voluto essere là... Perché voi...?"
, "Es que... Yo...\nYo quería haber estado ahí... ¿Por qué...?"
, "Po prostu... Ja...\nJa bardzo chciałem tam być... Dlaczego wy...?"
, ""
);
			AddRow("yumiCall_yumi_008","Listen, Jeremy.\nThe important thing, it's that she's arrived, isn't it?"
, "Écoute Jérémie...\nCe qui compte, c'est qu'elle soit arrivée non ?"
, "Ascolta, Jeremy.\nL'importante è che sia arrivata, dico bene?"
, "Escucha, Jeremy.\nLo importante es que ya ha llegado, ¿no?"
, "Słuchaj, Jeremy.\nNajważniejsze, że udało jej się do nas przybyć, prawda?"
, ""
);
			AddRow("yumiCall_jeremie_007","Yes, of course, but I...", "Oui bien sûr, mais je...", "Sì, certo, ma io...", "Sí, por supuesto, pero...", "Tak, oczywiście, ale...", ""
);
			AddRow("yumiCall_yumi_009","Seriously, don't worry about it.\nWe'll shut down the supercomputer tomorrow."
, "Sérieusement, te fais pas mauvais sang.\nOn désactivera le supercalculateur demain."
, "Sul serio, sta' tranquillo. \nDomani spegneremo il supercomputer."
, "En serio, no te preocupes de eso.\nMañana apagaremos el superordenador."
, "Naprawdę, nie masz się czym martwić.\nJutro wyłączymy superkomputer."
, ""
);
			AddRow("dismissOne_delmas_001","Well now, young man?\nAre we bumping into our little classmates?"
, "Et bien mon garçon ?\nOn bouscule ses petits camarades ?"
, "Allora, giovanotto? \nCi permettiamo di spingere i compagni più giovani?"
, "¿Y bien, jovencito?\n¿Chocándonos con nuestras compañeras?"
, "Co ja widzę, młody człowieku?\nPopychamy młodszych kolegów?"
, ""
);
			AddRow("dismissOne_jeremie_001","What? But it was Sissi who...\nI mean uh. Yes, Mr Delmas. Sorry."
, "Hein ? Mais c'est Sissi qui...\nEnfin heu. Oui M'sieur l'proviseur. Pardon."
, "Cosa? Ma è stata Sissi a...\nVoglio dire, sì, Signor Delmas. Mi scusi."
, "¿Qué? Pero si ha sido Sissi la que...\nDigo... Sí, Señor Delmas, lo siento."
, "Co? Ale to Sissi...\nTo znaczy uh. Tak, Panie Delmas. Przepraszam."
, ""
);
			AddRow("dismissOne_delmas_002","I heard the network is up and running.\nGood work!"
, "J'ai entendu dire que le réseau était opérationnel.\nBeau travail !"
, "Ho sentito che la rete è operativa. \nOttimo lavoro!"
, "He oído que la red ya funciona.\n¡Buen trabajo!"
, "Słyszałem, że sieć działa doskonale.\nDobra robota!"
, ""
);
			// Index 373, starting the block that ends at index 385.
			AddRow("dismissTwo_odd_001","Hey. You got a stomach ache too?"
, "Bah alors. Toi aussi t'as mal au bide ?"
, "Hey, hai anche tu mal di stomaco?"
, "Ey. ¿A tí también te duele la barriga?"
, "Hej. Też cię boli brzuch?"
, ""
);
			AddRow("dismissTwo_jeremie_001","More like heartburn...", "Des aigreurs d'estomac plutôt...", "Non è lo stomaco il problema...", "Más bien se me acaba de revolver...", "To chyba nie brzuch...", ""
);
			AddRow("dismissTwo_jeremie_002","...You knew about Aelita?", "...Vous saviez pour Aelita ?", "...Hai saputo di Aelita?", "...¿Sabías lo de Aelita?", "...Wiedziałeś o Aelicie?", ""
);
			AddRow("dismissTwo_odd_002","Well yeah. We helped her.", "Bah ouais. On l'a aidée.", "Beh, sì. L'abbiamo aiutata noi.", "Bueno, sí. La ayudamos.", "Oczywiście, że tak. W końcu jej pomagaliśmy.", ""
);
			AddRow("dismissTwo_jeremie_003","Seriously... You could have called me? Or waited for me?"
, "Mais enfin... Vous auriez pu m'appeler ? Ou m'attendre ?"
, "Ma sul serio... Avreste potuto quantomeno chiamarmi! O aspettarmi, forse?"
, "¿En serio? Me podíais haber llamado. O haberme esperado."
, "Ale serio... Nie mogliście do mnie zadzwonić? Albo na mnie poczekać?"
, ""
);
			AddRow("dismissTwo_odd_003","Listen, Jeremy.\nShe's freed from Lyoko, that's the important thing!"
, "Écoute Jérémie...\nElle est libérée de Lyoko, c'est le principal !"
, "Ascolta, Jeremy. È libera da Lyoko, questa è la cosa importante!"
, "Escucha, Jeremy. Ya es libre de Lyoko, ¡eso es lo importante!"
, "Słuchaj, Jeremy. Uwolniliśmy ją z Lyoko, to jest teraz najważniejsze!"
, ""
);
			AddRow("dismissTwo_jeremie_004","... Yes. Yes. But not like this... not without... me.", "... Oui. Oui. Mais pas comme ça... pas sans... moi.", "...Sì. Sì. Ma non così... non... senza di me.", "...Sí, sí. Pero así no... no sin... mí.", "... Tak. Tak. Ale nie w taki sposób... nie beze... mnie.", ""
);
			AddRow("dismissTwo_odd_004","Don't worry about it.\nWe'll shut down the supercomputer tomorrow."
, "Te fais pas de bile.\nOn désactivera le supercalculateur demain."
, "Sul serio, sta' tranquillo.\nDomani spegneremo il supercomputer."
, "No te preocupes.\nMañana apagaremos el superordenador."
, "Nie martw się.\nJutro wyłączymy superkomputer."
, ""
);
			AddRow("dismissTwo_jeremie_005","... I know... Yumi said the same thing.", "... Je sais... Yumi a dit la même chose.", "...Lo so... Yumi ha detto la stessa cosa.", "... Ya lo sé... Yumi dijo lo mismo.", "... Wiem... Yumi też mi tak powiedziała.", ""
);
			AddRow("dismissTwo_jeremie_006","Well... I suppose all that’s left for me to do is switch career\nand become a dancer in your music video."
, "Bon... Ben je crois qu'il ne me reste plus qu'à me reconvertir\nen danseur dans ton clip de musique."
, "Beh... Immagino che tutto ciò che mi resta da fare sia prendere parte al tuo corto come ballerino."
, "Bueno... supongo que lo único que puedo hacer ahora es hacerme bailarín para tu videoclip."
, "Cóż... Teraz jedyne co pozostało mi zrobić, to zostać tancerzem w twoim teledysku."
, ""
);
			AddRow("dismissTwo_odd_005","Ha ha, great! But you might want to sit down for a bit,\nyou look a bit tense."
, "Ah ah, super !\nMais par contre, faut p'têt que t'ailles te poser, t'es tendu."
, "Ha ha, ottimo! Però sarebbe meglio se ti riposassi prima. Sembri un po' teso."
, "¡Ja, ja, genial! Pero a lo mejor te quieres sentar un rato primero. Pareces un poco tenso."
, "Haha, świetnie! Ale chyba powinieneś najpierw chwilę posiedzieć, wyglądasz na spiętego."
, ""
);
			AddRow("dismissTwo_jeremie_007","I don't need to sit down.\nI need my friends!"
, "J'ai pas besoin de sommeil.\nCe qu'il me faut, c'est mes potes !"
, "Non è il sonno quello di cui ho bisogno,\nsono i miei amici!"
, "¡No necesito sentarme,\nnecesito a mis amigos!"
, "Nie potrzebuję odpoczynku,\npotrzebuję moich przyjaciół!"
, ""
);
			AddRow("dismissTwo_jeremie_008","... Sorry...", "... Désolé...", "... Scusa...", "... Lo siento...", "... Przepraszam...", ""
);
			AddRow("dismissHerb_herve_001","Hey, Belpois,\nare you not watching where you're walking?"
, "Bah alors Belpois,\ntu regardes pas où tu marches ?"
, "Hey Belpois,\nperché non guardi dove metti i piedi?"
, "¡Hey, Belpois!\n¿No miras por dónde caminas?"
, "Hej, Belpois,\nuważaj gdzie idziesz!"
, ""
);
			AddRow("dismissHerb_herve_002","Stop worrying about nothing.\nYou know full well I'm the best in the school."
, "Faut arrêter de te chauffer la tête pour rien.\nTu sais bien que c'est moi le meilleur de l'école."
, "Smettila di pensare all'aria fritta. \nTanto lo sai bene che sono io il migliore della scuola."
, "Deja de preocuparte por nada.\nSabes muy bien que soy el mejor del colegio."
, "Przestań się tak podniecać o nic.\nDoskonale wiesz, że jestem najlepszy w szkole."
, ""
);
			AddRow("dismissHerb_jeremie_001","(Doesn't he want to have a stomach ache like everyone else?)"
, "(Il veut pas avoir mal au ventre\ncomme tout le monde celui-là ?)"
, "(Perché non gli viene anche a lui \nun forte mal di stomaco come lo hanno tutti?)"
, "(¿Por qué no podrá dolerle la barriga como a los demás?...)"
, "(Czy on nie chce dostać bólu brzucha tak jest wszyscy?)"
, ""
);
			// Index 389. "secondSequence" rows run to index 400, and "secondSequenceOnCall" rows
			// follow at indexes 401 to 407 as separate keys.
			AddRow("secondSequence_jim_001","Are you working overtime, kid?"
, "Et beh, tu fais des heures sup' gamin ?"
, "Allora? Stiamo facendo le ore piccole, ragazzo?"
, "¡Bueno! ¿Trabajando horas extra, chico?"
, "I jak? Pracujesz po godzinach młody?"
, ""
);
			AddRow("secondSequence_jim_002","Oh, you're having trouble with your friends.", "Oh, toi, ça va pas avec tes potes.", "Capisco, stai avendo problemi con i tuoi amici.", "Oh, tienes problemas con tus amigos.", "Oh, masz problem ze swoimi przyjaciółmi.", ""
);
			AddRow("secondSequence_jeremie_001","I'd rather not talk about it Sir.", "Je préfère ne pas en parler M'sieur.", "Preferirei non parlarne, Signor Morales.", "Prefiero no hablar del tema, Señor.", "Wolałbym o tym nie mówić, proszę pana.", ""
);
			AddRow("secondSequence_jim_003","That's up to you.", "C'est toi qui vois.", "Fa' come ti senti.", "Bueno, tú sabrás.", "Twoja sprawa.", ""
);
			AddRow("secondSequence_jeremie_002","...", "...", "...", "...", "...", ""
);
			AddRow("secondSequence_jeremie_003","...Do you think I should go to bed?\nI mean... Do I look tired?"
, "...Vous pensez que je devrais aller dormir ?\nJ'veux dire... J'ai l'air fatigué ?"
, "...Pensi che debba andare a dormire?\nIntendo... Ti sembro stanco?"
, "...¿Cree que debería irme a la cama?\nQuiero decir... ¿Parezco cansado?"
, "...Myślisz, że powinienem iść spać?\nZnaczy się... Czy wyglądam na zmęczonego?"
, ""
);
			AddRow("secondSequence_jim_004","You just look miserable.", "Non, t'as juste l'air d'un hérisson en boule.", "Hai un aspetto orribile.", "Tienes cara de haber tenido un día horrible.", "Wyglądasz jakbyś miał zły dzień.", ""
);
			AddRow("secondSequence_jeremie_004","Er...Okay.", "Heu... D'accord.", "Ah... Grandioso.", "Eh... Vale.", "Eh...No dobra.", ""
);
			AddRow("secondSequence_jim_005","Do you hear that ?", "Eh. T'entends ça ?", "Hai sentito?", "¿Has oído eso?", "Słyszysz to?", ""
);
			AddRow("secondSequence_jeremie_005","Uh... No. What is it?", "Heu... Non. Quoi donc ?", "Eh... No. Che cosa?", "Eh... No. ¿Qué es?", "Uh... Nie. Co to?", ""
);
			AddRow("secondSequence_jim_006","There's a beeping sound that's been repeating for a while,\nand I can't find where it's coming from."
, "Il y a ce fichu bip qui se répète depuis tout à l'heure,\net j'arrive pas à en trouver l'origine."
, "Si sente un bip continuo già da un po' \ne non riesco a capire da dove provenga."
, "Hay un sonido como de pitidos que lleva sonando un rato,\ny no sé de dónde viene."
, "Słychać tu od jakiegoś czasu taki pikający dźwięk,\nale nie mogę znaleźć skąd on pochodzi."
, ""
);
			AddRow("secondSequence_jim_007","Ah. That's a different kind of beep!", "Ah. Ça c'est un autre genre de bip !", "Ah. Quello è un altro tipo di bip!", "¡Ah! ¡Ese es un tipo de pitido diferente!", "Ah. A teraz słychać inny dźwięk!", ""
);
			AddRow("secondSequenceOnCall_suzanne_001","Oh for goodness' sake,\nI was just about to lock up with you all still inside!\nHave you any idea what time it is?"
, "Allons bon, j'allais fermer la salle avec vous à l'intérieur !\nNon mais, vous avez vu l'heure ?"
, "Oh cielo, \nstavo per chiudere l'edificio con voi ancora dentro!\nAvete idea di che ore sono?"
, "¡Ay, por favor!\n¡Estaba a punto de cerrar con llave con vosotros dos dentro!\n¿Tenéis idea de la hora que es?"
, "Na litość boską,\nprawie was tutaj zamknęłam!\nCzy macie pojęcie, która jest godzina?"
, ""
);
			AddRow("secondSequenceOnCall_suzanne_002","That's a mobile phone I hear, young man ?\nAt this hour, we confiscate!"
, "C'est un téléphone portable que j'entends jeune homme ?\nÀ une heure pareille, on confisque !"
, "È un cellulare quello che sento, signorino?\nVengono confiscati, a quest'ora!"
, "¿Eso que oigo es un teléfono, jovencito?\nA estas horas, ¡se confisca!"
, "Czy ja dobrze słyszę, to telefon komórkowy, młody człowieku?\nO tej porze?! Muszę go skonfiskować!"
, ""
);
			AddRow("secondSequenceOnCall_jim_001","Come on, Suzanne.\nLet him take his call!"
, "Allons, Suzanne.\nLaisse-le donc prendre son appel !"
, "Eddai, Suzanne, \nlascia che risponda!"
, "Venga ya, Suzanne.\n¡Déjalo coger su llamada!"
, "Nie przesadzaj, Suzanne.\nPozwól mu odebrać telefon!"
, ""
);
			AddRow("secondSequenceOnCall_suzanne_003","Out of the question. Phones are forbidden at this hour, it's the rules!"
, "C'est hors de question.\nLes téléphones sont interdits à cette heure-ci,\nc'est le règlement !"
, "Non se ne parla. \nI cellulari sono proibiti a quest'ora, \nè il regolamento!"
, "No hay discusión.\nLos teléfonos están prohibidos a estas horas.\n¡Son las normas!"
, "Nie ma takiej możliwości. Korzystanie z telefonów komórkowych o tej porze jest surowo zabronione, takie mamy zasady!"
, ""
);
			AddRow("secondSequenceOnCall_jim_002","Yes, but we're in the computer room,\nand it's my rules that apply here!"
, "Oui mais là on est dans la salle informatique,\net c'est ma pédagogie qui s'applique !"
, "Sì, ma siamo nell'aula di informatica \ne sono le mie regole a valere qui dentro!"
, "Sí, pero estamos en la sala de ordenadores,\n¡y aquí las normas que valen son las mías!"
, "Tak, ale jesteśmy w pracowni komputerowej, tutaj obowiązują moje zasady!"
, ""
);
			AddRow("secondSequenceOnCall_suzanne_004","But...! Jim!\nFollowing procedure...!"
, "Mais... ! Jim !\nLe respect des procédures !"
, "Ma...! Jim! \nIl regolamento...!"
, "¡Pero...! ¡Jim!\n¡Siguiendo el reglamento...!"
, "Ale...! Jim\nMusimy przestrzegać procedur...!"
, ""
);
			AddRow("secondSequenceOnCall_jim_003","Tut tut, Suzanne,\nthe kid helped me all day!"
, "Tatata Suzanne,\nil m'a aidé toute la journée le môme !"
, "Nah nah, Suzanne, \nil ragazzo mi aiutato tutto il giorno!"
, "Nananana Suzanne,\n¡el chico lleva todo el día ayudándome!"
, "Bla bla, Suzanne,\nten dzieciak pomagał mi dzisiaj cały dzień!"
, ""
);
			AddRow("waitCallBoth_jim_001","Take your call, Belpois...", "Prends ton appel Belpois...", "Rispondi pure, Belpois...", "Coge tu llamada, Belpois.", "Odbierz telefon, Belpois...", ""
);
			AddRow("waitCallBoth_suzanne_001","That's not in the rules!"
, "C'est à se demander à quoi sert le règlement !"
, "Va' contro le regole!"
, "¡Eso va contra las normas!"
, "To niezgodne z zasadami!"
, ""
);
			AddRow("waitSuzEnd_suzanne_001","You disappoint me greatly, Jeremy...", "Vous me décevez énormément Jérémie...", "Mi deludi enormemente, Jeremy...", "Me decepcionas enormemente, Jeremy.", "Bardzo się na tobie zawiodłam, Jeremy...", ""
);
			// Index 411, the counterpart of index 286 under the longer prefix. Its counter
			// restarts at 001 because each prefix and middle-segment pair numbers itself.
			AddRow("strangeCall3_jeremie_001","Hello?", "Allô ?", "Pronto?", "¿Diga?", "Halo?", ""
);
			AddRow("strangeCall3_[HIDEALL]aelita_001","...", "...", "...", "...", "...", ""
);
			AddRow("strangeCall3_jeremie_002","Still no one...\nBut it's really worrying me."
, "Toujours personne...\nMais ça m'inquiète vraiment."
, "Ancora niente... \nSto iniziando a preoccuparmi."
, "Sigue sin contestar nadie...\nPero me preocupa bastante."
, "Nic nie słychać...\nZaczyna mnie to martwić."
, ""
);
			AddRow("strangeCall3_[HIDEALL]aelita_002","...", "...", "...", "...", "...", ""
);
			AddRow("strangeCall3_jim_001","You’re breaking my heart Jeremy.\nAlright, I’ll grab the toolbox and head up to the roof."
, "Tu m'fais de la peine Jérémie.\nAllez, je prends la caisse à outils et j'me rends sur le toit."
, "Mi stai spezzando il cuore, Jeremy.\nVa bene, prendo la cassetta degli attrezzi e salgo sul tetto."
, "Me rompes el corazón, Jeremy.\nVale, cojo la caja de herramientas y subo al tejado."
, "Bardzo ci współczuję, Jeremy.\nNo dobra, biorę skrzynkę z narzędziami i idę na dach."
, ""
);
			AddRow("strangeCall3_jim_002","I bet the relay antenna’s gone down again...", "Je parie que cette satanée antenne-relais a encore sauté...", "Scommetto che l'antenna di relé è di nuovo a terra...", "Apuesto algo a que la antena de relés se ha vuelto a caer...", "Założę się, że antena przekaźnika znowu nawaliła...", ""
);
			// Index 417. The whole call, closing parenthesis and semicolon included, sits on one
			// line; it runs in sequence like the multi-line calls around it.
			AddRow("strangeCall3_jeremie_003","Can I come with you, Sir?\nI know we’re already past way authorized hours but...","J'peux vous accompagner M'sieur ?\nJe sais qu'on a déjà dépassé les heures autorisées mais...","Posso venire con lei, Signore?\nSo bene che siamo ben oltre le ore autorizzate, ma...","¿Puedo ir con usted, Señor?\nSé que estamos fuera de las horas permitidas, pero...","Mogę iść z panem?\nWiem, że jestem tu poza dozwolonymi godzinami, ale...","");
			// Index 418. The fr column ends with a space after the exclamation mark, kept as
			// typed.
			AddRow("strangeCall3_jim_003","No problemo, kiddo. I’m glad you wanna see\nwhat we can do with a little elbow grease!"
, "No problemo, gamin. J'suis content que tu veuilles\nvoir ce qu'on peut faire avec un peu d'huile de coude ! "
, "No problemo, ragazzo. Sono contento che tu voglia vedere \nquante cose si possono realizzare con un po' di impegno!"
, "No problemo, chico. ¡Me alegra que quieras\nmancharte las manos y ver lo que podemos hacer!"
, "Nie ma problemu, młody. Cieszę się, że chcesz pobrudzić\nsobie ręce i zobaczyć, co da się zrobić!"
, ""
);
			// Index 419, starting the block that ends at index 427.
			AddRow("inCorridorSick_jeremie_001","What are you doing here this late ?", "Qu'est-ce que vous faites là si tard ?", "Che cosa ci fate voi qui?", "¿Qué hacéis ahí tan tarde?", "Co robisz tu tak późno?", ""
);
			AddRow("inCorridorSick_ulrich_001","We didn't hear you go into your room.\nWe thought Jim had kidnapped you!"
, "On t'a pas entendu rentrer dans ta chambre.\nOn pensait que Jim t'avait kidnappé !"
, "Non ti abbiamo sentito rientrare.\nCredevamo che Jim ti avesse rapito!"
, "No te hemos oído volver a tu cuarto.\n¡Creímos que Jim te había raptado!"
, "Nie słyszeliśmy, żebyś wrócił do swojego pokoju.\nMyśleliśmy, że Jim cię porwał!"
, ""
);
			AddRow("inCorridorSick_odd_001","...So you didn't go to bed? It's pretty simple, really.\nYou put your head on a pillow and poof! Magic."
, "... Et alors, t'es pas allé te pieuter ? C'est pourtant simple.\nTu mets ta tête sur un oreiller et pouf ! Magie."
, "...Allora, non sei più andato a dormire? È facile, davvero. \nDevi solo poggiare la testa sul cuscino e poof! Magia."
, "...Así que, ¿no te has ido a la cama? Es muy sencillo, ¿sabes?\nPones la cabeza en una almohada y ¡puf! Magia."
, "...Więc nie poszedłeś spać? To naprawdę proste, serio. Kładziesz głowę na poduszce i bach! Magia."
, ""
);
			AddRow("inCorridorSick_jeremie_002","Hard to sleep when your friends bring\na years-long adventure to an end without you."
, "Dur de trouver le sommeil quand tes amis mettent fin\nà une aventure de plusieurs années sans toi."
, "Difficile dormire quando i tuoi amici mettono la parola fine \na un'avventura che va avanti da tempo senza di te."
, "Es difícil dormir cuando tus amigos ponen fin\na una aventura de hace años sin contar contigo."
, "Ciężko spać, kiedy twoi przyjaciele kończą wieloletnią przygodę bez ciebie."
, ""
);
			AddRow("inCorridorSick_odd_002","Oh come on. You're making such a big deal out of nothing.\nThe plan was to save our princess!"
, "Rho la la. T'en fais vraiment toute une histoire.\nLe plan, c'était de sauver notre princesse !"
, "Oh, maddai. Stai facendo una tragedia per niente. \nAbbiamo solo seguito la procedura: \nsalvare la nostra principessa!"
, "Oh, venga ya. Estás dándole demasiadas vueltas a la historia.\nEl plan era el mismo, ¡salvar a nuestra princesa!"
, "Oh, no weź. Robisz z niczego wielki problem.\nTaki był plan - uratować naszą Księżniczkę!"
, ""
);
			AddRow("inCorridorSick_ulrich_002","I've got such a stomach ache...", "J'ai un de ces mal de ventre moi...", "Che mal di stomaco...", "Me duele mucho la barriga...", "Ale mnie boli brzuch...", ""
);
			AddRow("inCorridorSick_ulrich_003","Ouch...", "Ouch...", "Ahi...", "Ay...", "Ała...", ""
);
			AddRow("inCorridorSick_odd_003","You too? That's crazy.\nI'm going to complain to Rosa!"
, "Toi aussi ? C'est dingue.\nJ'vais me plaindre à Rosa !"
, "Anche tu? Pazzesco. \nAndrò a lamentarmi con Rosa!"
, "¿A ti también? ¡Es de locos!\n¡Me voy a quejar a Rosa!"
, "Ty też? To jakiś żart. Muszę poskarżyć się Rosie!"
, ""
);
			AddRow("inCorridorSick_odd_004","Well then, we'll be waiting for you here.", "Bon ben on t'attend ici alors.", "Bene, ti aspettiamo qui.", "Bueno, entonces te esperamos aquí.", "No dobrze, poczekamy tutaj na ciebie.", ""
);
			AddRow("ending08_jim_001","What is this?", "Qu'est-ce que c'est que ça ?", "Che cos'è quello?", "¿Que es esto?", "Co to?", ""
);
			AddRow("endingMore_jim_001","Holy un-fresh sushi!", "Nom d'un sushi pas frais !", "Santi numi, un sushi andato a male!", "¡Por todo el sushi pasado!", "O mój boże, co to za zepsute sushi!", ""
);
			AddRow("endingMore_jim_002","I think I'm going to need your glasses Belpois!"
, "J'crois que j'vais avoir besoin de tes lorgnons Belpois !"
, "Credo che avrò bisogno dei tuoi occhiali, Jeremy!"
, "¡Creo que voy a necesitar tus gafas, Belpois!"
, "Chyba będę potrzebował twoich okularów Belpois!"
, ""
);
			AddRow("dialog08_aelita_001","Jeremy!... Jeremy at last!"
, "Jérémie !... Jérémie enfin !"
, "Jeremy! ...Jeremy, finalmente!"
, "¡Jeremy! ¡Jeremy al fin!"
, "Jeremy!... Nareszcie, Jeremy!"
, ""
);
			// Index 432 and the last call, so each list ends with 433 entries. GetRow for this ID
			// walks all 433 IDs in Contains and again in IndexOf before returning Rows[432].
			AddRow("dialog08_jeremie_001","Aelita?!", "Aelita ?!", "Aelita?!", "¡¿Aelita?!", "Aelita?!", ""
);
		}
		/// <summary>
		/// Looks up one Row by its exact ID. Contains decides whether the ID exists, then IndexOf
		/// finds its position, and that same position indexes Rows, so the result is right only
		/// while the two lists stay aligned. For example, "introInfirmarySus_jeremie_001" is at
		/// position 1 of rowIDs, so the call returns Rows[1]. An unknown ID gives null plus a
		/// logged error and never throws, so callers must check the result.
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			// Starts as null so the early-return path below has a value ready for an unknown ID.
			Row rowToReturn = null;
			// List<string>.Contains uses default string equality, which is ordinal and
			// case-sensitive, and scans from index 0. A null argument matches none of the IDs
			// added in the constructor, so it takes the error path.
			if (!rowIDs.Contains(in_RowString))
			{
				// Reports through Unity's console instead of throwing, so the caller keeps
				// running. The message wraps the requested ID in quote marks, and for a null ID
				// the concatenation yields an empty pair of quotes.
				Debug.LogError("\"" + in_RowString + "\" is not a member of the \"Ch08\" IDs enumeration.");
				// Returns the still-null result; nothing is logged on the success path.
				return rowToReturn;
			}
				// IndexOf returns the first matching position, the same one Contains just found,
				// and Rows is indexed with it directly. If an ID appeared twice, the earlier Row
				// would be returned. This step needs Rows to hold at least as many entries as
				// rowIDs.
				rowToReturn = Rows[rowIDs.IndexOf(in_RowString)];
			// Reached only after a successful lookup, so the value here is the Row stored
			// alongside the requested ID.
			return rowToReturn;
		}
		/// <summary>
		/// Appends one entry to both lists in one step, which keeps position i of rowIDs and
		/// position i of Rows describing the same entry. It does not check for duplicate, null or
		/// empty arguments. Every string, the pt argument included, goes to the Row constructor in
		/// the order received.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			// The ID goes in first and must land at the same index the Row receives on the next
			// line, since GetRow maps one position to the other.
			rowIDs.Add(ID);
			// The Row receives the ID as well as the six texts, so each entry carries its own key.
			Rows.Add(new Row(ID, en, fr, it, es, pl, pt) );
		}
		/// <summary>
		/// Empties both lists together, leaving them aligned at zero entries. Afterwards every
		/// GetRow call logs an error and returns null. The constructor runs only once for the
		/// shared instance, so rows return only through new AddRow calls.
		/// </summary>
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}

		/// <summary>
		/// Every caller gets the same object. The first read triggers NestedDB's type
		/// initialisation, which runs the private constructor and builds all 433 rows.
		/// </summary>
		public static Ch08 Instance { get { return NestedDB.instance; } }

		/// <summary>
		/// Holder class whose only job is to carry the instance field. Keeping the field here ties
		/// building the table to the first read of Instance, rather than to whenever Ch08 itself is
		/// initialised.
		/// </summary>
		private class NestedDB
		{
			/// <summary>
			/// Declaring a static constructor, even an empty one, gives this type precise
			/// initialisation under the C# rules. The field initializer below then runs immediately
			/// before the first access to the field, not at some earlier point the runtime chooses.
			/// </summary>
			static NestedDB() {}

			/// <summary>
			/// Created once by the runtime's type initialisation, which runs a single time even if
			/// several threads read Instance together. readonly stops the reference from being
			/// replaced, but the lists inside the object stay publicly mutable.
			/// </summary>
			internal static readonly Ch08 instance = new Ch08();
			
		}
    }
}
