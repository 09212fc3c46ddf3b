/*
 * Drives the browser's home page: a search box fed by a suggestion list, and shortcut buttons to
 * recently visited pages. PopulateSuggestionBox and OnClickSuggestionButton walk
 * ResearchSubject.currentGameListe with the same filter, so button i selects the i-th listed
 * subject. SetSelectedResearch shows the pick in the search field. OnClick_SearchBtn then loads
 * the pick's lead page through the browser prefab, or prints a message when nothing is picked.
 * UpdateLastVisited mirrors the lastVisited array onto its buttons.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Serialization;
using TMPro;
using UnityEngine.UI;
using DG.Tweening;


namespace IFSCL.Programs.Web
{
    public class WebPageHome : WebPage
    {
        /// <summary>
        /// FormerlySerializedAs keeps values that were serialized under the field name main.
        /// </summary>
        [FormerlySerializedAs("main")] public FWebBrowserPrefab fWebBrowserPrefab;
        public Color32 greyColor;
        public TextMeshProUGUI searchTXT;
        public TextMeshProUGUI suggestionTXT;
        public TextMeshProUGUI lastVisitedTXT;
        public GameObject lastVisitedContainer;
        public Button[] lastVisitedButtons;

        /// <summary>
        /// Page types of recent visits, where an entry of 0 counts as empty. UpdateLastVisited
        /// indexes it by button, so it needs at least as many entries as lastVisitedButtons.
        /// </summary>
        public WebPageType[] lastVisited = new WebPageType[3];

        public Image suggestionIcon;
        public GameObject suggestionBox;

        public Image prevIcon;
        public Image homeIcon;

        /// <summary>
        /// Subject chosen from the suggestions; null means no choice and shows the grey placeholder
        /// text.
        /// </summary>
        public ResearchSubject selectedResearch;

        public GameObject[] suggestionButtons;

        public override void Start()
        {
            base.Start();
            searchTXT.text = MSG.GetWord("search");

            // Labels start blank until UpdateLastVisited fills them.
            for (int i = 0; i < lastVisitedButtons.Length; i++)
            {
                lastVisitedButtons[i].GetComponentInChildren<TextMeshProUGUI>().text = "";
            }
        }

        public override void SetSkin(WebPageSkin _skin, Color _baseColor)
        {
            searchTXT.color = _baseColor;
            suggestionIcon.color = _baseColor;
            prevIcon.color = _baseColor;
            homeIcon.color = _baseColor;

            foreach (Button b in lastVisitedButtons)
            {
                b.GetComponentInChildren<TextMeshProUGUI>().color = _baseColor;
            }

        }

        /// <summary>
        /// num counts only subjects that are in the current game and have a non-zero lead web page,
        /// in the same order PopulateSuggestionBox lists them. So _id 2 selects the third such
        /// subject.
        /// </summary>
        public void OnClickSuggestionButton(int _id)
        {

            suggestionBox.SetActive(false);

            int num = 0;
            foreach (ResearchSubject r in ResearchSubject.currentGameListe)
            {
                if (r.IsAddedToCurrentGame())
                {
                    if (r.GetLeadWebPage(true) != 0)
                    {
                        {
                            if (_id == num)
                            {
                                SetSelectedResearch(r);

                                suggestionBox.SetActive(false);
                                fWebBrowserPrefab.PlayOneShot(Singleton<BanqueSonore>.Instance.data.webPrev);
                            }
                            num++;
                        }
                    }
                }
            }
        }
        public void OnClickHideBox()
        {
            suggestionBox.SetActive(false);
            fWebBrowserPrefab.PlayOneShot(Singleton<BanqueSonore>.Instance.data.webPrev);
        }
        public void OnClickShowBox()
        {
            suggestionBox.SetActive(true);
            fWebBrowserPrefab.PlayOneShot(Singleton<BanqueSonore>.Instance.data.webPrev);
        }

        /// <summary>
        /// Toggles the suggestion box, with the same sound as the open and close handlers.
        /// </summary>
        public void CmdSwapBoxDisplay()
        {
            suggestionBox.SetActive(!suggestionBox.activeSelf);
            fWebBrowserPrefab.PlayOneShot(Singleton<BanqueSonore>.Instance.data.webPrev);
        }

        public void SetSelectedResearch(ResearchSubject _r)
        {
            selectedResearch = _r;
            if (selectedResearch != null)
            {
                // The search field shows the localised name of the subject's lead web entry, in
                // the skin's base colour.
                suggestionTXT.text = selectedResearch.GetLeadWeb(false).GetUnderSubjectName_Translated();
                suggestionTXT.color = fWebBrowserPrefab.GetBaseColor();
            }
            else
            {
                suggestionTXT.text = MSG.GetWord("suggestions") + "...";
                suggestionTXT.color = greyColor;
            }
        }

        /// <summary>
        /// Labels are numbered from 0, as in "0. name", in the order OnClickSuggestionButton
        /// counts. Buttons beyond the list are hidden, and subjects beyond the number of buttons
        /// get no button.
        /// </summary>
        public void PopulateSuggestionBox()
        {
            List<string> listeOfSubjects = new List<string>();

            int num = 0;
            foreach (ResearchSubject researchSubject in ResearchSubject.currentGameListe)
            {
                if (researchSubject.IsAddedToCurrentGame())
                {
                    if (researchSubject.GetLeadWebPage(true) != 0)
                    {
                        {
                            listeOfSubjects.Add(num + ". " + researchSubject.GetLeadWeb(false).GetUnderSubjectName_Translated());
                            num++;
                        }
                    }
                }
            }

            for (int i = 0; i < suggestionButtons.Length; i++)
            {
                if (i < listeOfSubjects.Count)
                {
                    suggestionButtons[i].GetComponentInChildren<TextMeshProUGUI>().text = listeOfSubjects[i];
                    suggestionButtons[i].SetActive(true);
                }
                else
                {
                    suggestionButtons[i].SetActive(false);
                }
            }
        }

        /// <summary>
        /// Each button shows its entry's enum name and is visible only for a non-zero entry. The
        /// container is shown when at least one entry is non-zero.
        /// </summary>
        public void UpdateLastVisited()
        {
            bool lastVisitedIsEmpty = false;

            for (int i = 0; i < lastVisitedButtons.Length; i++)
            {
                // The true argument also finds labels under inactive objects, such as buttons
                // hidden on an earlier pass.
                lastVisitedButtons[i].GetComponentInChildren<TextMeshProUGUI>(true).text = lastVisited[i].ToString();
                lastVisitedButtons[i].gameObject.SetActive(lastVisited[i] != 0);

                if (lastVisited[i] != 0)
                {
                    lastVisitedIsEmpty = true;
                }
            }

            lastVisitedContainer.SetActive(lastVisitedIsEmpty);
        }

        /// <summary>
        /// With no selection, prints the anomaly message with [X] replaced by the localised
        /// search-suggestion word; with a selection, loads its lead page. The selection is cleared
        /// in both cases, so each search needs a new pick.
        /// </summary>
        public void OnClick_SearchBtn()
        {
            if (selectedResearch == null)
            {
                fWebBrowserPrefab.PlayOneShot(Singleton<BanqueSonore>.Instance.data.webResearchClick);
                fWebBrowserPrefab.logicAction.PrintText(MSG.GetAnomaly(AnomalyString.wants).Replace("[X]", MSG.GetWord("searchSuggestion")));
            }
            else
            {
                fWebBrowserPrefab.PlayOneShot(Singleton<BanqueSonore>.Instance.data.webResearchClickAndLoad);
                fWebBrowserPrefab.CallWebPage(selectedResearch.GetLeadWebPage(false));
            }
            SetSelectedResearch(null);
        }
        /// <summary>
        /// a indexes lastVisited in the same button order UpdateLastVisited uses.
        /// </summary>
        public void OnClick_LastVisited(int a)
        {
            fWebBrowserPrefab.PlayOneShot(Singleton<BanqueSonore>.Instance.data.webResearchClickAndLoad);
            fWebBrowserPrefab.CallWebPage(lastVisited[a]);
        }
    }
}
