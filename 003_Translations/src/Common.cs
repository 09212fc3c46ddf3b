/*
 * Holds a fixed table of localized lines, each keyed by a string ID with one text per language in
 * the order English, French, Italian, Spanish, Polish, Portuguese. The private constructor fills
 * two parallel lists, IDs and Row objects, through AddRow. GetRow later finds an ID's position in
 * the first list and reads the Row at that position in the second. The single instance is created
 * when the nested holder class is initialized, which happens no later than the first read of
 * Instance. Because both lists are public and ClearRows empties them, every caller shares the one
 * table and can alter it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
    /// <summary>
    /// Sealed, and its only constructor is private, so the nested holder class is the one place
    /// that can build it.
    /// </summary>
    public sealed class Common : DB
    {
        /// <summary>
        /// Exposes the ID list that GetRow searches. Position i in this list must name the Row at
        /// position i in Rows. The setter replaces only the ID list and leaves Rows as it is, so
        /// any list assigned here has to line up entry for entry with Rows. Otherwise lookups read
        /// the row at a different position or go past the end of Rows.
        /// </summary>
        public List<string> rowIDs
        {
            get { return _rowIDs; }
            set { _rowIDs = value; }
        }

        /// <summary>
        /// Row objects in insertion order, parallel to _rowIDs. Field initializers run before the
        /// constructor body, so this list already exists when the constructor's AddRow calls append
        /// to it.
        /// </summary>
        public List<Row> Rows = new List<Row>();
        /// <summary>
        /// Backing list for rowIDs, also reachable directly as a public field. It relies on the
        /// same initializer ordering: without the initializer, the first AddRow in the constructor
        /// would throw a NullReferenceException.
        /// </summary>
        public List<string> _rowIDs = new List<string>();

        /// <summary>
        /// Builds the whole table in one sequence of AddRow calls, and the call order fixes each
        /// row's index. The n-th call produces index n-1 in both lists, so the first call below
        /// puts its ID at _rowIDs[0] and its Row at Rows[0].
        /// </summary>
        Common()
        {
        // Bracketed tokens such as [PlayerName] are stored exactly as written in every column.
        // Nothing in this class substitutes them, so each language's text carries its own copy of
        // the token.
        AddRow("ulrich_heyJ","Hey [PlayerName]!","Eh [PlayerName] !","Hey [PlayerName]!","¡Hey [PlayerName]!","Hej [PlayerName]!","Ei [PlayerName]!");
        AddRow("odd_yeahquestion","Yes?","Ouais ?","Sì?","¿Sí?","Tak?","Sim?");
        AddRow("odd_coming","I'm coming.","J'arrive.","Sto arrivando.","Voy para allá.","Już\u00A0biegnę.","Estou a ir.");
        AddRow("fqHowAre_question_jeremie","How are you ?","Comment vas-tu ?","Come stai?","¿Cómo estás?","Jak tam u ciebie?","Como estás?");
        AddRow("fqHowAre_aelita_001","Fine.. thank you!","Bien... merci !","Bene... Grazie!","Bien... ¡Gracias!","W porządku... dziękuje!","Bem... obrigada!");
        AddRow("fqWhatShould_question_jeremie","What should I do ?","Qu'est-ce que je devrais faire ?","Cosa dovrei fare?","¿Qué debería hacer?","Co powinienem zrobić?","O que devo fazer?");
        // Embedded \n escapes put a line break inside a single entry, so one row holds a two-line
        // message in each language.
        AddRow("fqWhatShould_aelita_001","Hm you should sleep.\nSleep when you can.","Hmm, tu devrais dormir...\nDors dès que tu le peux.","Ecco, dovresti dormire.\nDormi quando puoi.","Hmmm... Deberías dormir.\nDuerme cuando puedas.","Hmm, powinieneś iść spać.\nŚpij kiedy możesz.","Hmm, tu devias dormir.\nDorme quando puderes.");
        // An empty string is an accepted column value. AddRow stores it unchanged and substitutes
        // no other language, so this row's Portuguese text is empty.
        AddRow("fqch01NamedAe_question_jeremie","So... Is it okay if I call you Aelita?","Donc... C'est bon si je t'appelle Aelita ?","Allora... Va bene se ti chiamassi Aelita?","Así que... ¿Te parece bien que te llame Aelita?","Więc... Mogę cię nazywać Aelita?","");
        AddRow("fqch01NamedAe_aelita_001","Of course! It's a beautiful name.","Bien sûr ! C'est un très beau prénom.","Certo! È un bellissimo nome.","¡Por supuesto! Es un nombre muy bonito.","Oczywiście! To piękne imie.","");
        AddRow("fqAnySign_question_jeremie","Any sign of XANA ?","Aucun signe de XANA ?","Nessun segno di XANA?","¿Hay rastro de X.A.N.A.?","Jakieś oznaki XANY?","Algum sinal da XANA?");
        AddRow("fqAnySign_aelita_001","Nothing, I don't hear any pulsations.","Rien, je n'entends aucune pulsation.","Nessuno, non sento pulsazioni...","No, no siento ninguna pulsación.","Nic, nie czułam żadnych pulsacji.","Nada, eu não ouço qualquer pulsação.");
        AddRow("seeYouLater_jeremie","See you later.","À plus tard.","Ci vediamo dopo.","Hasta luego.","Do zobaczenia.","Vemo-nos mais logo.");
        AddRow("imFineae_aelita_001","I'm fine.","Ca va, merci.","Sto bene, grazie.","Estoy bien, gracias.","Wszystko w porządku.","");
        AddRow("imFineyu_yumi_001","It's okay, I'm fine.","C'est bon, je vais bien.","Non preoccuparti, sto bene.","No te apures, estoy bien.","Jest okej, wszystko w porządku.","");
        AddRow("imFinesi_sissi_001","I'm okay.","Je vais bien.","Sono a posto.","Estoy bien.","Wszystko okej.","");
        AddRow("imFineod_odd_001","I'm on fire [PlayerName]!","Je suis au top [PlayerName] !","Sono carico al massimo, [PlayerName]!","¡Estoy en racha [PlayerName]!","Wszystko gra [PlayerName]!","");
        AddRow("imFineul_ulrich_001","I'm okay.","Tranquille.","Normale.","Estoy bien.","Wszystko okej.","");
        AddRow("imFinewi_william_001","I'm okay.","Tranquille.","Bene.","Estoy bien.","Wszystko okej.","");
        AddRow("readyToVirtyu_yumi_001","You can virtualize me whenever you want.","Tu peux me virtualiser dès que tu veux.","Puoi virtualizzarmi quando vuoi.","Puedes virtualizarme cuando quieras.","Jestem gotowa na wirtualizację.","Podes me virtualizar quando quiseres.");
        AddRow("readyToVirtsi_sissi_001","Whenever you want [PlayerName]!","C'est quand tu veux [PlayerName] !","Quando vuoi, [PlayerName]!","¡Cuando quieras [PlayerName]!","Kiedy tylko chcesz, [PlayerName]!","Quando quiseres [PlayerName]!");
        AddRow("readyToVirtae_aelita_001","I'm ready to go back on Lyoko.","Je suis prête à retourner sur Lyoko.","Sono pronta per tornare su Lyoko.","Estoy lista para volver a Lyoko.","Mogę wracać do Lyoko.","Estou pronta para voltar a Lyoko.");
        AddRow("readyToVirtod_odd_001","Whenever you want [PlayerName]!","C'est quand tu veux [PlayerName] !","Quando vuoi, [PlayerName]!","¡Cuando quieras [PlayerName]!","Kiedy tylko chcesz, [PlayerName]!","Quando quiseres [PlayerName]!");
        AddRow("readyToVirtwi_william_001","I'm ready to go to Lyoko.","Je suis prêt à aller sur Lyoko.","Sono pronto per andare a Lyoko.","Estoy listo para ir a Lyoko.","Jestem gotowy na podróż do Lyoko.","Estou pronto para ir para Lyoko.");
        AddRow("readyToVirtul_ulrich_001","I'm ready to be transferred.","Je suis prêt pour le transfert.\n","Sono pronto per il trasferimento.","Estoy listo para la transmisión.","Jestem gotowy na transfer.","Estou pronto para ser transferido.");
        AddRow("getMeOutyu_yumi_001","Hey! You know I'm trapped in here, right?","Hé, je suis coincé là dedans !","Ehi, lo sai che sono bloccata qui dentro, vero?","¡Ey! ¡Estoy atrapada aquí!","Hej, nie mogę się stąd ruszyć!","Ei, estou presa aqui!");
        AddRow("getMeOutsi_sissi_001","Hey! You know I'm trapped in here, right?","Hé, je suis coincé là dedans !","Ehi, lo sai che sono bloccata qui dentro, vero?","¡Ey! ¡Estoy atrapada aquí!","Hej, nie mogę się stąd ruszyć!","Ei, estou presa aqui!");
        AddRow("getMeOutae_aelita_001","[PlayerName], I'm locked up in here!","[PlayerName], je suis enfermé là !","[PlayerName], sono chiusa dentro!","¡[PlayerName], estoy encerrada!","[PlayerName], nie mogę się stąd wydostać!","[PlayerName], estou trancada aqui!");
        AddRow("getMeOutod_odd_001","[PlayerName]! Can you get me out?","[PlayerName] ! Tu peux me faire sortir ?","[PlayerName]! Puoi portarmi fuori di qui?","¡[PlayerName]! ¿Puedes sacarme?","[PlayerName]! Wyciągniesz mnie stąd?","[PlayerName], Consegues-me soltar?");
        AddRow("getMeOutwi_william_001","Help me, I'm trapped in here!","Aide moi, je suis coincé là !","Aiutami, sono bloccato qui!","¡Ayúdame! ¡Estoy atrapado!","Pomóż mi, utknąłem tutaj!","Ajuda-me, estou preso aqui!");
        AddRow("getMeOutul_ulrich_001","Hey, [PlayerName], I'm trapped!","Hé, [PlayerName], je suis coincé !","Ehi, [PlayerName], sono bloccato!","Hey, [PlayerName], ¡estoy atrapado!","Hej, [PlayerName], utknąłem tutaj!","Ei, [PlayerName], estou preso!");
        AddRow("alreadyGoingThereyu_yumi_001","I'm already going there.","Je m'y rends déjà.","Sto già andando lì.","Ya estoy de camino para allá.","Już tam idę.","Já estou a ir para lá.");
        AddRow("alreadyGoingTheresi_sissi_001","I'm already going there.","Je m'y rends déjà.","Sto già andando lì.","Ya estoy de camino para allá.","Już tam idę.","Já estou a ir para lá.");
        AddRow("alreadyGoingThereae_aelita_001","I'm already going there.","Je m'y rends déjà.","Sto già andando lì.","Ya estoy de camino para allá.","Już tam idę.","Já estou a ir para lá.");
        AddRow("alreadyGoingThereod_odd_001","I'm already going there.","Je m'y rends déjà.","Sto già andando lì.","Ya estoy de camino para allá.","Już tam idę.","Já estou a ir para lá.");
        AddRow("alreadyGoingTherewi_william_001","I'm already going there.","Je m'y rends déjà.","Sto già andando lì.","Ya estoy de camino para allá.","Już tam idę.","Já estou a ir para lá.");
        AddRow("alreadyGoingThereul_ulrich_001","I'm already going there.","Je m'y rends déjà.","Sto già andando lì.","Ya estoy de camino para allá.","Już tam idę.","Já estou a ir para lá.");
        AddRow("explodingHead_odd_001","My head is going to explode...","Ma tête va exploser...","La mia testa sta per esplodere...","Mi cabeza va a explotar...","Zaraz wybuchnie mi głowa...","A minha cabeça vai explodir...");
        AddRow("waitSystemPain_jeremie_001","Wait... The system hasn't finished initializing...","Attends... Le système n'a pas terminé de s'initialiser...","Aspetta... Il sistema non si è ancora inizializzato del tutto...","Espera... El sistema aún no ha terminado de inicializarse","Czekaj... System nie zakończył jeszcze inicjalizacji...","Espera... O sistema ainda não terminou de inicializar");
        AddRow("imInScannerRoom","I'm in the scanners room.","Je suis dans la salle des scanners.","Sono in sala scanner.","Estoy en la sala de escáneres.","Jestem w pokoju skanerów.","Estou na sala dos scanners.");
        AddRow("isInScannerRoom","Is in the scanners room","Est dans la salle des scanners.","È in sala scanner.","Está en la sala de escáneres","Jest w pokoju skanerów.","Está na sala dos scanners");
        AddRow("imInFactory","I'm in the factory.","Je suis dans l'usine.","Sono in fabbrica.","Estoy en la fábrica.","Jestem w fabryce.","Estou na fábrica.");
        AddRow("isInFactory","Is in the factory","Est dans l'usine.","È nella fabbrica.","Está en la fábrica","Jest w fabryce","Está na fábrica");
        // The first-person and third-person forms of a message are separate IDs with separate
        // rows. Both carry the [X] token literally.
        AddRow("imHeadingToX","I'm heading to [X].","Je me rends vers [X].","Sono diretto verso [X].","Voy hacia [X].","Zmierzam do [X].","Estou a ir pra [X].");
        AddRow("isHeadingToX","Is heading to [X].","Se rends vers [X].","Sta andando verso [X].","Va hacia [X]","Zmierza do [X].","Está a ir para [X].");
        AddRow("imNotInFactory","I'm not at the factory.","Je ne suis pas à l'usine.","Non sono alla fabbrica.","No estoy en la fábrica","Nie jestem w fabryce.","Não estou na fábrica.");
        AddRow("isOutsideFactory","Is outside the factory.","Est à l'extérieur de l'usine.","È fuori dalla fabbrica.","Está fuera de la fábrica","Jest poza fabryką.","Não está na fábrica.");
        AddRow("imPluggingLaptop","I take care of plugging in the laptop.","Je m'occupe de brancher l'ordinateur portable.","Ci penso io a collegare il portatile.","Yo me encargo de enchufar el portátil.","Zajmę\u00A0się\u00A0podłączeniem laptopa.","Eu trato de ligar o portátil.");
        AddRow("isPluggingLaptop","Taking care of plugging in the laptop.","S'occupe de brancher l'ordinateur portable.","Sta collegando il portatile.","Se está encargando de enchufar el portátil","Zajmuje się podłączaniem laptopa.","A tratar de ligar o portátil.");
        AddRow("meetMeAtFactory","Meet me at the factory!","Rejoins-moi à l'usine!","Incontriamoci alla fabbrica!","¡Os espero en la fábrica!","Spotkamy się w fabryce!","Vemo-nos na fábrica!");
        AddRow("fqTakeLaptop_question_jeremie","Plug my laptop to Kadic's antenna.","Branche mon ordi portable à l'antenne de Kadic.","Collega il mio portatile all'antenna del Kadic.","Enchufar mi portátil a la antena de Kadic.","Podłącz mojego laptopa do anteny w Kadic.","Liga o meu portátil à antena da Kadic.");
        AddRow("fqRetrieveLaptop_question_jeremie","I'll take back my laptop","Je te reprends mon ordi portable","Mi riprendo il mio portatile.","Me quedo con mi portátil","Odbiorę od ciebie mojego laptopa","Vou levar o meu portátil de volta");
        AddRow("fqNevermind_question_jeremie","Nevermind...","Non rien...","Niente...","No importa...","Nieważne...","Deixa estar...");
        AddRow("fqHowDoYouFeel_question_jeremie","How do you feel?","Comment te sens-tu ?","Come ti senti?","¿Cómo te encuentras?","Jak się\u00A0czujesz?","Como te sentes?");
        AddRow("fqGoToScanners_question_jeremie","Go to the scanners","Va aux scanners","Vai agli scanner","Ve a los escáneres.","Idź do skanerów","Vai para os scanners");
        AddRow("fqGoToLab_question_jeremie","Go to the lab","Va au labo","Vai in laboratorio","Ve al laboratorio.","Idź do laboratorium","Vai para o laboratório");
        AddRow("fqINeedRevision_question_jeremie","I need you to review a program...","J'aurais besoin que tu revise un programme...","Ho bisogno che ricontrolli un programma...","Necesito que revises un programa...","Chciałbym cię prosić o przejrzenie jednego programu...","");
        AddRow("fqHowsRevisionGoing_question_jeremie","Is the program review going well?","La révision du programme se passe bien ?","Sta andando bene la revisione del programma?","¿La revisión del programa va bien?","Czy przegląd programu idzie ci dobrze?","");
        AddRow("watchingFootballMatch_none","> You watch the game for a little while.","> Vous regarder le match pendant un petit temps.","> Guardi la partita per un bel po'.","> Miras el partido durante un rato.","> Oglądasz przez chwilę\u00A0mecz.","> Vês a partida durante algum tempo.");
        AddRow("wishMeLuckae_aelita_001","It's going to be fine.","Ça va bien se passer.","Starò bene.","Todo va a salir bien.","Wszystko będzie w porządku.","Vai correr tudo bem");
        AddRow("wishMeLuckod_odd_001","Wish me luck!","Souhaite moi bonne chance !","Augurami buona fortuna!","¡Deséame suerte!","Życz mi szczęścia!","Deseja-me sorte!");
        AddRow("wishMeLuckwi_william_001","It's going to be a blast.","Ça va barder.","Sarà un vero spasso.","Se va a armar.","To będzie totalny odjazd.","Vai ser um máximo.");
        AddRow("wishMeLuckul_ulrich_001","Ready!","Paré!","Pronto!","¡Listo!","Gotowy!","Pronto!");
        AddRow("wishMeLucksi_sissi_001","When you want [PlayerName]!","Quand tu veux [PlayerName] !","Quando vuoi, [PlayerName]!","¡Cuando quieras [PlayerName]!","Kiedy tylko chcesz [PlayerName]!","Estou pronta.");
        AddRow("wishMeLuckyu_yumi_001","I'm ready.","Je suis prête.","Sono pronta.","Estoy lista.","Jestem gotowa.","Estou pronta.");
        // Rows may be filled only partly. Here only the English and French columns hold text, and
        // the other four are empty strings.
        AddRow("fqBuyComicBook","Buy a Comic Book.","Acheter une BD.","","","","");
        AddRow("fqBuyHorseMagazine","Buy a Horse Magazine.","Acheter un magazine sur les chevaux.","","","","");
        AddRow("fqBuySportsMagazine","Buy a Sports Magazine.","Acheter un magazine de sports.","","","","");
        AddRow("fqBuyDieteticMagazine","Buy a Dietetic Magazine.","Acheter un magazine de diététique.","","","","");
        AddRow("fqHereItIsKid","Here it is kid.","Tiens, bonne lecture.","","","","");
        AddRow("fqThanks","Thanks.","Merci.","","","","");
        AddRow("heresProgramToRevise_jeremie_001","Here's the program. It'll need some revisions.","Voici le programme. Il nécessitera quelques révisions.","Ecco il programma. Avrà bisogno di alcune revisioni.","He aquí el programa. Necesitará algunas revisiones.","Tutaj masz program. Potrzebuję, żebyś go przejrzała.","Aqui está o programa. Vai precisar de algumas revisões.");
        AddRow("readyInAFewDays_aelita_001","Yes, it'll be ready in a few days.","Oui, ce sera prêt d'ici quelques jours.","Sì, sarà pronto tra un paio di giorni.","Sí, eso estará listo en unos días.","Tak, będzie gotowy za kilka dni.","");
        AddRow("youcanCountDefault_aelita_001","You can count on me!","Tu peux compter sur moi !","Puoi contare su di me!","¡Puedes contar conmigo!","Możesz na mnie liczyć!","Podes contar comigo!");
        AddRow("youcanCountMarabounta_aelita_001","That program again ? You like playing with danger.","Encore ce programme ? T'aimes jouer avec le danger.","Di nuovo quel programma? Stai giocando con il fuoco.","¿Otra vez ese programa? Estás jugando con fuego.","Znowu ten program? Lubisz igrać z ogniem.","Esse programa de novo? Gostas de brincar com o fogo.");
        AddRow("cantDoItNow_aelita_001","I'm sorry, I'm really not in shape to do it at the moment.","Je suis désolée, mais je ne suis pas en état de le faire en ce moment.","Scusami, non sono proprio in forma per farlo al momento.","Lo siento, no estoy en forma para hacerlo ahora mismo.","Przepraszam, teraz nie mam do tego głowy.","Desculpa, mas de momento não estou em condições de o fazer.");
        AddRow("youcanCountVcom_aelita_001","Roger, I'll take care of it.","Bien reçu, je m'en occupe","Ricevuto. Me ne prenderò cura io.","Recibido. Me encargo de ello.","Przyjęte, zajmę\u00A0się\u00A0tym.","Recebido, eu trato disso.");
        AddRow("defendLabStory_herve_001","If I can help Sissi by defending this place, then I will!","Si je peux aider Sissi en défendant cet endroit, je le ferai !","Se è difendendo questo posto che potrò aiutare Sissi, allora lo farò!","Si puedo ayudar a Sissi defendiendo este lugar, ¡así lo haré!","Jeżeli broniąc tego miejsca mogę pomóc Sissi, to jestem na to gotowy!","Se eu puder ajudar a Sissi defendendo este sítio, eu vou fazê-lo!");
        AddRow("sportsExempRefusal_yolande_001","Last time was was quite recent...","La dernière fois, c'était il y a peu...","L'ultima volta è abbastanza recente...","La última vez ha sido hace bastante poco...","Ostatnio ciągle cię u mnie widuję...","");
        // A token can sit after a line break inside the text, as [DAYMONTH_MEDICALCHECK] does
        // here. The Polish column has no line break but still carries the token, and the
        // Portuguese column is empty.
        AddRow("sportsExempRefusal_yolande_002","You'll have to come back for the medical check-up.\nThe [DAYMONTH_MEDICALCHECK]","Il te faudra revenir lorsque la visite médicale aura lieu.\nLe [DAYMONTH_MEDICALCHECK]","Dovrai tornare di nuovo per un check-up.\nIl giorno [DAYMONTH_MEDICALCHECK]","Tendrás que volver para el chequeo médico.\nEl [DAYMONTH_MEDICALCHECK]","Zapraszam na wizytę kontrolną - [DAYMONTH_MEDICALCHECK].","");
        AddRow("sportsExempOk_yolande_001","Right on time [PlayerName]!","Juste à temps [PlayerName] !","Appena in tempo, [PlayerName]!","¡Justo a tiempo, [PlayerName]!","W samą\u00A0porę\u00A0[PlayerName]!","");
        AddRow("echoesThanks01_milly_001","Thanks for the informations [PlayerName]!","Merci pour ces informations [PlayerName] !","Grazie per le informazioni [PlayerName]!","¡Gracias por esos chivatazos, [PlayerName]!","Dzięki za informacje [PlayerName]!","");
        AddRow("echoesThanks02_milly_001","It'll be the headline story in our next issue!","Ca va faire la une de notre prochain numéro !","Sarà la notizia di copertina del nostro prossimo numero!","¡Va a ser portada en nuestra próxima edición!","To będzie główny temat w naszym następnym wydaniu!","");
        AddRow("echoesThanks03_milly_001","That should do the trick. Thank you!","Ca devrais faire l'affaire. Merci !","Dovrebbe andar bene. Grazie!","Eso debería ser suficiente. ¡Gracias!","Tyle powinno wystarczyć. Dzięki!","");
        AddRow("echoesThanks04_milly_001","Front page, here we come!","Première page, nous voilà !","Prima pagina, arriviamo!","Portada, ¡allá vamos!","To na pewno wyląduje na okładce!","");
        AddRow("echoesThanks05_tamiya_001","That was exactly what I needed.","C'était exactement ce dont j'avais besoin.","Era proprio quello che mi serviva.","Eso es justo lo que necesitaba.","Dokładnie tego potrzebowałam.","");
        AddRow("echoesThanks06_tamiya_001","You've just lit up my next article!","Tu viens d'illuminer mon prochain article.","Hai appena illuminato il mio prossimo articolo!","¡Acabas de iluminar mi siguiente artículo!","No i mam materiał na następny artykuł!","");
        AddRow("echoesThanks07_tamiya_001","You're making my job too easy. Much appreciated!","Tu me facilites trop la tâche. Merci beaucoup !","Mi stai rendendo il lavoro troppo facile. Ti sono riconoscente!","Me estás haciendo el trabajo demasiado fácil. ¡Muchas gracias!","Bardzo ułatwiasz mi pracę. Ogromnie ci dziękuję!","");
        AddRow("waitForHer_odd_001","Go get her, I'll stay here just in case!","Va la chercher, je reste dans le coin au cas où !","Va' a prenderla, resterò qui giusto in caso!","¡Ve a buscarla, te espero aquí por si acaso!","Idź\u00A0po nią, ja tu zostanę\u00A0tak na wszelki wypadek!","");
        AddRow("echoesWaitGeneric_milly_001","Any news on my scoop?","Des nouvelles de mon scoop ?","Qualche novità sul mio scoop?","¿Ya tienes novedades sobre mi exclusiva?","Masz jakieś nowe wieści?","");
        // Text only in the English column. As the last AddRow call, this row gets the highest
        // index in both lists.
        AddRow("default_001","default text for default character","","","","","");
        }

        /// <summary>
        /// Looks up a Row by its exact ID. It first checks membership with Contains, then takes the
        /// position with IndexOf, making two linear scans of the ID list, and uses that position to
        /// index Rows. The comparison is default string equality, which is ordinal and
        /// case-sensitive, so "Default_001" would not match "default_001".
        /// </summary>
        public Row GetRow (string in_RowString)
        {
            // Stays null when the ID is absent, so callers receive null rather than an exception
            // and must check for it.
            Row o_Row = null;

            // An absent ID is logged, not thrown. A null argument also reaches this check:
            // Contains finds it only if a null ID was ever added. Otherwise the logged message
            // shows empty quotes, because concatenating null in C# yields an empty string.
            if (!rowIDs.Contains(in_RowString))
            {
                // Debug.LogError writes to the Unity console, and execution continues to the
                // return below.
                Debug.LogError("\""+in_RowString+"\" is not a member of the \"Common\" IDs enumeration.");
                return o_Row;
            }

            // IndexOf returns the first match. If the same ID were added twice, every lookup would
            // return the row from the earlier call, and the later row could not be reached by ID.
            // The position is valid for Rows only while both lists have been changed together.
            o_Row = Rows [rowIDs.IndexOf (in_RowString)];

            return o_Row;
        }

        /// <summary>
        /// Appends one entry to each list, ID first and Row second, which keeps their positions
        /// equal. It checks for neither duplicates nor nulls. Because it is public, it can also
        /// extend the shared table after construction.
        /// </summary>
        public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
        {
            // The ID goes in before the Row is built. If the Row constructor threw here, this ID
            // would be left without a matching Row, and every later ID would then sit one position
            // off from its Row.
            rowIDs.Add(ID);
            Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
        }

        /// <summary>
        /// Empties both lists together so their lengths stay equal. On the shared instance this
        /// removes every row for all callers. The constructor cannot run again, so only further
        /// AddRow calls refill the table; until then, each GetRow logs an error and returns null.
        /// </summary>
        public void ClearRows()
        {
            rowIDs.Clear();
            Rows.Clear();
        }

        /// <summary>
        /// Global access point. Every read returns the same object, the one held in NestedDB.
        /// </summary>
        public static Common Instance
        {
            get
            {
                // Reading NestedDB.instance makes the runtime initialize NestedDB if it has not
                // done so yet. The runtime runs a type's static initialization once, even when
                // several threads arrive together, so the constructor and its AddRow calls run a
                // single time.
                return NestedDB.instance;
            }
        }

        /// <summary>
        /// Holder for the instance. A nested class may call the enclosing class's private
        /// constructor, which is what lets it create Common. NestedDB declares no static
        /// constructor, so the runtime may initialize it at any point before the field's first use,
        /// but never after.
        /// </summary>
        class NestedDB
        {
            /// <summary>
            /// readonly means the reference is assigned only here. The lists inside the instance
            /// can still be changed through its public members.
            /// </summary>
            static internal readonly Common instance = new Common ();
        }
    }
}
