/*
 * Runs the web browser window on each OS. A static startup skin is shared by every instance. Graph
 * creation resets it to KIWI, and a bridge hook can set it from an int. Opening applies that skin,
 * loads the home page and fills the suggestion box. Password-protected pages use the crypto flow.
 * A crypto run is accepted only while the password prompt is visible. Whether boosted crypto is
 * needed is read from the destination page. Completion hides the prompt and loads the destination,
 * while cancelling only hides the prompt.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL;
using IFSCL.Programs.Web;

namespace IFSCL.Programs {
	public class PrgWebBrowser : ProgramsF<FWebBrowserPrefab> {
		public static WebPageSkin			webSkinOnStartup = WebPageSkin.KIWI;

		// ════════════════════════════════════════════════════════════════════════
		//  ProgramsBridge registration
		// ════════════════════════════════════════════════════════════════════════

		[RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.AfterAssembliesLoaded)]
		private static void RegisterProgramsBridge()
		{
			// Notify every OS's PrgWebBrowser
			ProgramsBridge.onResearchSubjectAdded = () => {
				// Calls the browser on all five OS targets; each one refreshes its suggestion box
				// only if it is open.
				ProgramsF.GetAByOS<PrgWebBrowser>(OSTarget.MainPC_1).OnResearchSubjectAdded();
				ProgramsF.GetAByOS<PrgWebBrowser>(OSTarget.Tablet1).OnResearchSubjectAdded();
				ProgramsF.GetAByOS<PrgWebBrowser>(OSTarget.Tablet2).OnResearchSubjectAdded();
				ProgramsF.GetAByOS<PrgWebBrowser>(OSTarget.MainPC_2).OnResearchSubjectAdded();
				ProgramsF.GetAByOS<PrgWebBrowser>(OSTarget.MainPC_3).OnResearchSubjectAdded();
			};

			ProgramsBridge.webBrowserExecuteSC = () => {
				ProgramsF.GetA_SC<PrgWebBrowser>().Execution(true, false);
			};

			// The int is cast straight to WebPageSkin and applies at the next opening.
			ProgramsBridge.webBrowserSetSkinOnStartup = (int _v) => {
				webSkinOnStartup = (WebPageSkin)_v;
			};
		}

		public override void OnGraphCreated () {
			// The field is static, so creating any instance's graph discards a skin set earlier
			// through the bridge.
			webSkinOnStartup = WebPageSkin.KIWI;
			// The countdown name includes osTarget, so each OS gets its own unit, and completion
			// calls back into that graph.
			graph.CU_Base = CountdownUnit.CreateNew("web_"+osTarget, () => graph.OnCountdownComplete());
			graph.CU_Base.AddDynamicDisplay(graph.CU_Display);
		}

		public void OnResearchSubjectAdded () {
			if(IsOpen() == true){
				graph.homePage.PopulateSuggestionBox();
			}
		}

		public override void Raz_FromFenleren () {
			graph.Raz_FromFenleren();
		}

		public override void OnOpenCall () {
			ChangerTailleOriginelle(670f, 470f, true, true);
		}

		public void ScaleWindowWithoutCountdown () { ChangerTailleOriginelle(670f, 470f, false, false); }
		/// <summary>
		/// The 508 height is 38 units taller than the plain 470 size, leaving room for the
		/// countdown display.
		/// </summary>
		public void ScaleWindowWithCountdown () { ChangerTailleOriginelle(670f, 508f, false, false); }

		public override void OnOpenStarted (bool direct) {
			graph.SetSkin(webSkinOnStartup);
			graph.CallWebPage(WebPageType.homePage, false, true);
			graph.homePage.PopulateSuggestionBox();
		}

		public override void OnOpenFinished (bool direct) {
			if(graph.currentSkin == WebPageSkin.KIWI) {
				ASF_PlayOneShot(Singleton<BanqueSonore>.Instance.data.sonHelpKiwiBark);
			}
		}

		public override void OnCloseStarted (bool direct = false) {
			graph.DisplayCountdown(false);
		}

		public override bool RequireBoostedCrypto () {
			// With no pending destination, boosted crypto is never required.
			if(graph.passwordDestination == WebPageType.none) return false;
			return graph.GetWebPageByType(graph.passwordDestination).needBoostedCrypto;
		}

		public override void OnCryptoCompleted () {
			PlayOneShot(Singleton<BanqueSonore>.Instance.data.webPasswordCrack);
			graph.HidePasswordPrompt();
			graph.CallWebPage(graph.passwordDestination, false, false);
		}

		public override bool CanReceiveCrypto () {
			// Returning false after printing nothingToBreak refuses a crypto run when no password
			// prompt is showing.
			if(graph.passwordPrompt.activeSelf == false) {
				PrintSentence("nothingToBreak", MSGcolor.red);
				return false;
			}
			return true;
		}

		public override void OnCryptoCancelled () {
			graph.HidePasswordPrompt();
		}

		public override void OnKeyboardShortcuts () {
			if(IsOpen(true)) graph.OnKeyboardShortcuts();
		}
	}
}
