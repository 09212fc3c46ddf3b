/*
 * Keeps one shared in-memory table of dialogue lines and looks them up by ID. Each line has an ID
 * plus English, French, Italian, Spanish, Polish and Portuguese text. The private constructor
 * fills the table through AddRow when the Instance property's nested holder is initialized, so
 * every caller of Instance shares the same rows. AddRow appends to two parallel lists, rowIDs and
 * Rows. GetRow finds an ID's position in the first and uses it to index the second, so the two
 * lists must keep the same length and order. ClearRows empties both together, and an unknown ID
 * makes GetRow log a Unity error and return null.
 */
namespace Translations
{
	/// <summary>
	/// Sealed, with a private constructor, so the only instance is the one built by NestedDB. Rows
	/// can still be added to or cleared from that shared instance through the public AddRow and
	/// ClearRows.
	/// </summary>
	public sealed class ChLost : DB
	{
		/// <summary>
		/// Reads and writes the same list as the public _rowIDs field, and GetRow and AddRow go
		/// through this property. If a new list is assigned here without replacing Rows to match,
		/// the IDs sit at positions that no longer line up with their rows.
		/// </summary>
		public System.Collections.Generic.List<string> rowIDs
		{
			get
			{
				return _rowIDs;
			}
			// Accepts any list, including null. After a null assignment, the next GetRow or AddRow
			// call throws NullReferenceException when it touches the list.
			set
			{
				_rowIDs = value;
			}
		}
		/// <summary>
		/// Holds the Row objects in insertion order, and Rows[i] belongs to the ID at rowIDs[i].
		/// The field is public and writable, so any code that adds or removes entries here must do
		/// the same in rowIDs, or GetRow returns the wrong row.
		/// </summary>
		public System.Collections.Generic.List<Row> Rows = new System.Collections.Generic.List<Row>();
		/// <summary>
		/// Backing list for rowIDs. Like Rows, it is set by a field initializer, and those run
		/// before the constructor body. That is why the AddRow calls in the constructor find both
		/// lists already created.
		/// </summary>
		public System.Collections.Generic.List<string> _rowIDs = new System.Collections.Generic.List<string>();


