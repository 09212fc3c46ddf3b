/*
 * Holds the battle-screen text table as one shared object. The private constructor fills it once,
 * with one row per string key, and each row carries that key and six language columns. GetRow
 * later looks rows up by key. Keys and rows live in two parallel lists, rowIDs and Rows, and
 * AddRow always extends both together, so a key's position in rowIDs is the index of its Row.
 * Callers reach the table through Instance, whose object the nested NestedDB type builds once.
 * ClearRows empties both lists at once, and the class never refills them on its own, so lookups
 * fail until AddRow is called again.
 */
using UnityEngine;
using System.Collections.Generic;
namespace Translations
{
	/// <summary>
	/// Sealed, and its only constructor is private, so code outside this class can neither create a
	/// second table nor subclass this one. Instance is the way in.
	/// </summary>
	public sealed class BattleLx : DB
	{
		/// <summary>
		/// Property view of _rowIDs. Index positions in this list must line up with Rows: the
		/// string at index i is the key of Rows[i], and GetRow depends on that pairing.
		/// </summary>
		public List<string> rowIDs
		{
			get
			{
				// Returns the live list, not a copy, so an Add, Remove or Clear made through this
				// getter changes the lookup keys directly, without any matching change to Rows.
				return _rowIDs;
			}
			set
			{
				// Replaces only the key side of the table while Rows stays as it was. The new list
				// must hold the same keys in the same order as Rows. Otherwise GetRow pairs a key
				// with another key's row, or computes an index past the end of Rows, which makes
				// List indexing throw ArgumentOutOfRangeException.
				_rowIDs = value;
			}
		}
		/// <summary>
		/// Row objects in insertion order, one per AddRow call. The field is public and mutable, so
		/// any insert or removal made here directly must be mirrored in rowIDs to keep both lists
		/// the same length and aligned by index.
		/// </summary>
		public List<Row> Rows = new List<Row> ();
		/// <summary>
		/// Backing list for rowIDs, so both names reach the same list object. It is initialized
		/// inline because field initializers run before the constructor body, so the list already
		/// exists when the constructor's AddRow calls append to it.
		/// </summary>
		public List<string> _rowIDs = new List<string> ();
		
