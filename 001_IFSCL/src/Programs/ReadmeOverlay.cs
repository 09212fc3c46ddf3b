using System.Linq;
using IFSCL.Save;

namespace IFSCL.Programs
{
	/// <summary>
	/// The help overlay: its panels of a readme category, opened by the help words typed in a
	/// terminal or by a tutorial shown once.
	/// </summary>
	public static class ReadmeOverlay
	{
		/// <summary>
		/// "help" in the game's languages, and "readme".
		/// </summary>
		static readonly string[] helpWords = { "help", "aide", "aiuto", "ayuda", "pomoc", "ajuda", "readme" };

		public static bool isDisplayed;
		public static ReadmeCat displayedCat = ReadmeCat.NONE;
		/// <summary>The panel's text: the manual's commands, else the basics' topics (title, then content).</summary>
		public static string displayedText = "";

		/// <summary>
		/// A help word opens the overlay on the manual of the commands; typed again, it hides it.
		/// </summary>
		public static bool CheckCMD(string cutDebut)
		{
			if (!helpWords.Contains(cutDebut))
			{
				return false;
			}

			if (isDisplayed) isDisplayed = false;
			else Show(ReadmeCat.Manual);
			return true;
		}

		/// <summary>
		/// Shows the tutorial panel of readmeCat, once only when displayedOnce is given (the option
		/// records that it was shown).
		/// </summary>
		public static void TryShowTuto(ReadmeCat readmeCat, SavedOption displayedOnce = null)
		{
			if (displayedOnce != null && displayedOnce.ToBool())
			{
				return;
			}

			Show(readmeCat);
			displayedOnce?.SetValue(1);
		}

		static void Show(ReadmeCat readmeCat)
		{
			displayedCat = readmeCat;
			displayedText = readmeCat == ReadmeCat.Manual
				? string.Join("\n\n", Translations.Readme_Cmd.Instance.rowIDs.Select(MSG.GetReadme_Cmd))
				: string.Join("\n\n", Translations.ReadmeStructBasics.Instance.rowIDs.Where(k => Translations.ReadmeStructBasics.Instance.rowIDs.Contains(k + "_content"))
					.Select(k => MSG.GetReadmeStructBasics(k) + "\n" + MSG.GetReadmeStructBasics(k + "_content")));
			isDisplayed = true;
		}
	}
}