		/// <summary>
		/// Private, so instances come only from NestedDB. Each AddRow call appends one line, so a
		/// row's index is its position in this sequence: the note row below is index 0,
		/// "ca-congrats_sergei_001" is index 1 and "ca-congrats_sergei_002" is index 2. Columns
		/// passed as "" are stored as "", and no column is filled from another.
		/// </summary>
		private ChLost()
		{
			// This row's ID is the whole note text, newline included, and all six language texts
			// are empty. GetRow reaches it only when given that exact string.
			AddRow("DO NOT TRANSLATE\nCutscenes bits cut from chapters that needs to be replaced.", "", "", "", "", "", "");
			// IDs are compared exactly and case-sensitively, so the hyphen in "ca-" is part of the
			// key. For example, "ca_congrats_sergei_001" would not find this row.
			AddRow("ca-congrats_sergei_001","Congratulations on your promotion to professor.","Félicitations pour votre promotion professeur.","","","","");
			AddRow("ca-congrats_sergei_002","Oh...Thanks Sergeï!","Oh... Merci Sergeï !","","","","");

			// Most IDs follow a scene prefix, a speaker name and a three-digit counter, but
			// nothing checks that pattern. GetRow only needs the full string to match.
			AddRow("ca-youSaw_waldo_001","Did you see? Sergei congratulated me!","T’as vu ? Sergeï m’a féliciter!","","","","");
			AddRow("ca-youSaw_philippe_001","So, you think that makes him a saint? He's from the East!","Et alors, tu crois que ça fait de lui un saint ? He's from the east !","","","","");
			AddRow("ca-youSaw_waldo_002","Aren't you going to bring up your prejudices again? This is precisely the kind of project that aims to break down barriers.","Tu va pas me ressortir tes préjugés? C’est justement ce genre de projet qui vise à faire tomber les barrières.","","","","");
			AddRow("ca-youSaw_philippe_002","No, you're right. It's good. Maybe he'll become less unpleasant.","Non t’as raison. C’est bien. Il deviendra peut être moins antipatique.","","","","");
			AddRow("ca-youSaw_waldo_003","There, you're the one who's the most unpleasant.","Là, c'est surtout toi l'antipathique.","","","","");


			AddRow("dryer_ulrich_001","Yeah, that's funny, but sometimes you freak out when you plug in your hair dryer.","Ouais c'est ça rigole, mais parfois tu flippes quand tu branches ton sèche cheveux.","","","","");
			AddRow("dryer_odd_001","You're afraid Xana will come and electrocute you.","T’as peur que Xana vienne t’électrocuter.","","","","");
			AddRow("dryer_odd_002","Whatever, I'm just afraid of drying them out too much. I have a sensitive scalp.","N'importe quoi, j'ai juste peur de trop les sècher. J'ai le cuir chevelu sensible","","","","");
			AddRow("dryer_ulrich_002","I thought Xana would never dare touch Odd the Magnificent's hair.","Je croyais que Xana n’oserait jamais toucher aux cheveux de Odd le magnifique.","","","","");

			AddRow("newHaircut_odd_001","I can't stand that workload anymore..","J'en ai maaaarre des cours.","","","","");
			AddRow("newHaircut_ulrich_001","It's okay, we only started three months ago... Two months in your case!","Ca va, on a commençé il y a à peine trois mois... Deux mois dans ton cas !","","","","");
			AddRow("newHaircut_odd_002","Ah! You think I was on vacation for a month, is that it?","Ah ! Tu crois que j'étais en vacances pendant un mois c'est ça ?","","","","");
			// In this group the Spanish column carries text on some rows, while Italian, Polish
			// and Portuguese stay empty. Each column is stored exactly as passed.
			AddRow("newHaircut_ulrich_002","Well. I might be bad at math, but one and two makes three months!","Bah. Je suis ptèt nul en maths, mais un et deux ça fait trois mois !","","¿Por qué has llegado un mes tarde?","","");
			AddRow("newHaircut_odd_003","I was in Spain with my sisters!","J'étais en Espagne avec mes soeurs !","","Bah, estaba bloqueado en España.","","");
			AddRow("newHaircut_ulrich_003","Well, yes, that's what I'm saying, you were on vacation for a month!","Bah, oui voilà c'est ce que je dis, t'étais en vacances pendant un mois !","","Estaba de vacaciones con mis padres\ny mis tres hermanas mayores.","","");
			// A \n inside a literal becomes a real line break in the stored string. Each language
			// keeps its own breaks, so the French and Spanish of one row can break in different
			// places or not at all.
			AddRow("newHaircut_odd_004","...It wasn't a vacation, it was hell!\nWith them, I get the worst jokes possible.","...C'était pas des vacances, c'était un enfer !\nAvec elles, j'ai droit aux pires blagues possibles.","","...Y son de las que hacen\nbromas un poco dudosas.","","");
			AddRow("newHaircut_ulrich_004","What kind of joke?","Quel genre de blague ?","","","","");
			AddRow("newHaircut_odd_005","Like hiding your plane ticket in the house! In the end, no one found it!","Genre te cacher ton billet d'avion dans la maison ! A la fin, personne ne l'a retrouvé !","","Del estilo de esconder mi billete de avión.\nAl final, ¡nadie podía encontrarlo!","","");
			AddRow("newHaircut_jeremie_001","Oh really? And your parents... How did they react?","Ah bon ? Et tes parents... Comment ils ont réagi ?","","Y tus padres... ellos...","","");
			AddRow("newHaircut_odd_006","My parents? They laughed at it: they said it didn't matter, we were 'in no hurry'.","Mes parents ? ça les a fait rigoler: ils ont dit\nque c'était pas grave, on était 'pas pressés'.","","¿Mis padres? Eso les ha hecho reír, y dicen\nque no es tan grave que empezase más tarde.","","");
			AddRow("newHaircut_odd_007","So we waited to get some cheap tickets... They only swear by the plane.","Du coup on a attendu pour pouvoir me reprendre des billets pas trop chers... Ils ne jurent que par l'avion.","","Y al final, hubo que esperar para poder\ncoger billetes menos caros...","","");
			AddRow("newHaircut_ulrich_005","What a family...","C'est pas avec ma famille que ce serait arrivé...","","¡Qué familia...!","","");
			AddRow("newHaircut_ulrich_006","My father, if he could buy me a private jet so I wouldn't miss the first day of school, he wouldn't hesitate.","Mon père, s'il pouvait me payer un jet privé pour ne pas rater le premier jour d'école, il n'hésiterais pas.","","","","");
			AddRow("newHaircut_odd_008","Classy!","Ouah la classe !","","","","");

			// The French text of these cookStory rows is the one-character string "-". It is
			// stored literally and is not an empty string.
			AddRow("cookStory_rosa_001","Ah Jim, good to see you! I need help!","-","","","","");
			AddRow("cookStory_jim_001","Ah ha, finally! I'm glad you asked.\nI was a chef at the Élysée Palace, you know, and...","Ah ah, enfin! Je suis content que tu me le demandes.\nJ'ai été chef cuisinier à l'Elysée tu sais et...","","","","");
			AddRow("cookStory_jim_002","But maybe It's not the time to talk about it?","-","","","","");
			AddRow("cookStory_rosa_002","Oh for god's sake Jim! I need your help to find Frankie!","-","","","","");
			AddRow("cookStory_jim_003","You..what?","-","","","","");
			AddRow("cookStory_rosa_003","Frankie! My ladle! The one I used everyday.","-","","","","");
			// The escaped quotes become literal double-quote characters around Frankie in the
			// stored English text.
			AddRow("cookStory_jim_004","You named your ladle \"Frankie\"?","-","","","","");
			AddRow("cookStory_rosa_004","You named your punching bag \"Rambo\"!","-","","","","");
			// The trailing space after "Fair point." is kept in the stored English string, since
			// AddRow does no trimming.
			AddRow("cookStory_jim_005","Fair point. ","-","","","","");


			// Each speaker in a scene gets its own counter, so gilles runs 001 to 003 here. The
			// counter restarts in the next scene prefix, which keeps the IDs distinct.
			AddRow("histoireSleepStart_gilles_001","You have half an hour. Grab your pens!","Vous avez une demie-heure. A vos stylos!","","","","");
			AddRow("histoireSleepStart_gilles_002","In silence. Thank you.","En silence. Merci.","","","","");
			AddRow("histoireSleepStart_gilles_003","Let's avoid waking up Mr. Della Robbia.","Evitons de réveiller monsieur Della Robbia.","","","","");

			AddRow("histoireSleepEnd_gilles_001","Ah Della Robbia! Did you sleep well?","Ah Della Robbia! Bien dormi ?","","","","");
			AddRow("histoireSleepEnd_gilles_002","You will write me an essay about your dream.","Vous me ferez une dissertation sur votre rêve. ","","","","");

			AddRow("histoire2_gilles_001","It's not going well Odd, do you want to talk about it?","ça ne va pas Odd, tu veux en parler?","","","","");
			AddRow("histoire2_ulrich_001","I don't believe it, Mr. Fumet has compassion for Odd's sleep.","J'y crois pas, Monsieur Fumet à de la compassion pour le sommeil de Odd","","","","");
			AddRow("histoire2_jeremie_001","He was maybe like him in class","Il était p'tèt comme lui en classe","","","","");
			AddRow("histoire2_gilles_002","You know, Odd, sleep is like a good book, you have to know how to savor it.","Tu sais Odd, le sommeil c'est comme un bon livre, il faut savoir le savourer.","","","","");
			AddRow("histoire2_odd_001","But I savor it, I assure you.","Mais j'le savoure, j'vous assure","","","","");

			AddRow("histoire3_herve_001","Sir! Odd is still asleep!","Monsieur! Odd dors encore!","","","","");
			AddRow("histoire3_gilles_001","Being quiet in class means respecting other people's sleep, Hervé!","Se taire en classe, c'est respecter le sommeil des autres Hervé!","","","","");
			AddRow("histoire3_herve_002","But...but!","Mais...mais !","","","","");
			AddRow("histoire3_gilles_002","You will copy it for me a hundred times.","Vous me le copierez cent fois.","","","","");
			AddRow("histoire3_ulrich_001","(I admit it annoys me when he defends Odd, but this time it feels good)","(J'avoue ça me saoûle quand il défend Odd, mais là ça fait du bien)","","","","");

			// These else_ rows fill all six columns, so every language has its own text for these
			// IDs.
			AddRow("else_yumi_001","Do you know if things will be different between me and...?","Est-ce que tu penses que les choses seront différentes entre moi et... ?","Sai se le cose prenderanno una piega differente tra me e...?","¿Sabes si las cosas serán diferentes entre yo y...?","Czy wiesz, czy między mną a… będzie inaczej?","Sabes se as coisas vão ser diferentes entre eu e...?");
			// "..." is passed in every column, so each of the six texts holds the same three dots.
			AddRow("else_jeremie_001","...","...","...","...","...","...");
			AddRow("else_jeremie_002","... Do you want that relationship to evolve differently?","... Tu veux que cette relation évolue différemment ?","...Vorresti che la vostra relazione si evolva in una maniera diversa?","... ¿Quieres que vuestra relación evolucione de forma diferente?","...Chcesz, żeby wasza relacja przebiegła inaczej?","... Queres que a vossa relação evolua de forma diferente?");
			AddRow("else_yumi_002","... Not exactly... I'm just... curious.","... Pas exactement... Je suis juste... curieuse.","...Non esattamente... Sono solo... curiosa.","... No exactamente... Sólo es... curiosidad.","... Nie do końca... Jestem tylko... ciekawa.","... Não exatamente... Estou só...curiosa.");

			AddRow("aelitaRelation2_jeremie_001","She hasn't answered my calls for two days.","ça fait deux jours qu'elle ne réponds plus à mes appels","","","","");
			AddRow("aelitaRelation2_ulrich_001","Does he ever give you that much of a hard time?","ça lui arrive de te faire la gueule autant de temps?","","","","");
			AddRow("aelitaRelation2_jeremie_002","No. I think I made a big mistake there.","non. là je crois que je me suis planté en beauté","","","","");
			AddRow("aelitaRelation2_ulrich_002","Are you planning to send her digital flowers?","Tu comptes lui envoyer des fleurs digitales?","","","","");
			AddRow("aelitaRelation2_odd_001","A quick email and it's sorted!","Un petit email et c'est règlé!","","","","");
			AddRow("aelitaRelation2_jeremie_003","Aelita is not one of your conquests, Odd.","Aelita c'est pas une de tes conquêtes Odd.","","","","");
			AddRow("aelitaRelation2_odd_002","Because I'm kind enough to let you have it, that's all!","Parce que je suis assez gentil pour te la laisser, voilà tout!","","","","");

			AddRow("dormsDifferences_jim_001","Mixing girls' and boys' rooms on the same landing, you're not thinking about it?!","Mélanger les chambres des filles et des garçons sur le même pallier, vous n’y pensez pas ?!","","","","");
			AddRow("dormsDifferences_jim_002","We can fill the hallways with students doing stupid things a little bit at a time.","On peut remplir les couloirs d’élèves faisant des conneries un peu à chaque fois","","","","");

			AddRow("japanDifferences_jeremie_001","relationships within the high school?","relations au sein du lycée ?","","","","");
			AddRow("japanDifferences_akiko_001","Aïmi — The relationship we have with our \"class\" is very powerful. It's very different from France in this respect.","Aïmi — Le rapport que l’on entretient avec sa « classe » est très puissant. C’est très différent de la France à ce niveau.","","","","");
			AddRow("japanDifferences_akiko_002","There are about forty of us students, and we spend a year together. The class is truly a small family, a closed world, a world of closeness.","On est une quarantaine d’élèves et on passe une année tous ensemble. La classe est vraiment une petite famille, un monde clos, un monde de proximité.","","","","");
			AddRow("japanDifferences_akiko_003","We don't change rooms (except for very specific classes, like drawing or music...), it's the teachers who move...","On ne change pas de salle (sauf pour les cours très particuliers, comme le dessin ou la musique…), ce sont les professeurs qui se déplacent…","","","","");
			AddRow("japanDifferences_akiko_004","We don't change seats either. We always sit next to the same person, without having chosen this neighbor.","On ne change pas de place non plus. On est assis toujours à côté de la même personne, sans que l’on ait donc choisi ce voisin.","","","","");

			AddRow("classH_suzanne_001","Odd, did you understand the assignment?","Odd, est-ce que tu as compris l'énonçé du devoir ?","","","","");
			AddRow("classH_odd_001","YES !","OUI !","","","","");
			AddRow("classH_suzanne_002","...","...","","","","");
			AddRow("classH_suzanne_003","Well, I guess everyone can understand!","Bien, j'en déduis que tout le monde peut comprendre !","","","","");
			AddRow("classH_suzanne_004","Silence! Pop quiz!","Silence! Interro surprise!","","","","");
			AddRow("classH_jeremie_001","Beep beep beep","Bip bip bip","","","","");
			AddRow("classH_suzanne_005","What did I say? Silence!","Qu'est-ce que j'ai dit? Silence!","","","","");
			AddRow("classH_jeremie_002","Um, ma'am, can I take Odd to the infirmary? He's not feeling well!","Heu madame, j'peux emmener Odd à l'infirmerie? Il se sent pas bien!","","","","");
			AddRow("classH_suzanne_006","Ah good","Ah bon","","","","");
			AddRow("classH_ulrich_001","Yeah, same thing!","Ouais tout pareil!","","","","");
			AddRow("classH_suzanne_007","One person seems quite sufficient to me, Mr. Stern. And you'll need all the time.","Une seule personne me parait tout à fait suffisante monsieur Stern. Et vous aurez besoin de tout le temps.","","","","");
			AddRow("classH_jeremie_003","No response from Yumi. We'll call her back once we get there.\nLet's go through the boiler room!","Pas de réponse de Yumi. On la rappelera une fois là bas.\nPassons par la chaufferie!","","","","");

			// All six columns are filled. The Polish text ends with a space, which stays in the
			// stored string.
			AddRow("cc_odd_001","Come ooon! Let me help you and I'll make you a guest star in my next short film!","Allezzzz ! Aidez-moi et je vous mets en invité spécial de mon prochain court métrage !","Eddaaai! Lascia che la aiuti e farò di lei la star di punta nel mio prossimo film!","¡Vengaaaa...! ¡Déjame ayudarte y te dejo participar de estrella invitada en mi próximo corto!","No weeeź! Daj sobie pomóc. Może wystąpisz gościnnie w moim następnym krótkim metrażu?! ","Anda láááá! Se me deixares ajudar eu deixo-te participar na minha curta metragem!");
			AddRow("cc_jim_001","I thought it was already written.","Je croyais que ton court métrage était déjà écrit.","Credevo che tu lo avessi già scritto.","Creía que ya estaba escrito.","Myślałem, że już napisałeś scenariusz.","Pensei que o guião já estava escrito.");
			AddRow("cc_odd_002","Yeah, in my head! And you know, we always have some space for a cameo of good old Jim!","Oui, dans ma tête ! Et vous savez, on a toujours de la place pour un caméo avec ce bon vieux Jim !","Già, nella mia mente! E, giusto affinché lo sappia, c'è sempre spazio per un cameo del nostro vecchio amico Jim!","Sí, ¡en mi cabeza! Y ya sabes, ¡siempre hay hueco para un cameo de nuestro viejo amigo Jim!","Tak, w mojej głowie! No i wiesz, zawsze znajdzie się miejsce dla starego dobrego Jim'a!","Sim, na minha cabeça! E tu sabes, temos sempre espaço para um cameo do nosso velho amigo Jim!");
			AddRow("cc_jim_002","It's Mister Moralès Della Robbia!","Pas de familiarités Della Robbia !","Meno confidenze, Della Robbia!","¡No te tomes confianzas, Della Robbia!","Nie spoufalaj się\u00A0Della Robbia!","Não te ponhas com confianças, Della Robbia!");

			AddRow("doubtsBN_bastien_001","I heard that Odd is preparing a new short film for the next movie night.","J’ai entendu dire qu'Odd préparait encore un nouveau court métrage pour la prochaine soirée cinéma.","Ho sentito che Odd sta preparando un nuovo cortometraggio per il prossimo incontro serale.","He oído que Odd está todavía preparando un nuevo corto para la siguiente noche cinematográfica.","Słyszałem, że Odd przygotowuje nowy film krótkometrażowy na następną\u00A0noc filmową.","Ouvi dizer que o Odd ainda está a preparar uma curta metragem para a próxima noite de cinema.");
			AddRow("doubtsBN_bastien_002","He's too good, I feel like I won't be able to beat him this year either...","Il est vraiment trop doué, je sens que je vais pas arriver à le battre cette année non plus...","Non credo di avere alcuna possibilità di batterlo neanche quest'anno... È troppo bravo.","A decir verdad, Odd es demasiado bueno, creo que no voy a poder ganarlo este año tampoco...","On naprawdę jest dobry, chyba znowu nie uda mi się go pobić w tym roku...","Ele é realmente demasiado bom, acho que também não lhe vou conseguir ganhar este ano...");

			// [PlayerName] is stored as literal text in every column. GetRow returns it unchanged,
			// and nothing in this class replaces it with a name.
			AddRow("interviewOLD_milly_001","Hey, [PlayerName].\nHave you watched it?","Hé [PlayerName].\nTu l'as vu ? ","Hey [PlayerName].\nLo hai guardato?","¡Hey [PlayerName]!\n¿La has visto?","Hej [PlayerName].\nWidziałeś już?","Hey, [PlayerName].\nTu já viste?");
			AddRow("interviewOLD_jeremie_001","...What...\nWatched what now?","...Hein...\nVoir quoi ?","...Cosa...\nGuardato cosa esattamente?","...¿Qué?...\n¿Ver el qué?","...Co?\nCo miałem widzieć?","...O quê...\nVi o quê?");
			// Line breaks differ by language within one row: the Italian text here has no \n,
			// while most of the other columns do.
			AddRow("interviewOLD_tamiya_001","The movie! We're doing a poll. Everyone seems\nto say says it's the best of the saga so far!","Bah le film ! On fait un sondage. Tout le monde\nsemble dire que c'est le meilleur film de la saga !","Il film! Stiamo facendo un sondaggio. Tutti sembrano concordare che sia il migliore della saga fin'ora!","¡La película! Estamos haciendo una encuesta.\nTodos dicen que es la mejor película de la saga.","Film! Przeprowadzamy ankietę. Wszyscy wydają\nsię być zachwyceni. Mówią, że to najlepsza część sagi do tej pory!","O filme! Estamos a fazer uma votação. Todos parecem\nter dito que este é o melhor da saga até agora!");
			AddRow("interviewOLD_jeremie_002","Which movie?","Quel film ?","Quale film?","¿Qué película?","Jaki film?","Que filme?");
			AddRow("interviewOLD_milly_002","You really do live in a cave, you know!","Tu vis vraiment dans une cave tu sais !","Ma vivi davvero in una caverna allora!","¡De verdad que vives en una cueva!","Ty chyba naprawdę żyjesz w jaskini!","A sério, tu vives mesmo numa caverna!");
			AddRow("interviewOLD_jeremie_003","Ah! No, I got it! The movie with the wizards\nin a school?","Ah non attends, ce serait pas le film avec des magiciens dans une école ?","Ah! No, ho capito! Parlate del film con dei maghi in una scuola?","¡Ah! No, ¡ya lo tengo! ¿La película esa con\nlos magos que iban a esa escuela?","Aaa! Tak, już wiem o co chodzi! Ten film o\nczarodziejach w szkole?","Ah! Não, eu percebi! O filme com os feiticeiros numa escola?");
			AddRow("interviewOLD_milly_003","Of course!... Oh... That means you didn't watch it.\nWhat a shame.","Bah oui... Ah... Ça veut dire que tu l'as pas vu..\nC'est nul.","Ma certo!...Oh... Questo significa che non lo hai guardato.\nChe peccato.","¡Por supuesto!... Oh...\nParece que no la has visto. ¡Qué pena!","Tak, ten!... Oh... Znaczy, nie oglądałeś go?\nJaka szkoda.","Mas é claro!... Oh... Isso quer dizer que tu não viste.\nMas que pena.");
			AddRow("interviewOLD_jeremie_004","Sorry, girls.\nI prefer more...realistic movies.","Désolé les filles.\nJe préfère les films plus... réalistes.","Scusate ragazze.\nIn realtà io preferisco... Film più realistici.","Lo siento, chicas. Prefiero películas... más realistas.","Sorry dziewczyny. Wolę bardziej... realistyczne filmy.","Desculpem, meninas. Mas eu prefiro filmes... mais realistas.");

			AddRow("libraryHeist_odd_001","Hey, wait, where are you going? The dorms are on the other side.","Hé, attends, où vas-tu ? Les dortoirs sont de l'autre côté.","","","","");
			AddRow("libraryHeist_jeremie_001","I need a programming book that is at the library.","J'ai besoin d'un livre de programmation qui est à la bibliothèque.","","","","");
			AddRow("libraryHeist_odd_002","There? Now? In the middle of the night?","Là ? Maintenant ? En pleine nuit ?","","","","");
			AddRow("libraryHeist_jeremie_002","By waking XANA, I put everyone in danger. There's not a minute to lose!\nAnd besides... It's just a locked door.","En réveillant XANA, j'ai mis tout le monde en danger. Il n’y a pas une minute à perdre !\nEt puis... C'est qu'une porte vérrouillée.","","","","");
			AddRow("libraryHeist_odd_003","Oh yeah. When you say you don't like the rules.\nYou REALLY don't like them.","Ah ouais. Quand tu dis que t’aimes pas le règlement.\nTu l’aimes VRAIMENT pas.","","","","");
			AddRow("libraryHeist_odd_004","But can't you put the megacomputer to sleep? While you find a solution?","Mais tu peux pas mettre le mégacalculateur en veille ? Le temps de trouver une solution ?","","","","");
			AddRow("libraryHeist_jeremie_003","Supercomputer, not megacomputer. And no, it only works by hibernation or complete shutdown.","Supercalculateur, pas mégacalculateur. Et non, ça marche uniquement par veille prolongée ou extinction complète.","","","","");
			AddRow("libraryHeist_odd_005","And then?","Et alors?","","","","");
			AddRow("libraryHeist_jeremie_004","Have you seen the look on the gear?\nImagine there's a glitch when you turn it back on, the data gets erased, and we lose Aelita? Have you thought about that?","T'as vu la tronche du matos ?\nImagine il y a un bug lors du rallumage, les données s’effacent, on perd Aelita ? T’y a penser ?","","","","");
			AddRow("libraryHeist_odd_006","Um, no. You thought of all that in less than 24 hours?\nThat's crazy.","Heu non. T'as réfléchis à tout ça en moins de 24 heures ?\nC'est dingue.","","","","");

			AddRow("libraryHeistSuite_jeremie_001","So, can I count on you?","Alors, j'peux compter sur toi ?","","","","");
			AddRow("libraryHeistSuite_odd_001","Saving a princess in a virtual world? I was born for this, Einstein!","Sauver une princesse sur un monde virtuel ? Je suis né pour ça Einstein !","","","","");
			AddRow("libraryHeistSuite_jeremie_002","I meant, could you watch the entrance and let me know if Jim shows up?","Je voulais dire, tu pourra surveiller l'entrée, et me prévenir si Jim se pointe ?","","","","");
			AddRow("libraryHeistSuite_odd_002","Oh! Yes, of course!","Oh! Oui, bien sûr !","","","","");

			AddRow("cantFindBook_jeremie_001","It's not possible. The book is nowhere to be found ...","C'est pas possible. Le livre est introuvable...","","","","");
			AddRow("cantFindBook_jeremie_002","But... Yes, it can only be him who took it...","Mais... Oui, ça ne peut être que lui qui l'a pris...","","","","");

			AddRow("cantFindBookResolution_jeremie_001","Is that your definition of monitoring the entrance?","C'est ça pour toi la définition de surveiller l'entrée ?","","","","");
			AddRow("cantFindBookResolution_odd_001","We hadn't established a code. I wasn't going to jump into the lion's den to warn you.","On avait pas établi de code. J'allais pas me jeter dans la gueule du loup pour te prévenir.","","","","");
			AddRow("cantFindBookResolution_jeremie_002","Well, we'll have to think of something for next time.","Bon, faudra penser à un truc pour la prochaine fois.","","","","");
			AddRow("cantFindBookResolution_odd_002","What next time?","Quelle prochaine fois ?","","","","");

			// The OLD part of these IDs is part of the key like any other character, so GetRow
			// needs it spelled exactly as here.
			AddRow("gymArriveAlertOLD_jeremie_001","So you don't answer the phone?","Alors tu réponds pas au téléphone ?","","","","");
			AddRow("gymArriveAlertOLD_ulrich_001","I can't be plugged in all the time, Einstein!\n...What's the problem?","Je peux pas être branché en continu Einstein !\n...C’est quoi le problème ?","","","","");
			AddRow("gymArriveAlertOLD_jeremie_002","It's Hervé's train! Xana has taken it!","C'est le train d'Hervé ! Xana s'en est emparé !","","","","");
			AddRow("gymArriveAlertOLD_ulrich_002","And what? Is he going to make it later than usual?","Et quoi ? Il va le mettre plus en retard que d'habitude ?","","","","");
			AddRow("gymArriveAlertOLD_jeremie_003","I wish it was just that. No, he's going to have a direct collision with a hazardous materials convoy.","J'aimerais que ce soit que ça. Non, il va faire une colision directe avec un convoi de matières dangereuses.","","","","");
			AddRow("gymArriveAlertOLD_yumi_001","Xana, who retrained as a rail traffic controller. We've seen it all...","Xana qui se reconverti en contrôleur de trafic ferroviaire. On aura tout vu...","","","","");


			AddRow("nicTrainAlertOLD_nicolas_001","But I can't help it if your train isn't there!","Mais j’y peux rien si ton train il est pas là!","","","","");
			AddRow("nicTrainAlertOLD_nicolas_002","I'm not a train conductor first of all!","J'suis pas controleur de train d'abord !","","","","");
			AddRow("nicTrainAlertOLD_nicolas_003","My dad is a train conductor.","Mon papa il est controleur de train.","","","","");
			AddRow("nicTrainAlertOLD_herve_001","My train changed destination without warning and the conductor wouldn't tell us anything.","Mon train à changer de destination sans prévenir et le chef de bord ne veux rien nous dire.","","","","");

			// These rows use bare speaker names as IDs, and the same name is added several times.
			// AddRow does not reject duplicates, and GetRow uses IndexOf, which returns the first
			// match. While the table stands as built here, GetRow("jeremie") yields the row "Odd?
			// Weren't you in bed?". The later "jeremie", "odd" and "nicolas" rows can be reached
			// only by indexing Rows directly.
			AddRow("jeremie","Odd? Weren't you in bed?","Odd ? T'étais pas dans ton lit?","","","","");
			AddRow("odd","I would like to, I came to see how Kiwi was doing but I couldn't find you and your TV turned on to talk about a train that went into a tailspin... Is that Xana?","Je voudrais bien, je v'nais voir comment allais Kiwi mais je t'ai pas trouvé et ta tv elle s'est allumée pour parler d'un train qui est parti en vrille..C'est Xana ?.","","","","");
			AddRow("jeremie","Xana...","Xana...","","","","");
			AddRow("jeremie","Take my cell phone and plug it in...","Prends mon portable et va le brancher…","","","","");
			AddRow("odd","…On the antenna on the roof of the science building, I do this.","…Sur l’antenne du toit du bâtiment des sciences, je fais ça.","","","","");
			AddRow("jeremie","Tell Yumi to meet me at the gym!","Dis à Yumi de me rejoindre au gymnase!","","","","");
			AddRow("odd","ok!","ok!","","","","");
			AddRow("jeremie","Well, I have a problem here. I have to get out of here, but without Jim catching me.","Bon, j’ai un problème là. Il faut que je sorte d’ici, mais sans que Jim me choppe.","","","","");
			AddRow("jeremie","It's like... urgent.","C'est genre... urgent.","","","","");
			AddRow("nicolas","Hervé was right, you really do do things.","Hervé avait raison, vous faites vraiment des trucs.","","","","");
			AddRow("jeremie","Listen, if you let me out, I swear I'll tell you everything.","Ecoute, si tu me permet de sortir je te jure de tout te raconter.","","","","");
			AddRow("nicolas","I don't care about your stories. Only Hervé is interested.","Moi j’men fiche d'vos histoires. Y'a que Hervé qui est intéressé.","","","","");
			AddRow("nicolas","If it keeps Kiwi from being surprised, that's all I want.","SI ça peut éviter à Kiwi d’être surpris, c’est tout ce que je veux.","","","","");

			AddRow("storyJimCH05_jim_001","I was a cook before Madame Rosa was hired!","J'ai été cuisto avant que madame Rosa ne soit engagée!","","","","");
			AddRow("storyJimCH05_jim_002","And yes, I was the one who took care of all that!","Et oui, c'est moi qui m'occupait de tout ça!","","","","");
			AddRow("storyJimCH05_jim_003","(imageFake)","(imageFake)","","","","");
			AddRow("storyJimCH05_rosa_001","Yes, even food poisoning!","Oui, jusqu'à l'intoxication alimentaire !","","","","");
			AddRow("storyJimCH05_rosa_002","(Real image)","(imageReelle)","","","","");
			AddRow("storyJimCH05_jim_004","Huh. But no, I...","Hein. Mais non je...","","","","");

			AddRow("canteenRosaCH05_rosa_001","You're so skinny, this lunchtime you'll have a double ration of lentil potatoes!","Tu es si maigre que ce midi tu auras une double ration de pommes de terre aux lentilles !","","","","");
			AddRow("canteenRosaCH05_rosa_002","And don't let Odd eat your share!","Et ne laisses pas Odd manger ta part hein !","","","","");
			AddRow("canteenRosaCH05_rosa_003","Otherwise the nurse will accuse me of malnourishing you again!","Sinon l’infirmière va encore m'accuser de mal te nourrir !","","","","");

			AddRow("cliffhanger7_jim_001","So Belpois!","Alors Belpois !","","","","");
			AddRow("cliffhanger7_jim_002","I only have to be gone for a few days for you to start sneaking out?","Il suffit que je m'absente quelques jours pour que tu te mettes à faire le mur ?","","","","");
			AddRow("cliffhanger7_jeremie_001","I...I was just going to have a drink, sir!","J..J'allais juste boire un coup m'sieur !","","","","");
			AddRow("cliffhanger7_jim_003","Without being in your pajamas? And when I came by ten minutes ago and you weren't in your room either!","Sans être en pyjama ? Et alors que je suis passé y'a dix minutes et que t'étais pas dans ta chambre non plus !","","","","");
			AddRow("cliffhanger7_jim_004","Not only do you take me for a trout, but a smoked trout at that!","Non seulement tu me prends pour une truite, mais une truite fumée en plus !","","","","");
			AddRow("cliffhanger7_jim_005","And you know the worst thing about this Belpois story?","Et tu sais le pire dans cette histoire Belpois ?","","","","");
			AddRow("cliffhanger7_jim_006","That's exactly what I was looking for.\nYou're expected.","C'est que justement je te cherchais.\nT'es attendu.","","","","");
			AddRow("cliffhanger7_jim_007","As for me, you were in a real mess.","Autant avec moi, t'étais dans de beaux draps.","","","","");
			AddRow("cliffhanger7_jeremie_002","Who are we talking about here?","De... De qui on parle là ?","","","","");
			// This is the last row the constructor adds, so it sits at index Rows.Count - 1. Any
			// row added later through AddRow is placed after it.
			AddRow("cliffhanger7_jim_008","...As for them, you're in a real mess.","...Autant avec eux, t'es dans un sacré foutoir.","","","","");
		}