		/// <summary>
		/// Runs only when NestedDB builds the instance. The order of the AddRow calls below fixes
		/// each row's index: dodge goes to index 0, dodgeDESCR to 1, and so on down the list.
		/// </summary>
		private BattleLx() 
		{ 
			// Column order for every call is key, English, French, Italian, Spanish, Polish, then
			// a last column passed as pt, which every row in this constructor leaves empty.
			AddRow ("dodge", "dodge", "esquiver", "schivata", "esquivar", "unik", ""); 
			// Keys ending in DESCR hold a longer description beside the key without the suffix, as
			// with dodge and dodgeDESCR. The pairing is only in the names: each is an independent
			// row, and GetRow never derives one key from another.
			AddRow ("dodgeDESCR", "try to avoid next enemy attack", "essaye d'esquiver la prochaine attaque ennemie", "prova a schivare il prossimo attacco del nemico", "intentar esquivar el próximo ataque del enemigo", "spróbuj uniknąć następnego ataku przeciwnika", ""); 
			AddRow ("cocoon", "cocoon", "cocon", "bozzolo", "coraza", "kokon", ""); 
			AddRow ("cocoonDESCR", "create a protective cocoon", "créé un cocon protecteur", "crea un bozzolo protettivo", "crear una coraza protectora", "stwórz ochronny kokon", ""); 
			// GetRow matches keys exactly and case-sensitively, so each key must be requested as
			// spelled here. For example, basicAttack_name has an underscore while basicAttackSissi
			// further down has none.
			AddRow ("basicAttack_name", "normal attack", "attaque normale", "attacco di base", "ataque normal", "normalny atak", ""); 
			AddRow ("strongAttack_name", "powerful attack", "attaque puissante", "attacco potente", "ataque potente", "mocny atak", ""); 
			AddRow ("massiveAttack_name", "massive attack", "attaque massive", "attacco massiccio", "ataque masivo", "potężny atak", ""); 
			AddRow ("basicAttackDESCR", "normal damages on one enemy", "dégâts normaux sur un ennemi", "danni normali a un nemico", "daño normal a un enemigo", "normalne obrażenia dla jednego przeciwnika", ""); 
			AddRow ("strongAttackDESCR", "high damages on one enemy", "dégâts élevés sur un ennemi", "danni elevati a un nemico", "grandes daños a un enemigo", "wysokie obrażenia dla jednego przeciwnika", ""); 
			AddRow ("massiveAttackDESCR", "normal damages on multiple enemies", "dégâts normaux sur plusieurs ennemis", "danno normale su più nemici", "daño normal en múltiples enemigos", "normalne obrażenia dla wielu przeciwników", ""); 
			AddRow ("basicAttack_aelita", "energy field", "champ de force", "campo energetico", "campo de energía", "pole energii", ""); 
			AddRow ("massive_aelita", "angelic strikes", "frappe angélique", "colpo angelico", "golpes angelicales", "anielskie skrzydła", ""); 
			// defensiveCreativityOLD and defensiveCreativity are two separate keys with different
			// text, and a caller gets whichever one it names.
			AddRow ("defensiveCreativityOLD", "defensive creativity", "synthétisation défensive", "sintesi difensiva", "sintetización defensiva", "kreatywność defensywna", ""); 
			AddRow ("defensiveCreativity", "creativity", "créativité", "creatività", "creatividad", "kreatywność", ""); 
			// The figure 10 is written out in every filled language column. Changing it means
			// editing each column separately, because nothing in this class builds the number into
			// the text.
			AddRow ("defensiveCreativityDESCR", "makes immune to damages and gives back 10 HP", "rend insensible aux dégâts et rend 10 PV", "rende immune ai danni e fornisce 10 PV", "se hace inmune a los daños y recupera 10 PS", "czyni odpornym na ataki i przywraca 10 HP", ""); 
			AddRow ("offensiveCreativity", "offensive creativity", "synthétisation offensive", "sintesi offensiva", "sintetización ofensiva", "kreatywność\u00A0ofensywna", ""); 
			AddRow ("offensiveCreativityDESCR", "generates damage on the enemy", "génére des dégats sur l'ennemi", "causa danni al nemico", "genera daños en el enemigo", "generuje obrażenia dla przeciwnika", ""); 
			AddRow ("basicAttack_odd", "laser arrow", "flèche laser", "colpo laser", "flecha láser", "laserowa strzała", ""); 
			AddRow ("massive_odd", "long burst", "tir en rafale", "serie di colpi laser", "ráfaga flechas", "seria strzał", ""); 
			AddRow ("purpleShield", "shield", "bouclier", "scudo", "escudo", "tarcza", ""); 
			AddRow ("purpleShieldDESCR", "for any damage received, half of it is send back to the opponent", "pour tout dégât reçu, la moitié est renvoyée à l'adversaire", "per ogni danno ricevuto, la metà è restituito al mittente", "devuelve al oponente la mitad del daño recibido", "połowa otrzymanych obrażeń rani również przeciwnika", ""); 
			AddRow ("futureFlash", "future flash", "flash de prémonition", "flash futuro", "flash futuro", "wizja przyszłości", ""); 
			AddRow ("basicAttack_ulrich", "impact", "impact", "impatto", "impacto", "uderzenie", ""); 
			AddRow ("massive_ulrich", "triplicate", "triplicata", "triplicazione", "triplicar", "triplikacja", ""); 
			AddRow ("triangulate", "triangulate", "triangulaire", "triangolarizzazione", "triangular", "triangulacja", ""); 
			AddRow ("triangulateDESCR", "paralyze enemy for next 2 turns", "paralyse l'ennemi pour les 2 prochains tours", "paralizza il nemico per i prossimi 2 turni", "paraliza un enemigo durante los 2 próximos turnos", "sparaliżuj przeciwnika na kolejne 2 tury", ""); 
			AddRow ("basicAttack_yumi", "fans", "éventails", "ventaglio", "abanicos", "wachlarze", ""); 
			AddRow ("massive_yumi", "telekinesis", "télékinésie", "telecinesi", "telequinesis", "telekineza", ""); 
			AddRow ("teamEffort", "team effort", "effort d'équipe", "supporto team", "apoyo de equipo", "wsparcie drużyny", ""); 
			AddRow ("teamEffortDESCR", "gives back 2 AP to all others LW in battle", "redonne 2 PA à tous les autres LG dans le combat", "restituisce 2 PA a tutti gli altri Guerrieri Lyoko in battaglia", "devuelve 2 PA a todos los Guerreros de Lyoko en combate", "przywraca 2 PA wszystkim pozostałym Wojownikom Lyoko w walce", ""); 
			AddRow ("basicAttack_william", "charge", "charge", "carica", "carga", "szarża", ""); 
			AddRow ("massive_william", "shockwave", "onde de choc", "onda shock", "onda de choque", "fala uderzeniowa", ""); 
			AddRow ("blindness", "blindness", "aveuglement", "cecità", "cegar", "oślepienie", ""); 
			AddRow ("blindnessDESCR", "low damages, reduce attack of multiple enemies", "dégâts légers, réduit l'attaque de plusieurs ennemis", "danni minimi, attacco ridotto su più nemici", "daños bajos, reduce poder de ataque en múltiples enemigos", "niskie obrażenia, redukcja siły ataku wielu wrogów", ""); 
			AddRow ("basicAttackSissi", "chakram", "chakram", "chakram", "chakram", "chakram", ""); 
			AddRow ("basicAttackSissiDESCR", "low damages, reduces armor of an enemy", "dégâts légers , diminue l'armure de l'ennemi", "danni minimi, ridotta armatura di un nemico", "daños bajos, reduce armadura de un enemigo", "niskie obrażenia, redukcja pancerza wroga", ""); 
			AddRow ("massive_sissi", "hurricane", "cyclone", "uragano", "huracán", "huragan", ""); 
			AddRow ("battleCry", "battle cry", "cri de guerre", "urlo di battaglia", "grito de guerra", "okrzyk bojowy", ""); 
			AddRow ("battleCryDESCR", "gives back 20 HP to all others LW", "redonne 20 PV à tous les autres LG", "restituisce 20 PV a tutti gli altri Guerrieri Lyoko", "devuelve 20 PV a todos los otros GL", "dodaje po 20 HP wszystkim pozostałym WL", ""); 
			// laserBeam and laser carry identical text in every column but remain two keys with
			// two Row objects, so editing one leaves the other unchanged.
			AddRow ("laserBeam", "laser shot", "tir laser", "laser", "láser", "strzał z lasera", ""); 
			AddRow ("laser", "laser shot", "tir laser", "laser", "láser", "strzał z lasera", ""); 
			AddRow ("ventralLaser", "ventral laser", "laser ventral", "laser addominale", "láser ventral", "laser z korpusu", ""); 
			AddRow ("massive_krabe", "multi laser", "rafale de tirs", "serie di laser", "ráfaga láser", "multilaser", ""); 
			AddRow ("strongLaser", "concentrated fire", "tir concentré", "fuoco concentrato", "láser cargado", "skoncentrowany ogień", ""); 
			AddRow ("massive_kankrelat", "multiple laser", "tir multiple", "laser multiplo", "láser múltiple", "wielokrotny laser", ""); 
			AddRow ("acid", "jet acid", "jet d'acide", "acido", "ácido", "kwas", ""); 
			AddRow ("fireRings", "fire rings", "anneaux de feu", "anello di fuoco", "anillos de fuego", "ogniste pierścienie", ""); 
			AddRow ("freezingRay", "ice shot", "laser glaçant", "raggio gelante", "rayo congelador", "lodowy promień", ""); 
			AddRow ("basicAttack_tarentule", "double shot", "double tir", "doppio colpo", "disparo doble", "podwójny strzał", ""); 
			// massive_krabe, massive_tarentule, massive_rampant and laserRain all store the same
			// multi-laser strings. Each is its own copy, so a wording change has to be repeated in
			// all four rows.
			AddRow ("massive_tarentule", "multi laser", "rafale de tirs", "serie di laser", "ráfaga láser", "multilaser", ""); 
			AddRow ("floatingMines", "floating mines", "mines flottantes", "mine fluttuanti", "minas flotantes", "latające miny", ""); 
			AddRow ("massive_rampant", "multi laser", "rafale de tirs", "serie di laser", "ráfaga láser", "multilaser", ""); 
			AddRow ("laserRain", "multi laser", "rafale de tirs", "serie di laser", "ráfaga láser", "multilaser", ""); 
			AddRow ("focusAdditionalTurn", "focus: turn +", "focus : tour +", "focus: turno +", "concentración: turno +", "skupienie: tura +", ""); 
			AddRow ("focusAdditionalTurnDESCR", "gives an additional turn", "donne un tour supplémentaire", "fornisce un turno aggiuntivo", "proporciona un turno adicional", "dodaje dodatkową turę", ""); 
			AddRow ("finalBlockade", "final blockade", "blocus final", "blocco decisivo", "bloqueo final", "ostateczna blokada", ""); 
			// The \n inside these literals is a real newline character in the stored text. It
			// splits each description into an effect line and a conditions line.
			AddRow ("finalBlockadeDESCR", "exclude an enemy from battle, until being devirtualised\nConditions: Not being on a overvehicle", "exclure un ennemi hors du combat, jusqu'à être devirtualisé\nCondition: Ne pas être sur un overvehicule", "esclude un nemico dallo scontro, fino a quando non si verrà devirtualizzati.\nCondizione: non essere a bordo di un veicolo.", "excluye a un enemigo del combate, hasta que sea desvirtualizado\nCondición: no estar en un vehículo", "wyklucza wroga z walki, aż do dewirtualizacji\nWarunek: Nie możesz być w pojeździe", ""); 
			AddRow ("pounding", "pounding", "martèlement", "martellamento", "porrazo", "łomotanie", ""); 
			AddRow ("squash", "squashing", "écrasement", "schiacciamento", "aplastar", "zgniatanie", ""); 
			AddRow ("swipe", "swipe", "balayage", "trascinamento", "barrido", "zepchnięcie", ""); 
			AddRow ("shellReconstruction", "shell(regenerate)", "carapace(régénère)", "scudo(rigenerazione)", "escudo (regeneración)", "powłoka(regeneracja)", ""); 
			// The three franz rows are empty in every column. GetRow still finds them and returns
			// a Row rather than null, so no error is logged for these keys.
			AddRow ("basicAttack_franz", "", "", "", "", "", ""); 
			AddRow ("puissante_franz", "", "", "", "", "", ""); 
			AddRow ("massive_franz", "", "", "", "", "", ""); 
			AddRow ("autoRegain", "regain auto", "regain auto", "rigenerazione autom.", "recuperar autom.", "auto odnowienie", ""); 
			AddRow ("regainAp", "regain AP", "regain AP", "rigenerazione PA", "recuperar PA", "odnowienie PA", ""); 
			AddRow ("regainHp", "regain HP", "regain PV", "rigenerazione PV", "recuperar PV", "odnowienie HP", ""); 
			AddRow ("regainHpWeak", "regain HP (weak)", "regain PV (faible)", "rigenerazione PV (debole)", "recuperar PV (débil)", "odnowienie HP (słabe)", ""); 
			// These four regain DESCR rows are also all empty. Their keys exist in rowIDs, so a
			// lookup succeeds and returns empty texts.
			AddRow ("autoRegainDESCR", "", "", "", "", "", ""); 
			AddRow ("regainApDESCR", "", "", "", "", "", ""); 
			AddRow ("regainHpDESCR", "", "", "", "", "", ""); 
			AddRow ("regainHpWeakDESCR", "", "", "", "", "", ""); 
			AddRow ("whip", "whip", "fouet", "frustata", "latigazo", "macka", ""); 
			AddRow ("whipDESCR", "basic attack (low damages)", "attaque basique (dégats faibles)", "attacco di base (pochi danni)", "ataque básico (daños pequeños)", "atak podstawowy (niskie obrażenia)", ""); 
			AddRow ("supersmokeOnAelita", "supersmoke nest", "voile de supersmoke", "Superfumo", "cama de superhumo", "klatka z superdymu", ""); 
			AddRow ("summonBlackCreature", "summon", "invocation", "invocazione", "invocación", "wezwij", ""); 
			AddRow ("donotAttackAelitaAndDefendXanaW", "support", "soutien", "supporto ", "apoyo", "wspieraj", ""); 
			AddRow ("scyphozoaTryXanafie", "xanafie", "xanatification", "xanificazione", "xanificación", "xanafikuj", ""); 
			AddRow ("scyphozoaTrySteal", "steal dna", "vol adn", "furto del dna", "robo de adn", "kradnij dna", ""); 
			AddRow ("sacrifice", "sacrifice", "sacrifice", "sacrificio", "sacrificio", "poświęć", ""); 
			AddRow ("sacrificeDESCR", "sacrifice the lyokowarrior to give 2 turns to another", "sacrifie le lyokoguerrier pour donner 2 tours à un autre", "sacrifica un guerriero lyoko per dare 2 turni a un altro", "sacrifica un Guerrero de Lyoko para darle 2 turnos a otro", "poświęć jednego wojownika lyoko, aby dać innemu 2 tury więcej", ""); 
			AddRow ("comboUltime", "ultimate combo", "combo ultime", "combo finale", "combo final", "ostateczne combo", ""); 
			// comboMenu has the same word in every language, but each column is stored separately,
			// so a change to one language does not carry over to the others.
			AddRow ("comboMenu", "combo", "combo", "combo", "combo", "combo", ""); 
			AddRow ("fleeBattleAelita", "flee", "fuite", "fuga", "huida", "uciekaj", ""); 
			AddRow ("fleeBattleAelitaDESCR", "Conditions: Alone in sector. Remove all the AP left.", "Conditions: Seule sur le territoire. Enlève tous les AP restants.", "Condizioni: Sola nel territorio. Rimuove tutti i PA restanti.", "Condiciones: Sola en el sector. Quita todos los PA restantes.", "Wymagania: Sam w sektorze. Wykorzystuje wszystkie pozostałe PA.", ""); 
			AddRow ("fleeBattle", "flee intermediate", "fuite intermédiaire", "fuga intermediaria", "huida intermediaria", "przejściowa ucieczka", ""); 
			// Only the French column contains a \n here, so this key can display with a different
			// number of lines depending on the selected language.
			AddRow ("fleeBattleDESCR", "Conditions: Alone in sector with 'deadly devirt' status. Empty all the AP left.", "Conditions: Seul.e sur le territoire avec le statut 'dévirtualisation mortelle'.\nVide tous les AP restants.", "Condizioni: Solo/a nel territorio con lo stato \"devirt. mortale\". Rimuove tutti i PA restanti.", "Condiciones: Solo/a en el sector con desvirt. mortal. Quita todos los PA restantes.", "Wymagania: Sam w sektorze, ze statusem 'śmiertelna dewirtualizacja'. Wykorzystuje wszystkie pozostałe PA.", ""); 
			AddRow ("comboUltimeDESCR", "one monster type attack - with an ally", "attaque sur un type de monstre - avec un allié", "attacco su un tipo mostro - richiesto alleato", "ataque a los monstruos de un tipo - con un aliado", "typ ataku na jednego potwora - z towarzyszem", ""); 
			// The tokens [X], [X2] and [X3] are stored verbatim, and this class performs no
			// substitution. Whatever fills them in must look for these exact bracketed tokens,
			// which appear in every filled language.
			AddRow ("strongCombo", "strong attack of [X] + [X2] against [X3]", "attaque puissante de [X] + [X2] contre [X3]", "attacco potente su [X] + [X2] contro [X3]", "ataque fuerte de [X] + [X2] contra [X3]", "silny atak [X] + [X2] przeciwko [X3]", ""); 
			AddRow ("monsterKiller", "[X] killer", "tueur de [X]", "vincitore su [X]", "gana a [X]", "zabójca [X]", ""); 
			AddRow ("chooseTarget", "choose a target", "choisissez une cible", "scegli un bersaglio", "escoge un objetivo", "wybierz cel", ""); 
			AddRow ("choose3Targets", "choose 3 targets", "choisissez 3 cibles", "scegli 3 bersagli", "escoge 3 objetivos", "wybierz 3 cele", ""); 
			AddRow ("extraDamages", "extra damages", "extra dommages", "danni extra", "daños extra", "dodatkowe obrażenia", ""); 
			// [LWNAME] is likewise kept as literal text at the start of every column, for the same
			// kind of replacement elsewhere. The x1.5 figure is written out in each column.
			AddRow ("extraDamagesFlyingEnemies", "[LWNAME]: advantage against flying enemies (damages x1.5)", "[LWNAME]: avantage contre les monstres volants (dommages x1.5)", "[LWNAME]: vantaggio contro i nemici volanti (danno x1.5)", "[LWNAME]: ventaja contra enemigos voladores (daños x1.5)", "[LWNAME]: przewaga nad latającymi przeciwnikami (obrażenia x1.5)", ""); 
			AddRow ("extraDamagesGroundEnemies", "[LWNAME]: advantage against enemies at ground level (damages x1.5)", "[LWNAME]: avantage contre les monstres au sol (dommages x1.5)", "[LWNAME]: vantaggio contro i nemici sul suolo (danno x1.5)", "[LWNAME]: ventaja contra enemigos a nivel de suelo (daños x1.5)", "[LWNAME]: przewaga nad przeciwnikami na gruncie (obrażenia x1.5)", ""); 
			AddRow ("verticalLaser", "vertical shot", "tir vertical", "colpo verticale", "disparo vertical", "strzał pionowy", ""); 
			AddRow ("horizontalLaser", "horizontal shot", "tir horizontal", "colpo orizzontale", "disparo horizontal", "strzał poziomy", ""); 
			AddRow ("concentratingLaser", "concentrating laser...", "concentre le laser...", "laser concentrato...", "concentrar láser...", "skupianie lasera...", ""); 
			// rotateHeadL and rotateHeadR hold the same text and are still two keys. A caller must
			// request the exact one it uses.
			AddRow ("rotateHeadL", "rotating head...", "pivote la tête...", "girando la testa...", "girando cabeza...", "obracanie głowy...", ""); 
			AddRow ("rotateHeadR", "rotating head...", "pivote la tête...", "girando la testa...", "girando cabeza...", "obracanie głowy...", ""); 
			AddRow ("takingPosition", "taking position...", "prends position...", "cambiando posizione...", "yendo a posición...", "zajmowanie pozycji...", ""); 
			AddRow ("takingPositionFlash", "surprised by flash...", "surpris par le flash...", "sorpreso dal flash...", "sorprendido por el flash...", "zaskoczony przez błysk...", ""); 
			AddRow ("gathering", "gathering...", "se rassemble...", "raggruppandosi...", "reuniéndose...", "grupowanie się...", ""); 
			// glowingTail is added here and again further down, and both entries go into rowIDs.
			// Because IndexOf returns the first match, GetRow("glowingTail") returns this row, the
			// one whose English text is "tail starts to emit light...".
			AddRow ("glowingTail", "tail starts to emit light...", "la queue se met à briller...", "la coda inizia a illuminarsi...", "cola comienza a emitir luz...", "rozświetlanie ogona...", ""); 
			AddRow ("glowingBelly", "belly starts to emit light...", "le ventre se met à briller...", "la pancia inizia a illuminarsi...", "barriga empieza a emitir luz...", "rozświetlanie brzucha...", ""); 
			AddRow ("reflectedDamages", "reflected damages", "dommages réfléchis", "danni riflessi", "daños reflejados", "odbite obrażenia", ""); 
			AddRow ("reflectedElectrocution", "reflected electrocution", "electrocution réfléchie", "scossa riflessa", "electrocución reflejada", "odbite porażenia", ""); 
			AddRow ("martialArts", "martial arts", "arts martiaux", "arti marziali", "artes marciales", "sztuki walki", ""); 
			AddRow ("kamikaze", "kamikaze", "kamikaze", "kamikaze", "kamikaze", "kamikaze", ""); 
			AddRow ("selfRepair", "self heal", "auto soin", "autoguarigione", "autocuración", "samoleczenie", ""); 
			// Only the English column holds text, a single hyphen. The other four languages are
			// empty strings.
			AddRow ("selfRepairDESCR", "-", "", "", "", "", ""); 
			AddRow ("piercingLaser", "piercing laser", "laser perçant", "laser penetrante", "láser perforador", "laser przebijający", ""); 
			AddRow ("piercingLaserDESCR", "standart laser, same damages on shield and hull", "laser standart, dégats similaires sur bouclier et coque", "laser standar, stessi danni su scudo e scafo", "láser estándar, daños iguales en escudo y casco", "standardowy laser, podobne obrażenia na tarczy i kadłubie", ""); 
			AddRow ("fullCharge", "reinforced charge", "charge renforçée", "carica rinforzata", "carga reforzada", "wzmocniony ładunek", ""); 
			AddRow ("fullChargeDESCR", "strong hit to hull", "coup puissant contre la coque", "colpo forte allo scafo", "gran golpe a casco", "silne uderzenie w kadłub", ""); 
			AddRow ("callingReinforcement", "call reinforcement", "appel de renforts", "chiamata di rinforzo", "llamada de refuerzos", "wezwij posiłki", ""); 
			AddRow ("callingReinforcementDESCR", "brings additional monsters to the battle", "amène de nouveaux monstres en combat", "aggiunge mostri addizionali alla battaglia", "trae monstruos adicionales a la batalla", "sprowadza dodatkowe potwory do walki", ""); 
			// Second glowingTail entry. It takes a later index in both lists, but GetRow stops at
			// the earlier entry with the same key, so this row is reachable only by indexing Rows
			// directly.
			AddRow ("glowingTail", "glowing tail", "queue luminescente", "coda brillante", "cola brillante", "świecący ogon", ""); 
			AddRow ("glowingTailDESCR", "", "", "", "", "", ""); 
			AddRow ("fallbackPosition", "fallback position", "position de repli", "posizione di guardia", "posición de retaguardia", "pozycja obronna", ""); 
			AddRow ("fallbackPositionDESCR", "makes enemies focus their attacks on navskids till end of the battle", "pousse les ennemis à concentrer leurs attaques sur les navskids jusqu'à la fin du combat", "fa in modo che i nemici concentrino i loro attacchi sulle navskid fino alla fine della battaglia", "hace que los enemigos centren sus ataques en los navskids hasta el final de la batalla", "sprawia, że przeciwnicy będą skupiać swoje ataki na navskidach, aż do końca bitwy", ""); 
			// From drill through electricCageDESCR, only the English and French columns are
			// filled. The Italian, Spanish and Polish columns are empty strings.
			AddRow ("drill", "slow drill", "foreuse lente", "", "", "", ""); 
			AddRow ("drillDESCR", "slow and strong attack against big sea vehicle", "attaque forte et lente contre un grand véhicule maritime", "", "", "", ""); 
			AddRow ("drillHits", "drill hits", "coups de foreuse", "", "", "", ""); 
			AddRow ("drillHitsDESCR", "quick hits against big sea vehicle", "enchainement de coups contre un grand véhicule maritime", "", "", "", ""); 
			AddRow ("electricCage", "electric cage", "cage electrique", "", "", "", ""); 
			AddRow ("electricCageDESCR", "makes the skid unable to receive and send navskids, and damages docked ones", "rend le skid incapable de recevoir et envoyer les navskids, et endommage ceux receptionnés", "", "", "", ""); 
			AddRow ("duel", "duel", "duel", "duello", "duelo", "pojedynek", ""); 
			AddRow ("duelDESCR", "Only available when alone.\n2 chance out of 3 to do one shot kill", "Uniquement disponible seul.\n2 chances sur 3 de faire un mort en un coup", "Solamente disponibile quando si è soli.\n2 possibilità su 3 di uccidere con un colpo solo", "Sólo disponible cuando se está solo.\n2 de 3 posibilidades de hacer un tiro letal", "Dostępne jedynie w pojedynkę. 2/3 szans na zabicie jednym trafieniem", ""); 
			AddRow ("oneFightingAllyMaxRequired", "Only available when not more than one ally is able to attack.", "Uniquement disponible lorsque qu'un seul allié (max) est capable d'attaquer.", "Soltanto disponibile quando non più di un alleato è in grado di attaccare.", "Solo disponible cuando sólamente un aliado es capaz de atacar", "Dostępne jedynie, kiedy nie więcej niż jeden sojusznik jest zdolny do ataku.", ""); 
			AddRow ("damageControl", "damage control", "limitation des dégâts", "controllo del danno", "control de daños", "kontrola uszkodzeń", ""); 
			AddRow ("damageControlDESCR", "Protect the navskids by taking damage", "Protéger les navskids en encaissant les dégats", "protegge le navskid prendendone il danno", "protege a los navskids dañándose en su lugar", "Chroń navskidy przed uszkodzeniami", ""); 
			AddRow ("boostSupport", "boost support", "support de boost", "supporto del turbo", "apoyo de mejora", "wsparcie doładowania", ""); 
			AddRow ("boostSupportDESCR", "improve the skid capacities", "améliore les capacités skid", "migliora le capacità della skid", "mejora las capacidades del Skid", "usprawnia możliwości skida", ""); 
			AddRow ("dockToSkid", "dock to skid", "arrimage au skid", "attracco alla Skid", "anclar al skid", "zadokuj do skida", ""); 
			AddRow ("dockToSkidDESCR", "send navskid back to skid: automatic reload of both shield and torpedos", "renvoi le navskid auprès du skid : recharge automatique du bouclier et des torpilles", "invia la navskid verso la skid: ricarica automatica dello scudo e dei siluri", "enviar al Navskid de vuelta al Skid: recarga automática del casco y los torpedos", "wysyła navskida z powrotem do skida:\nautomatyczne przeładowanie tarczy i torped", ""); 
			AddRow ("undockNavskids", "undock navskids", "largage", "rilascio navskid", "desanclar navskids", "oddokuj navskidy", ""); 
			AddRow ("undockNavskidsOLD", "undock navskids", "désarrimage des navskids", "rilascio navskid", "desanclar navskids", "oddokuj navskidy", ""); 
			AddRow ("undockNavskidsDESCR", "send the navskids (which have a pilot) on the battlefield", "envoi les navskids (qui ont un pilote) sur le terrain de combat", "sgancia le Navskid (guidate da un pilota) sul campo di battaglia", "enviar los navskids (que tengan piloto) al campo de batalla", "wysyła (posiadające pilota) do walki", ""); 
			AddRow ("itanoCircus", "itano circus", "itano circus", "itano circus", "itano circus", "itano circus", ""); 
			AddRow ("itanoCircusDESCR", "launch lot of torpedos, damaging all fighting units, including allies", "tire une importante rafale de torpilles touchant tous les combattants, alliés compris", "sgancia molteplici siluri, danneggiando tutte le unità combattenti, inclusi gli alleati", "lanzar muchos torpedos, dañando todas las unidades en combate, incluso aliados", "wystrzela salwę bardzo wielu torped, uszkadzającą wszystkie walczące jednostki, również sojuszników", ""); 
			AddRow ("torpedo", "torpedos", "torpilles", "siluri", "torpedos", "torpedy", ""); 
			AddRow ("torpedoDESCR", "launch multiple torpedos, normal damages", "tire plusieurs torpilles, dommages normaux", "sgancia siluri multipli, danni normali", "lanzar varios torpedos, daño normal", "wystrzela wiele torped, normalne obrażenia", ""); 
			AddRow ("multipleTorpedos", "multiple torpedos", "torpilles multiples", "siluri multipli", "torpedos múltiples", "wiele torped", ""); 
			AddRow ("multipleTorpedosDESCR", "launch torpedos on multiple enemies", "tire des torpilles sur plusieurs ennemis", "sgancia siluri su più nemici", "lanzar torpedos a múltiples enemigos", "wystrzela torpedy na wielu przeciwników", ""); 
			AddRow ("skidGiveTurns", "turn exchange", "échange de tours", "scambio di turno", "intercambio de turnos", "wymiana tur", ""); 
			AddRow ("skidGiveTurnsDESCR", "give turns to navskids in exchange of his own", "donne des tours aux navskids en échange des siens", "concede turni alle Navskid in cambio dei propri", "dar turnos a los Navskids en lugar de los suyos", "oddaje swoje tury navskidom", ""); 
			AddRow ("regenerateTorpedos", "regen. torpedos", "regen. torpilles", "regen. siluri", "regen. torpedos", "regen. torped", ""); 
			// The counts 8 and 4 are repeated by hand in every language column, so any change to
			// them must be made in each one.
			AddRow ("regenerateTorpedosDESCR", "regenerate 8 torpedos for the skid (4 if module is damaged)", "regénère 8 torpilles pour le skid (4 si le module est endommagé)", "rigenera 8 siluri per la skid (4 se il modulo è danneggiato)", "regenera 8 los torpedos para el Skid (4 si el módulo está dañado)", "regeneruje 8 torped w skidzie (4 jeżeli moduł jest uszkodzony)", ""); 
			AddRow ("reloadNavskidTorpedos", "reload navskid torpedos", "recharge les torpilles du navskid", "ricarica siluri della Navskid", "recargar torpedos del Navskid", "przeładuj torpedy navskida", ""); 
			AddRow ("reloadNavskidTorpedosDESCR", "", "", "", "", "", ""); 
			AddRow ("orbitalSecurity", "orbital security", "sécurité orbitale", "orbitale di sicurezza", "seguridad orbital", "ochrona dookólna", ""); 
			AddRow ("orbitalSecurityDESCR", "protect all navskids from being set adrift by redocking them automatically on critical hit", "protège tous les navskids de la dérive en les ré-arrimant automatiquement au skid en cas de coup critique", "previene lo stato di deriva per tutte le Navskid riagganciandole automaticamente in caso di danno critico", "protege todos los Navskids de quedar a la deriva anclándolos automáticamente si reciben un golpe crítico", "chroni wszystkie navskidy przed dryfowaniem poprzez automatyczne redokowanie po krytycznym uderzeniu", ""); 
			AddRow ("electrify", "electrify", "électrocution", "scossa", "electrocución", "porażenie prądem", ""); 
			AddRow ("electrifyDESCR", "deal damages to any enemy attacking", "provoque des dommages pour tous les ennemis attaquants", "infligge danni a qualunque nemico che sta attaccando", "provoca daños a cualquier enemigo que ataque", "zadaje obrażenia każdemu atakującemu wrogowi", ""); 
			AddRow ("shieldShock", "shield sacrifice", "sacrifice de bouclier", "sacrificio dello scudo", "sacrificio de escudo", "poświęć tarczę", ""); 
			AddRow ("shieldShockDESCR", "sacrifice shield to deal important damages", "sacrifie le bouclier pour provoquer d'importants dommages", "sacrifica lo scudo per infliggere danni impotanti", "sacrifica el escudo para provocar daños importantes", "poświęca tarczę, aby zadać poważne obrażenia", ""); 
			AddRow ("navshieldBreaker", "shield overload", "surcharge de bouclier", "sovraccarico dello scudo", "sobrecarga de escudo", "przeładowanie tarczy", ""); 
			AddRow ("navshieldBreakerDESCR", "destroy navskid shields in one shot", "detruit le bouclier des navskids en un coup", "distrugge lo scudo della Navskid in un colpo solo", "destruye los escudos de los Navskids en un tiro", "niszczy tarcze navskida jednym uderzeniem", ""); 
			AddRow ("behaviorUnits", "Behaviors", "Comportements", "Comportamenti", "Comportamientos", "Zachowania", ""); 
			AddRow ("behaviorKamikaze", "Kamikaze", "Kamikaze", "Kamikaze", "Kamikaze", "Kamikaze", ""); 
			AddRow ("behaviorKamikazeDESCR", "Able to explode during battle to deal important damages", "Capable d'exploser pour générer d'importants dégâts", "Capacità di esplodere durante la battaglia per infliggere danni importanti", "Capaz de explotar durante la batalla para causar daños importantes", "Możliwość eksplozji podczas walki, aby zadać znaczące obrażenia", ""); 
			AddRow ("behaviorCommander", "Commanding", "Commandant", "Comandante", "Comandante", "Dowódca", ""); 
			AddRow ("behaviorCommanderDESCR", "Able to call reinforcements during battle", "Capable d'appeller des renforts pendant le combat", "Capacità di chiamare rinforzi durante la battaglia", "Capaz de pedir refuerzos durante la batalla", "Możliwość wezwania posiłków podczas walki", ""); 
			AddRow ("behaviorCautious", "Cautious", "Prudent", "Prudente", "Prudente", "Ostrożny", ""); 
			AddRow ("behaviorCautiousDESCR", "Able to self heal during battle", "Capable de se soigner en combat", "Capacità di autocurarsi durante la battaglia", "Capaz de autocurarse durante la batalla", "Możliwość samoleczenia podczas walki", ""); 
			AddRow ("translationOverload", "Striking wings", "Ailes percantes", "Attacco d'ala", "Alas poderosas", "Uderzające skrzydła", ""); 
			// The durations in this row and the recovery rows below are literal text, copied into
			// every language column.
			AddRow ("translationOverloadDESCR", "Strong attack on multiple enemies, but removes 2 min of translation time", "Attaque puissante sur plusieurs ennemis, mais enlève 2min de temps de translation", "Attacco potente su più nemici, ma rimuove 2 minuti del tempo del teletrasporto", "Ataque potente en múltiples enemigos, pero recorta el tiempo de traslación en 2 minutos.", "Silny atak na wielu przeciwnikach, ale skraca czas teleportacji o 2 minuty", ""); 
			AddRow ("recover", "Recovery", "Recupération", "Recupero", "Recuperación", "Regeneracja", ""); 
			AddRow ("recoverDESCR", "Recover 2 energy points but remove 2 min of translation time", "Récupère 2 points d'énergie mais enlève 2 min de temps de translation", "Recupera 2 punti energia ma diminuisce di 2 minuti il tempo del teletrasporto", "Recupera 2 puntos de energía, pero recorta el tiempo de traslación 2 minutos.", "Regeneruje 2 punkty energii, ale skraca czas teleportacji o 2 minuty", ""); 
			AddRow ("superRecover", "Super recovery", "Super récupération", "Super recupero", "Super recuperación", "Super regeneracja", ""); 
			AddRow ("superRecoverDESCR", "Recover multiple energy points, but removes 3 min of translation time", "Récupère plusieurs points d'énergie, mais enlève 3 min de temps de translation", "Recupera più punti energia ma diminuisce di 3 minuti il tempo del teletrasporto", "Recupera varios puntos de energía, pero recorta el tiempo de traslación en 3 minutos.", "Regeneruje wiele punktów energii, ale skraca czas teleportacji o 3 minuty", ""); 
			AddRow ("transference", "Transference", "Transference", "Trasferimento", "Transferencia", "Przeniesienie", ""); 
			AddRow ("transferenceDESCR", "Exchange energy points with the ones of the enemy.\n(Once per energyzation)", "Échange les points d'énergie avec ceux de l'ennemi.\n(Une utilisation par translation)", "Scambia punti energia con quelli del nemico.\n(una volta sola per teletrasporto)", "Intercambia los puntos de energía con el enemigo.\n(Una vez por traslación)", "Zamienia punkty energii z punktami energii przeciwnika.\n(Raz na przeładowanie)", ""); 
			AddRow ("largeShield", "Large Shield", "Bouclier élargi", "Grande scudo", "Escudo grande", "Duża tarcza", ""); 
			AddRow ("largeShieldDESCR", "Protect all allies", "Protége tous les alliés", "Protegge tutti gli alleati", "Protege a todos los aliados", "Chroni wszystkich sojuszników", ""); 
			AddRow ("fightingGrip", "Fighting Grip", "Prise de combat", "Morsa da combattimento", "Agarre de combate", "Chwyt bojowy", ""); 
			AddRow ("fightingGripDESCR", "Paralyzes the enemy", "Paralyse l'ennemi", "Paralizza il nemico", "Paraliza al enemigo", "Paraliżuje przeciwnika", ""); 
			AddRow ("mandelbugArrow", "Mandelbug Arrow", "Flêche Mandelbug", "Colpo Mendelbug", "Flecha Mandlebug", "Strzała Mandelbuga", ""); 
			AddRow ("mandelbugArrowDESCR", "Makes the enemy loose one energy point per turn.", "Fait perdre à l'ennemi un point d'énergie par tour.", "Fa perdere al nemico un punto energia per turno.", "Hace que el enemigo pierda un punto de energía por turno.", "Przeciwnik traci jeden punkt energii co każdą turę.", ""); 
			AddRow ("deadlyLink", "Deadly link", "Lien mortel", "Collegamento letale", "Enlace mortal", "Zabójcza więź", ""); 
			// Last row added by the constructor, so it has the highest index until AddRow appends
			// more rows after it.
			AddRow ("deadlyLinkDESCR", "Destroy the enemy if the lyokowarrior gets de-energyzed during the battle. (Doesn't work on all enemies)", "Détruit l'ennemi si le lyokoguerrier est détranslaté pendant le combat. (Ne fonctionne pas sur tous les ennemis)", "Distrugge il nemico se il Guerriero Lyoko viene teletrasportato durante il combattimento.\n(non funziona su tutti i nemici)", "Destruye al enemigo si el Guerrero de Lyoko se detraslada durante el combate.\n(No funciona en todos los enemigos)", "Niszczy przeciwnika jeżeli połączony Wojownik Lyoko zostanie pokonany w trakcie walki. (Nie działa na wszystkich typach przeciwników)", ""); 
		}
		
