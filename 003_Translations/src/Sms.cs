/*
 * Holds a fixed table of localized message texts, from one-line replies to multi-line chat
 * threads, keyed by string ID and built once on first use of Instance. The constructor appends 21
 * rows through AddRow, each pairing an ID with six language strings in the order en, fr, it, es,
 * pl, pt. The IDs and the Row objects are kept in two parallel lists, and GetRow maps an ID to its
 * index in the first list and returns the Row at the same index in the second. Bracketed tokens,
 * escape sequences and rich-text tags inside the strings are stored as written, and nothing in
 * this class alters or replaces them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
	/// <summary>
	/// Sealed, and its only constructor is private, so the single instance reached through Instance
	/// is the only one that can exist.
	/// </summary>
	public sealed class Sms : DB
	{
		// Prevent non-singleton constructor use.
		private Sms()
		{
			// The sixth argument, pt, is an empty string in every row of this table. GetRow hands
			// back the Row as stored and does not fall back to another column.
			AddRow("headingToScanners", "I'm heading to the scanners", "Je me rends aux scanners", "Sto andando agli scanner.", "Voy hacia los escáneres", "Idę do skanerów", "");
			AddRow("thanksHereSoon", "Thanks, I'll be there soon", "Merci, je serai bientôt là.", "Grazie, sarò lì a breve.", "Gracias, estaré allí pronto", "Dzięki, Niedługo będę", "");
			AddRow("arriveMinutes", "I will arrive in a few minutes", "J'arrive dans deux minutes", "Arrivo fra pochi minuti.", "Llego en unos minutos", "Będę za kilka minut", "");
			AddRow("holdOnComing", "Hold on I'm coming!", "Tenez bon, j'arrive!", "Aspetta, sto arrivando!", "Aguanta, ¡estoy llegando!", "Czekajcie już idę!", "");
			AddRow("thanksLiberation", "Thanks, that was nice to liberate me.", "Merci, c'était sympa de me tirer de là.", "Grazie, per fortuna mi hai liberato.", "Gracias, ha sido muy amable que me liberases.", "Dzięki, że mnie z tego wyciągnąłeś.", "");
			// The [X] token is kept as literal text in every language column; any replacement must
			// be done by the caller on the string it reads from the returned Row.
			AddRow("thanksName", "Thanks [X]!", "Merci [X] !", "Grazie [X]!", "¡Gracias [X]!", "Dzięki [X]!", "");
			// These four IDs share a prefix and differ only in their suffix. Each is a separate
			// exact key, so a caller has to build the full ID, and the prefix alone is not found.
			AddRow("connectLpAntenna_Odd", "It's okay Einstein, I plugged in your thingy!", "C'est bon Einstein, j'ai branché ton truc !", "Apposto Einstein, il tuo cosino è collegato!", "¡Está bien, Einstein! ¡Ya he enchufado tu cacharro!", "W porządku Einstein, podłączyłem go!", "");
			AddRow("connectLpAntenna_Yumi", "Laptop connected!", "Ordinateur portable branché !", "Portatile collegato!", "¡Portátil conectado!", "Laptop podłączony!", "");
			AddRow("connectLpAntenna_Ulrich", "I think I've plugged in the laptop the right way", "C'est bon, je pense que j'ai bien branché l'ordinateur portable !", "Credo di aver collegato il tuo portatile nel modo giusto.", "Creo que he enchufado el portátil bien.", "Chyba dobrze podłączyłem tego laptopa", "");
			AddRow("connectLpAntenna_Anybody", "I'm plugging the laptop into the antenna...", "Je connecte l'ordinateur portable à l'antenne...", "Sto collegando il portatile all'antenna...", "Voy a enchufar el portátil a la antena...", "Podłączam laptopa do anteny...", "");
			// Only the first language column is filled here. The angle-bracket tags are Unity
			// rich-text markup and take effect only where the text is shown in a component with
			// rich text enabled. The \n escapes produce real line breaks in the stored string.
			AddRow("tchatCH06", "<color=grey><b>[jeremie]\n[CRD] [FOREST] [FOREST_2_CRD]\n[jeremie]\n[CRD] [ICE] [ICE_7_CRD]\n[jeremie]\n[CRD] [MOUNTAIN] [MOUNTAIN_4_CRD]</b></color>\n\n[TODAY]\n\n[jeremie]\n[CRD] [XANATOWER_SECTOR].[XANATOWER_CRD]", "", "", "", "", "");
			// This ID differs from the previous one only by its suffix, and the match is
			// case-sensitive: "tchatCH06warning" is found at index 11, but "tchatCh06warning" is
			// not found, and GetRow logs an error and returns null.
			AddRow("tchatCH06warning", "Don't virtualize in the immediate vicinity of the tower.\nChoose more distant coordinates.", "Ne virtualise pas à proximité directe de la tour.\nChoisis des coordonnées plus éloignées.", "Non virtualizzare nelle immediate vicinanze di una torre.\nScegli delle coordinate più distanti.", "No virtualices en la cercanía inmediata de la torre.\nElige unas coordenadas un poco más alejadas.", "Nie wirtualizuj się w bezpośrednim sąsiedztwie wieży.\nWybierz bardziej odległe koordynaty.", "");
			// In each thread, a bracketed lowercase tag on its own line, followed by \n, comes
			// before that line's message text. All five filled columns keep that layout, so each
			// translation has the same number of tags in the same order.
			AddRow("tchatCh08a", "[gilles]\nFlames just came out of my laptop! Technology is great, but when it doesn't work, what a waste of time...\n[jim]\nI'll handle it!\n[gilles]\nIt reminds me of these lines by Victor Hugo:\nThe years pass, the days flee,\nMan is born, man dies,\nTime carries all away.\n[jim]\n...\nAlright.\nIf you say so.", "[gilles]\nDes flammes sont sorties de mon ordinateur portable! La technologie c'est bien, mais quand ça veut pas, quelle perte de temps...\n[jim]\nJe m'en charge !\n[gilles]\nÇa me rappelle ces vers de Victor Hugo :\nLes ans passent, les jours fuient,\nL'homme naît, l'homme meurt,\nLe temps emporte tout.\n[jim]\n...\nD'accord.\nSi vous le dites.", "[gilles]\nLe fiamme stanno fuoriuscendo dal mio portatile! La tecnologia è fantastica, ma quando non funziona è una perdita di tempo...\n[jim]\nCi penso io!\n[gilles]\nQuesto mi ricorda una frase di Victor Hugo:\nGli anni passano, i giorni volano,\nL'uomo nasce, l'uomo muore,\nIl tempo si prende tutto.\n[jim]\n...\nVa bene.\nSe lo dici tu.", "[gilles]\nHan salido llamas de mi ordenador! La tecnología es genial, pero cuando no funciona, es una pérdida de tiempo...\n[jim]\n¡Yo me encargo!\n[gilles]\nEso me recuerda a unas líneas de Víctor Hugo:\nLos años pasan, los días corren,\nEl hombre nace, el hombre muere,\nEl tiempo se lo lleva todo.\n[jim]\n...\nVale.\nSi tú lo dices.", "[gilles]\nMój laptop właśnie buchnął żywym ogniem! Technologia jest świetna, ale kiedy nie działa jak trzeba, to tylko strata czasu...\n[jim]\nZajmę się tym!\n[gilles]\nPrzypomina mi to słynne słowa Victora Hugo:\nLata mijają, dni uciekają,\nCzłowiek się rodzi, człowiek umiera,\nCzas zabiera wszystko.\n[jim]\n...\nDobrze.\nJeżeli tak mówisz.", "");
			// The escaped \" sequences put literal double quotes into the text. The bracketed
			// uppercase token inside those quotes is stored as written, as in the other rows.
			AddRow("tchatCh08b", "[gilles]\nALERT!!! The password has been changed!!\n[jim]\nIt's fine, I'm the one who changed it.\n[gilles]\nOh? It's not \"kadic1234\" anymore???\n[jim]\nNo, try \"[PASS_TRYO_LIBRARY]\"?\n[gilles]\nYes! That was it! Thank you!!! The students in my private literature class will appreciate it!", "[gilles]\nAlerte !!! Le mot de passe a été changé !!\n[jim]\nTout va bien, c'est moi qui l'ai changé.\n[gilles]\nAh ? Ce n'est plus \"kadic1234\" ???\n[jim]\nNon, essayez \"[PASS_TRYO_LIBRARY]\" ?\n[gilles]\nOui ! C'était ça ! Merci !!! Les élèves de mon cours particulier de littérature apprécieront !", "[gilles]\nATTENZIONE!!! La password è stata cambiata!!\n[jim]\nTranquillo, l'ho cambiata io.\n[gilles]\nOh? Non è più \"kadic1234\"???\n[jim]\nNo, prova \"[PASS_TRYO_LIBRARY]\"?\n[gilles]\nSì! Era proprio quella! Grazie!!! Gli studenti del mio corso privato di letteratura saranno contenti!", "[gilles]\n¡¡¡ALERTA!!! ¡¡La contraseña ha cambiado!!\n[jim]\nNo pasa nada, he sido yo quien la ha cambiado..\n[gilles]\n¿Ah? ¿¿¿Ya no es \"kadic1234\"???\n[jim]\nNo, ¿prueba \"[PASS_TRYO_LIBRARY]\"?\n[gilles]\n¡Sí! ¡Esa es! ¡¡¡Gracias!!! ¡Los alumnos de mi clase privada de literatura lo agradecerán!", "[gilles]\nUWAGA!!! Hasło zostało zmienione!!\n[jim]\nWszystko w porządku, to ja je zmieniłem.\n[gilles]\nOh? Czyli nie jest to już \"kadic1234\"???\n[jim]\nNie, spróbuj \"[PASS_TRYO_LIBRARY]\"?\n[gilles]\nTak! Zadziałało! Dziękuję!!! Moi uczniowie na korepetycjach z literatury na pewno to docenią!", "");
			AddRow("tchatCh08c", "[delmas]\nHello Jim. I can't log in anymore to the admin. Do you know why?\n[jim]\nIt's Suzanne's fault. But I'll fix it shortly. I'll pass it on to Nicole.\n[delmas]\nVery well.", "[delmas]\nBonjour Jim. Je n'arrive plus à me connecter à l'admin. Vous savez pourquoi ?\n[jim]\nC'est la faute à Suzanne. Mais je vais réparer ça sous peu. Je transmettrai à Nicole.\n[delmas]\nTrès bien.", "[delmas]\nCiao Jim. Non riesco più a collegarmi all'area amministrativa. Sai perché?\n[jim]\nÈ colpa di Suzanne. Ma risolverò il problema a breve. Avviserò Nicole.\n[delmas]\nMolto bene.", "[delmas]\nHola, Jim. Ya no puedo iniciar sesión en el panel de administración. ¿Sabes por qué?\n[jim]\nEs culpa de Suzanne. Pero lo arreglo en breve. Se lo transmito a Nicole.\n[delmas]\nMuy bien.", "[delmas]\nCześć Jim. Nie mogę zalogować się\u00A0do panelu administratora.\nWiesz czemu?\n[jim]\nTo wina Suzanne. Ale wkrótce to naprawię. Przekażę to do Nicole.\n[delmas]\nW porządku.", "");
			AddRow("tchatCh08d", "[jim]\nHello Suzanne, Jean-Pierre's office computer isn't working.\n[suzanne]\nFor the 4th time, I'm not your personal IT technician. Ask someone else.", "[jim]\nBonjour Suzanne, l'ordinateur du bureau de Jean-Pierre ne marche pas.\n[suzanne]\nPour la 4ème fois, je ne suis pas votre informaticienne personnelle. Demandez à quelqu'un d'autre.", "[jim]\nCiao Suzanne, il computer dell'ufficio di Jean-Pierre non funziona.\n[suzanne]\nPer la quarta volta, ti ripeto: non sono il tuo tecnico informatico personale. Chiedi a qualcun altro.", "[jim]\nHola Suzanne, el ordenador de la oficina de Jean-Pierre no funciona.\n[suzanne]\nPor 4ª vez, no soy tu técnica informática personal. Pídeselo a otra persona.", "[jim]\nCześć Suzanne, komputer Jean-Pierrea nie działa poprawnie.\n[suzanne]\nMówię ci to już czwarty raz, nie jestem twoją osobistą pomocą\u00A0techniczną. Poproś kogo innego o pomoc.", "");
			AddRow("tchatCh08e", "[jim]\n...What if I bought you a bottle to make up for it?\n[suzanne]\nI don't have time to deal with the network, Jim. Besides, I've been trained to resist bribery attempts, you won't convince me.", "[jim]\n...Et si je vous payais une bouteille pour vous dédommager ?\n[suzanne]\nJe n'ai pas le temps de m'occuper du réseau, Jim. Et puis j'ai été formée contre les tentatives de corruption, vous ne me convaincrez pas. ", "[jim]\n...E se ti comprassi una bottiglia per farmi perdonare?\n[suzanne]\nNon ho tempo da perdere con la rete, Jim. Inoltre, sono stata addestrata a resistere ai tentativi di corruzione; non avrai la meglio su di me.", "[jim]\n...¿Y si te comprase una botella para compensártelo?\n[suzanne]\nNo tengo tiempo de encargarme de la red, Jim. Además, he sido entrenada para resistir los intentos de soborno, no me vas a convencer.", "[jim]\n...A co gdybym kupił ci w zamian buteleczkę jakiegoś dobrego winka?\n[suzanne]\nNie mam teraz czasu zajmować się siecią Jim.\nA tak poza tym, to jestem dobrze przeszkolona w zakresie przeciwdziałania próbom przekupstwa, nie dam się\u00A0tak łatwo przekonać.", "");
			// Same layout as the other threads: speaker tag line, then message text. One bracketed
			// uppercase token sits inside escaped quotes in every filled column.
			AddRow("tchatCh08f", "[jim]\nHello Nicole\n[nicole]\nYes? Did you have something to tell me?\n[jim]\nHere is the password: \"[PASS_TRYO_ADMIN]\"\n[nicole]\nBut... aren't you the one supposed to enter it in the configuration?\n[jim]\nYes.\n[jim]\nIt was a test.\n[jim]\nTo see if you were paying attention.", "[jim]\nBonjour Nicole\n[nicole]\nOui ? Vous aviez quelque chose à me dire ?\n[jim]\nVoilà le mot de passe: \"[PASS_TRYO_ADMIN]\"\n[nicole]\nMais... Ce n'est pas à vous de le rentrer dans la configuration ?\n[jim]\nSi.\n[jim]\nC'était un test.\n[jim]\nPour savoir si vous suiviez.", "[jim]\nHey, Nicole.\n[nicole]\nSì? Devi dirmi qualcosa?\n[jim]\nEcco la password: \"[PASS_TRYO_ADMIN]\"\n[nicole]\nMa... non è compito tuo inserirla nella configurazione?\n[jim]\nSì.\n[jim]\nTi stavo solo mettendo alla prova.\n[jim]\nPer vedere se stavi prestando attenzione.", "[jim]\nHola, Nicole\n[nicole]\n¿Sí? ¿Tenías algo que decirme?\n[jim]\nHola Nicole. Aquí está el código: \"[PASS_TRYO_ADMIN]\"\n[nicole]\nPero... ¿no se supone que tienes que introducirlo en la configuración?\n[jim]\nSí.\n[jim]\nEra para ponerte a prueba.\n[jim]\nA ver si estabas prestando atención.", "[jim]\nCześć Nicole\n[nicole]\nTak? Masz mi coś do przekazania?\n[jim]\nSprawdziłem, i hasło to: \"[PASS_TRYO_ADMIN]\"\n[nicole]\nAle... czy to nie ty miałeś je wprowadzić do konfiguracji?\n[jim]\nTak.\n[jim]\nTo był test.\n[jim]\nŻeby sprawdzić czy zwrócisz na to uwagę.", "");
			AddRow("tchatCh08g", "[suzanne]\nI've lost the network on my computer in my classroom.\nAnd the lights have been cutting out every hour.\nWhat have you done this time?\n[jim]\nNothing at all, I swear!\n[jim]\nWell, except yesterday — I had to move some furniture around, maybe a bit too roughly.\n[jim]\nIt's possible I accidentally yanked the cable out of the electrical panel.\n[jim]\nOh, and I've changed the password for the computer room. It's written on the board.\n[suzanne]\nSometimes you're getting on my nerves, Jim.", "[suzanne]\nJ'ai perdu le réseau sur mon ordinateur dans ma salle de classe.\nEt la lumière saute toutes les heures.\nQu'est-ce que vous avez encore fait ?\n[jim]\nRien du tout, je vous le jure !\n[jim]\nEnfin sauf hier, j'ai dû déplacer des meubles un peu fort.\n[jim]\nIl est possible que j'aie arraché le câble du panneau électrique par erreur.\n[jim]\nEt sinon j'ai changé le mot de passe de la salle des ordinateurs. Je l'ai noté sur le tableau.\n[suzanne]\nParfois vous me fatiguez Jim.", "[suzanne]\nHo perso la connessione sul computer della mia classe.\nE le luci continuano a spegnersi.\nCos'hai combinato stavolta?\n[jim]\nNiente, niente. Lo giuro!\n[jim]\nBeh, a parte ieri che ho dovuto spostare dei mobili un po' troppo bruscamente.\n[jim]\nForse ho staccato inavvertitamente il cavo dal quadro elettrico.\n[jim]\nOh, e ho cambiato la password del laboratorio di informatica. È scritta sulla lavagna.\n[suzanne]\nA volte mi dai sui nervi, Jim.", "[suzanne]\nHe perdido la red en el ordenador de mi clase.\nY las luces se están apagando a todas horas.\n¿Qué has hecho esta vez?\n[jim]\n¡No he hecho nada, lo juro!\n[jim]\nBueno, salvo ayer, tuve que mover unos muebles un poco a lo bruto.\n[jim]\nEs posible que haya arrancado el cable de su caja de conexiones por error.\n[jim]\nAh, y he cambiado la contraseña de la sala de ordenadores. Está escrita en la pizarra.\n[suzanne]\nMe pones de los nervios, Jim.", "[suzanne]\nStraciłam połączenie z siecią na komputerze w mojej klasie.\nI co godzinę gaśnie światło.\nCo narobiłeś tym razem?\n[jim]\nZupełnie nic, przysięgam!\n[jim]\nW zasadzie, tylko wczoraj - musiałem przesunąć kilka mebli, możliwe że zbyt gwałtownie.\n[jim]\nMożliwe, że przypadkowo wyrwałem jakiś\u00A0kabel ze skrzynki elektrycznej.\n[jim]\nAh, i zmieniłem hasło do pracowni komputerowej. Zapisałem je na tablicy.\n[suzanne]\nCzasami naprawdę działasz mi na nerwy, Jim.", "");
			// This is the last chat-thread row, so with zero-based positions "tchatCh08h" sits at
			// index 19.
			AddRow("tchatCh08h", "[gustave]\nI changed the password!!\n[jim]\nOh? Could you send it to me?\n[gustave]\nNot in a message! Robots can read messages!\n[jim]\nRobots?\n[gustave]\nThey're everywhere! Don't you read SuperScience Mag?\n[jim]\nUh, no, I'm more of a comics guy myself.\n[gustave]\n...Well, you should know we're safe nowhere!\n[jim]\nAlright, so what do we do then?\n[gustave]\nI'll send you a photo as an attachment instead ! They don't know how to interpret images!... For now...", "[gustave]\nJ'ai changé le mot de passe !!\n[jim]\nAh ? Pouvez-vous me le transmettre ?\n[gustave]\nPas en message ! Les robots peuvent lire les messages !\n[jim]\nLes robots ?\n[gustave]\nIls sont partout ! Vous ne lisez pas SuperScience Mag ?\n[jim]\nEuh non, je suis plutôt bande dessinée moi.\n[gustave]\n...Eh bien sachez qu'on n'est en sécurité nulle part !\n[jim]\nD'accord et on fait comment alors ?\n[gustave]\nJe vous envoie plutôt une photo en pièce jointe ! Ils ne savent pas interpréter les images !... Pour le moment...", "[gustave]\nHo cambiato la password!!\n[jim]\nDavvero? Me la mandi?\n[gustave]\nNon in un messaggio! I bot possono leggere i messaggi!\n[jim]\nI bot?\n[gustave]\nSono ovunque! Non leggi la rivista SuperScience?\n[jim]\nEhm, no, preferisco i fumetti.\n[gustave]\n...Beh, dovresti sapere che non siamo al sicuro da nessuna parte!\n[jim]\nOk, allora cosa facciamo?\n[gustave]\nTe la mando come allegato! I bot non sanno interpretare le immagini! Per ora...", "[gustave]\n¡He cambiado la contraseña!\n[jim]\n¿Ah? ¿Me la puedes mandar?\n[gustave]\n¡En un mensaje no! ¡Los robots pueden leer mensajes!\n[jim]\n¿Robots?\n[gustave]\n¡Están en todas partes! ¿No lees la revista SuperCiencia?\n[jim]\nEn, no, yo soy más de cómics.\n[gustave]\n...Bueno, pues deberías saber que ¡no estamos seguros en ningún sitio!\n[jim]\nVale, ¿entonces qué hacemos?\n[gustave]\n¡Te la mandaré en una foto como archivo adjunto! ¡Los robots no saben interpretar imágenes!... Por ahora...", "[gustave]\nZmieniłem hasło!!\n[jim]\nOh? Możesz mi je przesłać?\n[gustave]\nNie tutaj! Roboty mogą czytać te wiadomości!\n[jim]\nRoboty?\n[gustave]\nSą wszędzie! Nie czytasz magazynu SuperNauka?\n[jim]\nUhm, nie. Zdecydowanie wolę komiksy.\n[gustave]\n...No to w takim razie powinieneś wiedzieć, że nigdzie nie jesteśmy bezpieczni!\n[jim]\nNo dobra, więc co mamy w takim razie zrobić?\n[gustave]\nZamiast w wiadomości, prześlę ci zdjęcie w załączniku!\nRoboty nie potrafią\u00A0odczytywać obrazków!... Jeszcze...", "");
			// Only the first column holds text, and that text is a single bracketed token. As the
			// final row it lands at index 20, making 21 entries in each list once the constructor
			// finishes.
			AddRow("passTryoWhiteboard", "[PASS_TRYO_CPROOM]", "", "", "", "", "");
		}
		
		/// <summary>
		/// Rows and _rowIDs are parallel: entry i of one belongs to entry i of the other. AddRow
		/// and ClearRows keep them aligned. Replacing the ID list through this setter, or changing
		/// either public list directly, can leave them different lengths, and then GetRow can
		/// return the wrong Row or index past the end of Rows.
		/// </summary>
		public List<string> rowIDs { get { return _rowIDs; } set { _rowIDs = value; } }
		/// <summary>
		/// Initialized inline so that the list exists before the constructor body calls AddRow.
		/// </summary>
		public List<Row> Rows = new List<Row>();
		public List<string> _rowIDs = new List<string>();
		
		// Static singleton instance.
		private class NestedDB
		{
			/// <summary>
			/// An empty static constructor keeps the nested type from being initialized before its
			/// first use, so building the 21 rows waits until Instance is first read, and the
			/// runtime runs that initialization once.
			/// </summary>
			static NestedDB() {}
			internal static readonly Sms instance = new Sms();
		}
		
		public static Sms Instance
		{
			// Every read returns the same object, so a ClearRows call made through it empties the
			// table for all callers until rows are added again.
			get { return NestedDB.instance; }
		}
		
		/// <summary>
		/// Matching is exact and case-sensitive. For example, "tchatCh08a" is found at index 12 and
		/// its Row comes back, while "tchatch08a" falls through to the error branch. With a null
		/// argument, Contains finds nothing, and the logged message shows an empty pair of quotes.
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			Row s = null;
			if (!rowIDs.Contains(in_RowString))
			{
				// The literal "Sms" in this message is written into the text rather than taken
				// from the type, so it names this table only because it was typed here.
				Debug.LogError ("\"" + in_RowString + "\" is not a member of the \"Sms\" IDs enumeration.");
				// The missing case returns null instead of throwing, so execution goes on, and the
				// caller must handle a null Row.
				return s;
			}
			// IndexOf scans from the start, so if an ID were added twice, the first Row is always
			// returned and the later one is never reached.
			s = Rows[rowIDs.IndexOf(in_RowString)];
			return s;
		}
		
		/// <summary>
		/// Appends the ID and its Row at the same moment, which is what keeps the two lists at
		/// matching indices. It does not check for duplicates, and it accepts any string, empty
		/// ones included, in each language column.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			rowIDs.Add (ID);
			Rows.Add (new Row(ID, en, fr, it, es, pl, pt));
		}
		
		/// <summary>
		/// Empties both lists together so that they stay the same length. The constructor does not
		/// run again afterwards, so the table stays empty until AddRow is called again.
		/// </summary>
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}
	}
}
