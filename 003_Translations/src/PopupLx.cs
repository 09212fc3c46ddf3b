/*
 * Keeps the popup and prompt texts as one in-memory table: each row has a message ID and six
 * language columns, passed as en, fr, it, es, pl and pt. A single instance, created the first time
 * Instance is read, fills the table in its private constructor. It does this by calling AddRow
 * once per message, and AddRow appends the ID to rowIDs and a Row to Rows at the same index.
 * GetRow later finds an ID's position in rowIDs and returns the Row at that position, or logs an
 * error and returns null when the ID is absent. The two lists must stay equal in length and order;
 * ClearRows empties both together, and nothing in this class refills them afterwards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


namespace Translations
{
    /// <summary>
    /// Sealed, with only a private constructor, so the one instance made inside NestedDB is the
    /// only PopupLx there is. Every lookup goes through that object's two lists.
    /// </summary>
    public sealed class PopupLx : DB
    {
		/// <summary>
		/// Reads and replaces the same list that the public _rowIDs field holds. The setter swaps
		/// in a new list without touching Rows. Anyone who assigns it must also supply a Rows list
		/// in matching order, or GetRow will pair IDs with the wrong rows.
		/// </summary>
		public List<string> rowIDs { get { return _rowIDs; } set { _rowIDs = value; } }
        /// <summary>
        /// Row objects in insertion order. Rows[i] belongs to rowIDs[i]; GetRow relies on this
        /// pairing and never checks a Row's own ID. The list is created by the field initialiser,
        /// which runs before the constructor body, so the AddRow calls below have a list to append
        /// to.
        /// </summary>
        public List<Row> Rows = new List<Row>();
        /// <summary>
        /// The ID list behind the rowIDs property, exposed directly as a public field as well. Its
        /// entries are matched case-sensitively by List&lt;string&gt;.Contains and IndexOf in
        /// GetRow.
        /// </summary>
        public List<string> _rowIDs = new List<string>();
		
        /// <summary>
        /// Runs once, when NestedDB is initialised. It fills the table with one AddRow call per
        /// message. Call order fixes each row's index but not how callers find it, since GetRow
        /// searches by ID.
        /// </summary>
        private PopupLx()
        {
            // Arguments are positional: the ID first, then en, fr, it, es, pl and pt. A dropped or
            // extra value would move every later language into the wrong column without any
            // compile error, because all seven parameters are strings. This first call puts its ID
            // and Row at index 0 in both lists.
            AddRow("quitIFSCLConfirm",
            "Quit the game?",
            "Quitter le jeu ?",
            "Chiudere il gioco?",
            "¿Salir del juego?",
			"Czy na pewno chcesz wyjść z gry?",
			""
            );

            AddRow("quitGameConfirm",
            "Quit the current game?",
            "Quitter la partie en cours ?",
            "Chiudere la partita corrente? ",
            "¿Cerrar la partida actual?",
				"Czy na pewno chcesz wyjść\u00A0z bieżącej rozgrywki?",
				""
                );

            // The [X] token appears unchanged in all five filled columns. A single replacement of
            // that token therefore works on whichever language's text is taken from the Row.
            // Changing the brackets in only some columns would leave the raw token in those
            // languages.
            AddRow("nextXChapterInCycleX",
				"Next chapter will be available in cycle [X]",
				"Le prochain chapitre sera disponible dans le cycle [X]",
				"Il prossimo capitolo sarà disponibile nel ciclo [X]",
				"El siguiente capítulo estará disponible en el ciclo [X]",
				"Następny rozdział będzie dostępny w cyklu [X]",
				""
				);
			
			// This row and the next form a title/body pair whose IDs differ only by the DESCR
			// suffix. GetRow matches whole IDs, so fetching one never returns the other, and each
			// needs its own call.
			AddRow("unlockPreviousChapters",
				"Unlock previous chapters?",
				"Déverrouiller les chapitres précédents ?",
				"Sbloccare i capitoli precedenti?",
				"¿Desbloquear los capítulos anteriores?",
				"Odblokować poprzednie rozdziały?",
				""
				);
			
			AddRow("unlockPreviousChaptersDESCR",
				"Directly complete (warning, spoilers !) all story mode chapters released since previous cycle? \nChoose 'no' if you never played the story mode.",
				"Compléter directement (attention, spoilers !) tous les chapitres du mode histoire sortis depuis le précédent cycle ?\nChoisissez 'non' si vous n'avez jamais joué au mode histoire.",
				"Sbloccare direttamente (attenzione, spoiler!) tutti i capitoli della modalità storia rilasciati nei cicli precedenti?\nScegli 'no' se non hai mai giocato la modalità storia.",
				"¿Completar directamente todos los capítulos del modo historia publicados desde el ciclo anterior (aviso, ¡spoilers!)?\nElige \"no\" si nunca habías jugado al modo historia.",
				"Czy chcesz bezpośrednio odblokować (uwaga, spoilery!) wszystkie rozdziały z trybu opowieści, wypuszczone od poprzedniego cyklu?\nWybierz\u00A0\"nie\", jeżeli nigdy nie grałeś w tryb opowieści.", 
				""
				);
			
			// This prologue row has no [X] slot, while the youveUnlockedChapterX row below has
			// one. A chapter number can only be placed through the second ID.
			AddRow("youveUnlockedPrologue",
				"You've unlocked the Prologue!",
				"Vous avez débloqué le Prologue !",
				"Hai sbloccato il Prologo!",
				"¡Has desbloqueado el Prólogo!",
				"Odblokowałeś Prolog!",
				""
				);
			
			// Same [X] token as nextXChapterInCycleX. The French value keeps a space before "!",
			// as French punctuation does, and that space is part of the stored text.
			AddRow("youveUnlockedChapterX",
				"You've unlocked chapter [X]!",
				"Vous avez débloqué le chapitre [X] !",
				"Hai sbloccato il capitolo [X]!",
				"¡Has desbloqueado el capítulo [X]!",
				"Odblokowałeś rozdział [X]!",
				""
				);
			
			// Starts a run of confirmation questions. Each is a separate ID, so two prompts with
			// similar meaning never share a Row.
			AddRow("confirmNewGame",
            "Start new game?",
            "Commencer une nouvelle partie ?",
				"Incominciare una nuova partita?",
				"¿Comenzar una nueva partida?",
				"Rozpocząć nową\u00A0grę?",
				""
                );
			
			// Lines of this row use different indentation, which has no effect: only the
			// comma-separated order decides which value lands in which language.
			AddRow("confirmLaunchChapter",
            "Launch the chapter?",
            "Lancer le chapitre ?",
				"Iniziare il capitolo?",
				"¿Lanzar el capítulo?",
				"Uruchomić rozdział?",
				""
                );

            // Indices follow call order. Counting from quitIFSCLConfirm at 0, this row is 9 and
            // confirmSaveGame is 10. So GetRow("confirmSaveGame") finds the ID through IndexOf at
            // 10 and returns Rows[10].
            AddRow("confirmLoadGame",
            "Load game save?",
            "Charger la partie ?",
            "Caricare il salvataggio?",
				"¿Cargar partida guardada?",
				"Wczytać zapis gry?",
				""
                );

            AddRow("confirmSaveGame",
            "Save game?",
            "Sauvegarder la partie ?",
				"Salvare il gioco?",
				"¿Guardar partida?",
				"Zapisać grę?",
				""
                );

            // overwriteSaveGame and deleteSaveGame have distinct IDs with similar wording, and
            // lookups never fall back from one to the other. A mistyped ID logs an error and
            // yields null instead of a near match.
            AddRow("overwriteSaveGame",
            "Overwrite game save?",
            "Ecraser la partie sauvegardée ?",
				"Sovrascrivere il salvataggio?",
				"¿Sobreescribir partida guardada?",
				"Nadpisać zapisaną\u00A0grę?",
				""
                );

            AddRow("deleteSaveGame",
            "Delete game save?",
            "Supprimer la partie sauvegardée ?",
				"Cancellare il salvataggio?",
				"¿Borrar la partida guardada?",
				"Usunąć zapis gry?",
				""
                );

            // Options reset and profile reset below are separate rows. Only the profile row
            // carries a placeholder.
            AddRow("resetOptionsConfirm",
            "Confirm options reset?",
            "Confirmer la remise à zéro des options ?",
            "Confermare il ripristino delle opzioni?",
            "¿Confirmar reestablecimiento de las opciones?",
				"Czy na pewno chcesz zresetować opcje?",
				""
                );

            // [USERNAME] sits inside quotes in every filled column. English, French and Italian
            // use single quotes; Spanish and Polish use escaped double quotes. The token itself is
            // spelled identically everywhere, so one substitution matches in every language.
            AddRow("resetProfileConfirm",
            "Confirm player profile '[USERNAME]' reset?",
            "Confirmer la zéro le profil joueur '[USERNAME]' ?",
            "Confermare il ripristino del profilo del giocatore '[USERNAME]'?",
            "¿Confirmar reestablecimiento del perfil del jugador \"[USERNAME]\"?",
				"Czy na pewno chcesz zresetować\u00A0profil gracza \"[USERNAME]\"?",
				""
                );

            AddRow("useScanner",
            "Use the scanner?",
            "Utiliser le scanner ?",
				"Uilizzare lo scanner?",
				"¿Utilizar escáner?",
				"Użyć skanera?",
				""
                );

            // The Italian value ends with a trailing space, kept as stored. Trimming, if wanted,
            // would have to happen wherever the text is used, since GetRow returns the Row
            // untouched.
            AddRow("useHeadset",
            "Use the neural headset?",
            "Utiliser le casque neuronal ?",
            "Utilizzare la cuffia neuronale? ",
            "¿Utilizar casco neuronal?",
				"Użyć słuchawek neuronowych?",
				""
                );

            // A plain yes/no question with no placeholder. The whole text of each column is used
            // as written.
            AddRow("skipCutsceneConfirm",
            "Skip the cutscene?",
            "Passer la cinématique ?",
				"Saltare questa scena?",
				"¿Saltar la escena?",
				"Pominąć przerywnik?",
				""
                );

            // Italian has no \n before its question, so that language's text stays a single
            // paragraph while the others break onto two lines. The sixth value sits on a line with
            // odd indentation but still binds to pt.
            AddRow("allChallengesCompleted_offer",
                "Congrats! All challenges have been completed.\nContinue to the results screen?",
                "Bravo! Tout les défis ont été relevés.\nContinuer à l'écran des résultats ?",
                "Congratulazioni! Tutte le challenge sono state completate. Continuare con la schermata dei risultati?",
                "¡Enhorabuena! Todos los desafíos han sido completados.\n¿Continuar a la pantalla de resultados?",
                "Gratulacje! Wszystkie wyzwania zostały ukończone.\nCzy chcesz przejść na ekran wyników?",
    ""
                );

            // The three gameOver_offer IDs share a prefix but are matched as whole strings. No
            // prefix or fallback lookup links them.
            AddRow("gameOver_offer",
            "Aelita is KO, you cannot survive this attack.",
            "Aelita est ko, vous ne pouvez pas survivre à cette attaque.",
				"Aelita è KO, non potrai sopravvivere a questo attacco.",
				"Aelita está KO, no puedes sobrevivir a este ataque.",
				"Utracono aelitę, nie przetrwasz tego ataku.",
				""
                );

            // Second variant of the game-over text, with its own ID. All five filled columns are
            // set, and the sixth is empty as in most rows.
            AddRow("gameOver_offerXanaelita",
            "Aelita has been permanently xanafied, you cannot survive this attack.",
            "Aelita a été xanatifiée de manière définitive, vous ne pouvez pas survivre à cette attaque.",
            "Aelita è stata definitivamente xanificata, non potrai sopravvivere a questo attacco.",
            "Aelita ha acabado bajo xanificación definitiva, no puedes sobrevivir a este ataque.",
            "Aelita została bezpowrotnie zxanafikowana, nie przetrwasz tego ataku.",
			""
                );

            // Third game-over variant. The leading-tab layout of its arguments changes nothing
            // about which language each value binds to.
            AddRow("gameOver_offerDNA",
				"Lyokowarrior DNA data is no longer recoverable and has been permanently lost.",
				"Les données ADN d'un Lyokoguerrier ne sont plus récupérables et ont été définitivement perdues.",
				"Il DNA del Guerriero Lyoko non è più in alcun modo recuperabile ed è stato perduto.",
				"Los datos de ADN de un Guerrero de Lyoko ya no son recuperables y está perdido permanentemente.",
				"DNA Wojownika Lyoko nie jest możliwe do odzyskania i zostało bezpowrotnie utracone.",
				""
				);

            // Italian keeps a trailing space after the question mark. The sixth argument is the
            // lone "" on its own line.
            AddRow("watchIntro",
                "Watch the intro?",
                "Regarder l'intro ?",
                "Guardare l'introduzione? ",
                "¿Ver la intro?",
                "Chcesz obejrzeć intro?",
    ""
                );

            // Title half of the intentionNote pair. The long body is stored under
            // intentionNoteDESCR just below.
            AddRow("intentionNote",
				"Intentional notes to hardcore fans",
				"Note d'intention aux fins connaisseurs",
				"Note di intenzione per i fan più appassionati",
				"Notas sobre la intención para los fans más exquisitos",
				"Uwaga dla hardcorowych fanów",
				""
				);

            // The French through Portuguese values each begin a line with their separating comma,
            // so commas sit at line starts instead of ends. Binding is unchanged: the values go to
            // fr, it, es, pl and pt in that order. \n\n in each value gives a blank-line paragraph
            // break.
            AddRow("intentionNoteDESCR",
			"The original series has several chronological inconsistencies (wrong dates, school years etc..).\n\nSo this story takes a few liberties to establish coherent dates, while still being within the canon of the original series.\nIf you observe any differences, they are generally explained at some point in the story.\n\nThe following material was not taken into account while making the story mode: The live action series (CLE), the novels (Chronicles), the video games (WII, DS...),etc. Any resemblance is unintentional."
			,"La série possède plusieurs incohérences temporelles (erreur de dates, d'années scolaires etc...).\n\nCette histoire prend donc quelques libertés afin d'établir une cohésion des dates, tout en restant canon avec la série.\nSi vous remarquez des différences plus importantes, les raisons en sont souvent expliquées quelques chapitres plus tard.\n\nNe sont pas pris en compte les éléments de l'univers étendu :\nLa série live-action (CLE), les romans (Chronicles), les jeux vidéos (WII, DS...) etc. Toute ressemblance est fortuite."
			,"La serie originale presenta alcune incoerenze cronologiche (date erronee, anni scolastici, ecc..).\n\nDunque questa storia assume alcune libertà per stabilire date coerenti, pur rimanendo fedele alla serie originale.\nSe ti accorgerai di alcune differenze, queste saranno generalmente chiarite a un certo punto della storia.\n\nNon sono stati presi in considerazione:\nLa serie live-action (CLE), i romanzi (Chronicles), i videogiochi (WII, DS...), ecc. Qualsiasi riferimento è puramente casuale."
			,"La serie original tiene varias incoherencias cronológicas (fechas erróneas, cursos escolares, etc...).\n\nPor lo tanto, esta historia se toma la libertad de establecer fechas coherentes, siempre manteniéndose canónica a la serie original.\nSi observas alguna de estas diferencias, generalmente serán explicadas en algún punto a lo largo de la historia.\n\nNo se tienen en cuenta ninguno de los elementos del Universo Extendido de Código Lyoko:\nLa serie de acción real (Código Lyoko Evolución), las novelas (Crónicas), los videojuegos (Wii, DS...), etc. Cualquier parecido es pura coincidencia."
			,"W serialu występuje wiele niespójności w chronologii (błędne daty, lata szkolne itd.).\n\nW tej historii pozwalamy sobie na parę ustępstw, aby ustalić spójne daty, pozostając jak najbliżej oryginału.\nJeżeli zauważysz inne rozbieżności, są one zazwyczaj wyjaśnione w którymś momencie historii.\n\nNie są brane pod uwagę jakiekolwiek materiały dodatkowe:\nSerial live-action (CLE), opowiadania (Chronicles), gry wideo (Wii, DS...) itp. Jakiekolwiek podobieństwa są przypadkowe."
			,""
			);

            // Title half of a pair whose body is rewatchSeriesDESCR. The imperative wording
            // differs by language, but the row structure is the same.
            AddRow("rewatchSeries",
				"Rewatch the series",
				"Revoir la série",
				"Riguarda la serie",
				"Vuelve a ver la serie",
				"Obejrzyj serial jeszcze raz",
				""
				);

            // The English value contains a typographic apostrophe (’) while other values use plain
            // ones. C# string literals keep each character exactly as written, so both forms are
            // stored as typed.
            AddRow("rewatchSeriesDESCR",
			"To fully appreciate this story, it's recommended that you rewatch the entire animated series first.\n\nIt has been officialy uploaded on YouTube in both French and English, don’t hesitate to watch it!"
			,"Pour pleinement apprécier cette histoire, assurez-vous d'avoir vu la série originale.\n\nCette dernière a été officiellement mise en ligne en Français et en Anglais sur Youtube, n'hésitez pas !"
			,"Per poter apprezzare appieno questa storia, ti invitiamo caldamente a riguardare prima l'intera serie.\n\nÈ stata caricata ufficialmente su YouTube in inglese e francese, non esitare!"
			,"Para apreciar completamente esta historia, se te invita a volver a ver la serie entera primero.\n\nHa sido subida de forma oficial a YouTube en inglés y francés y parcialmente en español, así que ¡no lo dudes!"
			,"Aby w pełni docenić tę historię, gorąco zachęcam do obejrzenia całego serialu jeszcze raz.\n\nZostał on oficjalnie opublikowany na YouTube w wersji francuskiej oraz angielskiej, więc nie ma na co czekać!"
			,""
			);
			
			// The ID playStoryFirst does not match its title text. Callers must use the ID as it
			// stands, since lookup is by exact string and not by content.
			AddRow("playStoryFirst",
				"Discovering the game",
				"Découvrir le jeu",
				"Alla scoperta del gioco",
				"Descubrir el juego",
				"Odkrywanie gry",
				""
				);
			
			AddRow("playStoryFirstDESCR",
			"There is a lot to discover in IFSCL.\n\nIt is recommended to play the story mode first to gradually discover the basic mechanics of the game."
			,"Il y a beaucoup de choses à découvrir dans IFSCL.\n\nIl est recommandé de jouer d'abord au mode histoire pour découvrir progressivement les mécanismes de base du jeu."
			,"C'è un sacco da scoprire in IFSCL.\n\nÈ consigliato giocare prima la Modalità Storia per scoprire gradualmente le meccaniche di base del gioco."
			,"Hay mucho que descubrir en IFSCL.\n\nSe recomienda jugar primero al Modo Historia para descubrir gradualmente las mecánicas básicas del juego."
			,"W IFSCL jest wiele rzeczy do odkrycia.\n\nNa początku najlepiej zapoznać\u00A0się z trybem opowieści, aby stopniowo odkrywać podstawowe mechaniki gry."
			,""
			);

            // The onBoarding_ rows are independent IDs. Nothing groups them, so each screen
            // element that needs one looks it up by its full name.
            AddRow("onBoarding_Title",
                "Welcome to IFSCL!",
                "Bienvenue sur l'IFSCL !",
                "Benvenuto in IFSCL!",
                "¡Bienvenido a la IFSCL!",
                "Witaj w IFSCL!",
    ""
                );

            // The English, Italian and Spanish values end their first paragraph with a full stop
            // before \n\n; French and Polish do not. The values are stored exactly as given.
            AddRow("onBoarding_0",
            "A more guided and complete learning experience will be available when the full story mode is finished.\n\nFor the meantime use the radial menu to quit this screen and open the help menu.",
            "Une expérience d'apprentissage plus guidée et complète sera disponible lorsque le mode histoire sera terminé\n\nUtilisez le menu radial pour accéder à l'aide et fermer cette fenêtre",
				"Un'esperienza di apprendimento più guidata e completa sarà disponibile non appena sarà rilasciata l'intera modalità storia.\n\nUtilizza il menu radiale per lasciare questa schermata e aprire la barra di aiuto.",
				"Una experiencia de aprendizaje más guiada y completa estará disponible cuando se complete el modo historia.\n\nUsa el menú radial para cerrar esta ventana y abrir la ayuda.",
				"Bardziej szczegółowe i kompletne wprowadzenie będzie dostępne po ukończeniu i wydaniu pełnego trybu opowieści\n\nUżyj okrągłego menu, aby wyjść z tego ekranu i otworzyć pomoc",
				""
				);

            // Each value ends with a colon and carries nothing after it, so any key or icon shown
            // next to it is not part of this row.
            AddRow("onBoarding_rightClick",
                "Display with Right Click:",
                "Affichez avec Clic Droit :",
                "Visualizza con Click Destro:",
                "Mostrar con click derecho:",
				"Wyświetl używając Prawego Kliku:",
					""
                );

            // Describes profile creation. It has no placeholder, so the row is used as a fixed
            // sentence.
            AddRow("createOrImportProfileDESCR",
				"Create a profile to save unlocked chapters in the story mode and your pseudo for bug reports.",
				"Créez un profil pour conserver les chapitres déverrouillés dans le mode histoire et votre pseudo pour les rapports de bugs.",
				"Crea un profilo per salvare i capitoli sbloccati nella modalità storia e il tuo nickname per le segnalazione dei bug.",
				"Crea un perfil para guardar los capítulos desbloqueados en el modo historia y tu apodo para los informes de bugs.",
				"Utwórz profil, aby zapisywać odblokowane rozdziały w trybie opowieści oraz ustawić swój nick używany w przesyłanych raportach błędów.",
				""
				);

            AddRow("createNewProfile",
				"create new profile",
				"créer un nouveau profil",
				"crea un nuovo profilo",
				"crear un nuevo perfil",
				"utwórz nowy profil",
					""
				);

            AddRow("importPrevProfile",
				"import profile",
				"importer un profil",
				"importa un profilo",
				"importar un perfil",
				"importuj profil",
					""
				);

            // The create and import variants for a cycle each carry the [X] token. The same
            // replacement must be applied to whichever of the two is fetched.
            AddRow("createProfileForCycleX",
				"create a profile for cycle [X]",
				"créer un profil pour le cycle [X]",
				"crea un profilo per il ciclo [X]",
				"crear un perfil para el ciclo [X]",
				"utwórz profil dla cyklu [X]",
					""
				);

            AddRow("importProfileForCycleX",
				"import a profile to cycle [X]",
				"importer un profil pour le cycle [X]",
				"importa un profilo per il ciclo [X]",
				"importar un perfil para el ciclo [X]",
				"importuj profil do cyklu [X]",
					""
				);

            // Each value keeps its parenthesised list verbatim across languages. A \n\n separates
            // the note from the explanation in every filled column.
            AddRow("importProfileDESCR",
				"Note: Importing profile from a previous cycle doesn't import the gamesaves, only unlocked chapters.\n\nGamesaves are only available inside the same cycle (4.0.0, 4.1.1, 4.1.2...)",
				"Note : Importer le profil d'un cycle précédent n'importe pas les sauvegardes de jeu, uniquement les chapitres débloqués.\n\nLes sauvegardes de jeu ne sont disponibles qu'à l'intérieur d'un même cycle (4.0.0, 4.1.1, 4.1.2...)",
				"Nota: Importare un profilo da un ciclo precedente non trasferisce le partite salvate, solamente i capitoli sbloccati.\n\nLe partite salvate sono disponibili solo all'interno dello stesso ciclo (4.0.0, 4.1.1, 4.1.2...)",
				"Nota: Importar un perfil para un ciclo anterior no importa las partidas guardadas, sólo los capítulos desbloqueados.\n\nLas partidas guardadas sólo están disponibles dentro del mismo ciclo (4.0.0, 4.1.1, 4.1.2...)",
				"Uwaga: Importowanie profilu z poprzednich cyklów nie importuje zapisów gry, jedynie odblokowane rozdziały.\n\nZapisy gry dostępne są jedynie w obrębie danego cyklu (4.0.0, 4.1.1, 4.1.2...)",
				""
				);

            // The key name ESC is written identically in every language, so it does not depend on
            // the chosen column.
            AddRow("noProfileFound",
				"No profile has been found. ESC to go back",
				"Aucun profil n'a été trouvé. ESC pour revenir en arrière",
				"Non è stato trovato alcun profilo. Premi ESC per tornare indietro.",
				"No se ha encontrado ningún perfil. Pulsa ESC para volver atrás.",
				"Nie znaleziono profilu. Naciśnij ESC, aby wrócić.",
					""
				);

            AddRow("noPresetFound",
				"No preset has been found",
				"Aucun preset trouvé",
				"Nessun predefinito trovato",
				"Ningún preajuste encontrado",
				"Nie znaleziono presetu",
					""
				);

            // Another colon-ended label like onBoarding_rightClick. The Spanish value keeps a
            // trailing space after its colon, which becomes part of the text.
            AddRow("onBoarding_holdKey",
                "Hold:",
                "Maintenez:",
                "Mantieni:",
                "Mantén: ",
				"Przytrzymaj:",
					""
                );

            // A resign question distinct from quitGameConfirm. The two use different IDs even
            // though both refer to the current game.
            AddRow("askResign",
                "Resign the current game?",
                "Abandonner la partie en cours ?",
                "Abbandonare la partita corrente? ",
                "¿Abandonar la partida actual?",
                "Zrezygnować z dalszej gry?",
    ""
                );

			// immusRoom_quit and offerQuitDemo below carry identical English text under different
			// IDs. Editing one leaves the other as it is, because GetRow resolves each ID on its
			// own.
			AddRow("immusRoom_quit",
				"That's all for now!\nExit Dalrenor's Room?",
				"C'est tout pour le moment !\nQuitter la Dalrenor's Room ?",
				"È tutto per ora!\nUscire dalla Dalrenor's Room?",
				"¡Esto es todo por ahora!\n¿Salir de la Dalrenor's Room?",
				"To by było na tyle!\nCzy na pewno chcesz opuścić pokój Kawy?",
				""
				);

			// Unlike most rows here, this one fills the sixth (pt) column. A lookup of this ID
			// therefore returns a Row whose pt argument was non-empty.
			AddRow("offerQuitDemo",
				"That's all for now!\nExit Dalrenor's Room?",
				"C'est tout pour le moment !\nQuitter la Dalrenor's Room maintenant ?",
				"È tutto per ora!\nVuoi uscire dalla Dalrenor's Room ora? ",
				"¡Esto es todo por el momento!\n¿Salir de la Dalrenor's Room ahora?",
				"To by było na tyle!\nCzy na pewno chcesz opuścić pokój Kawy?",
				"Já é tudo por enquanto!\nSair da sala de Dalrenor?"
				);

			// This row and the three after it each quote two option labels with \" escapes and end
			// with a question after \n. The quoted labels are plain text; they are not looked up
			// against other rows.
			AddRow("hopperNeededForMaterKey",
				"\"Hopper is alive\" option must be enabled so that \"Aelita live on Lyoko / Aelita live on earth (with substitute MaterKey)\" can work.\nEnable the option?",
				"L'option \"Hopper en vie\" doit être active pour que l'option \"Aelita vie sur Lyoko | Aelita vie sur Terre (avec MaterKey substituée)\" fonctionne.\nActiver l'option ?",
				"L'opzione \"franz Hopper vivo\" deve essere abilitata affinché l'opzione \"aelita vive su lyoko / aelita vive sulla terra (in sostituzione della MaterKey)\" possa funzionare.\nAbilitare l'opzione?",
				"La opción \"Hopper vivo\" ha de estar activada para que \"Aelita vive en Lyoko / Aelita vive en la Tierra (con MaterKey sustituta)\" pueda funcionar.\n¿Activar opción?",
				"Opcja \"Hopper żyje\" musi zostać włączona, aby opcja \"Aelita żyje w Lyoko / Aelita żyje na ziemi (z zastępczym MaterKey)\" mogła działać.\nWłączyć opcję?",
				""
				);
			
			// Dependency prompt built the same way as hopperNeededForMaterKey. The French value
			// keeps a space before ".", and it is stored as written.
			AddRow("skidNeededForLwSpawnInSkid",
				"\"Skidbladnir on startup\" option must be enabled so that \"Virtualized team - skid\" can work.\nEnable the option?",
				"L'option \"Skidbladnir au démarrage\" doit être active pour que l'option \"Equipe virtualisée - skid\" fonctionne .\nActiver l'option ?",
				"L'opzione \"skidbladnir all'avvio\" deve essere abilitata affinché l'opzione \"team virtualizzato - skid\" possa funzionare.\nAbilitare l'opzione?",
				"La opción \"Skidbladnir al inicio\" necesita estar activado para que \"Equipo virtualizado - skid\" pueda funcionar.\n¿Activar opción?",
				"Opcja \"Skidbladnir na starcie\" musi zostać włączona, aby opcja \"Zwirtualizowana drużyna - skid\" mogła działać.\nWłączyć opcję?",
				""
				);
			
			// Same structure as the other option-dependency prompts. The Spanish value names a
			// differently worded option than the other columns, but it is still a fixed literal.
			AddRow("lyokoNeededForAelitaLiveOnLyoko",
				"\"Lyoko on startup\" option must be enabled so that \"Aelita lives on lyoko\" can work.\nEnable the option?",
				"L'option \"Lyoko au démarrage\" doit être active pour que \"Aelita vit sur lyoko\" fonctionne.\nActiver l'option ?",
				"L'opzione \"lyoko all'avvio\" deve essere abilitata affinché l'opzione \"aelita vive su lyoko\" possa funzionare.\nAbilitare l'opzione?",
				"La opción \"Lyoko al inicio\" debe estar activada para que \"Estado de Aelita al comienzo\" pueda configurarse a \"Viviendo en Lyoko\".\n¿Activar opción?",
				"Opcja \"Lyoko na starcie\" musi zostać włączona, aby opcja \"Aelita żyje w lyoko\" mogła działać.\nWłączyć opcję?",
				""
				);

			// Last of the dependency prompts. The extra indentation of its argument lines has no
			// effect on which column each value fills.
			AddRow("aelitaLivesOnLyokoNeededForMonoscan",
				   "\"Aelita lives on lyoko\" option must be enabled so that \"Towers Program : Monoscan\" can work.\nEnable the option?",
				   "L'option \"Aelita vit sur lyoko\" doit être activée pour que \"Programme des tours: Monoscan\" fonctionne.\nActiver l'option ?",
				   "L'opzione \"aelita vive su lyoko\" deve essere abilitata affinchè l'opzione \"programma delle torri : monoscanner\" possa funzionare.\nAbilitare l'opzione?",
				   "La opción \"Aelita vive en Lyoko\" debe estar activada para que \"Programa de las torres: Monoescáner\" pueda funcionar.\n¿Activar opción?",
				   "Opcja \"Aelita żyje w Lyoko\" musi zostać włączona, aby opcja \"Program Wież: Monoscan\" mogła działać.\nWłączyć opcję?",
				   ""
				   );

			// A general incompatibility message with no placeholder, unlike the specific
			// dependency prompts above it.
			AddRow("optionsIncompatible",
				"Some selected options are incompatible between themselves.",
				"Certaines options selectionnées sont incompatibles entre elles.",
				"Alcuni parametri selezionati sono incompatibili tra loro. ",
				"Algunas de las opciones seleccionadas son incompatibles entre ellas",
				"Niektóre z wybranych opcji są\u00A0wzajemnie niekompatybilne.",
				""
				);

			// This row also fills the pt column, like offerQuitDemo. Its English, French and
			// Portuguese values are all warnings about erasing the latest save.
			AddRow("warningNewCustomGame",
				"Warning, latest saved progression will be erased",
				"Attention, la dernière progression sauvegardée sera supprimée",
				"Attenzione, il salvataggio più recente verrà cancellato",
				"atención, el último progreso guardado será eliminado",
				"Uwaga, ostatnio zapisany stan zostanie usunięty",
				"Atenção, o último progresso salvo será apagado"
				);

			// A status text with no question, used as written in each of the five filled columns.
			AddRow("qualityUpdate",
				"Updating graphics quality",
				"Mise à jour de la qualité graphique",
				"Aggiornando qualità grafiche",
				"Actualizando calidad de gráficos",
				"Aktualizowanie jakości grafiki",
				""
				);

			// From here many rows put the separating comma before the sixth argument on its own
			// line. The lone "" is still the pt value.
			AddRow("earthAttackMinimum",
				"At least one xana earth-attack must be selected",
				"Au moins un type d'attaque terrestre de Xana doit être selectionné",
				"Deve essere selezionato almeno un tipo di attacco di Xana sulla terra",
				"Debe seleccionarse al menos un tipo de ataque terrestre de X.A.N.A.",
				"Musi zostać wybrany przynajmniej jeden typ ataku xany na ziemię"
				, ""
				);

			// The option name is quoted with single quotes in some columns and escaped double
			// quotes in others. Both are plain characters inside the literal.
			AddRow("lwStartOnLyokoMinimum",
				"Startup Config: LyokoWarriors cannot start on Lyoko if 'Lyoko On Startup' isn't enabled",
				"Configuration au démarrage: Les lyokoguerriers ne peuvent pas démarrer sur Lyoko si 'Lyoko au démarrage' n'est pas activé",
				"Configurazione iniziale: i Guerrieri Lyoko non possono trovarsi a Lyoko all'avvio della partita se l'opzione 'Lyoko all'avvio' non è attivata",
				"Configuración de inicio: Los Guerreros de Lyoko no pueden empezar en Lyoko si \"Lyoko al inicio\" está desactivado",
				"Opcje Startu: Wojownicy Lyoko nie mogą zaczynać w Lyoko, jeżeli \"Lyoko na starcie\" jest wyłączone"
				, ""
				);

			// A long startup-configuration constraint, one literal per language, with no line
			// breaks.
			AddRow("lwStartOnCarthageMinimum",
				"Startup Config: LyokoWarriors cannot live on Lyoko at startup if Carthage sector is the only one available, and without virtualization codes.",
				"Configuration au démarrage: Les lyokoguerriers ne peuvent pas vivre sur Lyoko au démarrage si le territoire Carthage est le seul disponible, et sans les codes de virtualisation ",
				"Configurazione iniziale: i Guerrieri Lyoko non possono trovarsi a Lyoko all'avvio della partita se il settore 5 è l'unico disponibile senza i codici di virtualizzazione.",
				"Configuración de inicio: Los Guerreros de Lyoko no pueden vivir en Lyoko al inicio si el Sector 5 es el único disponible, y sin los códigos de virtualización.",
				"Opcje Startu: Wojownicy Lyoko nie mogą od początku przebywać w Lyoko, jeżeli sektor 5. jest jedynym dostępnym i nie są posiadane jego kody wirtualizacyjne."
				, ""
				);

			// One more configuration constraint message, shaped like the two rows above it.
			AddRow("oneDnaAlterationMinimum",
				"Xana-Lyoko configuration: At least one type of DNA alteration must be selected if the option is active.",
				"Configuration Xana-Lyoko: Au moins un type d'alteration ADN doit être selectionné si l'option est active.",
				"Configurazione Xana-Lyoko: dev'essere selezionato almeno un tipo di alterazione del DNA se l'opzione è attiva",
				"Configuración X.A.N.A.-Lyoko: Al menos un tipo de alteración de ADN debe ser seleccionada si la opción está activada.",
				"Opcje Xana-Lyoko: Przynajmniej jeden rodzaj zmian w DNA musi zostać wybrany jeżeli ta opcja jest aktywna"
				, ""
				);

			// Each value has two \n breaks, so the text has three lines: the refusal, the
			// parenthesised reason, and the request to wait. The later values use leading commas.
			AddRow("bugReportOutdated",
				"Bug reports are no longer accepted for this version of the game.\n(The current version that is being developed is too much different from the one you're playing, so the bugs reports aren't relevant anymore) \nPlease wait for a newer version to be released.",
				"Les rapports de bug ne sont plus acceptés pour cette version du jeu.\n(La version en cours de développement est trop différent de celle à laquelle vous jouez, les rapports de bugs ne sont donc plus pertinents)\nMerci de patienter pour la sortie d'une version plus récente.",
				"Le segnalazioni non sono più accettate per questa versione del gioco.\n(La versione che è attualmente in fase di sviluppo è troppo diversa da quella a cui stai giocando adesso, per cui le segnalazioni non sono più considerati utili in questo senso)\nPer favore, aspetta che sia rilasciata una versione più recente."
				,"Ya no se admiten informes de bugs para esta versión del juego.\n(La versión que se está desarrollando ahora mismo ya es bastante diferente de la que estás jugando, así que los informes de bugs ya no son relevantes)\nPor favor, espera a una versión más actualizada."
				,"Raporty błędów nie są już przyjmowane dla tej wersji gry.\n(Aktualnie rozwijana wersja jest zbyt różna od tej, w którą\u00A0właśnie grasz, dlatego też zgłoszone błędy nie są już relewantne).\nPoczekaj aż zostanie wydana nowa wersja."
				, ""
				);

			// Plain sentence with no placeholder or line break in any column.
			AddRow("noReportWhileSubmit",
				"Please wait for previous bug report submit to complete.",
				"Merci d'attendre la fin de l'envoi du rapport précédent.",
				"Per favore, attendi fino a quando la segnalazione precedente non sarà completamente inviata.",
				"Por favor espera a que se termine de enviar el informe anterior.",
				"Zaczekaj, aż przesyłanie poprzedniego raportu błędu zostanie zakończone."
				, ""
				);

			AddRow("indispoOutsideStoryTemp",
				"Not yet available in this game mode",
				"Indisponible dans ce mode de jeu pour l'instant",
				"Non disponibile in questa modalità di gioco",
				"Aún no disponible en este modo de juego",
				"Jeszcze niedostępne w tym trybie gry"
				, ""
				);

			// The Italian and Spanish values quote the mode name with escaped double quotes; the
			// others do not quote it.
			AddRow("agendaOnlyCustomGame",
				"Agenda is exclusively available to custom game mode.",
				"L'agenda est reservé au mode de jeu libre.",
				"L'agenda è disponibile solo nella \"Modalità Libera\"",
				"La agenda solo está disponible en el modo \"partida personalizada\"",
				"Terminarz jest dostępny wyłącznie w trybie gry własnej.",
				""
				);

			// Every value separates the statement, the parenthesised example and the closing
			// remark with \n. The Polish value joins the first two onto one line.
			AddRow("saveImportInfo",
				"A game save cannot be directly imported from one cycle to another.\n(42X to 43X, for example).\nHowever, unlocked chapters can be imported from one cycle to another via the player profile.",
				"Une sauvegarde en jeu ne peut être directement importée d'un cycle à l'autre.\n(42X vers 43X par exemple).\nCependant, les chapitres débloqués peuvent être importés d'un cycle à l'autre via le profil du joueur.",
				"Un file di salvataggio non può essere importato direttamente da un ciclo a un altro.\n(per esempio da 4.2.X a 4.3.X).\nCiononostante, i capitoli sbloccati possono essere importati da un ciclo a un altro con il profilo del giocatore.",
				"No se puede importar directamente una partida guardada de un ciclo a otro.\n(Por ejemplo, del 4.2.X a 4.3.X).\nNo obstante, los capítulos desbloqueados sí se pueden importar de un ciclo a otro a través del perfil del jugador.",
				"Zapis nie może zostać zaimportowany bezpośrednio z jednego cyklu do innego (np. z 42X do 43X).\nJednakże, możliwy jest import odblokowanych rozdziałów z jednego cyklu do drugiego z wykorzystaniem profilu gracza."
				, ""
				);

			// A short error text. Because the row exists, a lookup of its ID returns a Row rather
			// than null.
			AddRow("saveCannotBeLoaded",
				"Save can't be loaded",
				"Impossible de charger la sauvegarde",
				"Impossibile caricare il salvataggio",
				"Imposible cargar el guardado",
				"Zapis nie może zostać załadowany"
				, ""
				);

			// A long single-line warning in each column.
			AddRow("saveWarning",
				"Warning: Save system is still experimental, only a handful of information will be saved and important bugs can occur.",
				"Attention: Le système de sauvegarde est encore experimental, seuls certains états du jeu seront sauvegardés et des bugs importants peuvent survenir.",
				"Attenzione: il sistema di salvataggio è ancora in fase sperimentale, verrà salvata solo una manciata di informazioni e potrebbero verificarsi bug critici.",
				"Aviso: El sistema de guardado aún es experimental, sólo algunos datos del juego serán guardados y algunos bugs importantes pueden ocurrir.",
				"Uwaga: System zapisu jest nadal w fazie eksperymentalnej, tylko niektóre informacje zostaną zapisane oraz mogą wystąpić nieoczekiwane błędy."
				, ""
				);

			// Both this row and futurePart below tell the player that something is not yet there,
			// but under different IDs. Callers choose by ID, not by wording.
			AddRow("indispoVersion",
				"Under development. The functionality might be added in a future version of the IFSCL",
				"En cours de développement. La fonctionnalité sera potentiellement disponible dans une future version de l'IFSCL",
				"In sviluppo. La funzione potrebbe essere aggiunta in una versione futura di IFSCL.",
				"En desarrollo. Esta funcionalidad puede ser añadida en una versión futura de la IFSCL",
				"W trakcie tworzenia. Ta funkcjonalność może zostać\u00A0dodana w przyszłej wersji IFSCL."
				, ""
				);

			AddRow("futurePart",
				"This part will be added in a later version of the game",
				"Cette partie sera ajoutée dans une future version du jeu.",
				"Questa parte sarà aggiunta in una versione successiva del gioco",
				"Esta parte será añadida en una versión futura del juego",
				"Ta część zostanie dodana w przyszłej wersji gry."
				, ""
				);

			// Like the other rows, this one is stored as given. GetRow does not compare columns
			// against each other, so a column whose meaning differs from the English would not be
			// flagged.
			AddRow("indispoDexanatification",
				"Perma-xanafied lyokowarriors dexanatification will be added in a later version of the game.",
				"La dexanatification des lyokoguerriers xanatifiés définitivement sera ajoutée dans une future version du jeu.",
				"La de-xanificazione dei guerrieri Lyoko posseduti definitivamente da Xana sarà aggiunta in una versione successiva del gioco.",
				"La dexanificación de Guerreros de Lyoko xanificados permanentemente será añadida en una versión posterior del juego.",
				"Bezpowrotnie zxanafikowani wojownicy lyoko zostaną\u00A0dodani w nowszej wersji gry."
				, ""
				);

			AddRow("unlockInStoryMode",
				"To unlock while playing story mode",
				"A débloquer en jouant au mode histoire.",
				"Sbloccabile giocando la modalità storia",
				"¡Desbloquéalo jugando al modo historia!",
				"Do odblokowania w trybie opowieści"
				, ""
				);

			// Every filled column has a '$' at the same clause boundary. It is literal text in the
			// stored string, so whatever the reading code does with it applies alike to each
			// language.
			AddRow("tutoMoveControls",
				"To change your controls,$press escape, and then go to options : controls",
				"Pour changer vos contrôles,$appuyez sur la touche echap, et choisissez option : contrôles",
				"Per cambiare i comandi,$clicca \"esc\", e poi vai su : controlli",
				"Para cambiar tus controles,$pulsa escape y ve a opciones: controles",
				"Aby zmienić sterowanie,$naciśnij escape i przejdź do opcji sterowania"
				, ""
				);

			// Key-binding prompts start here. This row and keyCannotBeUsed carry no placeholder.
			AddRow("pressAnyKey",
				"Press any key",
				"Appuyez sur une touche",
				"Premere un tasto qualsiasi",
				"Pulsa cualquier tecla",
				"Wciśnij dowolny klawisz"
				, ""
				);

			AddRow("keyCannotBeUsed",
				"This key cannot be used",
				"Cette touche ne peut être utilisée",
				"Questo tasto non può essere usato ",
				"Esta tecla no puede usarse",
				"Ten klawisz nie może zostać użyty"
				, ""
				);

			// [YEARS] appears once in each filled column and is spelled identically, so one
			// replacement on the fetched text inserts the number in any language.
			AddRow("disclaimer",
				"This game has been in development for over [YEARS] years.\nMany things are still to come.\nThank you for your patience and support.",
				"Ce jeu est en développement depuis plus de [YEARS] ans.\nDe nombreuses choses sont encore à venir.\nMerci pour votre patience et votre soutien.",
				"Questo gioco è in via di sviluppo da più di [YEARS] anni.\nMolte altre cose devono ancora essere aggiunte.\nGrazie per la vostra pazienza e per il vostro supporto.",
				"Este juego ha estado en desarrollo durante más de [YEARS] años.\nAún faltan muchas cosas por venir.\nGracias por vuestra paciencia y apoyo.",
				"Ta gra jest tworzona\u00A0od ponad [YEARS] lat.\nWiele funkcji czeka jeszcze na zaimplementowanie.\nDzięki za cierpliwość i wsparcie."
				, ""
				);

			// Each value is a single literal with two \n breaks. Nothing in the row is filled in
			// at lookup, so the text comes back exactly as written here.
			AddRow("crashWarning",
				"This cycle (4.5.X) uses an unstable version of the Unity engine that causes crashes.\nI expect Unity to release a fix around June, maximum.\nIf you encounter too many crashes, cycle 4.4.X is still available at gamesite.example/ifscl/ ."
				,"Ce cycle (4.5.X) utilise une version instable du moteur Unity qui provoque des crashs.\nJe m'attends à ce qu'Unity publie un correctif vers le mois de juin, maximum.\nSi vous rencontrez trop de crashs, le cycle 4.4.X reste disponible sur gamesite-fr.example/ifscl/ ."
				,"Questo ciclo (4.5.X) fa uso di una versione instabile del motore grafico Unity che causa arresti anomali.\nSono in attesa che Unity pubblichi una correzione intorno a giugno.\nSe dovessero verificarsi troppi crash, il ciclo 4.4.X è ancora disponibile su gamesite-fr.example/ifscl/ ."
				,"Este ciclo (4.5.X) utiliza una versión inestable del motor Unity que provoca crasheos.\nEspero que Unity publique una corrección alrededor de junio.\nSi encuentras demasiados crasheos, el ciclo 4.4.X sigue disponible en gamesite-fr.example/ifscl/ ."
				,"Ten cykl (4.5.X) wykorzystuje niestabilną wersję silnika Unity, która powoduje crashe.\nPoprawka powodującego je błędu, zostanie wydana przez Unity najpewniej w czerwcu.\nJeśli przeszkadzają ci zbyt częste crashe, cykl 4.4.X jest nadal dostępny na gamesite.example/ifscl/."
				,""
				);

			AddRow("chooseStep",
				"Choose Dalrenor's Room step",
				"Choisissez l'étape de l'Dalrenor's Room",
				"Scegli il passo della Dalrenor's Room",
				"Escoge el paso de la Dalrenor's Room",
				"Wybierz etap pokoju Kawy"
				, ""
				);

			// [CTRL] uses the same bracket style as the placeholder tokens. GetRow returns the Row
			// without changing any text, so whether [CTRL] is replaced is up to whatever reads the
			// value.
			AddRow("crouchInfo",
				"[CTRL] to crouch",
				"[CTRL] pour vous accroupir",
				"[CTRL] per accovacciarsi",
				"[CTRL] para agacharte",
				"[CTRL] aby kucnąć"
				, ""
				);

			// A plain announcement with no tokens in any column.
			AddRow("objAppearedScRoom",
				"An object has appeared in the supercomputer room!",
				"Un objet est apparu dans la salle du supercalculateur!",
				"Un oggetto è apparso di fronte al Supercomputer!",
				"¡Ha aparecido un objeto frente al superordenador!",
				"Przed superkomputerem pojawił się przedmiot!"
				, ""
				);

			// The English value keeps a full stop before \n, while the French and Polish values
			// start in lower case. All are stored as written.
			AddRow("oldCommandsInfo",
				"The command you're trying to enter is old.\nUse the commands list in the radial menu to discover the new commands.",
				"la commande que tu essaie d'entrer est obsolète\nutilise la liste des commandes (menu radial) pour découvrir les nouvelles commandes",
				"Il comando che stai cercando di lanciare è obsoleto.\nVisualizza la lista dei comandi nel menu radiale per scoprire i nuovi comandi!",
				"El comando que estás intentando introducir está obsoleto.\nUsa la lista de comandos (menú radial) para descubrir los nuevos comandos",
				"komenda, którą próbujesz wpisać, jest już nieaktualna\nużyj listy komend (okrągłe menu), aby poznać nowe komendy"
				, ""
				);

			// [X] sits inside single quotes in every filled column, so the substituted text
			// appears quoted in every language.
			AddRow("gotoOverride",
				"Go to '[X]' ?",
				"Se rendre vers '[X]' ?",
				"Dirigersi verso '[X]' ?",
				"¿Ir a '[X]'?",
				"Iść do '[X]' ?"
				, ""
				);

			// The ID says askQuit while the text asks about ignoring a tutorial. Use the ID
			// exactly as written.
			AddRow("askQuit",
				"Ignore this tutorial?",
				"Ignorer ce tutoriel ?",
				"Ignorare questo tutorial?",
				"¿Ignorar este tutorial?",
				"Zignorować ten tutorial?"
				, ""
				);

			AddRow("unavailableOnInterface",
				"Not available on this interface.",
				"Indisponible sur cette interface",
				"Non disponibile su quest'interfaccia.",
				"No disponible en esta interfaz",
				"Niedostępne w tym interfejsie"
				, ""
				);

			// This row and abandonLW_replika are separate prompts for different situations, with
			// no shared ID or fallback.
			AddRow("abandonLW",
				"Abandon lyokowarrior(s) trapped in frontier?",
				"Abandonner le.s lyokoguerrier.s coinçé.s dans la frontère ?",
				"Abbandonare il/i Guerriero/i Lyoko intrappolato/i nella frontiera?",
				"¿Abandonar el/los Guerrero(s) de Lyoko atrapados en la frontera?",
				"Porzucić Wojowników Lyoko zablokowanych na granicy?"
				, ""
				);

			AddRow("abandonLW_replika",
				"Abandon lyokowarrior(s) still on the replika?",
				"Abandonner le.s lyokoguerrier.s restant.s sur le replika ?",
				"Abbandonare il/i Guerriero/i Lyoko sulla Replika?",
				"¿Abandonar Guerrero(s) de Lyoko aún en la Replika?",
				"Porzucić Wojowników Lyoko pozostałych w replice?"
				, ""
				);

			// The ID begins with OLD in upper case. Lookups are case-sensitive, so it must be
			// requested with exactly that spelling.
			AddRow("OLDofferAbandonAdriftNavskid",
				"Abandon navskid(s) adrift in the digital sea?",
				"Abandonner le.s navskid.s à la dérive dans la mer numérique ?",
				"Abbandonare la/le Navskid alla deriva nel mare digitale?",
				"¿Abandonar el/los navskid(s) perdido(s) a la deriva en el Mar Digital?",
				"Porzucić navskidy dryfujące w cyfrowym morzu?"
				, ""
				);

			// A separate row from OLDofferAbandonAdriftNavskid. Both remain in the table and can
			// each be fetched by ID.
			AddRow("offerAbandonLostSignalNavskid",
				"Abandon navskid(s) with scrambled signal in the digital sea?",
				"Abandonner le.s navskid.s dont le signal est brouillé dans la mer numérique ?",
				"Abbandonare la/le Navskid con segnale danneggiato nel mare digitale?",
				"¿Abandonar los navskids con señal dañada en el Mar Digital?",
				"Porzucić navskidy z zakłóconym sygnałem w cyfrowym morzu?"
				, ""
				);

			// [ICON_ALERT] is embedded mid-sentence in every filled column, so word order around
			// the icon differs by language while the token stays fixed.
			AddRow("cannotCode",
				"Cannot use the code while an alert [ICON_ALERT] is in progress",
				"Impossible d'utiliser le code tant qu'une alerte [ICON_ALERT] est active.",
				"Impossibile utilizzare il codice mentre un allarme [ICON_ALERT] è in corso",
				"Imposible usar el código mientras hay una alerta [ICON_ALERT] activa",
				"Nie można użyć kodu podczas alertu [ICON_ALERT]"
				, ""
				);

			// Same [ICON_ALERT] token as cannotCode, with the token placed at a different position
			// in each language.
			AddRow("unresolvedAlertsLeft",
				"There are unresolved alerts [ICON_ALERT] left",
				"Il reste des alertes [ICON_ALERT] non résolues",
				"Ci sono alcuni allarmi [ICON_ALERT] in sospeso",
				"Hay alertas [ICON_ALERT] por resolver",
				"Zostały alerty [ICON_ALERT] do rozwiązania"
				, ""
				);

			// A short notice with no placeholder.
			AddRow("unavailableStoryMode",
				"Unavailable in story mode",
				"Indisponible en mode histoire",
				"Non disponibile nella modalità storia",
				"No disponible en el Modo Historia",
				"Niedostępne w trybie opowieści"
				, ""
				);

			// Confirmation before a mission. The French value keeps a space before "?", stored as
			// written.
			AddRow("startMissionAlone",
				"Are you sure to start this mission without ally?",
				"Êtes-vous sûr de vouloir commencer cette mission sans allié ?",
				"Sei sicuro di voler avviare la missione senza alcun alleato?",
				"¿Estás seguro de que quieres empezar la misión sin aliados?",
				"Czy na pewno chcesz rozpocząć misję bez sojusznika?"
				, ""
				);

			// Start of three start-activity confirmations. Each has its own ID and no placeholder.
			AddRow("startCoding",
				"Start coding?",
				"Commencer le codage ?",
				"Iniziare a programmare?",
				"¿Empezar a programar?",
				"Rozpocząć programowanie?"
				, ""
				);

			AddRow("startStudyingBook",
				"Start studying book?",
				"Commencer la lecture du livre ?",
				"Iniziare a studiare il libro?",
				"¿Empezar a estudiar el libro?",
				"Rozpocząć studiowanie książki?"
				, ""
				);

			AddRow("startResearchingSubject",
				"Start subject research?",
				"Commencer la recherche de sujet ?",
				"Iniziare la ricerca del soggetto?",
				"¿Empezar la investigación de la materia?",
				"Rozpocząć badanie tematu?"
				, ""
				);

			// Start of the cannotSaveWhile... family, one row per condition that blocks saving. A
			// new blocking condition needs its own AddRow with a new ID, since GetRow does no
			// partial matching.
			AddRow("cannotSaveWhileTowerActivating",
				"Save unavailable while a tower is activating",
				"Sauvegarde indisponible lorsqu'une tour est en train d'être activée",
				"Salvataggio non disponibile mentre una torre è in fase di attivazione",
				"Imposible guardar mientras se está activando una torre",
				"Zapis niedostępny podczas aktywowania wieży"
				, ""
				);

			// This row differs from cannotSaveWhileTowerActivating only in its last word and its
			// ID, so using the right ID decides which condition the player reads about.
			AddRow("cannotSaveWhileTowerActivated",
				"Save unavailable while a tower is activated",
				"Sauvegarde indisponible lorsqu'une tour est activée",
				"Salvataggio non disponibile mentre c'è una torre attiva",
				"Imposible guardar mientras haya una torre activada",
				"Zapis niedostępny, jeżeli wieża jest aktywna"
				, ""
				);

			AddRow("cannotSaveWhileBootShutdown",
				"Save unavailable while a computer is booting up or shutting down",
				"Sauvegarde indisponible lorsqu'un ordinateur est en cours de démarrage ou d'extinction",
				"Salvataggio non disponibile mentre il computer si sta avviando o si sta spegnendo",
				"Imposible guardar mientras un ordenador está arrancando o apagándose",
				"Zapis niedostępny podczas uruchamiania lub wyłączania komputera"
				, ""
				);

			// A virtual-world reboot message, separate from cannotSaveWhileBootShutdown above,
			// which covers computers booting up or shutting down.
			AddRow("cannotSaveWhileReboot",
				"Save unavailable while a virtual world is rebooting",
				"Sauvegarde indisponible lorsqu'un monde virtuel est en cours de reboot",
				"Salvataggio non disponibile quando un mondo virtuale è in fase di riavvio",
				"Imposible guardar mientras un mundo virtual se está reiniciando",
				"Zapis niedostępny podczas restartu świata wirtualnego"
				, ""
				);

			// [ICON_ALERT] again, in the middle of each sentence. The same single token works for
			// every column.
			AddRow("cannotSaveWhileAlertsLeft",
				"Save unavailable while there's unresolved alerts [ICON_ALERT] left",
				"Sauvegarde indisponible tant qu'il reste des alertes [ICON_ALERT] non résolues",
				"Salvataggio non disponibile mentre ci sono degli allarmi [ICON_ALERT] in sospeso",
				"Imposible guardar mientras queden alertas [ICON_ALERT] sin resolver",
				"Zapis niedostępny, jeżeli wszystkie alerty [ICON_ALERT] nie zostały rozwiązane"
				, ""
				);

			AddRow("cannotSaveWhileConnecting",
				"Save unavailable while attempting to connect to lyoko",
				"Sauvegarde indisponible pendant une tentative de connexion à lyoko",
				"Salvataggio non disponibile quando è in corso un tentativo di connessione a Lyoko",
				"Imposible guardar mientras se esté intentando conectar a Lyoko",
				"Zapis niedostępny podczas łączenia z Lyoko"
				, ""
				);

			// The "(Temporary)" prefix is part of the text, translated in each column. It is
			// stored in the string itself, not added by the lookup.
			AddRow("cannotSaveWhileCH02_macro",
				"(Temporary) Save unavailable while monoscan isn't ready",
				"(Temporaire) Sauvegarde indisponible lorsqu'une recherche du monoscan est en cours",
				"(Temporaneo) Salvataggio non disponibile durante l'analisi del monoscanner",
				"(Temporal) Imposible guardar mientras el monoescáner no esté listo",
				"(Tymczasowo) Zapis niedostępny, jeżeli monoskan nie jest jeszcze gotowy"
				, ""
				);

			AddRow("cannotSaveWhileVbuild",
				"Save unavailable while using virtual build",
				"Sauvegarde indisponible durant l'utilisation du constructeur virtuel",
				"Salvataggio non disponibile durante l'utilizzo del costruttore virtuale",
				"Imposible guardar mientras se usa el constructor virtual",
				"Zapis niedostępny podczas tworzenia budowli wirtualnej"
				, ""
				);

			// Another "(Temporary)" row. Those without the prefix, such as cannotSaveWhileVbuild,
			// carry no such marker in any column.
			AddRow("cannotSaveWhileMacroEdit",
				"(Temporary) Save unavailable while using macrocode windows",
				"(Temporaire) Sauvegarde indisponible lors de l'utilisation des programmes de macrocode",
				"(Temporaneo) Salvataggio non disponibile durante l'utilizzo della finestra di macrocode",
				"(Temporal) Imposible guardar mientras se usan ventanas de macrocode",
				"(Tymczasowo) Zapis niedostępny, jeżeli otwarte są okna makrokodu"
				, ""
				);

			AddRow("cannotSaveWhileComCardOpened",
				"(Temporary) Save unavailable while a comcard is opened",
				"(Temporaire) Sauvegarde indisponible lorsqu'une com-carte est ouverte",
				"(Temporaneo) Salvataggio non disponibile quando una tessera di comunicazione (comcard) è aperta",
				"(Temporal) Imposible guardar mientras una tarjeta de comunicación (comcard) esté abierta",
				"(Tymczasowo) Zapis niedostępny, jeżeli otwarta jest karta komunikatora"
				, ""
				);

			AddRow("cannotSaveWhileXanaCodeOpen",
				"Save unavailable while Xana is attacking",
				"Sauvegarde indisponible lorsque Xana attaque",
				"Salvataggio non disponibile durante un attacco di Xana",
				"Imposible guardar mientras X.A.N.A. esté atacando",
				"Zapis niedostępny podczas ataku Xany"
				, ""
				);

			// An elevator condition with its own ID, next to the transporter condition below,
			// which is a separate row.
			AddRow("cannotSaveInsideElevator",
				"Save unavailable while a character is inside elevator",
				"Sauvegarde indisponible lorsqu'un personnage est dans l'élévateur",
				"Salvataggio non disponibile quando qualcuno è all'interno dell'ascensore",
				"Imposible guardar mientras un personaje está en el ascensor",
				"Zapis niedostępny, jeżeli postać znajduje się w windzie"
				, ""
				);

			AddRow("cannotSaveWhileLwInTransporter",
				"Save unavailable while a Lyokowarrior is inside transporter",
				"Sauvegarde indisponible lorsqu'un LyokoGuerrier est dans le transporteur",
				"Salvataggio non disponibile quando un Guerriero Lyoko si trova all'interno del trasportatore",
				"Imposible guardar mientras un Guerrero de Lyoko está en el transportador",
				"Zapis niedostępny, podczas gdy Wojownik Lyoko jest wewnątrz transportera"
				, ""
				);

			AddRow("cannotSaveWhileBattle",
				"(Temporary) Save unavailable while a battle is ongoing",
				"(Temporaire) Sauvegarde indisponible lorsqu'un combat est en cours",
				"(Temporaneo) Salvataggio non disponibile quando è in corso una battaglia",
				"(Temporal) Imposible guardar mientras hay un combate en curso",
				"(Tymczasowo) Zapis niedostępny w trakcie walki"
				, ""
				);

			AddRow("cannotSaveWhileSkidControlOpen",
				"(Temporary) Save unavailable while skid control is opened",
				"(Temporaire) Sauvegarde indisponible lors de l'utilisation du programme de contrôle du skid",
				"(Temporaneo) Salvataggio non disponibile se la finestra di controllo della skid è aperta",
				"(Temporal) Imposible guardar mientras la ventana de control del Skid está abierta",
				"(Tymczasowo) Zapis niedostępny, jeżeli otwarte jest okno kontroli skida"
				, ""
				);

			AddRow("cannotSaveWhileSkidEntersTunnel",
				"Save unavailable while skid enters a tunnel",
				"Sauvegarde indisponible tant que le skid entre dans un tunnel",
				"Salvataggio non disponibile se la Skid sta attraversando un tunnel",
				"Imposible guardar mientras el Skid entra en un túnel",
				"Zapis niedostępny, podczas gdy Skid wchodzi do tunelu"
				, ""
				);

			AddRow("cannotSaveWhileSkidSpecificMoves",
				"Save unavailable while skid does specific moves",
				"Sauvegarde indisponible tant que le skid fait des mouvements spécifiques",
				"Salvataggio non disponibile se la Skid sta compiendo dei movimenti specifici",
				"Imposible guardar mientras el Skid hace algunos movimientos específicos",
				"Zapis niedostępny, podczas gdy skid wykonuje określone ruchy"
				, ""
				);

			AddRow("cannotSaveWhileDataAccessOpen",
				"(Temporary) Save unavailable while data access window is opened",
				"(Temporaire) Sauvegarde indisponible lors de l'utilisation du programme d'accès data",
				"(Temporaneo) Salvataggio non disponibile se la finestra d'accesso ai dati è aperta",
				"(Temporal) Imposible guardar mientras está abierta la ventana de acceso a datos",
				"(Tymczasowo) Zapis niedostępny, podczas gdy otwarte jest okno dostępu do danych"
				, ""
				);

			// This row and cannotSaveWhileProgramXOpen below both take an [X] program name. Only
			// this one has the "(Temporary)" prefix.
			AddRow("cannotSaveWhilePrgXUsed",
				"(Temporary) Save unavailable while program [X] is used",
				"(Temporaire) Sauvegarde indisponible lors de l'utilisation du programme [X]",
				"(Temporaneo) Salvataggio non disponibile quando il programma [X] è in uso",
				"(Temporal) Imposible guardar mientras el programa [X] está siendo usado",
				"(Tymczasowo) Zapis niedostępny, podczas gdy program [X] jest używany"
				, ""
				);

			AddRow("cannotSaveWhileSneaking",
				"Save unavailable while trying not to get caught.",
				"Sauvegarde indisponible en phase d'infiltration",
				"Salvataggio non disponibile mentre cerchi di non essere catturato.",
				"Imposible guardar mientras estás intentando que no te pillen.",
				"Zapis niedostępny, podczas skradania się"
				, ""
				);

			// Like the row above, this takes an [X] program name, but with no prefix. The two are
			// distinct IDs with distinct texts.
			AddRow("cannotSaveWhileProgramXOpen",
				"Save unavailable while [X] program is being used",
				"Sauvegarde indisponible lorsque le programme [X] est en cours d'utilisation",
				"Salvataggio non disponibile quando il programma [X] è in uso",
				"Imposible guardar mientras se está utilizando el programa [X]",
				"Zapis niedostępny, jeżeli używany jest program [X]"
				, ""
				);

			// The CD-program and CD open/close rows are separate IDs covering separate conditions.
			AddRow("cannotSaveWhileCdProgramUsed",
				"Save unavailable while cd program is being used",
				"Sauvegarde indisponible lorsque le programme du lecteur CD est utilisé",
				"Salvataggio non disponibile quando il programma del cd è in uso",
				"Imposible guardar mientras se está utilizando un programa de CD",
				"Zapis niedostępny, jeżeli używany jest program CD"
				, ""
				);

			AddRow("cannotSaveWhileCdOpenClose",
				"Save unavailable while a cd reader is opening / closing",
				"Sauvegarde indisponible lorsqu'un lecteur cd est en ouverture/fermeture",
				"Salvataggio non disponibile quando il lettore cd si sta aprendo o chiudendo",
				"Imposible guardar mientras un lector de CD se está abriendo o cerrando",
				"Zapis niedostępny podczas gdy otwierany/zamykany jest napęd CD"
				, ""
				);

			AddRow("cannotSaveWhileFdUsed",
				"Save unavailable while floppy disk is being used",
				"Sauvegarde indisponible lorsqu'une disquette est en cours d'utilisation",
				"Salvataggio non disponibile quando si sta utilizzando un dischetto",
				"Imposible guardar mientras se está utilizando un disquete",
				"Zapis niedostępny, jeżeli używana jest dyskietka"
				, ""
				);

			// Matches the wording of the LWfalling alert row further down, but both are kept as
			// independent rows.
			AddRow("cannotSaveWhileLwFalling",
				"Save unavailable while there are lyokowarriors falling to the sea",
				"Sauvegarde indisponible lorsqu'il y a des lyokoguerriers qui tombent à la mer",
				"Salvataggio non disponibile quando ci sono Guerrieri Lyoko che stanno precipitando nel mare digitale",
				"Imposible guardar mientras haya Guerreros de Lyoko cayendo al mar",
				"Zapis niedostępny w trakcie spadku wojowników lyoko do morza"
				, ""
				);

			// A generic fallback reason with the "(Temporary)" prefix.
			AddRow("cannotSaveDuringThisPart",
				"(Temporary) Save unavailable during this part of the game",
				"(Temporaire) Sauvegarde indisponible durant cette partie du jeu",
				"(Temporaneo) Salvataggio non disponibile durante questa sezione di gioco",
				"(Temporal) Imposible guardar durante esta parte del juego",
				"(Tymczasowo) Zapis niedostępny podczas tej części gry"
				, ""
				);

			AddRow("cannotSaveWhileHoloscan",
				"Save unavailable while using holoscan",
				"Sauvegarde indisponible lors de l'utilisation de l'holoscan",
				"Salvataggio non disponibile durante l'utilizzo dell'holoscan",
				"Imposible guardar mientras se usa el holoescáner",
				"Zapis niedostępny podczas używania holoskanu"
				, ""
				);

			AddRow("cannotSaveWhileControlPanel",
				"(Temporary) Save unavailable while using control panel",
				"(Temporaire) Sauvegarde indisponible lors de l'utilisation du panneau de contrôle",
				"(Temporaneo) Salvataggio non disponibile durante l'utilizzo del pannello di controllo",
				"(Temporal) Imposible guardar mientras se usa el panel de control",
				"(Tymczasowo) Zapis niedostępny podczas używania panelu kontrolnego"
				, ""
				);

			AddRow("cannotSaveWhileMasterBox",
				"(Temporary) Save unavailable while using master box",
				"(Temporaire) Sauvegarde indisponible lors de l'utilisation du boîtier maitre",
				"(Temporaneo) Salvataggio non disponibile durante l'utilizzo della scatola matrice",
				"(Temporal) Imposible guardar mientras se usa la caja maestra",
				"(Tymczasowo) Zapis niedostępny podczas używania głównej skrzynki"
				, ""
				);

			// The English value starts with "Backup" while the others use their word for saving.
			// Each column is stored as written.
			AddRow("cannotSaveWhileMasterCodeChecking",
				"Backup unavailable while using master code program",
				"Sauvegarde indisponible pendant l'utilisation du programme de code maître",
				"Salvataggio non disponibile durante l'utilizzo del programma del codice maestro",
				"Imposible guardar mientras se usa el programa de código maestro",
				"Backup niedostępny podczas używania programu master code"
				, ""
				);

			// The Italian value has no \n between its two sentences, unlike the other columns, so
			// it stays one paragraph.
			AddRow("wantSaveFKeys",
				"Save f keys current shortcuts in player profile?\nEach time you will start a new custom game, those shortcuts will be loaded.",
				"Sauvegarder les raccourcis actuels des touches F dans le profil du joueur ?\nChaque fois que vous démarrerez une nouvelle partie en mode libre, ces raccourcis seront chargés.",
				"Salvare le scorciatoie da tastiera correnti nel profilo del giocatore? Ogni volta che inizierai una nuova partita personalizzata, queste scorciatoie saranno caricate.",
				"¿Guardar los atajos de teclado actuales en el perfil del jugador?\nCada vez que empieces una nueva partida personalizada, estos atajos serán cargados.",
				"Zapisać aktualne skróty klawiszowe (klawisze F) w profilu gracza?\nPo rozpoczęciu każdej gry dowolnej, skróty te zostaną\u00A0załadowane."
				, ""
				);

			AddRow("returnToKadic",
				"Return to Kadic?",
				"Rentrer à Kadic ?",
				"Tornare al Kadic? ",
				"¿Volver a Kadic?",
				"Wrócić\u00A0do Kadic?"
				,""
				);

			AddRow("watchFootballMatch",
				"Watch the match?",
				"Regarder le match ?",
				"Guardare il match?",
				"¿Ver el partido?",
				"Obejrzeć\u00A0mecz?"
				,""
				);

			AddRow("watchTvDocumentary",
				"Watch the TV documentary?",
				"Regarder le documentaire télé ?",
				"Guardare il documentario televisivo?",
				"¿Ver el documental de la tele?",
				"Obejrzeć film dokumentalny w telewizji?"
				,""
				);

			// Each value ends with a \n\n paragraph before a closing note. The leading-comma
			// layout puts each language on its own line.
			AddRow("fixAMD",
				"The game has detected that you are using an AMD Radeon RX 6000 series graphics card. Beware, this card has graphic incompatibilities, black artifacts can appear on the screen and can make the game unplayable.\n\nI don't have a fix yet for that, sorry. I'm studying it."
				,"Le jeu a détecté que vous utilisez une carte graphique de la série AMD Radeon RX 6000. Attention, cette carte présente des incompatibilités graphiques, des artefacts noirs qui apparaissent sur l'écran et qui peuvent rendre le jeu injouable.\n\nJe n'ai pas encore de solution pour cela, désolé. Je suis en train de l'étudier."
				,"Il gioco ha rilevato che stai utilizzando una scheda grafica AMD Radeon RX 6000 series. Attenzione, questa scheda presenta alcune incompatibilità grafiche, potrebbero comparire elementi neri sullo schermo e rendere il gioco ingiocabile.\n\nNon ho ancora una soluzione per questo problema, mi dispiace. Attualmente in studio."
				,"El juego ha detectado que estás utilizando una tarjeta gráfica AMD Radeon RX 6000 series. Cuidado, esta tarjeta tiene incompatibilidades gráficas, artefactos negros que aparecen en la pantalla y pueden hacer que el juego sea injugable.\n\nTodavía no tengo una solución para esto, lo siento. Lo estoy investigando."
				,"Gra wykryła, że używasz karty graficznej z serii AMD Radeon RX 6000. Uwaga, ta karta jest niekompatybilna z grą, na ekranie mogą pojawić się czarne artefakty, które mogą uniemożliwić grę.\n\nNie mam jeszcze na to opracowanej poprawki, przykro mi. Pracuję nad tym."
				,""
				);

			// [X] opens the sentence in every filled column, so the substituted name starts the
			// text in each language.
			AddRow("xSavedYouTime",
				"[X] gave you some time before Xana's monster comes back."
				,"[X] a gagné un peu de temps avant que le monstre de Xana ne revienne."
				,"[X] ti ha fornito del tempo prima che il mostro di Xana ritorni."
				,"[X] ha ganado algo de tiempo antes de que vuelva el monstruo de X.A.N.A."
				,"[X] daje ci trochę czasu zanim powrócą potwory Xany"
				,""
				);

			// This row and sendToLab each take an [X] name. Both use the leading-comma layout for
			// every value after English.
			AddRow("sendToScanners",
				"Send [X] to scanners?"
				,"Envoyer [X] aux scanners ?"
				,"Indirizzare [X] agli scanner?"
				,"¿Enviar a [X] a los escáneres?"
				,"Wysłać [X] do skanerów?"
				,""
				);

			AddRow("sendToLab",
				"Send [X] to lab?"
				,"Envoyer [X] au laboratoire ?"
				,"Indirizzare [X] in laboratorio?"
				,"¿Enviar a [X] al laboratorio?"
				,"Wysłać [X] do laboratorium?"
				,""
				);

			// A readiness question with no placeholder.
			AddRow("readyToGo",
				"Ready to go?"
				,"Prêt à y aller ?"
				,"Pronto ad andare?"
				,"¿Listos para irnos?"
				,"Gotowy do wyjścia?"
				,""
				);
			
			// The Italian and Spanish values are empty strings while the Polish one is filled.
			// Gaps in this table are per column, not a cut-off after some language.
			AddRow("readyToGoSportsClass",
				"Ready for the sports class?"
				,"Prêt pour le cours de sport ?"
				,""
				,""
				,"Gotowy na lekcje wf-u?"
				,""
				);

			// The Italian value abbreviates words with full stops inside the text. They are
			// ordinary characters in the literal.
			AddRow("endMissionTransfScanVirt",
				"Unavailable: a transf, scan or virt procedure is in progress"
				,"Impossible: une procédure de transfert, scan ou virt est en cours d'exécution"
				,"Non disponibile: un trasf., scan o proc. di virtualizzazione è in corso"
				,"No disponible: una transmisión, escaneo o virtualización está en curso"
				,"Niedostępne: procedura transferu, skanu lub wirtualizacji jest w toku"
				, ""
				);
			
			AddRow("cannotAccelerateTime",
				"Time cannot be accelerated"
				,"Le temps ne peut être accéléré"
				,"Non è possibile accelerare il tempo"
				,"No se puede acelerar el tiempo"
				,"Czas nie może zostać przyspieszony"
				, ""
				);

			AddRow("skidNotSafeInSeaWithLW",
				"lyokowarriors are in danger while kept inside skidbladnir in sea"
				,"les lyokoguerriers sont en danger tant qu'il restent dans le skidbladnir dans la mer numérique"
				,"i Guerrieri Lyoko sono in pericolo mentre si trovano all'interno della Skidbladnir immersa nel mare digitale"
				,"Los Guerreros de Lyoko están en peligro mientras estén en el Skidbladnir en el Mar Digital"
				,"wojownicy lyoko są zagrożeni, kiedy przebywają\u00A0wewnątrz skidbladnira w cyfrowym morzu"
					, ""
				);

			// Each value has one \n between the warning and the instruction to use autopilot.
			AddRow("skidNotSafeInSeaUseAP",
				"the skidbladnir is in danger while it stays in the sea.\nuse autopilot"
				,"le skidbladnir est en danger tant qu'il reste dans la mer numérique.\nutilisez l'autopilote"
				,"La Skidbladnir è in pericolo mentre si trova nel mare digitale.\nUtilizza il pilota automatico"
				,"El Skidbladnir está en peligro mientras esté en el Mar Digital.\nUtiliza el Piloto Automático"
				,"skidbladnir jest zagrożony, kiedy pozostaje w cyfrowym morzu.\nużyj autopilota"
					, ""
				);
			
			// The Polish and Portuguese values share one line, separated by the comma before the
			// final "". The Italian value has no \n before its question.
			AddRow("confirmExceptionRuleChange",
				"Changing this option will close your macro code windows and regenerate current code issues.\nConfirm?"
				,"Changer cette option va fermer vos fenêtres de macrocode et regénérer les erreurs de code.\nConfirmer ?"
				,"Cambiare questa opzione forzerà la chiusura delle finestre di codice macro e rigenererà i problemi del codice. Procedere?"
				,"Cambiar esta opción cerrará tus ventanas de programación macro y regenerará los problemas del código.\n¿Confirmar?"
				,"Zmiana tej opcji zamknie twoje okna z makrokodem i przywróci aktualne błędy kodzie.\nCzy chcesz kontynuować?",""
				);

			// The English value ends with \n\n, which the French value does not. Each column keeps
			// its own trailing characters exactly as given.
			AddRow("alertsManager",
				   "Display it by right mouse click.\nAlerts needs to be resolved to end a mission. When alerts happen, you cannot leave the factory.\n\nWarning: some of them must be solved within a certain time limit to avoid a game over.\n\n"
				   ,"Afficher avec le clic droit de la souris\nLes alertes doivent être résolues pour mettre fin à une mission. Lorsque des alertes surviennent, vous ne pouvez pas quitter l'usine.\n\nAttention : certaines doivent être résolues dans un temps imparti pour éviter un game over."
				   ,"Visualizza cliccando il tasto destro del mouse.\nÈ necessario risolvere gli allarmi per poter terminare una missione. Nel caso in cui compaiano, non puoi abbandonare la fabbrica.\n\nAttenzione: alcuni allarmi richiedono di essere necessariamente risolti entro un limite di tempo, pena un Game Over."
				   ,"Se muestra haciendo clic derecho.\nLas alertas deben ser resueltas para terminar una misión. Cuando ocurren alertas, no puedes abandonar la fábrica.\n\nAtención: algunas alertas tienen que ser resueltas para evitar perder la partida."
				   ,"Wyświetl, używając prawego przycisku myszy.\nAlerty muszą zostać rozwiązane, aby ukończyć\u00A0misję.\nKiedy zostanie wywołany alert, nie możesz opuścić fabryki.\n\nUwaga: Niektóre alerty muszą zostać\u00A0rozwiązane w określonym limicie czasowym, aby nie zakończyć gry."
				   , ""
				   );

			// The shortest help row. Its English text repeats the first sentence of alertsManager,
			// but it is a separate entry.
			AddRow("objectivesManager",
				   "Display it by right mouse click."
				   ,"Afficher avec le clic droit de la souris"
				   ,"Visualizza cliccando il tasto destro del mouse."
				   ,"Se muestra haciendo clic derecho."
				   ,"Wyświetl, używając prawego przycisku myszy."
				   , ""
				   );

			// Another colon-ended label, like onBoarding_rightClick, with all five filled columns
			// set.
			AddRow("hoverCellForHelp",
				"An info tooltip can also be sometimes displayed by hovering the cell:",
				"Une info-bulle peut aussi parfois être affichée en survolant la cellule :",
				"A volte è possibile leggere un testo di aiuto passando sulla barra con il mouse:",
				"Un texto de ayuda puede mostrarse a veces pasando el ratón sobre la barra:",
				"Czasami po najechaniu na komórkę, wyświetlona zostaje podpowiedź:",
				""
				);

			AddRow("openChangelog",
				"open changelog",
				"ouvrir le changelog",
				"apri changelog",
				"abrir el changelog",
				"otwórz changelog",
					""
				);

			// Validation messages for the report form. This row and userReportSummaryWarning
			// differ only in the field they name.
			AddRow("userReportDescriptionWarning",
				"the description is missing or too short",
				"la description est manquante ou trop courte",
				"la descrizione è assente o troppo corta",
				"la descripción está en blanco o es muy corta",
				"brakujący lub zbyt krótki opis"
				, ""
				);

			AddRow("userReportSummaryWarning",
				"the summary is missing or too short",
				"le résumé est manquant ou trop court",
				"il riepilogo è assente o troppo corto",
				"el resumen está en blanco o es muy corto",
				"brakujące lub zbyt krótkie podsumowanie"
				, ""
				);

			// The Italian and Polish values use "/" for plural alternatives, while English, French
			// and Spanish use "(s)". These are all plain characters in the stored text.
			AddRow("LWinsideAttackedTower",
				   "lyokowarrior(s) inside a tower attacked (or going to be attacked) by monsters"
				   ,"lyokoguerrier(s) dans une tour attaquée (ou sur le point d'être attaquée) par des monstres"
				   ,"guerriero/i lyoko all'interno di una torre che è (o sta per essere) attaccata dai mostri"
				   ,"Guerrero(s) de Lyoko dentro de una torre atacada (o que va a estarlo) por monstruos"
				   ,"wojownik/wojownicy w wieży atakowani (lub zostaną\u00A0zaatakowani) przez potwory"
					, ""
				   );

			AddRow("LWfalling",
				   "lyokowarrior(s) falling to the sea"
				   ,"lyokoguerrier(s) tombant à la mer"
				   ,"guerriero/i lyoko in caduta libera verso il mare digitale"
				   ,"Guerrero(s) de Lyoko cayendo al mar"
				   ,"wojownik/wojownicy spadają\u00A0do morza"
					, ""
				   );

			// One of several lyokowarrior situation rows, each with its own ID and no placeholder.
			AddRow("LWinsideMaze",
				   "lyokowarrior(s) inside fifth sector maze"
				   ,"lyokoguerrier(s) dans le labyrinthe du cinquième territoire"
				   ,"guerriero/i lyoko nel labirinto del quinto settore"
				   ,"Guerrero(s) de Lyoko en el laberinto del Sector 5"
				   ,"wojownik/wojownicy w labiryncie w sektorze piątym"
					, ""
				   );

			// The abbreviations LW, LG and GL differ per language and are written directly into
			// each column.
			AddRow("lwMightBlowUpSector",
				   "A Xanafied LW might destroy a sector soon"
				   ,"Un LG xanatifié risque de détruire un territoire prochainement"
				   ,"Un GL xanificato potrebbe distruggere a breve un settore"
				   ,"Un Guerrero de Lyoko xanificado puede destruir un sector pronto"
				   ,"Zxanafikowany WL może wkrótce usunąć sektor"
				   ,""
				   );

			AddRow("lwMightBlowUpTower",
				   "A LW might destroy a tower soon"
				   ,"Un LG risque de détruire une tour prochainement"
				   ,"Un GL potrebbe distruggere a breve una torre"
				   ,"Un Guerrero de Lyoko puede destruir una torre pronto"
				   ,"WL może wkrótce zniszczyć\u00A0wieżę"
					, ""
				   );

			// A help hint with no tokens. The sixth value follows a more indented leading comma.
			AddRow("learningCanvas_helpActivePause",
				   "Disable the Active Pause to enter commands in the terminal while keeping the help opened."
				   ,"Désactiver la pause active pour entrer des commandes dans le terminal tout en gardant l'aide ouverte."
				   ,"Disattiva la Pausa Attiva per inserire i comandi nel terminale mantenendo aperto l'aiuto."
				   ,"Desactiva la Pausa Activa para introducir comandos en la terminal mientras mantienes la ayuda abierta."
				   ,"Wyłącz Aktywną Pauzę, aby wprowadzać komendy w terminalu utrzymując otwarty ekran pomocy."
					, ""
				   );

			// Colon-ended, like other label rows, so an icon placed after it is not part of the
			// text.
			AddRow("autoSaveInfo",
				"Autosave happens at strategic points in the story mode as indicated by this icon:",
				"Les sauvegardes automatiques se produisent à des points stratégiques du mode histoire, indiqués par cette icône :",
				"I salvataggi automatici si verificano in punti strategici della modalità storia e sono indicati da quest'icona:",
				"Los guardados automáticos ocurren en lugares estratégicos de la historia, y se indican con este icono:",
				"Autozapis wykonuje się w strategicznych momentach fabuły i jest oznaczony następującą ikoną:"
				, ""
				);

			AddRow("autoSaveInfo2",
				"You can also save in the options menu",
				"Vous pouvez également sauvegarder dans le menu d'options",
				"Puoi salvare anche nelle opzioni del menu",
				"También puedes guardar manualmente en el menú de opciones.",
				"Możesz również zapisywać grę w menu opcji",
					""
				);

			// suspicionLevel_N and suspicionLevelDESCR_N alternate for N from 0 to 8, giving nine
			// title/description pairs. Level 0 fills all five columns; levels 1 through 8 fill
			// only en and fr, with "" elsewhere.
			AddRow("suspicionLevel_0",
				"No suspicion"
				,"Pas de suspicion"
				,"Nessun sospetto"
				,"Sin sospecha"
				,"Brak podejrzeń"
					,""
				   );

			AddRow("suspicionLevelDESCR_0",
				"Nobody suspects your fight against Xana"
				,"Personne ne suspecte votre combat contre Xana"
				,"Nessuno sospetta della vostra lotta contro Xana"
				,"Nadie sospecha de vuestra lucha contra X.A.N.A."
				,"Nikt nie podejrzewa ciebie\u00A0o walkę z Xaną"
					,""
				   );

			// From this row upward, the it, es and pl values are empty strings in the suspicion
			// series.
			AddRow("suspicionLevel_1",
				"Innocent"
				,"Innocent"
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevelDESCR_1",
				"Your actions are unnotticed"
				,"Vos actions passent inaperçues"
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevel_2",
				"Almost innocent"
				,"Presque innocent"
				,""
				,""
				,""
					,""
				   );

			// The descriptions for levels 1, 2 and 3 are the same English and French text under
			// three different IDs. Each must still be added, or GetRow would return null for that
			// level.
			AddRow("suspicionLevelDESCR_2",
				"Your actions are unnotticed"
				,"Vos actions passent inaperçues"
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevel_3",
				"Only a few incidents"
				,"Seulement quelques incidents"
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevelDESCR_3",
				"Your actions are unnotticed"
				,"Vos actions passent inaperçues"
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevel_4",
				"Early suspicion level"
				,"Début de suspicion"
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevelDESCR_4",
				"Your actions are attracting attention"
				,"Vos actions attirent l'attention"
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevel_5",
				"Moderate suspicion level"
				,"Suspicion modérée"
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevelDESCR_5",
				"You're under surveillance"
				,"Vous êtes sous surveillance"
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevel_6",
				"High suspicion level"
				,"Suspicion élevée"
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevelDESCR_6",
				"Disappear from the radar"
				,"Faites vous oublier"
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevel_7",
				"Almost guilty"
				,"Presque coupable"
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevelDESCR_7",
				"Don't trust anybody"
				,"Ne vous fiez à personne."
				,""
				,""
				,""
					,""
				   );

			AddRow("suspicionLevel_8",
				"The secret is revealed"
				,"Secret révélé"
				,""
				,""
				,""
					,""
				   );

			// The last suspicion description. Its \n splits the warning from the statement that
			// the level will not go down.
			AddRow("suspicionLevelDESCR_8",
				"Don't get caught!\nThe suspicion level will not go down"
				,"Ne vous faites pas attraper !\nLa suspicion ne redescendra pas"
				,""
				,""
				,""
					,""
				   );

			// The discretionLevel series runs from 8 down to 0 and mirrors the suspicion series in
			// reverse. Discretion level n holds the same English as suspicion level 8−n; for
			// example, discretionLevel_3 "Moderate suspicion level" matches suspicionLevel_5. As
			// with suspicion, only the end of the scale meaning "Nobody suspects…" fills all five
			// columns.
			AddRow("discretionLevel_8",
				"In the secret"
				,"Dans le secret"
				,"In segreto"
				,"En secreto"
				,"W sekrecie"
				,""
				);

			AddRow("discretionLevelDESCR_8",
				"Nobody suspects your fight against Xana"
				,"Personne ne suspecte votre combat contre Xana"
				,"Nessuno sospetta della vostra lotta contro Xana"
				,"Nadie sospecha de vuestra lucha contra X.A.N.A."
				,"Nikt nie podejrzewa ciebie\u00A0o walkę z Xaną"
				,""
				);

			// From here down to discretionLevel_0, only en and fr are filled. The rows are added
			// in descending order, which does not matter because GetRow searches by ID.
			AddRow("discretionLevel_7",
				"Innocent"
				,"Innocent"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevelDESCR_7",
				"Your actions are unnotticed"
				,"Vos actions passent inaperçues"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevel_6",
				"Almost innocent"
				,"Presque innocent"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevelDESCR_6",
				"Your actions are unnotticed"
				,"Vos actions passent inaperçues"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevel_5",
				"Only a few incidents"
				,"Seulement quelques incidents"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevelDESCR_5",
				"Your actions are unnotticed"
				,"Vos actions passent inaperçues"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevel_4",
				"Early suspicion level"
				,"Début de suspicion"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevelDESCR_4",
				"Your actions are attracting attention"
				,"Vos actions attirent l'attention"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevel_3",
				"Moderate suspicion level"
				,"Suspicion modérée"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevelDESCR_3",
				"You're under surveillance"
				,"Vous êtes sous surveillance"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevel_2",
				"High suspicion level"
				,"Suspicion élevée"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevelDESCR_2",
				"Disappear from the radar"
				,"Faites vous oublier"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevel_1",
				"Almost guilty"
				,"Presque coupable"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevelDESCR_1",
				"Don't trust anybody"
				,"Ne vous fiez à personne."
				,""
				,""
				,""
				,""
				);

			// Level 0 of discretion carries the text of suspicion level 8, completing the reversed
			// mapping.
			AddRow("discretionLevel_0",
				"The secret is revealed"
				,"Secret révélé"
				,""
				,""
				,""
				,""
				);

			AddRow("discretionLevelDESCR_0",
				"Don't get caught!\nThe suspicion level will not go down"
				,"Ne vous faites pas attraper !\nLa suspicion ne redescendra pas"
				,""
				,""
				,""
				,""
				);

			// The inspiration series has only levels 0 and 1. A request for inspirationLevel_2
			// would log an error and return null.
			AddRow("inspirationLevel_0",
				"No inspiration"
				,"Pas d'inspiration"
				,"Senza ispirazione"
				,"Sin inspiración"
				,"Brak inspiracji"
					,""
				   );

			AddRow("inspirationLevelDESCR_0",
				"Nothing to think about"
				,"Rien à penser"
				,"Niente a cui pensare"
				,"Nada en lo que pensar"
				,"Nie ma o czym myśleć"
					,""
				   );

			// Both of the first two inspiration levels fill all five columns, unlike most rows in
			// the suspicion and discretion series.
			AddRow("inspirationLevel_1",
				"Hint of an idea"
				,"Slight inspiration"
				,"Un po' di ispirazione"
				,"Algo de inspiración"
				,"Zalążek pomysłu"
					,""
				   );

			AddRow("inspirationLevelDESCR_1",
				"Some thoughts"
				,"Quelques pensées"
				,"Qualche idea"
				,"Algunas ideas"
				,"Kilka pomysłów"
					,""
				   );

			// The vitality series is added from 2 down to 0, with only en and fr filled. Insertion
			// order has no effect on lookup.
			AddRow("vitalityLevel_2",
				"Full of energy"
				,"Plein d'énergie"
				,""
				,""
				,""
					,""
				   );

			AddRow("vitalityLevelDESCR_2",
				"Like Odd !"
				,"Comme Odd !"
				,""
				,""
				,""
					,""
				   );

			// vitalityLevel_1 and its description carry the same texts as inspirationLevel_1 and
			// inspirationLevelDESCR_1, under different IDs.
			AddRow("vitalityLevel_1",
				"Hint of an idea"
				,"Slight inspiration"
				,""
				,""
				,""
					,""
				   );

			AddRow("vitalityLevelDESCR_1",
				"Some thoughts"
				,"Quelques pensées"
				,""
				,""
				,""
					,""
				   );

			// The lowest vitality level. Its description row below closes the vitality series.
			AddRow("vitalityLevel_0",
				"No vitality"
				,"Pas de vitalité"
				,""
				,""
				,""
					,""
				   );

			AddRow("vitalityLevelDESCR_0",
				"Nothing to think about"
				,"Rien à penser"
				,""
				,""
				,""
					,""
				   );

			// A window-layout question with no placeholder. All five language columns are filled.
			AddRow("askSaveWindows",
				"Save the positions of the windows?"
				,"Sauvegarder la position des fenêtres ?"
				,"Salvare le posizioni delle finestre?"
				,"¿Guardar la posición de las ventanas?"
				,"Zapisać pozycje okien?"
				,""
				);

			// A refusal shown against an automatic save. It is stored separately from the
			// overwriteSaveGame confirmation.
			AddRow("cannotOverwriteAutosave",
				"Cannot save over an automatic backup"
				,"Impossible de sauvegarder par dessus une sauvegarde automatique"
				,"Impossibile sovrascrivere un salvataggio automatico"
				,"No puedes sobreescribir un guardado automático"
				,"Nie można nadpisać automatycznego backupu"
				,""
				);

			AddRow("availableOnlyMainMenu",
				"Only available on the main menu."
				,"Uniquement disponible dans le menu principal."
				,"Disponibile soltanto nel menu principale"
				,"Sólo disponible en el menú principal."
				,"Dostępne jedynie w menu głównym."
				,""
				);

			// The Polish value is preceded by a comma and a space on its line. This is layout only
			// and does not change binding.
			AddRow("noMoreReplikas",
				"All replikas destroyed ! More to come in the future..."
				,"Tous les replikas sont détruits ! Plus à venir dans le futur..."
				,"Tutte le replike sono state distrutte! Ne arriveranno altre in futuro..."
				,"¡Todas las Replikas han sido destruidas! Vendrán más en un futuro..."
				, "Zniszczono wszystkie repliki! Więcej zawartości wkrótce..."
				, ""
				);

			// [LW] is the placeholder in this row and appears at the start of each filled column.
			// The text has three lines separated by \n.
			AddRow("dnaCounterPartInfo",
				   "[LW] no longer has DNA counterpart.\nTo avoid a blockage, the DNA is corrected.\nA future design will improve this part of the gameplay."
				   ,"[LW] n'a plus d'équivalence ADN.\nPour éviter un blocage, l'ADN est corrigé.\nUn futur design améliorera cette partie du gameplay."
				   ,"[LW] non ha più una controparte del DNA.\nPer evitare di rinunciare alla partita, il DNA viene corretto in automatico.\nUn design futuro migliorerà questa parte del gameplay."
				   ,"[LW] ya no tiene un equivalente de ADN.\nPara evitar un bloqueo, se ha corregido su ADN.\nUn diseño futuro mejorará la jugabilidad de esta característica."
				   ,"[LW] nie ma już odpowiednika DNA.\nAby uniknąć blokady, DNA zostało skorygowane.\nW przyszłości ta część rozgrywki zostanie ulepszona."
				   ,""
				   );

			// Final row. The Spanish value ends with an extra \n, which is kept in the stored
			// text.
			AddRow("endDemoGameEdition",
				   "That's the end of this chapter's demo!\nSee you soon for more adventures!"
				   ,"C'est la fin de la démo de ce chapitre !\nA bientôt pour de nouvelles aventures !"
				   ,"Hai raggiunto la fine della demo di questo capitolo!\nCi vediamo presto per altre avventure!"
				   ,"¡Has llegado al final de la demo de este capítulo!\n¡Nos vemos pronto para más aventuras!\n"
				   ,"To koniec demo dla tego rozdziału!\nDo zobaczenia wkrótce w nowych przygodach!"
				   , ""
				   );


		}
		
		/// <summary>
		/// Linear lookup by exact ID. It scans rowIDs with Contains, then scans again with IndexOf
		/// to get the position, and indexes Rows with it. For an ID that is not there, it logs and
		/// returns null, so callers must check the result before using it.
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			// Starts as null so the not-found branch has a value to return.
			Row r = null;
			// List<string>.Contains uses ordinal, case-sensitive equality. "ConfirmSaveGame" does
			// not match "confirmSaveGame", and a null ID matches nothing here.
			if (!rowIDs.Contains(in_RowString))
			{
				// Unity's Debug.LogError writes to the console but does not throw, so execution
				// continues to return null. A null ID turns into an empty part of the message
				// through string concatenation.
				Debug.LogError("\"" + in_RowString + "\" is not a member of the \"" + "PopupLx" + "\" IDs enumeration.");
				// Returns the still-null r. The caller gets null instead of an exception.
				return r;
			}
			// IndexOf returns the first matching index. For a duplicate ID, this always returns
			// the Row added first. The result is correct only while rowIDs and Rows hold matching
			// entries at the same positions.
			r = Rows[rowIDs.IndexOf(in_RowString)];
			return r;
		}
		
		/// <summary>
		/// Appends one row and does not check for duplicate IDs. A second AddRow with an existing
		/// ID adds an entry that GetRow never reaches, because IndexOf stops at the first match.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			// The ID and its Row are appended one after the other, so the new ID and Row share the
			// same index, equal to the previous Count.
			rowIDs.Add(ID);
			// The Row is built from all seven arguments, including the ID. GetRow still locates it
			// through the rowIDs list, not through the Row's own ID.
			Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}

	    /// <summary>
	    /// Empties both lists together, keeping them the same length (zero). Afterwards every
	    /// GetRow call logs an error and returns null until AddRow is called again, because the
	    /// constructor that filled the table has already run and does not run a second time.
	    /// </summary>
	    public void ClearRows() {
		    rowIDs.Clear();
		    Rows.Clear();
	    }
        /// <summary>
        /// Gives access to the single PopupLx. The first read triggers NestedDB's type
        /// initialisation, which builds the instance and runs the full constructor; every later
        /// read returns that same object.
        /// </summary>
        public static PopupLx Instance
        {
            get
            {
                // Reading this static field is what starts NestedDB's initialisation on first
                // access.
                return NestedDB.instance;
            }
        }

        /// <summary>
        /// Holder type for the instance. The private PopupLx constructor can be called from here
        /// because a nested class can reach its outer class's private members.
        /// </summary>
        private class NestedDB
        {
            // Explicit static constructor to tell the C# compiler not to mark type as beforefieldinit
            static NestedDB()
            {
            }

            /// <summary>
            /// Set once by the static initialiser and readonly after that. The runtime runs a
            /// type's static initialisation only once, so only one table is ever built.
            /// </summary>
            internal static readonly PopupLx instance = new PopupLx();
        }
    }
}