		/// <summary>
		/// Looks a key up in two linear passes. Contains checks membership, then IndexOf finds the
		/// first position, which is used to index Rows. Both use default string equality, so the
		/// match is exact and ordinal: "dodge" finds index 0, while "Dodge" fails. An unknown key
		/// returns null after an error is logged, so callers must check the result before using it.
		/// </summary>
		public Row GetRow(string in_RowString)
		{
			// Starts as null so the failure branch can return it unchanged.
			Row outputRow = null;
			// A null argument also fails this test, since no key here is null. The log line then
			// shows a pair of empty quotes, because concatenating null with a string gives an
			// empty string.
			if(!rowIDs.Contains(in_RowString))
			{
				// Reported through Unity's console as an error, not thrown. Execution continues,
				// and the method returns null on the next line.
				UnityEngine.Debug.LogError ("\"" + in_RowString + "\" is not a member of the \"BattleLx\" IDs enumeration.");
				return outputRow;
			}
			else
			{
				// Relies on the two lists being aligned. For "dodgeDESCR", IndexOf gives 1, and
				// Rows[1] is the Row built by that same AddRow call. When a key is duplicated, the
				// first index wins.
				outputRow = Rows[rowIDs.IndexOf(in_RowString)];
			}
			// Reached only on success, since the failure branch has already returned null.
			return outputRow;
		}
		
