/*
 * Holds a fixed, in-memory table of dialogue strings, one entry per string ID with six text
 * columns, built once and shared through a single process-wide instance. The private constructor
 * fills two parallel lists by calling AddRow once per line, so the position of an ID in the ID
 * list is the position of its Row in Rows. Callers reach the table only through Instance and look
 * lines up with GetRow, which searches the ID list and uses the found position to index Rows.
 * AddRow and ClearRows can still change the shared table afterward, and every user of Instance
 * sees those changes.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
	/// <summary>
	/// Sealed, with a private constructor and a nested holder class, so the object created by
	/// NestedDB is the only Ch00 that ordinary code can obtain.
	/// </summary>
	public sealed class Ch00 : DB
	{
		/// <summary>
		/// Wraps _rowIDs with no extra logic. The setter swaps in a new list without touching Rows,
		/// so any assigned list must hold the IDs in the same order as Rows. Otherwise GetRow
		/// returns the wrong Row, or throws when IndexOf yields a position past the end of Rows.
		/// </summary>
		public List<string> rowIDs { get { return _rowIDs; } set
			{
		  _rowIDs = value;
			}}
		/// <summary>
		/// Row objects in insertion order, where Rows[i] belongs to the ID at rowIDs[i]. The list
		/// is public, so code that edits it directly must edit the ID list the same way to keep the
		/// two aligned.
		/// </summary>
		public List<Row> Rows = new List<Row>();
		/// <summary>
		/// Backing list for rowIDs, and also public. Field initializers run before the constructor
		/// body, so both lists already exist when the constructor's AddRow calls start appending.
		/// </summary>
		public List<string> _rowIDs = new List<string>();

		/// <summary>
		/// Runs exactly once, when NestedDB builds its instance. The order of these calls fixes
		/// each row's index: the first ID gets index 0, the second index 1, and so on. Neither this
		/// constructor nor AddRow checks IDs for repeats.
		/// </summary>
		private Ch00()
		{
AddRow("hurry_suzanne_001","Aelita! How are you?","Aelita ! Ça va ?","Aelita! Come stai?","¡Aelita! ¿Qué tal te va?","Aelita! Co u ciebie słychać?","");
AddRow("hurry_aelita_001","Oh. Good evening Suzanne.","Oh. Bonsoir Suzanne.","Oh. Buonasera, Suzanne.","Oh. Buenas tardes, Suzanne.","O. Dobry wieczór Suzanne.","");
AddRow("hurry_suzanne_002","You seem to be in a hurry.\nDo you have a rehearsal with your band?","Tu as l'air pressée.\nTu as une répétition avec ton groupe ?","Sembra che tu sia di fretta.\nHai una prova con la tua band?","Parece que tienes prisa.\n¿Tienes ensayo con tu banda?","Chyba gdzieś się\u00A0spieszysz.\nMasz próbę ze swoim zespołem?","");
AddRow("hurry_aelita_002","Yes, exactly, sorry.\nI have to go!","Heu oui, exactement, désolée.\n'Faut que je me dépêche !","Sì, esatto, scusami.\nDevo andare!","Sí, exacto, lo siento.\n¡He de darme prisa!","Tak, dokładnie, przepraszam.\nMuszę lecieć!","");
AddRow("hurry_suzanne_003","Have a nice evening.","Passe une bonne soirée.","Passa una buona serata.","Que pases buena tarde.","Miłego wieczoru.","");

// Blank lines separate groups of IDs that share a prefix. The grouping is only layout, since
// GetRow matches the whole ID string exactly and treats any prefix as plain text.
AddRow("hurryTlk_suzanne_001","Ah... The latecomer!","Ah... Le retardataire !","Ah... Più in ritardo che mai!","Ah... ¡El más tardón!","Ah... Nareszcie!","");
AddRow("hurryTlk_suzanne_002","Remember I was supposed to make you study\nfor the contest today?","Tu te rappelles que je devais te faire réviser\npour le concours aujourd'hui ?","Ti ricordi che avrei dovuto farti studiare\nper il concorso, oggi?","¿Te acuerdas que debía hacerte estudiar\npara el concurso hoy?","Pamiętasz, że miałam cię pilnować,\nżebyś przygotowywał się\u00A0dzisiaj do konkursu?","");
AddRow("hurryTlk_jeremie_001","It's just that I have another commitment...\nCan we postpone it to later tonight?","C'est que j'ai un empêchement...\nOn peut décaler ça plutôt ce soir ?","Ecco, ho avuto un imprevisto...\nPossiamo posticiparlo a 'sta notte?","Es que, tengo un imprevisto...\n¿Podemos posponerlo para esta noche?","Może być z tym problem...\nMożemy to przełożyć na dzisiejszy wieczór?","");
AddRow("hurryTlk_suzanne_003","Okay, without fail.\nYou won't forget?","D'accord, sans faute hein ?\nTu n'oublieras pas ?","D'accordo, ma non ti dimenticherai, vero?\nMe lo prometti?","De acuerdo, sin falta, ¿eh?\n¿No te olvidarás?","W porządku, tym razem nie zapomnisz?\nObiecujesz?","");
AddRow("hurryTlk_jeremie_002","I promise!","Promis !","Hai la mia parola!","¡Te lo prometo!","Obiecuję!","");

// Some rows spell the same proper noun differently from one column to the next. Each string is
// stored independently, so changing one column never updates another.
AddRow("reassure_franz_001","So Kiwi... Do you feel ready to eliminate Xana\nonce and for all?","Alors Kiwi... Tu te sens prêt pour éliminer Xana\nune bonne fois pour toutes ?","Allora Kiwi... Ti senti pronto per eliminare Xana\nuna volta per tutte?","Así que Kiwi... ¿Crees que estás listo para eliminar a X.A.N.A. de una vez por todas?","To co Kiwi... Gotowy na pozbycie się Xany\nraz na zawsze?","");
AddRow("reassure_kiwi_001","Wif?","Waf ?","Woof?","¿Guau?","Hau?","");
AddRow("reassure_franz_002","Of course I have doubts! But...\nan update of the supercomputer's circuits,\nand nothing will resist it!","Bien sûr que j'ai des doutes ! Mais...\nune mise à jour des circuits du supercalculateur,\net rien ne lui résistera !","Ma certo che ne ho, di dubbi. Ma...\nUn aggiornamento dei circuiti del supercomputer\ne nulla potrà resistergli!","¡Claro que tengo dudas! Pero...\n¡Una actualización de los circuitos del superordenador\ny nada se le resistirá!","Oczywiście, że mam wątpliwości! Ale...\nwystarczy aktualizacja obwodów superkomputera,\ni nic nie będzie w stanie nas powstrzymać!","");
AddRow("reassure_kiwi_002","... Wuf!","... Wuf !","...Woof!","... ¡Guau!","...Hau!","");
AddRow("reassure_franz_003","Yes! That's the spirit!\nGood dog!","C'est l'enthousiasme que je voulais entendre !\nBon chien !","Sì! Questo è lo spirito giusto! Bravo cagnolino!","¡Sí! ¡Ese es el espíritu!\n¡Buen perro!","Tak jest! O to chodzi!\nDobry piesek!","");

AddRow("arrivalShore_aelita_001","[PlayerName], hurry up!","[PlayerName], dépêche-toi !","[PlayerName], sbrigati!","¡[PlayerName], date prisa!","[PlayerName], pospiesz się!","");
AddRow("arrivalShore_jeremie_001","I'm here!","Je suis là !","Sono qui!","¡Ya estoy aquí!","Jestem tutaj!","");
AddRow("worriedAe_aelita_001","I'm worried, William's not answering.\nUsually he's the first to react.","Je suis inquiète, William ne répond pas.\nD'habitude, c'est le plus rapide à réagir.","Sono preoccupata, William non risponde.\nDi solito è lui il più veloce a rispondere.","Estoy preocupada. William no contesta.\nNormalmente es el más rápido en reaccionar.","Martwię się, William nie odbiera.\nZazwyczaj zgłasza się\u00A0jako pierwszy.","");
AddRow("aeCheckState_aelita_001","The... the tower... I need to take care of it...","La... La tour... Je dois m'en occuper...","La... la torre... devo andare a disattivarla...","La... la torre... me tengo que encargar de ella...","W... Wieża... Muszę się\u00A0nią\u00A0zająć...","");
AddRow("aeCheckState_jeremie_001","Don’t move, Franz deactivated it.\nThe threat is over...","Ne bouge pas, Franz l'a désactivée.\nLe danger a disparu...","Non muoverti, Franz l'ha disattivata.\nPericolo scampato...","No te muevas, Franz la ha desactivado.\nEl peligro ha desaparecido...","Nie ruszaj się, Franz ją zdezaktywował.\nNiebezpieczeństwo minęło...","");

// The _question_ entries sit beside the lines that follow them, but nothing here links them. Each
// one is an independent row, found only by its own ID.
AddRow("fqwillState_question_jeremie","Is William okay?","William va bien ?","Come sta William?","¿William está bien?","Czy z Williamem wszystko w porządku?","");
AddRow("fqwillState_ulrich_001","...I thought Lyoko was the worst thing that ever happened to him.","Pas vraiment.\nOn en a vu des attaques, mais celle-ci c'est un autre niveau.","...Credevo che Lyoko fosse la cosa peggiore che gli fosse mai accaduta.","En realidad no...\nCreí que Lyoko era lo peor que le había pasado nunca, pero esto está a otro nivel.","...Myślałem, że Lyoko to najgorsze,\nco mogło mu się przydarzyć.","");
AddRow("fqwillState_ulrich_002","Where's Aelita?\nWasn't she coming with you?","Où est Aelita ?\nElle ne devait pas venir avec toi ?","Dov'è Aelita?\nNon era con te?","¿Dónde está Aelita?\n¿No venía contigo?","Gdzie jest Aelita?\nNie szła tu z tobą?","");
AddRow("fqwillState_jeremie_001","She is badly hurt,\nI have to go launch the return to the past.","Elle est salement blessée,\nje dois aller lancer le retour vers le passé.","È ferita gravemente,\ndevo correre a lanciare un ritorno al passato.","Está muy herida,\ntengo que activar la vuelta al pasado.","Jest ciężko ranna,\nmuszę aktywować powrót do przeszłości.","");

AddRow("fqwhatHappened_question_jeremie","What happened?","Que s'est-il passé ?","Cos'è successo?","¿Qué ha pasado?","Co się\u00A0stało?","");
AddRow("fqwhatHappened_ulrich_001","We were devirtualized in less than a minute. And if things weren't bad enough,\nmonsters appeared on Earth!","On a été dévirtualisés en moins d'une minute. \nEt Xana s'est acharné en faisant apparaître\ndes monstres sur Terre.","Siamo stati devirtualizzati in meno di un minuto. E come se le cose non fossero già abbastanza gravi, i mostri hanno iniziato ad apparire sulla Terra!","Nos hemos desvirtualizado en menos de un minuto. Y por si eso fuera poco, han aparecido monstruos en La Tierra.","Zostaliśmy zdewirtualizowani w mniej niż minutę.\nI żeby było jeszcze gorzej, na ziemi pojawiły się\u00A0potwory.","");
AddRow("fqwhatHappened_ulrich_002","XANA seems to have found a way to bring them here,\nwithout even using the scanners...","Xana semble avoir trouvé un moyen de les amener ici,\nsans même utiliser les scanners...","Sembra che Xana abbia trovato un modo per portarli qua, senza dover usare gli scanner...","X.A.N.A. parece haber encontrado una forma de traerlos incluso sin los escáneres...","Xana chyba znalazł sposób na przeniesienie ich tutaj,\nnawet bez użycia skanerów...","");

AddRow("fqYstate_question_jeremie","Where’s Yumi?","Où est Yumi ?","Dov'è Yumi?","¿Dónde está Yumi?","Gdzie jest Yumi?","");
AddRow("fqYstate_ulrich_001","As far as I know,\nstill virtualized on Lyoko.","Pour autant que je le sache,\nelle est toujours virtualisée sur Lyoko.","Che io sappia,\nè ancora virtualizzata su Lyoko.","Por lo que yo sé,\naún virtualizada en Lyoko.","Z tego co wiem,\ndalej jest zwirtualizowana w Lyoko.","");
AddRow("fqYstate_ulrich_002","She was helping Franz and his mantas deactivate the tower.","Elle aidait Franz et ses mantas à désactiver la tour.","Stava cercando di aiutare Franz e le sue mante a disattivare la torre.","Estaba ayudando a Franz y sus mantas a desactivar la torre.","Pomagała Franzowi i jego mantom w zdezaktywowaniu wieży.","");
AddRow("fqYstate_ulrich_003","I hope she’s okay...","J'espère qu'elle va bien...","Spero che stia bene...","Espero que esté bien...","Mam nadzieję, że wszystko z nią w porządku...","");

AddRow("fqOstate_question_jeremie","Is Odd okay?","Est-ce que Odd va bien ?","Come sta Odd?","¿Odd está bien?","Czy z Oddem wszystko w porządku?","");
AddRow("fqOstate_ulrich_001","I don't know.","Je ne sais pas.","Non lo so.","No lo sé.","Nie mam pojęcia.","");
AddRow("fqOstate_ulrich_002","He's trying to find Kiwi, who escaped\ninto the air ducts.","Il essaie de retrouver Kiwi qui s'est échappé\ndans les conduits de ventilation.","Kiwi è scappato nei condotti e Odd non ha mai smesso di cercarlo.","Ha estado intentando buscar a Kiwi, que se escapó por los conductos de ventilación.","Próbował znaleźć Kiwiego,\nuciekł przez wentylację.","");
AddRow("fqOstate_ulrich_003","He was spooked by the monsters.","Les monstres lui ont foutu une sacrée trouille.","I mostri lo hanno spaventato a morte.","El monstruo le ha dado un susto de muerte.","Te potwory przeraziły go na śmierć.","");

// Text in parentheses is stored as literal characters like any other text. This class gives it no
// special meaning.
AddRow("fqThanks_question_jeremie","(Leave)","(Partir)","(Allontanati)","(Irse)","(Odejdź)","");
AddRow("fqThanks_jeremie_001","Thanks","Merci","Grazie","Gracias.","Dzięki","");

AddRow("dogKo_odd_001","The Kolossus appeared for a second,\nhe destroyed the walls and...","Le Kolosse est apparu pendant un instant,\nil a détruit le mur et...","Il Kolosso è apparso per un secondo, ha distrutto la parete e...","El Koloso apareció un momento, destruyó las paredes y...","Kolos pojawił się\u00A0dosłownie na sekundę,\nzniszczył wszystkie ściany i...","");
AddRow("dogKo_odd_002","And then Kiwi tried to... he...","Et puis Kiwi a essayé de... Il...","E poi Kiwi ha cercato di... Lui...","Y Kiwi intentó... Él...","Wtedy Kiwi próbował... On...","");
AddRow("dogKo_odd_003","Do something, [PlayerName]. Please...","Fais quelque chose [PlayerName]. Je t'en prie.","Fa' qualcosa, [PlayerName]. Ti scongiuro...","Haz algo [PlayerName]. Por favor...","Zrób coś, [PlayerName]. Proszę...","");

AddRow("angryMan_franz_001","Where's Anthea... Where's my wife?!","Où est Anthéa... Où est ma femme ?!","Dov'è Anthea... Dov'è mia moglie?!","¿Dónde está Anthea? ¡¿Dónde está mi mujer?!","Gdzie jest Anthea... Gdzie jest moja żona?!","");
AddRow("angryMan_franz_002","What did you do to her?!","Qu'est-ce que tu lui as fait ?","Che cosa gli hai fatto?!","¡¿Qué le has hecho?!","Co jej zrobiliście?!","");
AddRow("angryMan_franz_003","Ugh. My head...","Aouch. Ma tête...","Argh. La mia testa...","Aaahhh... Mi cabeza...","Ała. Moja głowa...","");

AddRow("aSolution_franz_001","...Sorry [PlayerName].","... Désolé [PlayerName].","...Mi dispiace [PlayerName].","...Lo siento [PlayerName].","...przepraszam [PlayerName].","");
AddRow("aSolution_jeremie_001","Franz...\nHow has XANA managed to do... all this?","Franz...\nComment Xana a-t-il pu faire... tout ça ?","Franz...\nCome ha potuto Xana... fare tutto questo?","Franz...\n¿Cómo ha podido X.A.N.A. hacer... todo esto?","Franz...\nW jaki sposób XANA zrobił... to wszystko?","");
AddRow("aSolution_franz_002","He studied you, he saw the way you attacked his factories.","Il t'a étudié, il a vu ta manière de t'attaquer à ses usines.","Ti ha studiato, ha visto il modo in cui attaccavate tutte le sue fabbriche.","Te ha estudiado. Ha visto la forma con la que atacas a sus fábricas.","Obserwował cię, widział, w jaki sposób atakujesz jego fabryki.","");
AddRow("aSolution_franz_003","Give him time, and he'll be able to do anything...","Laisse-lui du temps, et il peut tout faire...","Dagli un po' di tempo e sarà in grado di fare qualsiasi cosa...","Dale tiempo y podrá hacer cualquier cosa...","Daj mu czas, a będzie w stanie zrobić wszystko...","");
AddRow("aSolution_jeremie_002","Maybe if I shutdown the supercomputer...","Si je coupe le supercalculateur, peut-être que...","Forse se spegnessi il supercomputer...","Si apago el superordenador puede que...","Może gdybym wyłączył superkomputer...","");
AddRow("aSolution_franz_004","You still think you can fix everything, eh?","Tu penses toujours pouvoir tout arranger, hein ?","Pensi ancora di essere in grado di riparare tutto, eh?","¿Aún crees que puedes arreglarlo todo, eh?","Nadal myślisz, że możesz wszystko naprawić, co?","");
AddRow("aSolution_franz_005","That's why, years ago,\nI finally told you to stop.","C'est justement pour ça qu'il y a des années,\nj'avais fini par te dire d'arrêter.","È per questo che, anni fa, ti avevo detto di fermarti.","Por eso es por lo que, años atrás, acabé por pedirte que parases.","Właśnie dlatego, lata temu,\npowiedziałem ci, żebyś w końcu przestał.","");
AddRow("aSolution_jeremie_003","Well, I didn't,\nand I managed to defeat his robot army. Didn't I?","Eh bien, je ne l'ai pas fait,\net j'ai réussi à vaincre son armée de robots. N'est-ce pas ?","Beh, non lo avrò fatto,\nma sono riuscito a sconfiggere il suo esercito di robot.\nNon è così?","Bueno, no lo hice,\ny conseguí derrotar a su armada de robots. ¿O no?","No cóż, nie przestałem.\nI udało mi się\u00A0pokonać jego armię\u00A0robotów, prawda?","");
AddRow("aSolution_franz_006","Yes... yes you did.\nAnti-Xana Mark 8 was remarkable.","Oui... oui tu l'as fait.\nL'Anti-Xana Mark 8 était remarquable.","Sì... sì, ci sei riuscito. \nL'Anti-Mark 8 è stato straordinario.","Sí... sí, lo hiciste.\nEl Anti-X.A.N.A. Mark 8 fue extraordinario.","Tak... tak, to prawda.\nProgram Anty-Xanowy Mark 8 był niesamowity.","");
AddRow("aSolution_franz_007","However, even with that, XANA has evolved too much.\nMy mantas could do nothing.","Mais malgré ça, Xana a trop évolué.\nMes mantas n'ont rien pu faire.","Tuttavia, nonostante questo, Xana si è evoluto in maniera sproporzionata. Le mie mante non hanno potuto fare niente.","Sin embargo, aún con eso, X.A.N.A. ha evolucionado demasiado. Mis mantas no pudieron hacer nada.","Niestety, mimo podjętych działań, Xana za bardzo się rozwinął. Moje manty nie były w stanie nic zrobić.","");
AddRow("aSolution_franz_008","Use the CD...","Utilise le CD...","Usa il CD...","Utiliza el CD...","Użyj płyty CD...","");
AddRow("aSolution_jeremie_004","No... No! Surely I can use the normal\nreturn to the past.","Non... Non ! Je dois sûrement pouvoir utiliser\nle retour dans le passé normal.","No... No! Potrei usare il ritorno al passato normale.","No... ¡No! Estoy seguro de que puedo utilizar la Vuelta al Pasado normal.","Nie... Nie! Na pewno mogę użyć zwykłego powrotu do przeszłości.","");
AddRow("aSolution_franz_009","You know it wouldn't work.","Tu sais qu'il ne fonctionnerait pas.","Sai bene che non funzionerebbe.","Sabes que no va a funcionar.","Dobrze wiesz, że to nie zadziała.","");
AddRow("aSolution_franz_010","I should have launched this version of the program a long time ago.","J'aurais dû lancer cette version du programme il y a longtemps.","Avrei dovuto lanciare questa versione del ritorno al passato molto tempo fa.","Debería haber lanzado esta versión del programa hace mucho tiempo.","Już dawno temu powinienem był\nuruchomić tę\u00A0wersję\u00A0programu.","");
AddRow("aSolution_franz_011","...This is the only thing we can do.","... C'est la seule chose à faire.","...Questa è l'unica possibilità che ci è rimasta.","...Es la única opción que nos queda.","...To jedyny możliwy sposób.","");

// A string made only of the [PlayerName] token plus punctuation is still a full entry. The token
// is part of the stored text in each column.
AddRow("lastConv_yumi_001","[PlayerName]!","[PlayerName] !","[PlayerName]!","¡[PlayerName]!","[PlayerName]!","");
AddRow("lastConv_jeremie_001","Yumi?\nIs that you?","Yumi ?\nEst-ce que c'est toi ?","Yumi?\nSei tu?","¿Yumi?\n¿Eres tú?","Yumi?\nCzy to ty?","");
AddRow("lastConv_yumi_002","The elevator was damaged by some kind of earthquake.\nI'm stuck!","L'ascenseur a été endommagé par une sorte\nde tremblement de terre. Je suis coincée !","L'ascensore si è rotto a causa di un qualche tipo\ndi terremoto. Sono bloccata!","El ascensor quedó dañado por\nun terremoto o algo así. ¡Estoy atrapada!","Winda została uszkodzona przez trzęsienie ziemi.\nUtknęłam!","");
AddRow("lastConv_yumi_003","How are the others?","Comment vont les autres ?","Come stanno gli altri?","¿Cómo están los otros?","Co z resztą?","");
AddRow("lastConv_jeremie_002","Not good at all. It's catastrophic.\nAnd the towers are still activated.","Pas bien du tout. C'est catastrophique.\nEt les tours sont toujours activées.","Non bene affatto. È una catastrofe.\nE le torri sono ancora attive.","Nada bien. Es catastrófico.\nY las torres aún están activadas.","Szczerze mówiąc, nie jest dobrze. To jakaś katastrofa.\nA wieże dalej są aktywne.","");
AddRow("lastConv_jeremie_003","Yumi, I... I've launched the return to the past...","Yumi, j'ai... J'ai lancé le retour vers le passé...","Yumi, io... ho lanciato il ritorno al passato...","Yumi, he... he lanzado la Vuelta al Pasado...","Yumi, ja... Ja uruchomiłem powrót do przeszłości...","");
AddRow("lastConv_yumi_004","Launched it? But, XANA can hack it with the activated tow...","Mais... si tu l'as activé alors que l'attaque est encore en cours, Xana peux le pirater...","Lo hai lanciato? Ma Xana potrebbe assumerne il controllo con le torri atti-","¿La has lanzado? Pero X.A.N.A. puede hackearla con las torres activ...","Uruchomiłeś go? Ale przecież, jeżeli wieże są aktywne, to Xana może go zhakowa...","");
AddRow("lastConv_yumi_005","Oh! You mean the other return to the past...\nI understood it was different, but not to that extent.","Oh ! Tu parles de l'autre retour vers le passé...\nJ'avais compris qu'il était différent, mais pas à ce point.","Ah! Ti riferisci all'\"altro\" ritorno al passato...\nAvevo capito fosse diverso, ma non fino a questo punto.","¡Oh! Te refieres a la \"otra\" Vuelta al Pasado...\nSabía que era diferente, pero no hasta tal punto.","Oh! Masz na myśli ten drugi powrót do przeszłości...\nWiedziałam, że masz w zanadrzu plan B, ale nie sądziłam, że będziemy musieli go kiedykolwiek użyć.","");
AddRow("lastConv_yumi_006","So... the situation is that bad.\nXANA has beaten us for good this time...","Donc... la situation est si mauvaise que ça.\nXana nous a battus pour de bon cette fois-ci...","Dunque... la situazione è disperata.\nQuesta volta Xana ci ha battuti, definitivamente...","Así que... la situación está así de mal.\nX.A.N.A. nos ha ganado a base de bien esta vez.","Więc... sytuacja jest aż tak poważna.\nTym razem Xana naprawdę\u00A0dał nam w kość...","");
AddRow("lastConv_yumi_007","We'll be back to when it all started.\nWhen was it?... 2001?... 2003?","On va revenir à quand tout a commencé.\nC'était quand ? ... 2001 ? ... 2003 ?","Torneremo indietro quando tutto è incominciato.\nQuand'era?... 2001?... 2003?","Volveremos a cuando todo empezó.\n¿Cuándo fue?... ¿2001?... ¿2003?","Czyli wrócimy do momentu, w którym to wszystko się\u00A0zaczęło.\nKiedy to było?... 2001?... 2003?","");
AddRow("lastConv_jeremie_004","That seems so far away...","Ça semble si loin...","Sembra una vita fa...","Parece tan lejano...","Wydaje się\u00A0to być tak dawno temu...","");
// Rows whose text is a bare ellipsis in every column are still distinct entries, each reachable by
// its own ID.
AddRow("lastConv_yumi_008","...","...","...","...","...","");
AddRow("lastConv_yumi_009","Do you remember the first time\nI invited you home?","Tu te souviens de la première fois où\nje t'ai invité à la maison ?","Ti ricordi la prima volta che ti ho invitato a casa?","¿Te acuerdas de la primera vez que te invité a casa?","Pamiętasz, jak pierwszy raz\nzaprosiłam was do domu?","");
AddRow("lastConv_jeremie_005","Yeah. Ulrich and Odd were late.\nWe ended up confiding in each other for a long time.","Ouais. Ulrich et Odd étaient en retard.\nOn a fini par se confier l'un à l'autre pendant un bon moment.","Sì. Ulrich e Odd erano in ritardo. Alla fine avevamo incominciato a confidarci l'uno con l'altra per un bel po'...","Sí. Ulrich y Odd llegaban tarde. Acabamos contándonos cosas durante un buen rato.","Tak. Ulrich i Odd się spóźniali.\nSkończyło się tak, że przegadaliśmy we dwójkę cały wieczór.","");
AddRow("lastConv_yumi_010","I had the feeling of discovering a new little brother.","J'avais l'impression d'avoir découvert un nouveau petit frère.","Ho avuto l'impressione di scoprire un nuovo fratellino.","Tuve la impresión de haber descubierto un nuevo hermano pequeño.","Czułam się, jakbym poznała drugiego młodszego brata.","");
AddRow("lastConv_jeremie_006","Really? You never told me.","Vraiment ? Tu ne me l'avais jamais dit.","Davvero? Non me lo avevi mai detto.","¿De veras? Nunca me lo dijiste.","Naprawdę? Nigdy mi o tym nie powiedziałaś.","");
AddRow("lastConv_yumi_011","Better late than never.\nIt was good times.","Maintenant c'est fait.\n... C'était le bon temps.","Adesso è arrivato il momento.\nAbbiamo passato dei bei momenti.","Más vale tarde que nunca.\nFueron buenos tiempos.","Lepiej późno, niż wcale.\nTo były dobre czasy.","");
AddRow("lastConv_yumi_012","...","...","...","...","...","");
AddRow("lastConv_yumi_013","It would be nice if we remembered that.","Ce serait bien que l'on se souvienne de ça.","Sarebbe bello se potessimo ricordarlo.","Estaría bien que nos acordásemos de eso.","Byłoby miło gdybyśmy to zapamiętali.","");
AddRow("lastConv_jeremie_007","... If it happens, that would be...","... Oui bien sûr, si ça arrive, ce serait...","... Se così fosse, quello sarebbe...","...Si ocurre, sería...","... gdyby tak się\u00A0stało, to byłaby to...","");
AddRow("lastConv_jeremie_008","... a great gift.","... un beau souvenir.","...un bel regalo.","...un gran regalo.","...piękna pamiątka.","");
AddRow("lastConv_yumi_014","Let's hope.","Espérons.","Speriamo.","Esperemos.","Miejmy nadzieję.","");

// A group may hold a single row. Group size plays no part in storage or lookup.
AddRow("onBlue_franz_001","This time... promise me that things will stay the same.","Cette fois... Promets-moi que les choses resteront les mêmes.","Questa volta... Promettimi che le cose rimarranno così.","Esta vez... prométeme que las cosas se mantendrán igual.","Tym razem... Obiecaj mi, że wszystko pozostanie bez zmian.","");

// From here on, several rows pass the empty string for it, es and pl as well as pt. Those empty
// strings are stored as they are, and GetRow returns such a Row like any other, with no
// substitution from another column.
AddRow("explainBoat_aelita_001","Odd and Yumi were devirtualized, they called William for backup.","Odd et Yumi ont été devirtualisés, ils ont appellé William en renfort.","","","","");
AddRow("explainBoat_jeremie_001","That bad? But your dad already said that it was too dangerous to virtualize him","A ce point ? Mais ton père à déjà dit que c'était trop dangereux de le virtualiser","","","","");
AddRow("explainBoat_aelita_002","Oh no... It's not to virtualize him, it's to defend the factory!","Oh non... C'est pas pour le virtualiser, c'est pour défendre l'usine!","","","","");
AddRow("explainBoat_aelita_003","Xana hacked the scanners and materialized monsters all over the place","Xana a piraté les scanners et a matérialisé des monstres partout.","","","","");
AddRow("explainBoat_aelita_004","Dad managed to block the system, but now Xana teleports them directly to earth","Papa à réussi à bloquer le système, mais maintenant Xana les téléporte directement sur terre","","","","");
AddRow("explainBoat_aelita_005","How can we do that? This is not supposed to be possible on our factory","Comment ? Ce n'est pas sensé être possible sur notre usine.","","","","");

// Both the en and fr strings here end in spaces, which are kept as written. Any trimming is left
// to the code that reads the Row.
AddRow("bayCrash_jeremie_001","Arrh... Hmm.. ","Arrh... Hmm..  Ohh ohh...  aahr","","","","");
AddRow("bayCrash_jeremie_002","Aelita? AELITA! Answer me! Ohh... ","Aelita? AELITA! Réponds moi! Ohh... ","","","","");
}

		/// <summary>
		/// Looks an ID up by exact, case-sensitive string comparison and returns its Row, or
		/// returns null after logging an error when the ID is absent. Example: for the second ID
		/// added in the constructor, Contains finds it, IndexOf returns 1 and the method returns
		/// Rows[1]. On success each call scans the ID list linearly twice, so cost grows with the
		/// number of rows.
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			// Starts as null so the not-found branch can return it directly. Callers must check
			// for null, because an unknown ID produces no exception.
			Row r = null;
			// The membership check guards IndexOf, which would return -1 for an unknown ID and
			// make Rows[-1] throw. A null argument is simply not found unless a null ID was added,
			// and an empty string is looked up like any other value.
			if (!rowIDs.Contains(in_RowString))
			{
				// The message quotes the requested ID and the fixed table name, so the log shows
				// which lookup failed. Debug.LogError records the error in Unity's log but does
				// not stop execution, so the method still returns null.
				Debug.LogError("\"" + in_RowString + "\" is not a member of the \"" + "Ch00" + "\" IDs enumeration.");
				return r;
			}
			// IndexOf returns the first match. If the same ID were added twice, the earlier row
			// would always win and the later one could never be returned.
			r = Rows[rowIDs.IndexOf(in_RowString)];
			return r;
		}

		/// <summary>
		/// Appends one entry by adding the ID and a new Row built from the same ID and the six
		/// strings, which keeps both lists the same length. The method is public and does no
		/// checks, so it accepts null or repeated IDs. A repeated ID is stored but stays hidden
		/// behind the first copy in GetRow.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			// The ID goes in first and the Row second. If constructing the Row throws, the ID has
			// already been added, so the ID list ends up one longer than Rows and every later
			// lookup is off by one.
			rowIDs.Add(ID);
			Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

		/// <summary>
		/// Empties both lists together so they stay aligned. Because the table is a shared
		/// singleton, this affects every caller: each GetRow call then logs an error and returns
		/// null until rows are added again. The constructor will not run a second time, so only
		/// later AddRow calls can refill the table.
		/// </summary>
		public void ClearRows()
		{
			// IDs are cleared before Rows. Nothing runs between the two calls, so no lookup in
			// this method sees the lists at different lengths.
			rowIDs.Clear();
			Rows.Clear();
		}

		/// <summary>
		/// Entry point for the shared table. Every read returns the same object, the one stored by
		/// the NestedDB static initializer.
		/// </summary>
		public static Ch00 Instance
		{
			get
			{
				// Reading this field triggers NestedDB's type initialization if it has not
				// happened yet, and that initialization is what runs the private constructor and
				// fills the table.
				return NestedDB.instance;
			}
		}
		/// <summary>
		/// Holder type whose static field is set by the runtime's type initialization, which
		/// happens no later than the first read of that field. The runtime runs it once and
		/// serializes it across threads, so concurrent first reads of Instance still yield a single
		/// Ch00. The class can call the private constructor because nested types can see their
		/// enclosing type's private members.
		/// </summary>
		private class NestedDB
		{
			/// <summary>
			/// Readonly, so the reference cannot be replaced once set. The lists inside the
			/// instance stay mutable through AddRow, ClearRows, the rowIDs setter and the public
			/// fields.
			/// </summary>
			internal static readonly Ch00 instance = new Ch00();
		}
	}
}