		/// <summary>
		/// Looks up in_RowString with two linear passes over rowIDs: Contains checks that the ID is
		/// present, then IndexOf gives the position used to index Rows. On a match it returns the
		/// first Row stored under that ID. On no match it logs through UnityEngine.Debug.LogError
		/// and returns null, so callers must check for null. A null argument also counts as no
		/// match unless a null ID was added.
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			Row row = null;
			// List.Contains uses string equality, so case and whitespace must match the stored ID
			// exactly. For example, "CC_jim_001" does not match "cc_jim_001".
			if (!rowIDs.Contains(in_RowString))
			{
				// The message quotes the requested ID. A null ID shows as nothing between the
				// quotes, because string concatenation treats null as empty.
				UnityEngine.Debug.LogError("\"" + in_RowString + "\" is not a member of the \"ChLost\" IDs enumeration.");
				return row;
			}
			// This is only correct while Rows and rowIDs are parallel. With the constructor's
			// data, "ca-congrats_sergei_002" gives IndexOf 2 and returns Rows[2]. If Rows were
			// shorter than rowIDs at that index, the List indexer would throw
			// ArgumentOutOfRangeException.
			row = Rows[rowIDs.IndexOf(in_RowString)];
			return row;
		}

		/// <summary>
		/// Appends the ID to rowIDs and a Row built from the same ID and the six texts to Rows,
		/// passing the texts in the order en, fr, it, es, pl, pt. Adding one entry to each list
		/// keeps their counts equal. There is no check for duplicate or null IDs, so a repeated ID
		/// is stored again, but GetRow keeps returning the earlier row.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			// The ID and the Row must be added together, one to each list, for GetRow's index
			// mapping to hold. Adding to only one list shifts every later lookup.
			rowIDs.Add(ID);
			Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

		/// <summary>
		/// Empties both lists together, leaving them parallel at length zero. Because the instance
		/// is shared, this removes the rows for every caller of Instance. Afterwards GetRow logs an
		/// error and returns null for every ID until rows are added again, because the constructor
		/// does not run a second time.
		/// </summary>
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}

		/// <summary>
		/// Returns the single ChLost held by NestedDB. Its private constructor runs once, inside
		/// the runtime's type initialization, which happens at most once even with concurrent
		/// callers. Every caller therefore sees the same fully built table.
		/// </summary>
		public static ChLost Instance
		{
			get
			{
				return NestedDB.instance;
			}
		}

		/// <summary>
		/// Holder class whose static field is set by the runtime's type initializer. No static
		/// constructor is declared, so the runtime may create the instance at any point up to the
		/// first access of instance, not exactly at that access.
		/// </summary>
		private class NestedDB
		{
			/// <summary>
			/// readonly, so the reference cannot be replaced after initialization, but the lists
			/// inside the instance can still be changed through AddRow, ClearRows and the public
			/// fields.
			/// </summary>
			internal static readonly ChLost instance = new ChLost();
		}
	}
}
