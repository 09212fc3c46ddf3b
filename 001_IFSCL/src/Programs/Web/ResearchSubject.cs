using System;
using System.Collections.Generic;

namespace IFSCL.Programs.Web
{
	public class ResearchSubject
	{
		public static List<ResearchSubject> currentGameListe = new List<ResearchSubject>();

		public bool IsAddedToCurrentGame()
		{
			throw new NotImplementedException("ResearchSubject.IsAddedToCurrentGame");
		}

		public WebPageType GetLeadWebPage(bool canBeNull)
		{
			throw new NotImplementedException("ResearchSubject.GetLeadWebPage");
		}

		public ResearchSubject GetLeadWeb(bool canBeNull)
		{
			throw new NotImplementedException("ResearchSubject.GetLeadWeb");
		}

		public string GetUnderSubjectName_Translated()
		{
			throw new NotImplementedException("ResearchSubject.GetUnderSubjectName_Translated");
		}
	}
}