		/// <summary>
		/// Appends a key and its Row at the same index in both lists. There is no duplicate check,
		/// so adding an existing key creates a second entry that GetRow will not return. It is
		/// public, so code holding Instance can extend the table after construction.
		/// </summary>
		public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
		{
			rowIDs.Add(ID);
			// The key is added first, then the row. Both lists grow by one on each call, so the
			// new key's index in rowIDs equals the new Row's index in Rows.
			Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
		}
		
		/// <summary>
		/// Empties both lists together, so they stay aligned at length zero. The singleton object
		/// itself survives, and the private constructor does not run again. Every GetRow call then
		/// logs an error and returns null until AddRow puts rows back.
		/// </summary>
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}
		
		/// <summary>
		/// Always returns the one shared table. Reading it causes the runtime to initialize
		/// NestedDB if that has not happened yet.
		/// </summary>
		public static BattleLx Instance
		{	
			get
			{
				return NestedDB.instance;	
			}
		}
		
		/// <summary>
		/// Holder type for the single instance. The runtime runs its static field initializer once
		/// and guards it with its own locking, so simultaneous first reads of Instance all receive
		/// the same fully built table. Being nested lets it call the private constructor.
		/// </summary>
		private class NestedDB 
		{
			/// <summary>
			/// NestedDB has no static constructor, so the runtime may build this field at any point
			/// before its first use, not necessarily at the moment Instance is first read. Either
			/// way, it is built only once.
			/// </summary>
			internal static readonly BattleLx instance = new BattleLx ();
		}
	}
}
