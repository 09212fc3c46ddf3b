/*
 * Stores dialogue lines in several languages under string IDs and serves them through one shared
 * object. The private constructor calls AddRow once per line. Each call appends the ID to rowIDs
 * and appends a Row, built from the ID and six text columns, to Rows, so the two lists grow in
 * step and an ID's position in one is its row's position in the other. GetRow finds that position
 * with a linear search and returns the Row stored there, or logs an error and returns null.
 * Instance exposes the one object, which NestedDB builds the first time it is read.
 */
#pragma warning disable CS0162	// Unreachable code.
#pragma warning disable UNT0008	// Null propagation on Unity objects.

using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
	/// <summary>
	/// Sealed, with only a private constructor, so no outside code can create or derive a second
	/// object; the single one comes from Instance. The members shown keep two parallel public
	/// lists, one of IDs and one of Row objects. GetRow depends on them having equal length and
	/// matching order.
	/// </summary>
	public sealed class Ch02 : DB
	{
		/// <summary>
		/// Runs only once, when NestedDB's static field is first initialized. The field
		/// initializers on _rowIDs and Rows run before this body, so both lists already exist when
		/// the first AddRow call touches them through the rowIDs property. The calls execute top to
		/// bottom, so each row's index equals its position among them: the first lands at 0, the
		/// third at 2. Nothing here checks IDs for uniqueness; AddRow stores whatever it is given.
		/// </summary>
		private Ch02()
		{
			// Index 0. IDs follow a scene_speaker_number pattern, where the number counts that
			// speaker's lines inside the scene: ulrich_001 is followed by jeremie_001 and odd_001.
			// Lookups treat the ID as an opaque string, so the pattern is a convention and the
			// code never parses it. The @ verbatim literals carry the break between two source
			// lines into the text itself, so the stored string contains a line break exactly where
			// the source line ends.
			AddRow ("lateCoffee_ulrich_001", @"Jeremy?
Is everything okay?", @"Jérémie ?
Tu te sens bien ?", @"Jeremy? Va tutto bene?", @"¿Jeremy? ¿Te encuentras bien?", @"Jeremy?
Wszystko w porządku?", @"");
			// These arguments are plain quoted literals rather than verbatim ones. That works
			// because none of them spans a line or contains a backslash or quote, so either form
			// yields the same string here.
			AddRow ("lateCoffee_jeremie_001", "Wha... what happened?", "Qu'est-ce qui s'est passé ?", "Che... Cos'è successo?", "¿Qué...? ¿Qué pasa?", "Co... co się stało?", "");
			// The columns break lines independently. The English, French and Polish texts each
			// carry one embedded line break, while the Italian and Spanish texts are single lines.
			// AddRow passes each column through untouched, so the layout of one language never
			// affects another.
			AddRow ("lateCoffee_odd_001", @"You collapsed on the floor the moment
we went back in time!", @"Tu t'es écroulé par terre au moment où
on est revenus dans le temps !", @"Sei svenuto nel momento in cui siamo tornati indietro nel tempo!", @"¡Te caíste al suelo en el momento que volvimos al pasado!", @"Upadłeś na ziemię,
kiedy przenosiliśmy się w czasie!", @"");
			// Mixing literal kinds within one call is fine, since each argument is a separate
			// string. Here English is a plain quoted literal and French is verbatim with an
			// embedded line break.
			AddRow ("lateCoffee_jeremie_002", "Wha... What?... What are you talking about? Who are you?", @"Hein... ? Quoi ? ... De quoi tu parles ?
On se connait ?", @"Che dici? Che cosa?... Di che stai parlando? Chi sei tu?", @"¿Qué... qué? ¿De qué estás hablando? ¿Quién eres?", @"C... Co?... O czym ty mówisz? Kim jesteś?", @"");
			// Speaker numbers interleave in call order: after this row Odd's counter is at 002 and
			// Jeremy's is also at 002, because each speaker in a scene keeps a separate count.
			// Italian and Spanish split here too, so all five filled columns have one embedded
			// break.
			AddRow ("lateCoffee_odd_002", @"It's me, Odd!
Your return to the past works! It's amazing!", @"C'est moi, Odd !
Ton retour vers le passé là c'est sûr il marche !", @"Sono io, Odd!
Il tuo ritorno al passato, funziona! È incredibile!", @"Soy yo, ¡Odd!
¡Tu Vuelta al Pasado funciona! ¡Es increíble!", @"To ja, Odd!
Twój powrót do przeszłości zadziałał!", @"");
			// Even single-line texts use the verbatim form. With no line break, backslash or quote
			// inside, the result is identical to a plain literal.
			AddRow ("lateCoffee_ulrich_002", @"Don't you remember anything?", @"Tu ne te rappelles de rien ?", @"Non ti sarai mica dimenticato tutto?", @"¿No te acuerdas de nada?", @"Nic nie pamiętasz?", @"");
			// Four of the five filled columns split into two lines; Italian stays on one. Line
			// layout is stored per column, so each language can be wrapped to its own length.
			AddRow ("lateCoffee_odd_003", @"You know, the disco ball and the spaghetti
cables that attacked us?", @"Tu sais, la boule disco et les câbles spaghettis
qui nous ont attaqués ?", @"Hai presente la palla da discoteca e i cavi spaghetti che ci hanno attaccato?", @"Ya sabes, la bola de disco y los cables
espagueti que nos atacaron.", @"No wiesz, kula dyskotekowa i te szalone kable,
które nas zaatakowały?", @"");
			// The English text ends with a space after the question mark, and the verbatim literal
			// keeps it. The stored string is therefore one character longer than its visible text,
			// and anything measuring or comparing these strings sees that space.
			AddRow ("lateCoffee_jeremie_003", @"The... disco ball? ", @"La... boule disco ?", @"La... palla da discoteca?", @"¿La... bola de disco?", @"Kula... dyskotekowa?", @"");
			AddRow ("lateCoffee_odd_004", @"Yeah, and Lyoko, and the supercomputer...", @"Bah oui, et Lyoko, et le supercalculateur...", @"Certo, e Lyoko, e il supercomputer...", @"Sí, y Lyoko, y el superordenador...", @"Tak, i Lyoko, i superkomputer...", @"");
			// Only French splits here, and it opens with the word the English ends on. Each column
			// is free to reorder or re-break its sentence, because a row is always fetched whole
			// by its ID.
			AddRow ("lateCoffee_jeremie_004", @"You know all about Lyoko?... But...", @"Mais...
Comment vous savez pour Lyoko ?...", @"Voi sapete tutto di Lyoko? Ma...?", @"¿Sabéis todos lo de Lyoko...? Pero...", @"To wy wiecie o Lyoko?... Ale...", @"");
			// Index 10, counting from lateCoffee_ulrich_001 at 0. A GetRow call for this ID makes
			// eleven comparisons in Contains and eleven more in IndexOf, because both searches
			// start from the front of rowIDs.
			AddRow ("lateCoffee_yumi_001", @"That's weird, it looks like the return in time
didn't quite work on him.", @"C'est bizarre, on dirait que le retour dans le temps
n'a pas agi pareil sur lui.", @"Che strano, il ritorno al passato gli ha fatto perdere la memoria.", @"¡Qué raro! Parece como que la Vuelta al Pasado
no ha funcionado igual con él.", @"To dziwne, wygląda jakby powrót do przeszłości
nie do końca na niego zadziałał.", @"");
			// Several columns end their first line with a space before the embedded break.
			// Verbatim literals keep both characters, so the text holds a trailing space followed
			// by the line break.
			AddRow ("lateCoffee_ulrich_003", @"Let's discuss that somewhere else. 
There's vultures looking at us.", @"Discutons-en ailleurs. 
Il y a des vautours dans les parages.", @"Parliamone in un altro posto. 
Ci sono degli avvoltoi che ci stanno osservando.", @"Vamos a discutir esto en otro sitio.
Aquí hay buitres por todas partes.", @"Porozmawiajmy o tym gdzieś indziej.
Tutaj jest za dużo ludzi.", @"");
			// The English text is one long line, while the French and Polish texts each split in
			// two. AddRow imposes no length limit and does no wrapping of its own.
			AddRow ("lateCoffee_sissi_001", @"What? It's not every day that you see a new gang forming. Especially the one of the academy's rejects.", @"Bah quoi ? C'est pas tous les jours qu'on voit une nouvelle bande
se former. Surtout celle des rejetés du collège.", @"Cosa? Non capita tutti i giorni di vedere un nuovo gruppetto in azione. Specialmente se è composto dagli emarginati del campus.", @"¿Qué? No todos los días se forma una nueva pandilla. Sobre todo una de los marginados del colegio.", @"Co? Nieczęsto tworzą się tutaj nowe grupki.
W szczególności takich wyrzutków ze szkoły.", @"");
			AddRow ("lateCoffee_odd_005", @"I'd rather be one of the rejects than one of the boneheads.", @"Je préfère faire partie de la bande des rejetés
que la bande des demeurés.", @"Preferirei essere uno degli emarginati piuttosto che una testa di legno.", @"Prefiero ser de los marginados a ser de los cabeza huecas.", @"Wolałbym być wyrzutkiem niż skończonym kretynem.", @"");
			AddRow ("lateCoffee_sissi_002", @"Who are you? I don't believe we've met.", @"T'es qui toi ? On s'est jamais parlé.", @"Tu chi sei? Non ci siamo mai parlati.", @"¿Quién eres? Nunca hemos hablado.", @"My się znamy? Kim tym w ogóle jesteś?", @"");
			// Last of the sixteen lateCoffee rows, at index 15; the next scene's first row follows
			// at index 16.
			AddRow ("lateCoffee_odd_006", @"Oh yes, and don't worry, I can't take it anymore.", @"Oh si, et t'inquiète, j'en peux déjà plus.", @"Ah sì, e non preoccuparti, già non ne posso più.", @"Ah, sí, y no te preocupes, que ya no lo aguanto más.", @"Nieważne, i tak już mam cię dosyć.", @"");
			// Index 16 and the first rememberClass row. Scenes are grouped only by ID prefix and
			// by position among the calls. Nothing in the lists marks where one scene ends, so a
			// lookup must always name the full ID.
			AddRow ("rememberClass_odd_001", @"...And then a big monster with lots of wires
caught you in the lab.", @"... Et là, y'a un gros monstre avec plein de câbles
qui t'a attrapé dans le laboratoire.", @"...E poi un mostro gigante con un sacco di cavi ti ha catturato in laboratorio.", @"...Y entonces, un gran monstruo con montones de cables te atrapó en el laboratorio.", @"...A potem taki wielki potwór z kabli
dopadł cię w laboratorium.", @"");
			// All five filled columns split into two lines, and the Spanish column spells the name
			// with dots. Columns may differ in both layout and spelling without any effect on
			// lookup.
			AddRow ("rememberClass_jeremie_001", @"What was that again?
Xawa?", @"C'était quoi déjà ?
Xawa ?", @"Com'è che era?
Xawa?", @"¿Y cómo era eso?
¿X.A.W.A.?", @"Jak on się w końcu nazywa?
Xawa?", @"");
			AddRow ("rememberClass_odd_002", @"XANA! That's the crazy AI you woke up at the same time as Aelita.", @"Xana ! C'est l'IA totalement maboule
que t'as réveillée en même temps qu'Aelita.", @"Xana! L'IA fuori di testa che hai risvegliato nello stesso momento con Aelita.", @"¡X.A.N.A.! Esa es la IA loca que despertaste junto con Aelita.", @"XANA! To szalona sztuczna inteligencja, którą obudziłeś razem z Aelitą.", @"");
			// A placeholder line still supplies all six text arguments. AddRow takes each column
			// by position and has no overload with fewer parameters, so leaving one out would not
			// compile.
			AddRow ("rememberClass_jeremie_002", "...", "...", "...", "...", "...", "");
			AddRow ("rememberClass_odd_003", @"Maybe the memory will come back to you later.", @"Peut-être que la mémoire te reviendra plus tard.", @"Forse la memoria ti tornerà più tardi.", @"Puede que te vuelvan los recuerdos más tarde.", @"Może wspomnienia wrócą ci za jakiś czas.", @"");
			// The number after the speaker restarts at 001 for each new speaker in a scene, so
			// rememberClass_meyer_001 and rememberClass_odd_001 coexist. Only the whole string has
			// to differ between rows.
			AddRow ("rememberClass_meyer_001", @"Mr Della Robbia. Would you be so kind
as to not bother my best student?", @"Monsieur Della Robbia. Auriez-vous l'obligeance
de ne pas importuner mon meilleur élève ?", @"Sig. Della Robbia. Saresti così gentile da non infastidire il mio miglior alunno?", @"Sr. Della Robbia. ¿Sería tan amable de no molestar a mi mejor alumno?", @"Panie Della Robbia. Czy byłby Pan tak uprzejmy i nie przeszkadzał mojemu najlepszemu uczniowi?", @"");
			// Index 22. English stays on one line here, while the other four filled columns split
			// into two.
			AddRow ("rememberClass_odd_004", @"Excuse me, m'am, I was asking for the rest of the lesson's notes. I've got a lot of catching up to do!", @"Pardon M'dame, j'lui demandais la suite de la leçon.
J'ai beaucoup à rattraper !", @"Mi scusi, professoressa, gli stavo chiedendo del resto della lezione.
Ho un sacco da recuperare!", @"Disculpe, señorita, le estaba preguntando por el resto de la lección.
¡Tengo mucho que recuperar!", @"Przepraszam, proszę pani. Pytałem go o poprzednie lekcje.
Mam dużo do nadrobienia!", @"");
			// The French text ends with a space after its final sentence, kept by the verbatim
			// literal; the other columns end without one.
			AddRow ("rememberClass_meyer_002", @"Yes, obviously...
Ask me next time.", @"Oui, c'est évident...
Demandez-moi la prochaine fois. ", @"Sì, questo mi sembra evidente...
Chiedi a me la prossima volta.", @"Sí, eso está claro...
Pregúnteme a mí la próxima vez.", @"Tak, oczywiście...
Następnym razem możesz zapytać mnie.", @"");
			AddRow ("rememberClass_odd_005", @"...and then, we went into the big metal tubes...", @"... et là, on est allés dans les gros tubes en métal...", @"...e poi siamo entrati in questi grandi tubi di metallo...", @"...y entonces nos metimos en los tubos metálicos grandes...", @"...i potem weszliśmy do takich wielkich metalowych tub...", @"");
			// Line breaks need not match across columns: English and French split in two here, and
			// the rest stay on one line.
			AddRow ("rememberClass_jeremie_003", @"Scanners?
I've managed to virtualize you?", @"Les scanners ?
J'ai réussi à vous virtualiser ?", @"Gli scanner? Sono riuscito a virtualizzarvi?", @"¿Los escáneres? ¿He conseguido virtualizaros?", @"Skanery? Udało mi się was zwirtualizować?", @"");
			AddRow ("rememberClass_odd_006", @"Right. Ulrich, Yumi and I have all fought some pretty weird monsters.", @"C'est ça. Ulrich, Yumi et moi on s'est tous battus
contre des monstres trop chelous.", @"Sicuro. Ulrich, Yumi e io abbiamo combattuto contro alcuni mostri piuttosto feroci.", @"Correcto. Ulrich, Yumi y yo hemos luchado contra algunos monstruos rarísimos.", @"Dokładnie. Ulrich, Yumi i ja walczyliśmy z jakimiś dziwnymi stworami.", @"");
			AddRow ("rememberClass_odd_007", @"Finally, Aelita went to a tower and used Code Lyoko.", @"Finalement Aelita est allée dans une tour,
et elle a utilisé le Code Lyoko.", @"E alla fine, Aelita è entrata nella torre e ha usato il Codice Lyoko.", @"Y al final, Aelita fue a una torre y usó el Código Lyoko.", @"Na koniec, Aelita weszła do wieży i użyła Kodu Lyoko.", @"");
			AddRow ("rememberClass_odd_008", @"It disinfected the activated tower, the monsters left, and Xana stopped its attack.", @"Ça a désinfecté la tour activée, les monstres sont partis,
et Xana a arrêté son attaque.", @"Ha disinfestato la torre attiva, i mostri restanti e Xana ha interrotto il suo attacco.", @"Eso desinfectó la torre activada, los monstruos se marcharon y X.A.N.A. paró su ataque.", @"To zdezynfekowało aktywowaną wieżę, potwory zniknęły, a Xana przerwał swój atak.", @"");
			AddRow ("rememberClass_jeremie_004", @"And Aelita, didn't I bring her back to Earth?", @"Et Aelita, je ne l'ai pas ramenée sur Terre ?", @"E Aelita, non sono riuscito a portarla sulla Terra?", @"Y Aelita, ¿no la traje a la Tierra?", @"A Aelita, nie sprowadziło jej to na ziemię?", @"");
			// Last rememberClass row, at index 30, closing a run of fifteen rows that began at
			// index 16.
			AddRow ("rememberClass_odd_009", @"Apparently not, it's more complicated.", @"Apparemment non, c'est plus compliqué.", @"All'apparenza no, è molto più complicato.", @"Aparentemente, no, es más complicado.", @"Najwyraźniej nie, to trochę bardziej skomplikowane.", @"");
			// Index 31. A GetRow call for this ID walks thirty-two entries in Contains and the
			// same thirty-two in IndexOf, because both searches start at index 0. Lookups take
			// longer the later a row sits among these calls.
			AddRow ("courseFractions_meyer_001", @"Fractions are there to make life even more complicated.", @"Les fractions sont là pour nous rendre la vie
encore plus compliquée.", @"Le frazioni servono a rendere la vita ancora più complicata.", @"Las fracciones están ahí para hacernos la vida aún más complicada.", @"Ułamki powstały po to, aby jeszcze bardziej komplikować nasze życie.", @"");
			// The longest texts are still passed as one literal each. AddRow neither splits nor
			// shortens them, so whatever is written here is exactly what the Row receives.
			AddRow ("courseFractions_meyer_002", @"They represent the division between two numbers, with a rebellious numerator at the top and a stubborn denominator at the bottom.", @"Elles représentent la division entre deux nombres, avec un numérateur rebelle en haut et un dénominateur têtu en bas.", @"Rappresentano la divisione tra due numeri, con un numeratore ribelle in alto e un denominatore testardo in basso.", @"Representan la división entre dos números, con un numerador rebelde arriba y un denominador cabezota abajo.", @"Reprezentują podział między dwiema liczbami, z buntowniczym licznikiem na górze oraz upartym mianownikiem na dole.", @"");
			AddRow ("courseFractions_meyer_003", @"Hang in there,
because equivalent fractions are a real puzzle.", @"Accrochez-vous,
les fractions équivalentes sont un vrai casse-tête.", @"E tenetevi forte, perché le frazioni equivalenti sono un vero e proprio cruciverba.", @"Y agarraos bien, porque las fracciones equivalentes son un verdadero crucigrama.", @"Nie dajcie się zwieść, równość ułamków to prawdziwa łamigłówka.", @"");
			// The fractions 1/2, 2/4 and 3/6 are plain characters inside each string; nothing here
			// parses or evaluates them, and the slash needs no escaping in either literal form.
			AddRow ("courseFractions_meyer_004", @"They express the same quantity,
but hide behind deceptive appearances. 1/2, 2/4, 3/6...", @"Elles expriment la même quantité, mais se cachent
derrière des apparences trompeuses. 1/2, 2/4, 3/6...", @"Esprimono la stessa quantità, ma si nascondono dietro apparenze ingannevoli. 1/2, 2/4, 3/6...", @"Expresan la misma cantidad, pero se esconden tras apariencias engañosas. 1/2, 2/4, 3/6...", @"Wyrażają tę samą ilość, ale ukrywają się za zwodniczymi formami. 1/2, 2/4, 3/6...", @"");
			// Index 35. All five filled columns split into two lines at the same point in the
			// sentence, one embedded break each.
			AddRow ("courseFractions_meyer_005", @"When the denominators are the same,
the numerators are added or subtracted.", @"Quand les dénominateurs sont les mêmes,
on ajoute ou soustrait les numérateurs.", @"Quando i denominatori sono gli stessi,
i numeratori si aggiungono o si sottraggono.", @"Cuando los denominadores son iguales,
los numeradores se añaden o se restan.", @"Kiedy mianowniki są takie same,
liczniki można do siebie dodawać albo odejmować.", @"");
			// French spreads over three lines, so its string holds two embedded line breaks, while
			// the other columns hold none.
			AddRow ("courseFractions_meyer_006", @"Ah, dividing fractions... that little mathematical magic trick where you multiply by the inverse and frustration reaches new heights.", @"Ah, la division des fractions... ce petit tour de magie mathématique
où l'on multiplie par l'inverse
et où la frustration atteint des sommets.", @"Ah, e dividere le frazioni... quel piccolo trucchetto matematico in cui moltiplichi per l'inverso e la frustrazione raggiunge nuovi limiti.", @"Ah, y dividir fracciones... ese pequeño truco matemático en el que se multiplica por la inversa y la frustración alcanza nuevas cumbres.", @"Ah, dzielenie ułamków... to mała matematyczna sztuczka, która polega na pomnożeniu ułamka przez odwrotność dzielnika - frustracja wykonującego tę operację sięga zenitu.", @"");
			AddRow ("courseFractions_meyer_007", @"Get ready to juggle numerators and denominators, in the hope that this will lead you to the desired answer.", @"Préparez-vous à jongler avec les numérateurs
et les dénominateurs, en espérant que
cela vous mène à la réponse souhaitée.", @"Preparatevi a destreggiarvi tra numeratori e denominatori, nella speranza che questo vi porti alla tanto agognata risposta.", @"Preparaos para hacer malabares con numeradores y denominadores, con la esperanza de que esto os lleve a la respuesta buscada.", @"Przygotujcie się na żonglowanie licznikami i mianownikami, w nadziei, że doprowadzi was to do upragnionego wyniku.", @"");
			// English and French end with a trailing space that the verbatim literals keep;
			// Italian, Spanish and Polish do not.
			AddRow ("courseFractions_meyer_008", @"Let's recap: fractions are there to torture your mind and test your patience. ", @"Récapitulons : les fractions sont là pour vous torturer l'esprit
et tester votre patience. ", @"Ricapitoliamo: le frazioni esistono per torturare la vostra mente e mettere alla prova la vostra pazienza.", @"Recapitulemos: las fracciones están aquí para torturar vuestra mente y poner a prueba vuestra paciencia.", @"Podsumowując: ułamki istnieją po to, aby torturować wasz umysł i testować waszą cierpliwość.", @"");
			// Every filled column carries one embedded break here, and English and French also
			// keep a space at the very end of the string.
			AddRow ("courseFractions_meyer_009", @"But with perseverance and a few well-placed techniques,
you'll eventually master them... ", @"Mais avec de la persévérance et quelques techniques bien placées,
vous finirez par les maîtriser... ", @"Ma con la perseveranza e un po' di tecnica ben affinata,
riuscirete finalmente a padroneggiarle...", @"Pero con perseverancia y un par de técnicas bien utilizadas,
al final os convertiréis en maestros de las fracciones...", @"Ale z odrobiną samozaparcia i dzięki kilku dobrze zastosowanym technikom,
uda wam się je ostatecznie opanować...", @"");
			// Index 40, closing the ten courseFractions rows. Like the other ellipsis rows, it
			// uses plain literals, which match verbatim ones for text without breaks or quotes.
			AddRow ("courseFractions_meyer_010", "...", "...", "...", "...", "...", "");
			// strugglingMathCouple occupies indices 41 to 44. The same speaker can appear in many
			// scenes, and only the scene prefix keeps IDs such as strugglingMathCouple_noemie_001
			// distinct.
			AddRow ("strugglingMathCouple_noemie_001", @"I'm sorry, I just don't understand these fractions.", @"Je suis désolée,
j'y comprends vraiment rien à ces trucs de fractions.", @"Mi dispiace, non riesco proprio a capire questa cosa delle frazioni.", @"Lo siento, simplemente no entiendo esto de las fracciones.", @"Przepraszam, w ogóle nie rozumiem tych całych ułamków.", @"");
			AddRow ("strugglingMathCouple_noemie_002", @"And I have already forgotten the whole lesson from yesterday.", @"En plus, j'ai déjà oublié toute la leçon d'hier.", @"E ho pure dimenticato tutta la lezione di ieri.", @"Y ya se me ha olvidado la clase de ayer entera.", @"Już zupełnie zapomniałam całą wczorajszą lekcję.", @"");
			AddRow ("strugglingMathCouple_julien_001", @"Don't worry, we'll take it one step at a time.", @"Te bile pas, on va tout reprendre étape par étape.", @"Non ti preoccupare, facciamo una cosa per volta.", @"No te preocupes, vamos paso a paso.", @"Nie martw się, będziemy uczyć się stopniowo, małymi kroczkami.", @"");
			AddRow ("strugglingMathCouple_noemie_003", @"No need to look down on us Belpois.", @"Pas besoin de nous regarder de haut Belpois.", @"Non c'è bisogno di guardarci dal basso verso l'alto, Belpois.", @"No hace falta que nos mires por encima del hombro, Belpois.", @"Nie musisz patrzeć na nas z góry, Belpois.", @"");
			// afterClassMath starts at index 45 and reuses the meyer speaker segment from
			// courseFractions and rememberClass. The differing prefix is what keeps these IDs
			// apart.
			AddRow ("afterClassMath_meyer_001", @"So, how were the stars last night?", @"Alors, comment étaient les étoiles la nuit dernière ?", @"Allora, com'erano le stelle di ieri sera?", @"Así que, ¿cómo estuvieron las estrellas anoche?", @"I jak, wypatrzyłeś wczoraj coś ciekawego w gwiazdach?", @"");
			// Plain literals again; with no line breaks or special characters, they produce the
			// same strings verbatim literals would.
			AddRow ("afterClassMath_jeremie_001", "The... stars?", "Les... étoiles ?", "Le... stelle?", "¿Las... estrellas?", "W... gwiazdach?", "");
			// Only the French text splits into two lines here; the others remain single lines.
			AddRow ("afterClassMath_meyer_002", @"Yes, the stars. Mrs Hertz told me you were looking for them when you got wandering in the park?", @"Oui, les étoiles. Mme Hertz m'a dit que tu les cherchais
en te promenant dans le parc ?", @"Sì, le stelle. La prof.ssa Hertz mi ha detto che le stavi cercando mentre camminavi nel parco?", @"Sí, las estrellas. La Srta. Hertz me dijo que estabas buscándolas cuando paseabas por el parque, ¿no?", @"Tak, w gwiazdach. Pani Hertz mówiła mi, że oglądałeś wczoraj gwiazdy, kiedy wpadła na ciebie w okolicach parku?", @"");
			AddRow ("afterClassMath_jeremie_002", @"...Yes! Yes, of course. I didn't see them very well.", @"... Oui ! Oui, c'est ça.
Mais j'les ai pas très bien vues.", @"...Sì! Sì, ma certo. Non sono riuscito a osservarle bene.", @"...¡Sí! Sí, claro. No las vi muy bien.", @"...Tak! Tak, oczywiście. Niestety nie były szczególnie dobrze widoczne.", @"");
			AddRow ("afterClassMath_meyer_003", @"Hm. She might be able to do something about that.", @"Hm. Peut-être fera-t-elle quelque chose à ce sujet.", @"Hm. Forse lei può far qualcosa al riguardo.", @"Hmmm. A lo mejor ella puede hacer algo al respecto.", @"Hmm. Może będzie mogła coś na to poradzić.", @"");
			AddRow ("afterClassMath_jeremie_003", @"What do you mean?", @"Que voulez-vous dire ?", @"A cosa si riferisce?", @"¿A qué se refiere?", @"Co ma Pani na myśli?", @"");
			// Index 51. French alone carries an embedded break, placed between its two sentences.
			AddRow ("afterClassMath_meyer_004", @"She'll probably push the school to buy a telescope... Don't you want something for the maths class?", @"Elle va probablement pousser l'école à acheter un télescope...
Tu ne veux pas quelque chose aussi pour le cours de maths ?", @"Sta pensando di spingere la scuola a comprare un telescopio... Non vorresti qualcosa anche per le lezioni di matematica?", @"Está pensando pedir a la escuela que compren un telescopio... ¿Tú quieres algo para la clase de matemáticas?", @"Pewnie zawnioskuje do dyrekcji o zakup teleskopu... Nie potrzebujesz czegoś na lekcje matematyki?", @"");
			AddRow ("afterClassMath_jeremie_004", @"But I didn't ask for any... I mean, I don't want to...", @"Mais je n'ai demandé aucune...
Enfin je veux pas...", @"Ma non ho chiesto nessun... Intendo, non vorrei...", @"Pero no he pedido ninguna... Me refiero, no quiero...", @"Ale ja nie prosiłem o żaden tele... To znaczy, nie chcę się...", @"");
			AddRow ("afterClassMath_meyer_005", @"Think about it. We're sorely lacking in equipment.", @"Réfléchis-y.
On manque cruellement d'équipement.", @"Pensaci su. Siamo davvero a corto di attrezzature.", @"Piénsatelo. Estamos realmente mal en cuestión de equipamiento.", @"Pomyśl o tym dobrze. Bardzo brakuje nam sprzętu.", @"");
			// gettingBook starts at index 54. It and the later getBook scene are separate
			// prefixes, and GetRow compares whole IDs, so their similar spelling causes no mix-up.
			AddRow ("gettingBook_azra_001", @"Jeremy! Wait.", @"Jérémie ! Attends.", @"Jeremy! Aspetta.", @"¡Jeremy! Espera.", @"Jeremy! Czekaj.", @"");
			// All five filled columns split into two lines after the first sentence.
			AddRow ("gettingBook_azra_002", @"Here, I've finished reading the book you lent me.
It's actually not that bad.", @"Tiens, j'ai fini de lire le bouquin que tu m'avais prêté.
En fait, il est pas si mal.", @"Ecco, ho finito di leggere il libro che mi avevi prestato.
Non è affatto male.", @"Toma, he terminado de leer el libro que me prestaste.
No está nada mal.", @"Trzymaj, skończyłam czytać książkę, którą mi pożyczyłeś.
Nie jest faktycznie taka zła.", @"");
			AddRow ("gettingBook_jeremie_001", @"Which book?", @"Quel livre ?", @"Quale libro?", @"¿Qué libro?", @"Jaką książkę?", @"");
			// Again all five filled columns split in two; the break position is chosen per
			// language inside the literal.
			AddRow ("gettingBook_azra_003", @"The electric girl novel.
You lent it to me at the beginning of the year.", @"Le roman de la fille électrique.
Tu me l'avais prêté en début d'année.", @"Il romanzo della donna elettrica.
Me lo avevi prestato all'inizio dell'anno.", @"La novela de la chica eléctrica.
Me la dejaste a principio de curso.", @"Powieść o elektrycznej dziewczynie.
Pożyczyłeś mi ją na początku roku.", @"");
			AddRow ("gettingBook_azra_004", @"If I keep this up, I could almost start a book club.", @"Si je continue comme ça,
je pourrais presque créer un club de lecture.", @"Se continuo così, potrei persino fondare un club del libro.", @"Si sigo así, casi podré empezar un club de lectura.", @"Jak tak dalej pójdzie to założę klub książki.", @"");
			AddRow ("gettingBook_azra_005", @"You should give it another chance!", @"Tu devrais lui donner une autre chance !", @"Dovresti dargli un'altra possibilità!", @"¡Deberías darle otra oportunidad!", @"Powinieneś dać jej drugą szansę!", @"");
			// findYourBenchPaul, at indices 60 to 62, and findYourBenchGang, at 63 to 65, share
			// the start of their prefix but are distinct keys. Lookups never match on prefixes.
			AddRow ("findYourBenchPaul_paul_001", @"Find your own bench Belpois.", @"Trouve-toi ton banc Belpois.", @"Cercati la tua panchina, Belpois.", @"Encuentra tu propio banco, Belpois.", @"Znajdź swoją własną ławkę Belpois.", @"");
			AddRow ("findYourBenchPaul_jeremie_001", @"But you're not even using it...", @"Mais vous ne l'utilisez même pas...", @"Ma non la stai nemmeno usando...", @"Pero si ni siquiera estás usándolo...", @"Ale przecież nawet na niej siedzisz...", @"");
			AddRow ("findYourBenchPaul_theo_001", @"Yeah. And...?", @"Oui. Et... ?", @"Sì. E quindi?", @"Sí. ¿Y?", @"Ta. No i?...", @"");
			AddRow ("findYourBenchGang_sissi_001", @"Go away Belpois, you're disturbing us.", @"Du balai Belpois, tu déranges.", @"Gira al largo, Belpois. Stai disturbando.", @"Largo, Belpois. Nos estás molestando.", @"Spadaj Belpois, przeszkadzasz nam.", @"");
			AddRow ("findYourBenchGang_herve_001", @"Yeah. Go away.", @"Ouais, dégage.", @"Già. Va' via.", @"Sí, largo.", @"Dokładnie. Wyjazd.", @"");
			AddRow ("findYourBenchGang_nicolas_001", @"Like they said.", @"Comme ils disent !", @"Quello che hanno detto loro.", @"¡Lo que dicen ellos!", @"Mam ci powtórzyć?", @"");
			// penchakArcades starts at index 66 and runs five rows to index 70.
			AddRow ("penchakArcades_jim_001", @"Don't you want to practice pencak-silat with Osho... Yama?", @"Tu veux pas pratiquer le pencak-silat avec Osho... Yama ?", @"Vorresti praticare il pencak-silat con Osho... yama?", @"¿Quieres practicar pencak-silat con Osho...yama?", @"Nie chcesz potrenować Pencak Silat z Osho..yamą?", @"");
			// English, French, Italian and Polish split into two lines; Spanish stays on one.
			AddRow ("penchakArcades_mathias_001", @"Yumi? We're in the same class but
we don't talk that much.", @"Yumi ? On est dans la même classe
mais on se parle pas vraiment.", @"Yumi? Siamo nella stessa classe ma
non parliamo molto.", @"¿Yumi? Estamos en la misma clase, pero no hablamos demasiado.", @"Yumi? Jesteśmy w tej samej klasie,
ale nie rozmawiamy ze sobą za bardzo.", @"");
			// All five filled columns split into two lines here, each at its own point in the
			// sentence.
			AddRow ("penchakArcades_jim_002", @"Well, this would be a great opportunity
to bond with her!", @"Et bien ce serait une bonne occasion
de nouer des liens avec elle !", @"Bene, questa potrebbe essere una grande opportunità
per legare con lei!", @"Bueno, ¡esta podría ser una gran oportunidad
para estrechar lazos con ella!", @"W takim razie, byłaby to świetna okazja,
żeby lepiej się poznać!", @"");
			// A single-line row between two multi-line ones; neighbouring rows share no layout,
			// since each call stores its own strings.
			AddRow ("penchakArcades_mathias_002", @"I'm not really into sports sir.", @"Je ne suis pas très sportif monsieur.", @"Davvero, non sono un tipo da sport, signore.", @"Realmente, no soy tan fan de los deportes, señor.", @"Nie interesuje się zbytnio sportem, proszę pana.", @"");
			AddRow ("penchakArcades_jim_003", @"What you're telling me is terrifying.
I hope you realize that.", @"C'est terrifiant ce que tu me dis là.
J'espère que tu t'en rends compte.", @"Quello che mi stai dicendo è terrificante.
Spero che tu lo capisca.", @"Lo que me estás diciendo es terrorífico.
Espero que te des cuenta de ello.", @"Przeraża mnie to co mówisz.
Mam nadzieję, że zdajesz sobie z tego sprawę.", @"");
			// backToPenchak starts at index 71 and runs nine rows to index 79.
			AddRow ("backToPenchak_jeremie_001", @"Can't wait to test the virtualization process again!", @"J'ai hâte de retester le processus de virtualisation !", @"Non vedo l'ora di testare il processo di virtualizzazione da capo!", @"¡Qué ganas de probar el proceso de virtualización otra vez!", @"Nie mogę się doczekać, aż przetestuję jeszcze raz proces wirtualizacji!", @"");
			// All five filled columns split into two lines before the second sentence.
			AddRow ("backToPenchak_ulrich_001", @"Yumi and I are going to do our first pencak-silat class again...
Jim is looking forward to it.", @"Yumi et moi, on va refaire notre premier cours de pencak-silat...
Jim nous attend avec impatience.", @"Yumi e io stiamo per rifare la nostra prima lezione di pencak-silat...
Jim non vede l'ora.", @"Yumi y yo vamos a repetir nuestra primera clase de Pencak Silat...
Jim está deseándolo.", @"Idziemy z Yumi znowu na nasz pierwszy trening Pencak Silat...
Jim na nas czeka.", @"");
			// The <i> and </i> tags are ordinary characters in these strings. Each language column
			// places them around its own wording, so a translation can move the tagged words
			// without any change to the code.
			AddRow ("backToPenchak_yumi_001", @"Afraid to get beaten again by <i>a girl</i>?", @"Pas peur de te faire battre de nouveau par <i>une fille</i> ?", @"Temi che <i>una ragazza</i> possa abbatterti nuovamente?", @"¿Te da miedo que te vuelva a ganar <i>una chica</i>?", @"Boisz się, że znowu pokona cię <i>dziewczyna</i>?", @"");
			// The tagged words differ by column again. The Spanish and Polish texts wrap a longer
			// phrase than the English does, and the tags travel with the text they enclose.
			AddRow ("backToPenchak_ulrich_002", @"What makes you think <i>she</i> would win again?", @"Qu'est-ce qui te fait croire <i>qu'elle</i> gagnerait à nouveau ?", @"Cosa ti fa pensare che <i>lei</i> vincerà di nuovo?", @"¿Y qué te hace pensar que <i>esta chica</i> va a volver a ganarme?", @"Skąd ta pewność, że <i>jakaś dziewczyna</i> znowu może mnie pokonać?", @"");
			AddRow ("backToPenchak_yumi_002", @"Intuition.", @"L'intuition.", @"Intuito.", @"Intuición.", @"Intuicja.", @"");
			AddRow ("backToPenchak_odd_001", @"These two, if they are not a couple in the next few days, my name is not Della Robbia anymore!", @"Ces deux-là, s'ils sont pas en couple d'ici quelques jours,
je m'appelle plus Della Robbia !", @"Quei due, se quei due non diventeranno una coppia nei prossimi giorni, allora non mi chiamo più Della Robbia!", @"Si estos dos no salen juntos como pareja en los próximos días, ¡yo ya no me apellido Della Robbia!", @"Jeżeli ta dwójka w ciągu kilku dni nie zacznie ze sobą chodzić, to nie nazywam się Della Robbia!", @"");
			AddRow ("backToPenchak_odd_002", @"What are you looking at?", @"Qu'est-ce que tu regardes ?", @"Che guardi?", @"¿Qué miras?", @"Na co się gapisz?", @"");
			AddRow ("backToPenchak_jeremie_002", @"What's up with the hair anyway?", @"C'est quoi cette coupe de cheveux ?", @"Che hai fatto ai capelli?", @"¿Qué pasa con tu pelo?", @"Co ty zrobiłeś z włosami?", @"");
			// The French column writes each quote as a doubled pair, the verbatim-literal escape,
			// so the stored text holds one quote character on each side of the phrase. The other
			// columns contain no quotes.
			AddRow ("backToPenchak_odd_003", @"That? It's the Lyoko style! You'll see...", @"Oh ? Ça ? C'est le ""Lyoko style"" ! Tu verras...", @"Questo? È lo stile di Lyoko! Vedrai...", @"¿Esto? ¡Estilo Lyoko! Ya verás...", @"To? To styl Lyoko! Zobaczysz...", @"");
			// missingKey holds indices 80 and 81. All five filled columns split this line in two.
			AddRow ("missingKey_odd_001", @"This is a great way to get to the factory.
Too bad the door is closed...", @"C'est nickel ce passage pour accéder à l'usine.
Dommage que la porte soit fermée...", @"Questo passaggio è ottimo per andare alla fabbrica.
Peccato che la porta sia chiusa...", @"Este pasadizo es estupendo para ir a la fábrica.
Es una pena que la puerta esté cerrada.", @"To świetna droga, aby szybko dostać się do fabryki.
Szkoda tylko, że drzwi są zamknięte...", @"");
			// Only French splits here, at the break between its two sentences.
			AddRow ("missingKey_jeremie_001", @"Jim must have locked it. Knowing his habits, the key must have been tucked away nearby.", @"Ça doit être Jim. Connaissant ses habitudes,
la clé devrait être rangée pas très loin.", @"Jim deve averla chiusa a chiave. Conoscendolo, la chiave non può che essere da queste parti.", @"Jim debe haberla cerrado. Conociéndolo, la llave debe estar tirada por aquí cerca.", @"Jim musiał je zamknąć. Znając jego, klucz schował pewnie gdzieś w okolicy.", @"");
			// sewerWithOdd starts at index 82. The English and French first lines end with a space
			// before the break, kept by the verbatim literals; the Italian first line does not.
			AddRow ("sewerWithOdd_odd_001", @"Wow... 
How did you know about this passage and the one in the park?", @"Waow... 
Comment tu savais pour ce passage et celui du parc ?", @"Wow...
Come hai fatto a scoprire questo passaggio e quello nel parco?", @"Vaya...
¿Cómo has descubierto este pasadizo y el del parque?", @"Wow...
Skąd wiesz o tym przejściu, i o tym w parku?", @"");
			// French runs to three lines, with two embedded breaks, while the other filled columns
			// have one break each.
			AddRow ("sewerWithOdd_jeremie_001", @"I just hacked the plans of the city's underground sewage system.
Nothing too complicated.", @"J'ai juste piraté les plans des souterrains
et du réseau de canalisation de la ville.
Rien de bien compliqué.", @"Ho soltanto hackerato la planimetria del sistema fognario della città.
Nulla di troppo complicato.", @"Sólo he hackeado los planos del subsuelo y el sistema de alcantarillado de la ciudad.
Nada demasiado complicado.", @"Po prostu zhackowałem plany miejskiego systemu kanalizacyjnego.
Nic szczególnie skomplikowanego.", @"");
			// English and Italian split into three lines, French and Polish into two, and Spanish
			// stays on one; nothing requires matching counts across columns.
			AddRow ("sewerWithOdd_odd_002", @"You're a clever one!
Despite acting like the the top of the class,
you're actually a pirate!", @"C'est trop fort !
Sous tes airs de premier de la classe, t'es un pirate en fait !", @"Sei un tipo sveglio!
Potrai anche sembrare il primo della classe,
ma sotto sotto sei un pirata!", @"¡Tu eres un tío listo! Bajo tu apariencia de ser el mejor de clase, ¡estás hecho un pequeño pirata!", @"O ty cwaniaku!
Za twoją grzeczną aparycją, kryje się łamiący zasady spryciarz!", @"");
			// English, French, Spanish and Polish split into two lines; Italian stays on one.
			AddRow ("sewerWithOdd_jeremie_002", @"I'd never have time to work on the things
that interest me if I followed the rules.", @"J'aurais jamais le temps de bosser sur les trucs
qui m'intéressent si je suivais le règlement.", @"Non avrei avuto modo di lavorare sulle cose che mi interessano se avessi seguito le regole.", @"Nunca tendría tiempo de trabajar en las cosas
que me interesan si siempre siguiese las normas.", @"Gdybym trzymał się zasad, to nie starczyłoby mi nigdy czasu
na rzeczy, które faktycznie mnie interesują.", @"");
			AddRow ("sewerWithOdd_odd_003", @"I see.
You never stop, do you ?", @"Ah bah oui.
Tu t'arrêtes jamais toi.", @"Capisco.
Non ti fermi mai, è così?", @"Ya veo.
Nunca paras, ¿verdad?", @"Czaję.
Nigdy nie masz dość, prawda?", @"");
			// wayTowerADiscussion starts at index 87. The four wayTower prefixes differ by a
			// letter and a word, and each is its own key family. Their letters happen to follow
			// call order, but GetRow relies on neither.
			AddRow ("wayTowerADiscussion_odd_001", @"So, are you sending me to Lyoko or what?
Aelita must be waiting in her tower for her Prince Charming.", @"Alors, tu m'envoies sur Lyoko ou quoi ?
Aelita doit attendre son prince charmant dans sa tour.", @"Allora, mi mandi a Lyoko o cosa?
Aelita starà sicuramente aspettando nella sua torre il suo Principe Azzurro.", @"Así que, ¿me vas a mandar a Lyoko o qué?
Aelita tiene que estar esperando en su torre a su Príncipe Encantador.", @"I jak, wysyłasz mnie w końcu do tego Lyoko czy nie?
Aelita czeka w wieży na swojego księcia z bajki.", @"");
			AddRow ("wayTowerADiscussion_jeremie_001", @"Wait, just to be clear...", @"Attends, juste pour être clair...", @"Aspetta, tanto per essere precisi...", @"Espera, sólo para que quede claro...", @"Czekaj, muszę się upewnić, że...", @"");
			// Polish stays on one line, while English, Italian and Spanish break once and French
			// twice.
			AddRow ("wayTowerADiscussion_odd_002", @"Aelita needs to get to a way tower to retrieve data for your materialization program.
Yes. I know.", @"Aelita doit se rendre à une tour de passage pour récupérer
des données pour votre programme de matérialisation.
Oui. Je sais.", @"Aelita ha bisogno di entrare in una torre con ripetitore per recuperare i dati per il tuo programma di materializzazione.
Sì. Lo so.", @"Aelita tiene que ir a una torre de paso para recuperar datos para tu programa de materialización.
Sí. Lo sé.", @"Aelita musi dostać się do wieży przejścia, aby pobrać dane do twojego programu materializacyjnego. Tak. Wiem.", @"");
			// All five filled columns split after the first word or question, one break each.
			AddRow ("wayTowerADiscussion_odd_003", @"See?
No problemo amigo!", @"Tu vois ?
No problemo amigo !", @"Lo vedi?
Nessun problema, amigo!", @"¿Ves?
¡No problemo, amigo!", @"Widzisz?
Nie ma żadnego problemu, Amigo!", @"");
			AddRow ("wayTowerADiscussion_jeremie_002", @"You sure?", @"T'es sûr ?", @"Sei sicuro?", @"¿Seguro?", @"Jesteś pewny?", @"");
			// A short row in the middle of a scene still occupies a full index, 92, like any
			// other.
			AddRow ("wayTowerADiscussion_odd_004", @"Yeah!...", @"Ouais !", @"Esatto!...", @"¡Que sí!...", @"Jasne!...", @"");
			AddRow ("wayTowerADiscussion_odd_005", @"...What's a way tower again?", @"... C'est quoi déjà une tour de passage ?", @"...Ecco, cos'era una torre con ripetitore?", @"...¿Oye, qué era una torre de paso?", @"...Tylko powiedz mi, co to ta cała wieża przejścia?", @"");
			// Index 94, the last wayTowerADiscussion row. The English second line ends without a
			// period while the French one has one; strings are kept exactly as typed.
			AddRow ("wayTowerADiscussion_jeremie_003", @"I... Nevermind.
I'll explain it to you later", @"Je... Peu importe.
Je t'expliquerai plus tard.", @"Io... Non importa.
Te lo spiegherò più tardi.", @"Es... No importa.
Te lo explicaré luego.", @"Ja... Nieważne.
Wytłumaczę ci później.", @"");
			// wayTowerBProud holds two rows, indices 95 and 96, and wayTowerCArrival follows
			// directly at 97.
			AddRow ("wayTowerBProud_odd_001", @"Look how I blew them up!", @"Regardez comme je les ai fait exploser !", @"Guarda come li faccio esplodere!", @"¡Mira como los hago explotar!", @"Patrz, jak je rozwaliłem!", @"");
			AddRow ("wayTowerBProud_jeremie_001", @"Yeah, you seem naturally gifted at causing more damages to flying... monsters.", @"Oui, tu sembles naturellement doué pour causer plus de dégâts aux monstres... volants.", @"Già, sembra che tu abbia un talento naturale a infliggere più danni ai mostri... volanti.", @"Sí, parece que tienes un don natural para hacer más daño a los monstruos... voladores.", @"Tak, wydajesz się naturalnie lepiej radzić z latającymi... stworzeniami.", @"");
			AddRow ("wayTowerCArrival_jeremie_001", @"Aelita, can you retrieve those datas ?", @"Aelita, tu pourras me récupérer ces données ?", @"Aelita, puoi recuperare questi dati per me?", @"Aelita, ¿puedes recuperar estos datos y mandármelos?", @"Aelita, możesz pobrać dla mnie te dane?", @"");
			AddRow ("wayTowerCArrival_aelita_001", @"Yes, I'm on it, give me some time.", @"Oui je m'en occupe, donne-moi un peu de temps.", @"Sì, ci penso io, dammi un po' di tempo.", @"Sí, estoy en ello, dame un poco de tiempo.", @"Tak, już zaczynam, daj mi chwilę.", @"");
			AddRow ("wayTowerCArrival_jeremie_002", @"Okay, Odd I'll devirtualize you.", @"Ok, Odd je te dévirtualise.", @"D'accordo. Odd, ti devirtualizzo.", @"Vale. Odd, te desvirtualizo.", @"Ok. Odd, zdewirtualizuję ciebie.", @"");
			// All five filled columns split into two lines between the two sentences.
			AddRow ("wayTowerCArrival_odd_001", @"Wait. That was too easy!
Aren't there more monsters?", @"Attendez. C'était trop facile !
Il n'y a pas plus de monstres ?", @"Aspetta. È stato troppo facile!
Non ci sono altri mostri?", @"Espera. ¡Eso ha sido demasiado fácil!
¿No hay más monstruos?", @"Czekaj! To było zbyt proste!
Nie ma jeszcze gdzieś więcej potworów?", @"");
			// Index 101, closing wayTowerCArrival; every filled column carries one embedded break.
			AddRow ("wayTowerCArrival_jeremie_003", @"Careful what you wish for...
Xana might hear you.", @"Attention à ce que tu souhaites...
Xana pourrait t'entendre.", @"Attento a ciò che desideri...
Xana potrebbe sentirti.", @"Cuidado con lo que deseas...
X.A.N.A. puede estar escuchándote.", @"Uważaj co mówisz...
Xana może się jeszcze ciebie posłuchać.", @"");
			// wayTowerDReturns starts at index 102. English and French keep a trailing space at
			// the end of the second line, and the English uses a typographic apostrophe. Strings
			// are stored as written and never normalized.
			AddRow ("wayTowerDReturns_odd_001", @"Well, are you sure I can't take another trip to Lyoko?
I’m ready to go again! ", @"Bon, t'es sûr que je peux pas retourner faire un tour sur Lyoko ?
Je suis prêt à repartir ! ", @"Bene, sei sicuro che non posso fare un altro viaggetto a Lyoko?
Sono pronto per ripartire!", @"Bien, ¿estás seguro de que no puedo dar otra vuelta por Lyoko?
¡Estoy listo para volver!", @"I jak, jesteś pewny, że nie mogę jeszcze raz wybrać się do Lyoko?
Jestem znowu gotowy do akcji!", @"");
			AddRow ("wayTowerDReturns_odd_002", @"Wow. I love your chair.", @"Wow. J'adore ton fauteuil.", @"Wow. Adoro la tua poltrona.", @"Wow. Me encanta tu silla.", @"Wow. Fajny masz fotel.", @"");
			// This English text uses the curly apostrophe while many other rows use the straight
			// one. Only IDs are ever compared, so such differences inside the text never affect
			// lookup.
			AddRow ("wayTowerDReturns_jeremie_001", @"I’m not sure...", @"Je ne suis pas sûr...", @"Non ne sono certo...", @"No estoy seguro...", @"Nie jestem pewny...", @"");
			AddRow ("wayTowerDReturns_odd_003", @"No, really, it's great!", @"Non vraiment, il est génial !", @"No, davvero, è fantastica!", @"No, en serio, ¡es estupenda!", @"Nie, serio, jest świetny!", @"");
			AddRow ("wayTowerDReturns_jeremie_002", @"No, I mean, I'm not sure it's a good idea to revirtualize so soon after a devirtualization...", @"Non je veux dire, je ne suis pas sûr que te revirtualiser si tôt
après une dévirtualisation soit une bonne idée...", @"No, intendo, non sono sicuro sia una buona idea virtualizzarti così presto dopo una devirtualizzazione...", @"No, me refiero, no estoy seguro de que sea una buena idea revirtualizarte tan pronto tras una desvirtualización...", @"Nie, to znaczy, nie jestem pewny, czy to najlepszy pomysł, aby ponownie się wirtualizować tak szybko po dewirtualizacji...", @"");
			AddRow ("wayTowerDReturns_odd_004", @"But Aelita's tower is still surrounded by monsters!
I've got to go back and help her.", @"Mais la tour d'Aelita est toujours entourée de monstres !
Je dois retourner l'aider.", @"Ma la torre di Aelita è ancora circondata dai mostri!
Devo tornare indietro ad aiutarla.", @"¡Pero la torre de Aelita aún está rodeada de monstruos!
Tengo que volver a ayudarla.", @"Ale wieża Aelity jest dalej otoczona przez potwory!
Muszę wrócić i jej pomóc.", @"");
			// English and French run to three lines, while Italian, Spanish and Polish run to two.
			AddRow ("wayTowerDReturns_aelita_001", @"Odd! Jeremy's right.
Virtualizing you twice in one day
could have serious consequences.", @"Odd ! Jérémie a raison.
Te virtualiser deux fois dans la même journée
peut avoir de graves conséquences.", @"Odd! Jeremy ha ragione.
Virtualizzarti due volte nello stesso giorno potrebbe avere gravi ripercussioni.", @"¡Odd! Jeremy tiene razón.
Virtualizarte dos veces el mismo día podría tener serias consecuencias.", @"Odd! Jeremy ma rację.
Wielokrotna wirtualizacja w ciągu jednego dnia może mieć poważne konsekwencje.", @"");
			// All five filled columns split into two lines between the two sentences.
			AddRow ("wayTowerDReturns_aelita_002", @"Monsters can't enter the tower.
Xana won't let them encircle my tower indefinitely.", @"Les monstres ne peuvent pas entrer dans la tour.
Xana ne les laissera pas encercler ma tour indéfiniment.", @"I mostri non possono entrare nella torre.
Xana non lascerà che girino intorno alla mia torre all'infinito.", @"Los monstruos no pueden entrar a la torre.
X.A.N.A. no los va a dejar rodeando mi torre indefinidamente.", @"Potwory nie mogą wejść do wieży.
Xana nie da rady pilnować mojej wieży w nieskończoność.", @"");
			// Index 110, the last of the nine wayTowerDReturns rows; every column here is a single
			// line.
			AddRow ("wayTowerDReturns_odd_005", @"Hm. I wanted some more action...", @"Je voulais un peu plus d'action...", @"Volevo solo un po' più d'azione...", @"Jo, yo quería un poco más de acción.", @"Hmm. Chciałem tylko jeszcze trochę adrenaliny...", @"");
			// dormHeist starts at index 111 and runs ten rows to index 120.
			AddRow ("dormHeist_odd_001", @"Wait wait, okay so you need a book
to materialize Aelita on Earth?", @"Attends attends, ok donc t'as besoin d'un livre
pour matérialiser Aelita sur Terre ?", @"Aspetta aspetta, hai soltanto bisogno di un libro
per materializzare Aelita sulla Terra?", @"Espera, espera. ¿Sólo necesitas un libro
para materializar a Aelita en la Tierra?", @"Czekaj czekaj, więc mówisz, że potrzebujesz jakiejś książki,
żeby zmaterializować Aelitę na ziemi?", @"");
			AddRow ("dormHeist_jeremie_001", @"Yes, but Herb borrowed it from the library right in front of me...", @"Oui, mais Hervé l'a emprunté à la bibliothèque sous mes yeux...", @"Sì, ma Herb lo ha preso in prestito dalla biblioteca sotto i miei occhi...", @"Sí, pero Herb lo cogió de la biblioteca en mis narices...", @"Tak, ale Herb sprzątnął mi ją sprzed nosa, kiedy chciałem wypożyczyć ją w bibliotece...", @"");
			AddRow ("dormHeist_odd_002", @"But you want to take it away now? Right now? In the middle of the night?", @"Mais tu veux lui reprendre là ? Maintenant ? En pleine nuit ?", @"Ma intendi recuperarlo adesso? Proprio ora? Nel cuore della notte?", @"¿Pero quieres recuperarlo ahora? ¿Ahora? ¿En mitad de la noche?", @"To w takim razie jak chcesz ją odzyskać? Teraz? W środku nocy?", @"");
			// All five filled columns break before the second half of the sentence, one break
			// each.
			AddRow ("dormHeist_odd_003", @"When you said that you didn't like the rules...
you REALLY meant it.", @"Quand tu disais que t’aimais pas le règlement...
tu l’aimais VRAIMENT pas.", @"Quando hai detto che non ti piacevano le regole...
lo intendevi per DAVVERO.", @"Cuando dijiste que no te gustaban las reglas...
lo decías MUY en serio.", @"Kiedy mówiłeś o nieprzestrzeganiu zasad...
To NAPRAWDĘ wiedziałeś co mówisz.", @"");
			AddRow ("dormHeist_jeremie_002", @"By waking up XANA, I've put everyone in danger.
There's no time to lose!", @"En réveillant Xana, j'ai mis tout le monde en danger.
Il n’y a pas une minute à perdre !", @"Risvegliando Xana, ho messo tutti in pericolo.
Non c'è un minuto da perdere!", @"Al despertar a X.A.N.A., he puesto a todos en peligro.
¡No hay tiempo que perder!", @"Budząc Xanę, naraziłem wszystkich na niebezpieczeństwo.
Nie ma czasu do stracenia!", @"");
			// Every filled column splits in two, the second line holding the follow-up question.
			AddRow ("dormHeist_odd_004", @"But can't you put the megacomputer on standby?
Just long enough to find a solution?", @"Mais tu peux pas mettre le mégacalculateur en veille ?
Le temps de trouver une solution ?", @"Ma non potresti mettere il megacomputer in modalità riposo?
Giusto il tempo di trovare una soluzione?", @"Pero, ¿no puedes poner el megaordenador en standby?
¿Lo justo para encontrar una solución?", @"A nie możesz w jakiś sposób uśpić tego megakomputera?
Tylko na tyle, aby znaleźć jakieś rozwiązanie?", @"");
			AddRow ("dormHeist_jeremie_003", @"Supercomputer, not megacomputer.
And no, standby is too risky!", @"Supercalculateur, pas mégacalculateur.
Et non, la mise en veille c'est trop risqué !", @"Supercomputer, non megacomputer.
E no, sarebbe troppo rischioso!", @"Superordenador, no megaordenador.
Y no, ¡ponerlo en standby es demasiado arriesgado!", @"Superkomputera, a nie megakomputera.
I nie, usypianie jest zbyt ryzykowne!", @"");
			AddRow ("dormHeist_odd_005", @"Ahhh really?", @"Aaah vraiment ?", @"Ahhh... davvero?", @"Ahhh... ¿en serio?", @"Naprawdę?", @"");
			// French runs to three lines, and the others to two. Question marks and commas pass
			// through unaltered, since nothing in the call escapes or rewrites punctuation.
			AddRow ("dormHeist_jeremie_004", @"Have you seen the look of the device?
Imagine there's a bug when I turn it back on, the data gets erased, we lose Aelita? Did you think of that?", @"T'as vu la tronche du matos ?
Imagine il y a un bug lors du rallumage, les données s’effacent,
on perd Aelita ? T’y as pensé ?", @"Hai dato un'occhiata al dispositivo?
Immagina che ci sia un bug quando lo riaccendo, tutti i dati vengono cancellati e perdiamo Aelita? Ci avevi pensato?", @"¿Has visto la pinta que tiene el aparato?
Imagina que hay un bug cuando lo vuelva a encender, se borran los datos y perdemos a Aelita. ¿Has pensado en eso?", @"Widzisz jak to wszystko wygląda?
Wyobraź sobie, że jest jakiś błąd w procedurze usypiania, i kiedy go z powrotem włączę, usunięte zostaną wszystkie dane i stracimy Aelitę na zawsze? Pomyślałeś o tym?", @"");
			// Index 120, closing dormHeist. The digits inside the texts are plain characters and
			// carry no meaning to the code.
			AddRow ("dormHeist_odd_006", @"Uh, no. You thought all this up in less than 24 hours?
That's crazy.", @"Heu non. T'as réfléchi à tout ça en moins de 24 heures ?
C'est dingue.", @"Ah, no. E tu avresti pensato a tutto questo in meno di 24 ore?
Pazzesco.", @"Eh, no. ¿Y tú has pensado todo eso en menos de 24 horas?
Es de locos.", @"Eh, nie. Wymyśliłeś to wszystko w mniej niż 24 godziny?
To jakieś szaleństwo.", @"");
			// comeToBlows occupies indices 121 to 125.
			AddRow ("comeToBlows_odd_001", @"How are you going to convince him?", @"Tu vas faire comment pour le convaincre ?", @"Come pensi di riuscire a convincerlo?", @"¿Cómo vas a convencerle?", @"Jak zamierzasz go przekonać?", @"");
			AddRow ("comeToBlows_odd_002", @"If push comes to shove,
I'm not sure which one of you would win.", @"Si vous en venez aux mains,
j'suis pas sûr duquel de vous deux gagne.", @"Se doveste arrivare alle mani, non so chi ne uscirebbe vincitore.", @"Si llegais a las manos, no estoy seguro de quién ganaría.", @"Jeśli dojdzie do bójki, nie jestem pewien, który z was może wygrać.", @"");
			AddRow ("comeToBlows_jeremie_001", @"Don't worry, I'm more civilized than that.", @"T'inquiète, je suis plus civilisé que ça.", @"Non ti preoccupare, sono più civile di così.", @"No te preocupes, soy más civilizado que eso.", @"Nie martw się, jestem trochę bardziej cywilizowany.", @"");
			// French splits into three lines, while English, Italian, Spanish and Polish split
			// into two.
			AddRow ("comeToBlows_odd_003", @"You mean you'll do a battle of chess or something?
But that will take forever!", @"Tu veux dire que vous allez faire une bataille d'échecs
ou quelque chose comme ça ?
Mais ça va prendre une éternité !", @"Vuoi dire che farete uno scontro di scacchi o qualcosa del genere?
Così ci vorrà un'eternità!", @"¿Quieres decir que vais a hacer una batalla de ajedrez o algo así?
¡Porque así vais a tardar una eternidad!", @"Masz na myśli bitwę szachową czy coś w tym stylu?
Ale to przecież zajmie wieczność!", @"");
			// Another ellipsis row built with plain literals; it still takes its own ID and index,
			// 125, like any other row.
			AddRow ("comeToBlows_jeremie_002", "...", "...", "...", "...", "...", "");
			// Index 126. remember is a prefix of rememberClass, but lookups compare complete
			// strings with List.Contains and List.IndexOf. So remember_aelita_001 can never match
			// a rememberClass row, or the reverse.
			AddRow ("remember_aelita_001", @"...I think you should go through the factory scanners to keep your memory intact.", @"... Je pense que tu devrais passer dans les scanners de l'usine
pour garder ta mémoire intacte.", @"...Penso che dovresti passare dagli scanner della fabbrica per mantenere la tua memoria intatta.", @"...Creo que deberías pasar por los escáneres de la fábrica para mantener tu memoria intacta.", @"...Myślę, że powinieneś poddać się procedurze skanowania, aby zachowywać swoje wspomnienia.", @"");
			AddRow ("remember_jeremie_001", @"Really? Maybe we won't have to go back to the past again.", @"Vraiment ? On n'aura peut-être pas besoin
de réutiliser le retour vers le passé.", @"Sul serio? Forse non ci sarà bisogno di tornare indietro nel tempo di nuovo.", @"¿En serio? A lo mejor no tenemos por qué volver al pasado de nuevo.", @"Naprawdę? Może nie będziemy musieli już używać powrotu do przeszłości.", @"");
			// Only English and French carry an embedded break; the other three columns are single
			// lines.
			AddRow ("remember_jeremie_002", @"After all, as soon as I bring you back to Earth,
I'll shut down the supercomputer and no more Xana!", @"Après tout, dès que je te ramène sur Terre,
je désactive le supercalculateur et plus de Xana !", @"In fin dei conti, non appena ti riporterò indietro sulla Terra, spegnerò il supercomputer e tanti saluti a Xana!", @"Al fin y al cabo, tan pronto como te traiga de vuelta a la Tierra, ¡apagaré el superordenador y no habrá más X.A.N.A.!", @"W końcu, kiedy tylko sprowadzę cię na ziemię, wyłączymy superkomputer i Xana nie będzie już stanowił żadnego zagrożenia!", @"");
			AddRow ("remember_aelita_002", @"It's not reasonable, the virus could attack again before then. And you'd have to go back in time and forget everything!", @"Ce n'est pas raisonnable, le virus pourrait réattaquer avant. Et tu devrais relancer un retour vers le passé qui te ferait tout oublier !", @"Non ha senso, il virus potrebbe attaccare ancora prima di allora. E tu torneresti indietro nel tempo e dimenticheresti ogni cosa!", @"Eso no es muy razonable, el virus podría volver a atacar de nuevo antes de eso. ¡Y tendrías que volver al pasado y olvidar todo!", @"To nierozsądne, wirus może do tego czasu ponownie zaatakować. Wtedy będziesz musiał cofnąć czas i znowu wszystko zapomnisz!", @"");
			AddRow ("remember_aelita_003", @"And if you work on my materialization program, you'll waste precious time remembering everything, won't you?", @"Et si tu travailles sur mon programme de matérialisation,
tu perdras du temps précieux à tout te remémorer, non ?", @"E se lavori sul mio programma di materializzazione, sprecherai tempo prezioso a ricordare tutto, non trovi?", @"Y si trabajas en mi programa de materialización, perderás un tiempo precioso volviendo a acordarte de todo, ¿o no?", @"I jeżeli będziesz pracował nad moim programem materializacyjnym, zmarnujesz cenny czas, podczas którego dochodziłeś do rozwiązania, prawda?", @"");
			// Index 131. All five columns are single lines; the verbatim form has no effect on
			// text without breaks or quotes.
			AddRow ("remember_jeremie_003", @"Well... All right, I'll scan myself tomorrow night.", @"Bien... Bien d'accord, je me scannerai demain soir.", @"Beh... va bene, mi scansionerò domani sera.", @"Bueno, sí. Me escanearé a mí mismo mañana por la noche.", @"W takim razie... niech będzie, jutro wieczorem sam się zeskanuję.", @"");
			AddRow ("remember_jeremie_004", @"But that's not going to stop me from starting the program right now! After all, Xana needs to rest for a few hours...", @"Mais ça va pas m'empêcher de commencer le programme !
J'suis sûr que Xana a besoin de se reposer quelques heures...", @"Ma ciò non mi impedirà di iniziare il programma in questo momento! Dopotutto, Xana ha bisogno di riposarsi per qualche ora...", @"¡Pero eso no me va a impedir empezar el programa ahora mismo! Después de todo, X.A.N.A. tiene que descansar unas horas...", @"Ale nie powstrzyma mnie to przed uruchomieniem tego programu teraz! W końcu, Xana musi odpocząć przez kilka godzin...", @"");
			AddRow ("remember_odd_001", @"What a negotiator...", @"Quel négociateur...", @"Che negoziatore...", @"¡Vaya negociante...!", @"Co za negocjator...", @"");
			// bugMe starts at index 134. English and Polish stay on one line here, while French
			// and Spanish split in two.
			AddRow ("bugMe_yumi_001", @"Hey, something's been bugging me.", @"Hé, il y a quelque chose
qui me trotte dans la tête.", @"Hey, stavo pensando a una cosa.", @"Hey, hay algo que ha estado
rondándome la cabeza.", @"Hej, zastanawiałam się nad czymś ostatnio.", @"");
			// All five filled columns split into two lines before the question.
			AddRow ("bugMe_yumi_002", @"Your supercomputer...
It's powered by a nuclear battery, right?", @"Ton supercalculateur là.
Il est alimenté par une pile nucléaire ?", @"Il tuo supercomputer...
È alimentato da una batteria nucleare, giusto?", @"El superordenador ese tuyo...
Está alimentado por una batería nuclear, ¿verdad?", @"Twój superkomputer...
Jest zasilany atomową baterią, prawda?", @"");
			// English, French, Spanish and Polish split into two lines; Italian stays on one.
			AddRow ("bugMe_jeremie_001", @"If you're worried that it's radioactive,
I've checked, it's totally fine.", @"Si tu te demandes si c'est radioactif,
j'ai tout vérifié, c'est sécurisé.", @"Se ti riferisci al fatto che sia radioattiva, ho controllato, è a posto.", @"Si te preguntas si es radiactivo,
ya lo he comprobado, es totalmente seguro.", @"Jeżeli martwisz się, czy jest radioaktywna,
to sprawdziłem ją, nie ma się czego bać.", @"");
			AddRow ("bugMe_yumi_003", @"What? No. No, it's not that.", @"Hein ? Heu non, c'est pas ça...", @"Cosa? No. Non mi riferivo a quello.", @"¿Qué? No. No es eso.", @"Co? Nie. Nie o to mi chodzi.", @"");
			AddRow ("bugMe_yumi_004", @"It's gonna sound weird to you, but...", @"Ça va te paraître bizarre...", @"Potrebbe sembrarti strano, ma...", @"Te parecerá raro, pero...", @"Może to dziwnie zabrzmi, ale...", @"");
			// English, French, Spanish and Polish split into two lines; Italian stays on one.
			AddRow ("bugMe_yumi_005", @"My dad was struggling with the electric
bill last month and... That made me think....", @"Mon père a eu du mal à payer les factures
d'électricité du mois dernier. Ça m'a fait réfléchir...", @"Mio padre stava borbottando qualcosa sul pagamento delle bollette della luce lo scorso mese e... Pensandoci...", @"Mi padre ha estado apurado por las facturas de
la luz este mes y... eso me ha hecho pensar.", @"Mój tata miał problem z zapłaceniem za prąd
w zeszłym miesiącu i... Przez to zaczęłam się zastanawiać...", @"");
			AddRow ("bugMe_yumi_006", @"Why is there power everywhere else in the
factory? The lights, the elevator...", @"Pourquoi est-ce qu'il y a de l'électricité dans
le reste de l'usine ? Les lumières, l'élévateur...", @"Come mai c'è elettricità ovunque nella fabbrica? Le luci, l'ascensore...", @"¿Por qué hay electricidad en el resto
de la fábrica? Las luces, el ascensor...", @"Skąd się bierze prąd w pozostałych częściach
fabryki? Światła, winda...", @"");
			// The same four columns split again, with Italian as one line; layout follows each
			// translation's own text rather than a shared rule.
			AddRow ("bugMe_yumi_007", @"If those are powered by the regular
power network...", @"Si ces parties sont alimentées par le
réseau électrique...", @"Se quelle componenti sono alimentate dalla rete elettrica regolare...", @"Si todo eso está alimentado por
la red eléctrica normal...", @"Jeżeli te rzeczy są zasilane ze zwykłej sieci
elektrycznej...", @"");
			// Index 142, closing the nine bugMe rows. Every column is a single line.
			AddRow ("bugMe_jeremie_002", @"...Someone must be paying the bills.", @"... Quelqu'un doit payer les factures d'électricité.", @"...Qualcuno starà pur pagando le bollette della luce.", @"...alguien debe estar pagando las facturas.", @"...To ktoś musi płacić za to rachunki.", @"");
			// remote occupies indices 143 to 146.
			AddRow ("remote_yumi_001", @"If you can contact Aelita from your computer...", @"Si tu peux contacter Aelita depuis ton pc...", @"Se puoi collegarti con Aelita da qui...", @"¿Si puedes contactar con Aelita desde aquí...", @"Jeżeli możesz stąd łączyć się z Aelitą...", @"");
			AddRow ("remote_yumi_002", @"Can't you also control the mainframe
from your bedroom?", @"Tu ne peux pas contrôler tout l'interface de l'usine d'ici aussi ?", @"Non potresti anche controllare tutto il mainframe dalla tua camera da letto?", @"no podrías controlar todo el cuadro de mandos
desde tu habitación?", @"To czemu byś nie mógł ze swojego pokoju
kontrolować całego interfejsu?", @"");
			// Polish splits into three lines, English, French and Spanish into two, and Italian
			// stays on one.
			AddRow ("remote_jeremie_001", @"No... that would be too dangerous.
Only the interface in the factory is suited to fight Xana.", @"Non, et ce serait trop dangereux de toute façon.
Le supercalculateur est mieux protégé contre Xana.", @"No... Sarebbe troppo pericoloso. Solamente il supercomputer è adatto per combattere Xana.", @"No, y eso sería demasiado peligroso de todos modos.
El superordenador está mejor protegido contra X.A.N.A.", @"Nie...to byłoby zbyt niebezpieczne.
Jedynie superkomputer jest wystarczająco
zabezpieczony, aby walczyć z Xaną.", @"");
			// Index 146. English, French, Spanish and Polish split; Italian does not.
			AddRow ("remote_yumi_003", @"Got it. It's more secure to have less entry
points to Lyoko.", @"Je comprends, moins il y a d'accès à Lyoko,
mieux c'est.", @"Capito, sarà molto più sicuro con meno punti di accesso a Lyoko.", @"Lo pillo, cuantos menos puntos de acceso
permitan controlar Lyoko, mejor.", @"Rozumiem, będzie bezpieczniej z mniejszą
liczbą punktów dostępu do Lyoko.", @"");
			// dontTrust starts at index 147 and runs eleven rows to index 157. All five filled
			// columns split into two lines.
			AddRow ("dontTrust_ulrich_001", @"By the way, I know you don’t remember, but...
Never trust Sissi.", @"D'ailleurs, tu ne t'en souviens pas mais...
Ne fais jamais confiance à Sissi.", @"A proposito, so che non ti ricordi, ma....
Non fidarti mai di Sissi.", @"Por cierto, no te acordarás, pero...
Nunca confíes en Sissi.", @"Tak przy okazji. Wiem, że nie pamiętasz, ale...
Nigdy nie ufaj Sissi.", @"");
			AddRow ("dontTrust_jeremie_001", @"Why would I ever trust her?", @"Ça ne me serait jamais venu à l'esprit !", @"Perché mai dovrei fidarmi di lei?", @"Nunca se me habría ocurrido.", @"Dlaczego miałbym jej kiedykolwiek zaufać?", @"");
			// English, French, Spanish and Polish split into two lines; Italian stays on one.
			AddRow ("dontTrust_ulrich_002", @"You never know... Besides, she is friends with
Nicolas and Herb, and we can't trust them either.", @"On sait jamais...
Et puis elle traîne avec Nicolas et Hervé.", @"Non si può mai sapere... Considerando che è amica di Herb e Nicolas, non possiamo fidarci neanche di loro.", @"Nunca se sabe...
Además, se ha hecho amiga de Nicolas y Herb.", @"Nigdy nie wiadomo... Poza tym, ona się koleguje
się z Nicolasem i Herbem, a im też nie można zaufać.", @"");
			// All five filled columns split into two lines before the question.
			AddRow ("dontTrust_ulrich_003", @"Isn’t Herb like...
Your arch-nemesis or something?", @"Hervé c'est pas...
Ton ennemi juré ou un truc du genre ?", @"Ma per caso Herb non è il tuo...
arci-nemico o qualcosa del genere?", @"¿No es Herb como...
Tu archienemigo o algo?", @"Czy Herb nie jest...
Twoim arcywrogiem czy coś?", @"");
			// English, French, Spanish and Polish split into two lines; Italian stays on one.
			AddRow ("dontTrust_jeremie_002", @"Our parents know each other and expected us
to be friends in primary school.", @"Nos parents se connaissent et s'attendaient
à ce qu'on soit amis à l'école primaire.", @"I nostri genitori si conoscono e si aspettavano che diventassimo amici alla scuola primaria.", @"Nuestros padres se conocen y esperaban
que fuésemos amigos en primaria.", @"Nasi rodzice znają się i chcieli, żebyśmy byli
przyjaciółmi w podstawówce.", @"");
			AddRow ("dontTrust_jeremie_003", @"I guess that never worked out.", @"Je crois que c'est un beau fiasco.", @"Ma non ha mai funzionato.", @"Aquello nunca funcionó.", @"Chyba im się to nie udało.", @"");
			// Only French carries an embedded break here.
			AddRow ("dontTrust_odd_001", @"Maybe you are some kind of secret brothers or something.", @"Peut-être que vous êtes des frères cachés
ou un secret de ce genre.", @"Magari è il tuo fratello segreto o qualcosa del genere.", @"Puede que seáis hermanos secretos o algo.", @"Może jesteście sekretnymi braćmi albo coś.", @"");
			AddRow ("dontTrust_ulrich_004", @"Yikes. That would be an awful twist.", @"Beeh. Ce serait nul comme secret.", @"Beh. Quello sarebbe davvero un pessimo colpo di scena.", @"Agg. Eso sería un horrible giro.", @"Jejku. To dopiero byłby okropny zwrot akcji.", @"");
			// All five filled columns split into two lines between the two sentences.
			AddRow ("dontTrust_odd_002", @"Yeah. Like the end of Zombinator 3.
How rotten was that!", @"Bah ouais, comme dans la fin de Zombinator 3.
Qu'est-ce que c'était pourri !", @"Sì. Come nel finale di Zombinator 3.
Che disastro.", @"Sí, como el final de Zombinator 3.
¡Qué desastre!", @"Ta. Jak w końcówce Zombinatora 3.
Co za syf.", @"");
			AddRow ("dontTrust_ulrich_005", @"You like the Zombinator saga?", @"T'aimes la saga Zombinator ?", @"Ti piace la saga di Zombinator?", @"¿Te gusta la saga Zombinator?", @"Lubisz sagę o Zombinatorze?", @"");
			// Index 157, the last dontTrust row; all columns are single lines.
			AddRow ("dontTrust_odd_003", @"Of course!", @"Ouais bien sûr !", @"Certo!", @"¡Por supuesto!", @"Oczywiście!", @"");
			// getBook starts at index 158 and is the longest scene here, sixteen rows through
			// index 173.
			AddRow ("getBook_jeremie_001", @"Please, Herb, I really need this book!", @"S'il te plait Hervé, j'ai vraiment besoin de ce livre !", @"Herb, per favore, ho davvero bisogno di questo libro!", @"Por favor, Herb... ¡De verdad que necesito ese libro!", @"Proszę cię Herb, naprawdę potrzebuję tej książki!", @"");
			// All five filled columns split into two lines before the second sentence.
			AddRow ("getBook_herve_001", @"No way! I borrowed it for the next two months!
First come, first served!", @"Pas question ! Je l'ai emprunté pour les deux prochains mois.
Premier arrivé, premier servi !", @"Non esiste! L'ho preso in prestito per i prossimi due mesi!
Chi primo arriva, meglio alloggia!", @"¡Ni hablar! ¡Lo tengo reservado para los próximos dos meses!
¡El que fue a Sevilla, perdió la silla!", @"Nie ma mowy! Wypożyczyłem ją na kolejne dwa miesiące!
Kto pierwszy, ten lepszy!", @"");
			AddRow ("getBook_herve_002", @"And why is it so important all of a sudden?", @"Et puis d'abord, pourquoi c'est si important tout à coup ?", @"E come mai è diventato così importante all'improvviso?", @"¿Y por qué de repente es tan importante?", @"I dlaczego jest dla ciebie ona nagle taka ważna?", @"");
			AddRow ("getBook_jeremie_002", @"That's... hum...", @"C'est... heu...", @"Ecco... Ehm...", @"Es por... eh...", @"To jest... yyy...", @"");
			// All five filled columns split in two, one break each.
			AddRow ("getBook_herve_003", @"Always hiding secrets!
You'll never change!", @"Toujours à cacher des secrets !
T'as pas changé !", @"Nascondi sempre segreti!
Non sei cambiato affatto!", @"¡Siempre ocultando secretos!
¡Nunca cambiarás!", @"Zawsze trzymasz coś w tajemnicy!
Nic się nie zmieniłeś!", @"");
			AddRow ("getBook_herve_004", @"Now leave me alone or I'll keep it even longer!", @"Allez maintenant laisse-moi tranquille
ou je le garde encore plus longtemps !", @"Adesso lasciami stare oppure me lo terrò ancora più a lungo!", @"Ahora, ¡déjame en paz o me lo quedo todavía más tiempo!", @"Teraz zostaw mnie w spokoju albo będę ją trzymał jeszcze dłużej!", @"");
			AddRow ("getBook_ulrich_001", @"So, Herb, are we going to be hard-headed about this?", @"Alors Hervé, on fait la forte tête ?", @"Dunque, Herb, vogliamo fare le teste dure?", @"Así que, Herb, ¿vamos a ponernos cabezones?", @"Co Herb, będziesz taki uparty?", @"");
			AddRow ("getBook_herve_005", @"Stay out of it Stern!", @"Te mêle pas de ça Stern !", @"Stanne fuori Stern!", @"¡No te metas, Stern!", @"Nie wtrącaj się Stern!", @"");
			// English, French, Italian and Spanish split into two lines; Polish keeps both
			// questions on one line.
			AddRow ("getBook_ulrich_002", @"Or what?
You'll call Nicolas?", @"Sinon quoi ?
Tu vas appeler Nicolas ?", @"Altrimenti cosa farai?
Chiamerai Nicolas?", @"¿O qué?
¿O llamas a Nicolas?", @"Bo co? Zawołasz Nicolasa?", @"");
			AddRow ("getBook_herve_006", @"That's right!", @"Parfaitement !", @"Precisamente!", @"¡Exacto!", @"Dokładnie tak!", @"");
			AddRow ("getBook_ulrich_003", @"Well, go on then.", @"Et bien vas-y.", @"Bene, provaci.", @"Bueno, adelante, hazlo.", @"Dawaj, śmiało.", @"");
			AddRow ("getBook_ulrich_004", @"I'm sure he'll be happy you woke him up over a book!", @"Je suis sûr qu'il sera heureux que tu le réveilles
pour une histoire de bouquin !", @"Sono sicuro che sarà felicissimo di essere svegliato per un libro!", @"¡Estoy seguro que le encantará saber que lo has despertado por un libro!", @"Jestem pewny, że bardzo się ucieszy, kiedy obudzisz go z powodu jakiejś książki!", @"");
			AddRow ("getBook_herve_007", @"I...", @"Je...", @"Io...", @"Yo...", @"Ja...", @"");
			// Ellipsis rows like this one use verbatim literals, while others use plain ones; both
			// give the same three-dot string.
			AddRow ("getBook_herve_008", @"...", @"...", @"...", @"...", @"...", @"");
			AddRow ("getBook_herve_009", @"Next time, I'll complain to Mr. Morales!", @"La prochaine fois, j'irai me plaindre à m'sieur Moralès !", @"La prossima volta dirò tutto al signor Moralès!", @"La próxima vez, ¡me quejaré al Señor Morales!", @"Następnym razem poskarżę się do Pana Moralèsa!", @"");
			// Index 173, closing getBook; the next scene begins at 174.
			AddRow ("getBook_ulrich_005", @"Yeah right...", @"C'est ça...", @"Sì, certo...", @"Sí, claro...", @"Ta jasne...", @"");
			// leavingBedroom occupies indices 174 to 178. All five filled columns split into two
			// lines.
			AddRow ("leavingBedroom_jeremie_001", @"...The base code is ready!
Aelita is going to help me check the structure and...", @"... Le code de base est prêt !
Aelita va m'aider à vérifier la structure et...", @"...La base del codice è pronta!
Aelita mi aiuterà a ricontrollare la struttura e...", @"...¡El código base está listo!
Aelita me ayudará a comprobar la estructura y...", @"...Podstawa kodu jest gotowa!
Aelita pomoże mi sprawdzić strukturę i...", @"");
			// All five filled columns split into two lines.
			AddRow ("leavingBedroom_ulrich_001", @"Well, not that this is uninteresting but...
I've got a soccer practice tomorrow morning.", @"Ce n'est pas que ce soit inintéressant, mais...
J'ai un entraînement de football demain matin.", @"Non che non sia interessante, però...
Ho gli allenamenti di calcio domani mattina.", @"Bueno, no es que esto no sea interesante, pero...
Tengo un entrenamiento de fútbol mañana por la mañana.", @"Nie, żeby to było nieinteresujące, ale...
Mam jutro rano trening piłki nożnej.", @"");
			AddRow ("leavingBedroom_yumi_001", @"See you tomorrow night at the factory.", @"Rendez-vous demain soir à l'usine.", @"Ci vediamo domani sera alla fabbrica.", @"Nos vemos mañana por la noche en la fábrica.", @"Do zobaczenia jutro wieczorem w fabryce.", @"");
			AddRow ("leavingBedroom_odd_001", @"...And let Aelita get some sleep too.", @"... Et laisse Aelita dormir un peu aussi.", @"...E lascia che Aelita si riposi un po'.", @"...Y deja que Aelita duerma un poco también.", @"...I daj Aelicie też trochę pospać.", @"");
			// Index 178; every column is a single line.
			AddRow ("leavingBedroom_odd_002", @"I'm sure she's more human than you in that respect.", @"Je suis sûr qu'elle est plus humaine que toi à ce niveau.", @"Sono certo che lei sia più umana di te, in questo senso.", @"Estoy seguro de que es más humana que tú en ese aspecto.", @"Jestem pewny, że w tej kwestii jest ona bardziej ludzka od ciebie.", @"");
			// scannersExit starts at index 179 and runs fourteen rows to index 192. Only French
			// splits here.
			AddRow ("scannersExit_ulrich_001", @"I never noticed that the scan took this long.", @"J'avais pas réalisé que ça allait durer
aussi longtemps.", @"Non avevo mai realizzato che la durata della fase di scanner fosse così lunga.", @"No sabía que el escáner tardase tanto.", @"Nie wiedziałem, że skan trwa tak długo.", @"");
			AddRow ("scannersExit_odd_001", @"Why isn't he also virtualizing himself?
Like... to talk with Aelita.", @"Pourquoi il en profite pas pour se virtualiser ?
Genre... pour parler à Aelita.", @"Ma perchè non si virtualizza anche lui?
Dico... Per parlare con Aelita.", @"¿Por qué no se virtualiza él también?
No sé... como para hablar con Aelita.", @"Dlaczego sam się nie zwirtualizuje?
Żeby...no pogadać z Aelitą.", @"");
			// English, French, Spanish and Polish split into two lines; Italian stays on one.
			AddRow ("scannersExit_ulrich_002", @"I don't know... Maybe it's hard for him. He has
a crush on her, but he prefers distance.", @"Ben heu... c'est p'têt difficile pour lui.
Il l'aime mais il préfère la distance.", @"Non lo so... Magari è troppo difficile per lui. Ha una cotta per lei, ma preferisce mantenere le distanze.", @"No lo sé... Supongo que es duro para él.
La quiere, pero prefiere mantener una distancia.", @"Nie wiem...Może to dla niego trudne. Buja się w niej,
ale chyba woli grać na odległość.", @"");
			// English, French, Spanish and Polish split into two lines; Italian stays on one.
			AddRow ("scannersExit_odd_002", @"I don't get it... If you have a crush, you go and
talk to her, and voila!", @"Je comprends pas... Si t'aimes quelqu'un,
tu vas lui parler, et puis voilà !", @"Non lo capisco affatto... Se hai una cotta, vai, parlale, e voilà!", @"No lo entiendo... Si quieres a alguien,
vas a hablar con ella, y ¡voilà!", @"Nie łapię tego... Jak jakaś ci się podoba, to
idziesz i rozmawiasz z nią. To proste!", @"");
			AddRow ("scannersExit_ulrich_003", @"Yeah... Sure...", @"Ouais... Évidemment...", @"Già... Come no...", @"Sí, claro...", @"Ta...jasne...", @"");
			AddRow ("scannersExit_ulrich_004", @"So? How was it?", @"Alors ? Comment c'était ?", @"Allora? Com'è stato?", @"¿Y bien? ¿Qué tal?", @"I? Jak było?", @"");
			AddRow ("scannersExit_jeremie_001", @"I prefer staying in the laboratory armchair.", @"Je préfère rester sur le siège du laboratoire.", @"Preferisco rimanere nella mia postazione in laboratorio.", @"Prefiero quedarme en el sillón del laboratorio.", @"Chyba wolę nie ruszać się więcej z fotela w laboratorium.", @"");
			// The Italian column doubles the quotes around one word, which in a verbatim literal
			// stores a single quote character at each end of that word.
			AddRow ("scannersExit_odd_003", @"Just like math classes for me...
I'd rather stay in bed than attend them.", @"C'est comme les cours de maths alors,
je préfère rester au lit.", @"Proprio come me per quanto riguarda le ore di matematica...
Preferirei rimanere nel letto piuttosto che ""seguirle"".", @"Justo como yo en clase de mates,
preferiría quedarme en la cama que ir a clase.", @"To jak ja na matmie...
Wolałbym zostać w łóżku niż siedzieć w klasie.", @"");
			AddRow ("scannersExit_jeremie_002", @"I'm going upstairs to work
on Aelita's materialization program.", @"Je vais retourner bosser
sur le programme de matérialisation d'Aelita.", @"Sto andando di sopra a lavorare
sul programma di materializzazione di Aelita.", @"Me voy arriba a trabajar
en el programa de materialización de Aelita.", @"Idę na górę pracować
nad programem materializacyjnym dla Aelity.", @"");
			// All five filled columns split into two lines after the opening exclamation.
			AddRow ("scannersExit_ulrich_005", @"Oh...
So you never unplug yourself, do you?", @"Ah oui...
Tu ne déconnectes jamais en fait.", @"Oh, wow...
Non demordi così facilmente.", @"Pero, madre mía...
Tú no te rindes tan fácilmente.", @"Oh, wow...
Więc nie poddasz się tak łatwo.", @"");
			// English, French, Spanish and Polish split into two lines; Italian stays on one.
			AddRow ("scannersExit_yumi_001", @"Hey guys, Aelita told me she felt
pulsations on Lyoko!", @"Hé les gars ! Aelita m'a dit qu'elle a senti
des pulsations sur Lyoko !", @"Hey ragazzi, Aelita mi ha detto che ha sentito delle pulsazioni su Lyoko!", @"Hey, chicos, ¡Aelita me ha dicho que ha sentido
pulsaciones en Lyoko!", @"Hej chłopaki, Alieta powiedziała mi, że wyczuła
jakieś pulsacje w Lyoko!", @"");
			AddRow ("scannersExit_yumi_002", @"She thinks it's XANA...", @"Elle pense que c'est un signe de Xana...", @"Pensa si tratti di Xana...", @"Cree que es X.A.N.A....", @"Myśli, że to może być Xana...", @"");
			AddRow ("scannersExit_ulrich_006", @"Speak of the devil!", @"En parlant du loup...", @"Parlando del diavolo!", @"¡Hablando del Rey de Roma!", @"O wilku mowa!", @"");
			// Index 192, the last scannersExit row.
			AddRow ("scannersExit_jeremie_003", @"I'll go to the lab to transfer you.", @"Je vais remonter au labo pour vous transférer.", @"Vado in laboratorio per avviare la procedura di trasferimento.", @"Voy al laboratorio a transferiros.", @"Pójdę do laboratorium, żeby was przenieść.", @"");
			// lureSphere holds indices 193 and 194.
			AddRow ("lureSphere_odd_001", @"I'm going to lure it out!", @"Je vais l'attirer dehors !", @"Io penso a distrarla!", @"¡Voy a distraerla!", @"Zwabię to na zewnątrz!", @"");
			AddRow ("lureSphere_ulrich_001", @"Odd! Wait!", @"Odd ! Attends !", @"Odd! Aspetta!", @"¡Odd! ¡Espera!", @"Odd! Czekaj!", @"");
			// A scene with a single row still follows the numbered pattern with _001, and sits at
			// index 195.
			AddRow ("seeYouLater_jeremie_001", @"See you later.", @"A plus tard.", @"Ci vediamo dopo.", @"Hasta luego.", @"Do zobaczenia.", @"");
			// readyRttp starts at index 196 and runs nine rows to index 204. French, Spanish and
			// Polish split here; English and Italian do not.
			AddRow ("readyRttp_ulrich_001", @"Hey. Your return to the past program... Is it going to bring us back right before XANA's attack?", @"Ton retour vers le passé... Il va de nouveau
nous ramener juste avant l’attaque de Xana, c’est ça ?", @"Hey. Il tuo programma del ritorno al passato... Ci riporterà a prima dell'attacco di Xana, giusto?", @"Hey, tu Vuelta al Pasado... ¿nos va a volver
a llevar justo antes de que X.A.N.A. atacase?", @"Hej, ten twój program powrotu do przeszłości...
On znowu cofnie nas do momentu tuż przed atakiem Xany?", @"");
			AddRow ("readyRttp_jeremie_001", @"Something like that... Yes.", @"Quelque chose comme ça oui.", @"Qualcosa del genere, sì.", @"Algo así, sí.", @"Coś w tym stylu, tak.", @"");
			AddRow ("readyRttp_yumi_001", @"...You're not sure?", @"T’as pas l’air sûr...", @"...Ne sei certo?", @"¿No estás seguro...?", @"...Nie jesteś pewny?", @"");
			// Spanish runs to three lines, while English, French, Italian and Polish run to two.
			AddRow ("readyRttp_jeremie_002", @"I don't know exactly how it works at the moment.
We should be transported one or two hours back in time...", @"Je ne sais pas comment ça fonctionne pour le moment.
On devrait remonter de une, deux heures...", @"In realtà non so esattamente come funzioni al momento.
Dovremmo essere trasportati indietro nel tempo di una o due ore...", @"Por ahora no sé cómo funciona exactamente.
Debería transportarnos como una o dos horas
al pasado...", @"Nie jestem pewien.
Powinniśmy zostać przeniesieni tylko o parę godzin...", @"");
			AddRow ("readyRttp_jeremie_003", @"...Forty-eight hours, tops.", @"... Quarante-huit heures, grand max.", @"...Quarantotto ore, al massimo.", @"...Cuarenta y ocho horas, como máximo.", @"...Czterdzieści osiem godzin, maksymalnie.", @"");
			AddRow ("readyRttp_odd_001", @"That's not very reassuring.", @"C'est pas franchement rassurant.", @"Non è molto rassicurante.", @"No es muy tranquilizador.", @"Nie uspokaja mnie to jakoś bardzo.", @"");
			AddRow ("readyRttp_yumi_002", @"Hey...", @"Hé...", @"Hey...", @"Hey...", @"Hej...", @"");
			// Every filled column splits in two. English keeps a space before its break, and
			// Italian keeps a space at the very end of the string.
			AddRow ("readyRttp_yumi_003", @"What happens if someone got injured... 
...badly?", @"Et qu'est-ce qu'il se passe si quelqu'un se fait blesser...
... Gravement ?", @"Cosa succederebbe se qualcuno si ferisse...
...Gravemente? ", @"¿Y qué pasa si alguien ha salido herido...
...Gravemente?", @"Co się stanie, jeżeli ktoś zostanie ranny...
...Poważnie ranny?", @"");
			AddRow ("readyRttp_jeremie_004", @"Can we talk about that later?", @"Heu... On peut parler de ça plus tard ?", @"Possiamo parlarne dopo?", @"¿Podemos debatir eso más tarde?", @"Możemy pogadać o tym później?", @"");
			// firstRttp occupies indices 205 to 212.
			AddRow ("firstRttp_yumi_001", @"...I think we shouldn't hesitate.", @"... Je pense qu'il ne faut pas hésiter.", @"...Penso che non dovremmo esitare.", @"...Yo creo que no deberíamos dudarlo.", @"...myślę, że nie powinniśmy się wahać.", @"");
			AddRow ("firstRttp_yumi_002", @"It's likely someone saw the sphere,
or got attacked by it.", @"Quelqu'un a probablement vu la sphère,
ou s'est peut-être même fait attaquer.", @"Qualcuno ha probabilmente visto la sfera, o magari è stato attaccato.", @"Probablemente alguien vio la esfera,
o fue atacado por ella.", @"Ktoś pewnie widział sferę
lub został przez nią zaatakowany.", @"");
			// English, French, Spanish and Polish split into two lines; Italian stays on one.
			AddRow ("firstRttp_odd_001", @"I still don't get why it would
re-attack Sissi.", @"Je comprends toujours pas pourquoi
elle ré-attaquerait Sissi.", @"Ancora non capisco perché dovrebbe attaccare Sissi nuovamente.", @"Aún así, no entiendo por qué
volvió a atacar a Sissi.", @"Nadal nie łapię, dlaczego ponownie
zaatakowała ona Sissi.", @"");
			// English, French and Spanish split into two lines; Italian and Polish stay on one.
			AddRow ("firstRttp_odd_002", @"It's not as if there was
much brain to fry in the first place.", @"C'est pas comme s'il restait
beaucoup de neurones à griller !", @"Non che ci fosse molto cervello da friggere la prima volta.", @"No será porque hubiera
mucho cerebro para freír.", @"Jakby było tam dużo mózgu do usmażenia.", @"");
			AddRow ("firstRttp_ulrich_001", @"I don't like Sissi either...
But you never know.", @"J'aime pas Sissi non plus,
mais on ne sait jamais.", @"Già, neanche a me piace Sissi...
Ma non si può mai sapere.", @"A mí tampoco me gusta Sissi,
pero nunca se sabe.", @"Też nie lubię Sissi...
Ale nigdy nie wiadomo.", @"");
			// English, French, Spanish and Polish split into two lines; Italian stays on one.
			AddRow ("firstRttp_jeremie_001", @"Yeah, we should be careful.
I'll launch a return to the past.", @"Oui, il faut rester prudent.
Je vais lancer un retour vers le passé.", @"Sì, dobbiamo stare attenti. Lancio un ritorno al passato.", @"Sí, deberíamos andar con cuidado.
Lanzaré una Vuelta al Pasado.", @"Tak, powinniśmy uważać. Uruchomię powrót
do przeszłości.", @"");
			// English, Spanish and Polish split into two lines; French and Italian stay on one.
			AddRow ("firstRttp_odd_003", @"I hope you'll remember everything
this time Einstein.", @"J'espère que cette fois-ci, tu te souviendras de tout Einstein.", @"Spero tu ricorderai ogni cosa questa volta, Einstein.", @"Espero que esta vez sí te acuerdes
de todo, Einstein.", @"Mam nadzieję, że tym razem wszystko
zapamiętasz, Einsteinie.", @"");
			// Index 212, closing firstRttp. English, French and Spanish split, while Italian and
			// Polish do not.
			AddRow ("firstRttp_odd_004", @"I can't see myself re-explaining the whole
situation to you again.", @"Je peux pas m'imaginer te ré-expliquer
tout ce qu'il s'est passé à chaque fois.", @"Non riuscirei nemmeno a immaginare di spiegarti tutto da capo.", @"No me veo volviendo a explicarte
toda la situación de nuevo cada vez.", @"Nie chce mi się znowu wszystkiego tobie od nowa wyjaśniać.", @"");
			// readyToWork starts at index 213 and runs eleven rows to index 223. English and
			// Polish split here; the others are single lines.
			AddRow ("readyToWork_jeremie_001", @"Still here?
Didn't you want to go get your new haircut?", @"Toujours là ? Tu ne voulais pas aller
te refaire ta nouvelle coupe de cheveux ?", @"Sei ancora qui? Non dovevi andare a farti fare un nuovo taglio di capelli?", @"¿Sigues aquí? ¿No querías ir a por tu nuevo corte de pelo?", @"Jeszcze tu jesteś?
Nie miałeś iść do fryzjera?", @"");
			AddRow ("readyToWork_odd_001", @"Yes, I do. But I just want to see you finish
Aelita's materialization program first!", @"Si, si. Je veux juste te voir terminer
le programme de matérialisation d'Aelita avant !", @"Sì, è vero. Ma voglio essere qui per primo quando completerai il programma di materializzazione di Aelita!", @"Sí, ¡pero quiero verte terminar el programa de materialización de Aelita primero!", @"Taki jest plan. Ale najpierw chcę zobaczyć, jak kończysz
program materializacyjny Aelity!", @"");
			AddRow ("readyToWork_jeremie_002", @"You know, this will probably take a week or so.", @"Tu sais, ça risque de prendre une bonne semaine.", @"Beh, sai, probabilmente ci vorrà una settimana o anche di più.", @"Sabes que puedo tardar unas semanas...", @"Wiesz, to może zająć nawet ponad tydzień.", @"");
			AddRow ("readyToWork_odd_002", @"Really?!... Huh. Nevermind.
I want to be here when Aelita calls you.", @"Ah bon ?!... Heu. Pas grave.
Je veux être là quand Aelita va t'appeller.", @"Ah sì?!... Beh. Non fa niente. Voglio soltanto essere qui quando lei chiamerà.", @"¡¿De verdad?! Oh, no pasa nada. Quiero estar aquí cuando Aelita te llame.", @"Naprawdę?!... Hymm. Nieważne.
Chcę być tutaj, kiedy Aelita się odezwie.", @"");
			// All five filled columns split into two lines between the two sentences.
			AddRow ("readyToWork_jeremie_003", @"Ok, but don't make too much noise.
I need to focus.", @"D'accord, mais fais pas trop de bruit,
je dois me concentrer !", @"Va bene, ma non fare troppo rumore.
Devo concentrarmi.", @"Ok, pero no hagas mucho ruido.
¡Necesito estar concentrado!", @"Ok, ale nie hałasuj za bardzo.
Muszę się skupić.", @"");
			// Each column words this line on its own terms; the row only ties them together under
			// one ID.
			AddRow ("readyToWork_odd_003", @"No problemo chief!", @"Pas de sushi chef !", @"Sissignore!", @"¡Señor, sí señor!", @"Tak jest, kapitanie!", @"");
			AddRow ("readyToWork_odd_004", @"...", @"...", @"...", @"...", @"...", @"");
			AddRow ("readyToWork_jeremie_004", @"What's the matter?", @"Qu'est-ce qu'il y a ?", @"Che c'è?", @"¿Qué pasa?", @"O co chodzi?", @"");
			// English, French and Polish split into two lines; Italian and Spanish stay on one.
			AddRow ("readyToWork_odd_005", @"This is stupid. But... you know... who has done all that? I mean
the mega...supercomputer, Lyoko... or even Aelita?", @"C'est stupide. Mais... Tu sais... Qui a fait tout ça ? Je veux dire
le méga... superordinateur, Lyoko... ou même Aelita ?", @"È una domanda stupida. Ma... che tu sappia... Chi ha fatto tutto ciò? Intendo il mega...supercomputer, Lyoko... oppure Aelita?", @"Es una tontería. Pero... Ya sabes... ¿Quién ha hecho todo esto? Quiero decir el mega...superordenador, Lyoko... o incluso Aelita?", @"Może to głupie. Ale... No wiesz... Kto to wszystko zrobił?
Mam na myśli ten mega... superkomputer, Lyoko... czy nawet Aelitę?", @"");
			// French runs to two lines and the other filled columns to three. Italian also keeps a
			// space before its second break.
			AddRow ("readyToWork_jeremie_005", @"I don't know.
I’ve looked through the town’s archives and there’s
no information there.", @"Je ne sais pas.
J'ai regardé les archives de la ville et y'a aucune info.", @"Non lo so!
Ho cercato a lungo negli archivi della città 
e non ho trovato nessun'informazione lì.", @"No lo sé.
He mirado en los archivos de la ciudad
y no he encontrado nada de información.", @"Nie wiem.
Przeszukałem miejskie archiwum i
nie znalazłem żadnych informacji.", @"");
			// All five filled columns split in two, and Italian keeps a space before its break.
			AddRow ("readyToWork_jeremie_006", @"I just hope Xana will leave us alone,
until I find the way to materialize Aelita...", @"J'espère juste que Xana va nous laisser tranquille,
le temps que je trouve le moyen de matérialiser Aelita...", @"Spero solo che Xana ci lasci in pace 
fino a quando non avrò materializzato Aelita...", @"Sólo espero que X.A.N.A. nos deje tranquilos,
hasta que haya materializado a Aelita...", @"Mam tylko nadzieję, że Xana zostawi nas w spokoju,
przynajmniej do czasu, aż znajdę sposób na materializację Aelity...", @"");
			// The last AddRow call, so this row sits at index 224 of 225 while nothing else has
			// called AddRow or ClearRows. GetRow for this ID scans all 225 entries in both
			// Contains and IndexOf.
			AddRow ("previousEND_jeremie_001", @"The real question for me is just... why was everything abandoned?", @"La vraie question que je me pose moi, c'est juste... pourquoi tout était à l'abandon ?", @"La vera domanda è... perché è stato abbandonato tutto quanto?", @"Y yo me pregunto, ¿por qué está todo esto abandonado?", @"Bardziej interesuje mnie... dlaczego ktoś to wszystko tak zostawił?", @"");
		}

		/// <summary>
		/// Looks up one row by exact ID. It asks rowIDs whether the ID is present and, if so, for
		/// its first position, then reads Rows at that same position. It returns the matching Row
		/// only while the two lists agree entry for entry. Matching uses default string equality,
		/// which is ordinal and case-sensitive, so "LateCoffee_odd_001" with a capital L is not
		/// found. A missing ID gives null, which the caller must check before use.
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			// Starts as null so the early return for an unknown ID can hand back this variable
			// unchanged.
			Row _row = null;
			// A null argument reaches this check too. List<string>.Contains finds null only if a
			// null ID was added, so it normally takes the error branch.
			if (!rowIDs.Contains(in_RowString))
			{
				// Wrapping the ID in quote characters makes empty IDs, and leading or trailing
				// spaces, visible in the logged message. Concatenation turns a null argument into
				// nothing between the quotes rather than throwing.
				UnityEngine.Debug.LogError("\"" + in_RowString
					+ "\" is not a member of the \"Ch02\" IDs enumeration.");

				// Returns null after logging, so an unknown ID never throws here; trouble only
				// arises later if the caller dereferences the null.
				return _row;
			}

			// IndexOf scans from the front again and returns the first match, so if one ID were
			// added twice, only the earlier row could be returned. Example: "lateCoffee_odd_001"
			// gives 2, the third AddRow call, and Rows[2] is the Row built with that ID. If Rows
			// held fewer entries than rowIDs, this indexer would throw
			// ArgumentOutOfRangeException.
			_row = Rows[rowIDs.IndexOf(in_RowString)];

			// Row is a reference type, since it accepts null above, so the caller receives the
			// same object held in Rows, not a copy.
			return _row;
		}

		/// <summary>
		/// Appends one row: the ID goes to the end of rowIDs, and a new Row from the ID and six
		/// texts goes to the end of Rows. Both land at the same index if the lists were the same
		/// length before the call. No argument is checked, so duplicate, null or empty IDs are
		/// stored as given. Because the method is public, rows added after construction follow the
		/// constructor's and are reachable through GetRow at once.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			// The ID goes in first. If the Row constructor on the next line threw, rowIDs would
			// hold one more entry than Rows, and later IDs would map to positions shifted by one.
			rowIDs.Add(ID);
			// The Row receives its own ID ahead of the six texts, in the same order as AddRow's
			// parameters.
			Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

		/// <summary>
		/// Empties both lists together, leaving them both at length zero. The constructor does not
		/// run again, because Instance keeps returning the same object. After this call, every
		/// GetRow logs an error and returns null until AddRow refills the lists.
		/// </summary>
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}

		/// <summary>
		/// Reading Instance touches NestedDB.instance, which triggers NestedDB's type initializer
		/// the first time and so runs the private constructor once; later reads return that same
		/// object.
		/// </summary>
		public static Ch02 Instance { get { return NestedDB.instance; } }

		/// <summary>
		/// Holding the field in a nested type delays building the rows until Instance is first
		/// read; touching other Ch02 members does not run NestedDB's initializer.
		/// </summary>
		private class NestedDB
		{
			/// <summary>
			/// An explicit static constructor, even an empty one, keeps the type from being marked
			/// beforefieldinit. The runtime then initializes instance at its first access rather
			/// than at an earlier point it may choose.
			/// </summary>
			static NestedDB() { }
			/// <summary>
			/// readonly, so the reference never changes once built. The runtime runs a type
			/// initializer once per application domain, even when several threads read Instance at
			/// the same moment.
			/// </summary>
			internal static readonly Ch02 instance = new Ch02();
		}

		/// <summary>
		/// Exposes the same list object as the _rowIDs field. The setter replaces the list
		/// wholesale, and GetRow and AddRow then work on the new list while Rows stays as it was. A
		/// replacement must list the same IDs in the same order as Rows for lookups to keep
		/// returning matching rows.
		/// </summary>
		public System.Collections.Generic.List<string> rowIDs
		{
			get { return _rowIDs; }
			set { _rowIDs = value; }
		}

		/// <summary>
		/// Row objects in insertion order; index i here belongs to the ID at index i of rowIDs.
		/// Being a public field, it can be changed directly, and any change made outside AddRow and
		/// ClearRows has to be mirrored in rowIDs.
		/// </summary>
		public System.Collections.Generic.List<Row> Rows = new System.Collections.Generic.List<Row>();
		/// <summary>
		/// Backing list for rowIDs, also public. The field and the property share one list object,
		/// so a change made through either name is seen through the other.
		/// </summary>
		public List<string> _rowIDs = new List<string>();
	}
}
