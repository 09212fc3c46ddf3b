/*
 * Maps a keyword typed by the player to a hidden reaction and reports whether the keyword was
 * accepted. ClavierCMD is a single static switch on the exact string. Most branches print one
 * fixed line through MSG.PrintText_OnCurrent. A few depend on VarG.gameMode and change shared game
 * state, and one delegates to Skidbladnir.instance and passes its result back. The result is false
 * for unmatched keywords, for the cipher keywords outside Anticipation mode, and when the special
 * move returns false; every other branch, the story-mode refusal included, returns true.
 */
using UnityEngine;
using IFSCL.AbstractWorld;
using IFSCL.Skid;

namespace IFSCL.Programs
{
	public class CommandsOther : MonoBehaviour
	{
		/// <summary>
		/// Matching is exact and case-sensitive with no trimming, so "Tardis" or "tardis " falls to
		/// default and returns false; a null cmd also reaches default. Labels stacked on one branch
		/// are accepted spellings or aliases for the same reaction.
		/// </summary>
		public static bool ClavierCMD(string cmd)
		{
			// Starts true so each reply-only branch needs only its print and break; branches that
			// can reject set it to false explicitly.
			bool recognised = true;
			switch (cmd)
			{
				// Every spelling listed here shares one reaction, which is available only in
				// Anticipation mode.
				case "alexhirch":
				case "alexhirsh":
				case "alexirsh":
				case "alexirsch":
				case "alexirch":
				case "alexhirsch":
				case "gravityfalls":
					if (VarG.gameMode == GameMode.Anticipation)
					{
						// Sets the shared VarG.cipher flag, then refreshes the television
						// presenter and prints a hint; nothing here clears the flag, so it stays
						// set after the command returns.
						VarG.cipher = true;
						Television3D.Instance.UpdatePresentateur();
						MSG.PrintText_OnCurrent("you should watch the tv a bit more...");
					}
					else
					{
						// In any other mode the keyword counts as unknown, exactly as if it were
						// not listed.
						recognised = false;
					}
					break;
				case "haveyouseenthiscreature?":
				case "haveyouseenthiscreature":
				case "contactme":
					// Story mode gets a refusal message, yet recognised stays true, so the caller
					// sees the keyword as handled although nothing else happened.
					if (VarG.gameMode == GameMode.StoryMode)
					{
						MSG.PrintText_OnCurrent("not in story mode!");
						break;
					}
					// Outside story mode, prints two diary entries fetched by key, then shows
					// three LocDisplayable entries looked up by name in
					// Database.LocDisplayableREF; the show order A, C, B differs from the print
					// order C, B.
					MSG.PrintText_OnCurrent(MSG.GetDalrenorDiary("findMeC"));
					MSG.PrintText_OnCurrent(MSG.GetDalrenorDiary("findMeB"));
					Database.LocDisplayableREF.GetREFByName(LocDisplayable.findMeA).Show();
					Database.LocDisplayableREF.GetREFByName(LocDisplayable.findMeC).Show();
					Database.LocDisplayableREF.GetREFByName(LocDisplayable.findMeB).Show();
					break;
				// From here on, almost every case prints one fixed line and changes no game state,
				// so adding a keyword needs only a new label and a print call.
				case "codelyoko":
					MSG.PrintText_OnCurrent("what else?");
					break;
				case "ifscl":
					MSG.PrintText_OnCurrent("too meta");
					break;
				case "simone":
					MSG.PrintText_OnCurrent("who?");
					break;
				case "barbara":
					MSG.PrintText_OnCurrent("still dead apparently");
					break;
				case "dontblink":
				case "don'tblink":
					MSG.PrintText_OnCurrent("don't ever blink, blink and you're dead");
					break;
				case "dennoucoil":
				case "dennocoil":
					MSG.PrintText_OnCurrent("me saatchi");
					break;
				// All these aliases lead to one reply. A keyword must appear as its own label to
				// match, because there is no partial or prefix matching.
				case "thirteendoctor":
				case "treiziemedocteur":
				case "doctor13":
				case "doctor13th":
				case "doctorthirteen":
				case "jodiewhittaker":
				case "jodie":
					MSG.PrintText_OnCurrent("the new original, you might say!");
					break;
				case "capaldi":
					MSG.PrintText_OnCurrent("shut up!");
					break;
				case "missy":
					MSG.PrintText_OnCurrent("come to paradise?");
					break;
				case "torchwood":
					MSG.PrintText_OnCurrent("rip ianto");
					break;
				case "jackharkness":
				case "harkness":
					MSG.PrintText_OnCurrent("hello handsome!");
					break;
				case "sweetheart":
					MSG.PrintText_OnCurrent("It's Gwen, not sweetheart. One syllable, I'm sure you can manage it.");
					break;
				case "rassilon":
					MSG.PrintText_OnCurrent("james bond?");
					break;
				case "montpellier":
					MSG.PrintText_OnCurrent("everyday's a vacation there");
					break;
				case "paris":
					MSG.PrintText_OnCurrent("can't survive more than a weekend there...");
					break;
				// Prints the same reply as the capaldi case above, but the two are separate
				// branches, so editing one reply leaves the other unchanged.
				case "twelfth":
				case "twelve":
					MSG.PrintText_OnCurrent("shut up!");
					break;
				case "silencewillfall":
					MSG.PrintText_OnCurrent("silence must fall would be a better translation");
					break;
				case "rory":
					MSG.PrintText_OnCurrent("the man who dies again and again");
					break;
				case "pond":
					MSG.PrintText_OnCurrent("come along!");
					break;
				case "brilliant":
					MSG.PrintText_OnCurrent("doctor who: a brilliant game?");
					break;
				case "geronimo":
					MSG.PrintText_OnCurrent("come along pond!");
					break;
				case "fantastic":
					MSG.PrintText_OnCurrent("allons-y!");
					break;
				case "amicool":
					MSG.PrintText_OnCurrent("of course you are...");
					break;
				case "exterminate":
					MSG.PrintText_OnCurrent("delete!");
					break;
				case "dalek":
					MSG.PrintText_OnCurrent("exterminate!");
					break;
				case "hybrid":
					MSG.PrintText_OnCurrent("hell bent!");
					break;
				case "timelord":
					MSG.PrintText_OnCurrent("in a pocket universe");
					break;
				case "tardis":
					MSG.PrintText_OnCurrent("shut up and bring me to the stars!");
					break;
				case "bigbadwolf":
					MSG.PrintText_OnCurrent("rose? is that you?");
					break;
				case "kidneys":
					MSG.PrintText_OnCurrent("i don't like the color");
					break;
				case "rose":
					MSG.PrintText_OnCurrent("tyler ?");
					break;
				case "clara":
					MSG.PrintText_OnCurrent("who?");
					break;
				case "oswin":
					MSG.PrintText_OnCurrent("oswald");
					break;
				case "doctor":
					MSG.PrintText_OnCurrent("who?");
					break;
				case "donna":
				case "donnanoble":
					MSG.PrintText_OnCurrent("donna has been saved");
					break;
				case "doctorwho":
					MSG.PrintText_OnCurrent("wuuuiiiiuuuuu");
					break;
				case "river":
				case "riversong":
				case "melodypond":
				case "melody":
					MSG.PrintText_OnCurrent("hello sweetie!");
					break;
				case "screwdriver":
					MSG.PrintText_OnCurrent("it doesn't work on wood");
					break;
				case "raggedyman":
					MSG.PrintText_OnCurrent("goodbye!");
					break;
				case "stan":
					MSG.PrintText_OnCurrent("I need all those journals");
					break;
				case "dipper":
					MSG.PrintText_OnCurrent("where's mabel?");
					break;
				case "mabel":
					MSG.PrintText_OnCurrent("where's dipper?");
					break;
				case "charlie":
					MSG.PrintText_OnCurrent("is another genocide worth it?");
					break;
				case "april":
					MSG.PrintText_OnCurrent("co-owner of a lonely heart");
					break;
				case "tanya":
					MSG.PrintText_OnCurrent("hopefully my mom wasn't there");
					break;
				case "missquill":
				case "quill":
					MSG.PrintText_OnCurrent("This is slavery");
					break;
				// Ordinary words like this match only when typed alone as the whole command, not
				// inside a longer string.
				case "class":
					MSG.PrintText_OnCurrent("For tonight we might die");
					break;
				case "irene":
				case "ireneadler":
					MSG.PrintText_OnCurrent("I was just playing a game...");
					break;
				case "sherlock":
				case "sherlockholmes":
					MSG.PrintText_OnCurrent("The game is on!");
					break;
				case "mycroft":
				case "mycroftholmes":
					MSG.PrintText_OnCurrent("We have solid information. An attack is coming.");
					break;
				case "mary":
				case "marymorstan":
					MSG.PrintText_OnCurrent("I like him");
					break;
				case "johnwatson":
				case "watson":
					MSG.PrintText_OnCurrent("People want to know you’re human");
					break;
				case "jimmoriarty":
				case "moriarty":
					MSG.PrintText_OnCurrent("Sorry. Wrong day to die");
					break;
				case "mollyhooper":
				case "hooper":
					MSG.PrintText_OnCurrent("No, not that hopper...");
					break;
				case "sherlocked":
					MSG.PrintText_OnCurrent("poor irene..");
					break;
				case "leonardnimoy":
				case "nimoy":
				case "spock":
					MSG.PrintText_OnCurrent("rip");
					break;
				case "startrek":
					MSG.PrintText_OnCurrent("live long and prosper");
					break;
				case "stargate":
					MSG.PrintText_OnCurrent("one more season!");
					break;
				case "starwars":
					MSG.PrintText_OnCurrent("wait till episodes 8 & 9!");
					break;
				case "lyokoconquerors":
				case "lyokoconqueror":
					MSG.PrintText_OnCurrent("still in the grave");
					break;
				case "sense8":
					MSG.PrintText_OnCurrent("what's up?");
					break;
				case "lito":
					MSG.PrintText_OnCurrent("hernando! where are you?");
					break;
				case "sun":
					MSG.PrintText_OnCurrent("help me!");
					break;
				case "nomi":
					MSG.PrintText_OnCurrent("I want the weeding with amanita!");
					break;
				case "wachowski":
					MSG.PrintText_OnCurrent("Good girls! Gimme more!");
					break;
				case "bokurano":
					MSG.PrintText_OnCurrent("one more death...");
					break;
				case "evangelion":
					MSG.PrintText_OnCurrent("damn shinji! get into this stupid robot now!");
					break;
				case "shinji":
					MSG.PrintText_OnCurrent("june 6 2001 - june 6 again? coincidence?");
					break;
				case "misato":
					MSG.PrintText_OnCurrent("shinji, move your ass!");
					break;
				case "chucknorris":
					MSG.PrintText_OnCurrent("so many things he can do");
					break;
				case "homer":
					MSG.PrintText_OnCurrent("duff?");
					break;
				case "marge":
					MSG.PrintText_OnCurrent("homer!");
					break;
				case "her":
					MSG.PrintText_OnCurrent("such a fascinating movie...");
					break;
				case "truck-kun":
				case "truckkun":
					MSG.PrintText_OnCurrent("Get Isekaied !");
					break;
				// This reply is in French and contains accented characters; it is passed to the
				// same print call as the English replies.
				case "groscaramelmou":
					MSG.PrintText_OnCurrent("bien tenté Jérémie, mais celle-là, je l'ai désactivée...");
					break;
				case "casinoroyale":
					MSG.PrintText_OnCurrent("definitely dark");
					break;
				case "skyfall":
					MSG.PrintText_OnCurrent("perfection");
					break;
				case "notimetodie":
					MSG.PrintText_OnCurrent("you know how it will end");
					break;
				case "doabarrelroll":
				case "barrelroll":
					// This is the only branch whose result comes from elsewhere: recognised takes
					// whatever TrySpecialMove returns, so a move it rejects makes the keyword
					// count as unknown. Skidbladnir.instance must be non-null whenever this
					// keyword is typed.
					recognised = Skidbladnir.instance.TrySpecialMove();
					break;
				default:
					// Any keyword not listed above, including null, ends here and returns false.
					recognised = false;
					break;
			}
			return recognised;
		}
	}
}
