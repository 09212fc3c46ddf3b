/*
 * Drives the results panel of a macrocode overlay: a fill animation on the panel, followed by text
 * lines revealed one every tenth of a second. SetResultsSim and SetResultsMerge build their line
 * lists inside the callback they pass to DoFillBar, so text starts only after the half-second fill
 * completes; ResultShow then appends the lines to resultTXT. The overlays set isCalculating when a
 * simulation or merge begins, and RAZ and OnConfirmR clear it while hiding the bar.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class MacroCodeUpBar : MonoBehaviour
	{
		public Image fillBar;
		public GameObject resultContainer;
		public TextMeshProUGUI resultTXT;

	    public bool isCalculating = false;

		/// <summary>
		/// Called before an overlay is shown and after a merge overlay hides, so the next run
		/// starts from an empty, hidden bar.
		/// </summary>
		public void RAZ()
		{
			resultContainer.SetActive(false);
			gameObject.SetActive(false);
			isCalculating = false;
			fillBar.fillAmount = 0;
		}

		public void SetResultsSim(int testedTotal, [NotNull]Dictionary<int, string> failedLines, [NotNull]Dictionary<int, string> successfulLines, bool lastSimulationSuccessful)
		{
			// The dictionaries are copied to lists and sorted by their text with ordinal
			// comparison, so display order follows the strings rather than the keys; for example,
			// "B..." comes before "a..." because uppercase letters sort first ordinally.
			var sortFailedLines = failedLines.ToList();

			sortFailedLines.Sort((pair1,pair2) => string.Compare(pair1.Value, pair2.Value, System.StringComparison.Ordinal));

			var sortSuccessfulLines = successfulLines.ToList();

			sortSuccessfulLines.Sort((pair1,pair2) => string.Compare(pair1.Value, pair2.Value, System.StringComparison.Ordinal));

			
			// The sorted lists are captured by this callback and read only once the panel fill
			// completes.
			DoFillBar(() =>
			{
				var linesToShow = new List<string>
				{
					"*****************************************\n",
					"<color=#82AFD9>// " + MSG.GetWord("simulationResult").ToUpper() + "</color>\n",
					MSG.GetWord("totalEdits") + " = " + testedTotal + "\n",
					"*****************************************\n"
				};

				if (sortSuccessfulLines.Count > 0)
				{
					linesToShow.Add("\n<color=#82AFD9>// " + MSG.GetWord("succeded") + "</color>\n");
					linesToShow.AddRange(sortSuccessfulLines.Select(t => t.Value + "\n"));
				}

				if (sortFailedLines.Count > 0)
				{
					linesToShow.Add("\n<color=#82AFD9>// " + MSG.GetWord("failed") + "</color>\n");
					// Failed lines are stripped of rich text tags before display, while successful
					// lines keep their markup.
					linesToShow.AddRange(sortFailedLines.Select(t => MSG.RemoveRichText(t.Value) + "\n"));
				}

				
				linesToShow.Add("\n*****************************************\n");
				// The footer prompt depends on the last simulation's outcome: exit the block on
				// success, keep editing otherwise.
				if (lastSimulationSuccessful)
				{
					linesToShow.Add("<color=#82AFD9>// " + MSG.GetSentence("pressToExitBlock") + "</color>\n");
				}
				else
				{
					linesToShow.Add("<color=#82AFD9>// " + MSG.GetSentence("pressToContinueEdit") + "</color>\n");
				}
				linesToShow.Add("*****************************************\n");
				StartCoroutine(ResultShow(linesToShow));
			});
		}

		void DoFillBar(UnityAction DoGen)
		{
			resultContainer.SetActive(true);
			// Killing earlier tweens on the panel image prevents a previous fill's OnComplete from
			// firing and starting a second text reveal.
			resultContainer.GetComponent<Image>().DOKill();
			resultContainer.GetComponent<Image>().fillAmount = 0;
			resultContainer.GetComponent<Image>().DOFillAmount(1, .5f).OnComplete(() => { DoGen(); });
			// Text is cleared at once, before the fill ends, so ResultShow appends onto an empty
			// string.
			resultTXT.text = "";
		}
		

		public void SetResultsMerge()
		{
			DoFillBar(() =>
			{
				var linesToShow = new List<string>
				{
					"*****************************************\n",
					"<color=#82AFD9>// " + MSG.GetWord("mergeResult").ToUpper() + "</color>\n",
					"*****************************************\n"
				};
				linesToShow.Add("\n<color=#82AFD9>// " + MSG.GetWord("succeded") + "</color>\n");
				linesToShow.Add("\n*****************************************\n");
				linesToShow.Add("<color=#82AFD9>// " + MSG.GetSentence("pressToExitBlock") + "</color>\n");
				
				StartCoroutine(ResultShow(linesToShow));
			});
		}

		/// <summary>
		/// Appends each string in order and pauses 0.1 s after each one, so n lines take about n
		/// tenths of a second; the six-line merge result takes about 0.6 s.
		/// </summary>
		public IEnumerator ResultShow(List<string> linesToShow)
		{
			foreach (var s in linesToShow)
			{
				resultTXT.text += s;
				yield return new WaitForSeconds(.1f);
			}
		}
		

		/// <summary>
		/// Dismisses the bar and the results; unlike RAZ, it leaves the fill amount as it is.
		/// </summary>
		public void OnConfirmR()
		{
			gameObject.SetActive(false);
			resultContainer.SetActive(false);
	        isCalculating = false;
		}
	}
}
