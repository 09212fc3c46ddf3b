/*
 * Research subjects join the current game by being in currentGameListe. Their lead getters return
 * a value even when it is missing, and log an error unless the caller accepts an empty one.
 */
using System;
using System.Collections.Generic;

namespace IFSCL.Programs.Web
{
	public class ResearchSubject
	{
		public static List<ResearchSubject> currentGameListe = new List<ResearchSubject>();

		public string underSubjectName;
		public WebPageType leadWebPage;
		public ResearchSubject leadWeb;

		public bool IsAddedToCurrentGame()
		{
			return currentGameListe.Contains(this);
		}

		public WebPageType GetLeadWebPage(bool canBeNull)
		{
			// Value 0 is WebPageType.none, read as having no lead page.
			if (leadWebPage == 0 && !canBeNull)
			{
				Debug.LogError("ResearchSubject " + underSubjectName + " has no lead web page");
			}
			return leadWebPage;
		}

		public ResearchSubject GetLeadWeb(bool canBeNull)
		{
			// Logs only when both the lead subject and the lead page are missing.
			if (leadWeb == null && leadWebPage == 0 && !canBeNull)
			{
				Debug.LogError("ResearchSubject " + underSubjectName + " has no lead");
			}
			// With no lead subject, the subject leads to itself, so the result is never null.
			return leadWeb ?? this;
		}

		public string GetUnderSubjectName_Translated()
		{
			return MSG.GetWord(underSubjectName);
		}
	}
}
