/*
 * Runs an in-game web browser window that shows one page at a time from webPages, with all
 * navigation going through CallWebPage. CallWebPage may play the loading page first. It then hides
 * the other pages, shows the target or falls back to the home page, records the target in the home
 * page's three-slot last-visited list, and turns a countdown on or off depending on the page type.
 * The current field is set only by SetCurrentWebPage and is read by the back button, the password
 * prompt, countdown expiry and keyboard input. The chosen skin recolours every page and decides
 * which asset groups are active.
 */
using DG.Tweening;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using IFSCL.Database;
using IFSCL.Programs.Web;

namespace IFSCL.Programs
{
    public class FWebBrowserPrefab : FContentPrefab<PrgWebBrowser>, IKeys
    {
        public Button prevBtn;
        public Button homeBtn;
        public TextMeshProUGUI urlTXT;

        public WebPageLoading loadingPage;

        public WebPageHome homePage;
        public WebPage[] webPages;
        public Image homeMask;

        public WebPage current;

        public WebPage disconnected;
        public TextMeshProUGUI disconnectedInfoTXT;
        public TextMeshProUGUI disconnectedTitleTXT;

        public CountdownDisplay CU_Display;
        public Image countdownFill;
        public CountdownUnit CU_Base;
        public GameObject tooltipContainer;
        public GameObject countdownContainer;
        public GameObject passwordPrompt;
        public GameObject warningSecurity;
        public Image passwordResize;

        public Color[] skinMainColor;
        public GameObject[] sissiAssets;
        public GameObject[] yippeeAssets;
        public GameObject[] kiwiAssets;
        public GameObject[] pengoAssets;
        public GameObject keyboardInteractContainer;

        /// <summary>
        /// Index of the last-visited slot written most recently, with -1 meaning none yet;
        /// CallWebPage advances it 0, 1, 2, 0, … so the home page's three slots are overwritten in
        /// turn.
        /// </summary>
        public int lastVisitedEdited = -1;
        public WebPageSkin currentSkin = WebPageSkin.KIWI;

        public ReadySyncTooltip syncReadyTooltip;
        public WebPageType passwordDestination;

        /// <summary>
        /// Puts the window in its starting state: both navigation buttons are disabled, the
        /// countdown and keyboard panels and every page in webPages are deactivated, and
        /// currentSkin is applied so pages and assets match it before anything is shown.
        /// </summary>
        public override   void PostInit(ProgramsF f)
        {
            base.PostInit(f);
            prevBtn.interactable = false;
            homeBtn.interactable = false;
            countdownContainer.SetActive(false);
            keyboardInteractContainer.gameObject.SetActive(false);

            foreach (var item in webPages)
            {
                item.gameObject.SetActive(false);
            }
            warningSecurity.SetActive(false);

            SetSkin(currentSkin);
            tooltipContainer.SetActive(false);
        }
        public void Raz_FromFenleren()
        {
            foreach (var webPage in webPages)
            {
                webPage.Raz_FromFenleren();
            }
        }

        public void ScaleWindowWithoutCountdown()
        {
            logicAction.ScaleWindowWithoutCountdown();
        }

        public void ScaleWindowWithCountdown()
        {
            logicAction.ScaleWindowWithCountdown();
        }

        public override void OnOpenCall()
        {
            autoCloseGauge.Hide();
        }

        public void SetSyncTooltip(ReadySyncTooltip _obj)
        {
            syncReadyTooltip = _obj;
        }

        /// <summary>
        /// The skin is stored first because GetBaseColor reads currentSkin. Within each asset
        /// group, an object is active only when its group matches the new skin, so a skin outside
        /// these four leaves every group inactive.
        /// </summary>
        public void SetSkin(WebPageSkin _skin)
        {
            currentSkin = _skin;
            foreach (var webPage in webPages)
            {
                webPage.SetSkin(_skin, GetBaseColor());
            }
            foreach (var yippee in yippeeAssets)
            {
                yippee.SetActive(_skin == WebPageSkin.YIPPEE);
            }
            foreach (var kiwi in kiwiAssets)
            {
                kiwi.SetActive(_skin == WebPageSkin.KIWI);
            }
            foreach (var sissi in sissiAssets)
            {
                sissi.SetActive(_skin == WebPageSkin.SISSI);
            }
            foreach (var pengo in pengoAssets)
            {
                pengo.SetActive(_skin == WebPageSkin.PENGO);
            }

            disconnectedInfoTXT.color = GetBaseColor();
        }

        /// <summary>
        /// Picks an index into skinMainColor: YIPPEE and any unlisted skin use 0, KIWI and SISSI
        /// both use 1, and PENGO uses 2, so the array needs at least three entries.
        /// </summary>
        public Color GetBaseColor()
        {
            switch (currentSkin)
            {
                case WebPageSkin.YIPPEE:
                    return skinMainColor[0];
                case WebPageSkin.KIWI:
                    return skinMainColor[1];
                case WebPageSkin.PENGO:
                    return skinMainColor[2];
                case WebPageSkin.SISSI:
                    return skinMainColor[1];
                default:
                    return skinMainColor[0];
            }
        }

        /// <summary>
        /// Linear search that returns the first page whose wpType matches, or null when none does;
        /// CallWebPage treats null as a request for the home page.
        /// </summary>
        public WebPage GetWebPageByType(WebPageType _loadPageType)
        {
            foreach (var webPage in webPages)
            {
                if (webPage.wpType == _loadPageType)
                {
                    return webPage;
                }
            }
            return null;
        }

        /// <summary>
        /// With fromHome true and direct false, the loading page plays first and showPage runs when
        /// it completes; otherwise showPage runs at once. direct also decides whether the home mask
        /// fills instantly or animates.
        /// </summary>
        public void CallWebPage(WebPageType _loadPageType, bool fromHome = true, bool direct = false)
        {
            // The prompt closes instantly so it isn't left open over a page that is about to be
            // hidden.
            HidePasswordPrompt(true);

            WebPageLoading.AnimCompletingDelegate showPage = delegate
            {
                // The home page is skipped here; it only becomes current in the branch below.
                foreach (var webPage in webPages)
                {
                    if (webPage != homePage)
                    {
                        webPage.Hide(true);
                    }
                }

                // A type that has no entry in webPages lands on the home page just as HOME does,
                // and on the home page both navigation buttons are disabled.
                if (GetWebPageByType(_loadPageType) == null || _loadPageType == WebPageType.HOME)
                {
                    SetCurrentWebPage(homePage);
                    homePage.UpdateLastVisited();
                    homePage.SetSelectedResearch(null);

                    if (direct)
                    {
                        homeMask.fillAmount = 1f;
                    }
                    else
                    {
                        // Without direct, the mask is reset to empty and fills to full over 0.5
                        // seconds.
                        homeMask.fillAmount = 0f;
                        homeMask.DOFillAmount(1f, 0.5f);
                    }
                    homePage.ShowFromCall();
                    prevBtn.interactable = false;
                    homeBtn.interactable = false;
                    DisplayCountdown(false);
                }
                else
                {
                    prevBtn.interactable = true;
                    homeBtn.interactable = true;

                    SetCurrentWebPage(GetWebPageByType(_loadPageType));

                    // Only pages without a selection are recorded, and the disconnected page never
                    // is. Trace from -1: page A goes into slot 0, B into slot 1, C into slot 2,
                    // and D overwrites slot 0.
                    if (_loadPageType != WebPageType.DISCONNECTED && !GetWebPageByType(_loadPageType).HasSelection())
                    {
                        if (lastVisitedEdited == -1 || lastVisitedEdited == 2)
                        {
                            homePage.lastVisited[0] = _loadPageType;
                            lastVisitedEdited = 0;
                        }
                        else if (lastVisitedEdited == 0)
                        {
                            homePage.lastVisited[1] = _loadPageType;
                            lastVisitedEdited = 1;
                        }
                        else if (lastVisitedEdited == 1)
                        {
                            homePage.lastVisited[2] = _loadPageType;
                            lastVisitedEdited = 2;
                        }
                    }

                    GetWebPageByType(_loadPageType).ShowFromCall();

                    // The countdown runs only on these six page types; any other target stops it.
                    switch (_loadPageType)
                    {
                        case WebPageType.TRANSF_I:
                        case WebPageType.TRANSF_II:
                        case WebPageType.TRANSF_III:
                        case WebPageType.GLN_MEMORY_1:
                        case WebPageType.GLN_MEMORY_2:
                        case WebPageType.GLN_MEMORY_3:
                            DisplayCountdown(true);
                            break;
                        default:
                            DisplayCountdown(false);
                            break;
                    }
                    homePage.UpdateLastVisited();
                }
            };

            if (fromHome && !direct)
            {
                // The loading page is made current while it animates, so the URL text shows the
                // loading page until showPage swaps in the target.
                SetCurrentWebPage(GetWebPageByType(WebPageType.LOADING));
                loadingPage.ShowDelegate(showPage);
            }
            else
            {
                showPage();
            }
        }

        /// <summary>
        /// When the page has a selection, the sync tooltip is taken from that page's input tooltip;
        /// otherwise it is cleared. The URL depends on currentSkin, so SetSkin does not refresh the
        /// URL text until the next call here.
        /// </summary>
        public void SetCurrentWebPage(WebPage _page)
        {
            if (_page.HasSelection())
            {
                SetSyncTooltip(_page.webInputTooltip.syncReadyTooltip);
            }
            else
            {
                SetSyncTooltip(null);
            }
            current = _page;
            urlTXT.text = _page.GetURL(currentSkin);
        }

        /// <summary>
        /// Runs every frame, whether or not the countdown is visible, copying CU_Base's progress
        /// into the fill image.
        /// </summary>
        public void Update()
        {
            countdownFill.fillAmount = CU_Base.GetSpanTimeSinceStartupPoint();
        }

        /// <summary>
        /// While the password prompt is open, the back button only closes the prompt. Otherwise it
        /// loads current.prevPage directly, without the loading page.
        /// </summary>
        public void OnClick_PrevBtn()
        {
            BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.webPrev, RealWorld.Pupitre.GetCurrentlyUsedOS());
            if (passwordPrompt.activeSelf)
            {
                HidePasswordPrompt();
            }
            else
            {
                CallWebPage(current.prevPage, false);
            }
        }

        public void OnClick_HomeBtn()
        {
            BanqueSonore.PlayOneShot_Interface(Singleton<BanqueSonore>.Instance.data.webPrev, RealWorld.Pupitre.GetCurrentlyUsedOS());
            CallWebPage(WebPageType.HOME, false);
        }

        /// <summary>
        /// A second request while the prompt is open is ignored, so passwordDestination keeps the
        /// first target. The prompt is moved under the current page and starts flattened: scale Y 0
        /// and height 0. The page's gradient is then moved to last sibling, scale Y grows to 1 over
        /// 0.1 seconds, and the height then grows to 330 over 0.25 seconds.
        /// </summary>
        public void DisplayPasswordPrompt(WebPageType wpt)
        {
            if (passwordPrompt.activeSelf)
            {
                return;
            }

            passwordDestination = wpt;
            tooltipContainer.SetActive(true);
            passwordPrompt.SetActive(true);
            passwordPrompt.transform.SetParent(current.transform);

            passwordPrompt.transform.localScale = new Vector3(1f, 0f, 1f);
            current.gradient.transform.SetAsLastSibling();
            passwordResize.rectTransform.sizeDelta = new Vector2(670, 0f);

            passwordPrompt.transform.DOScaleY(1, 0.1f).OnComplete(() =>
            {
                passwordResize.rectTransform.DOSizeDelta(new Vector2(670, 330f), 0.25f);
            });
            // The security warning appears when the destination page needs boosted crypto, which
            // OnCountdownComplete sets.
            warningSecurity.SetActive(GetWebPageByType(wpt).needBoostedCrypto);
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.webPasswordShow);
        }

        /// <summary>
        /// Does nothing when the prompt is already closed. The animated path shrinks the height
        /// over 0.25 seconds, then scale Y over 0.5 seconds, and only then deactivates the prompt.
        /// The prompt is moved back under the browser right away, before those tweens finish.
        /// </summary>
        public void HidePasswordPrompt(bool direct = false)
        {
            if (!passwordPrompt.activeSelf)
            {
                return;
            }

            tooltipContainer.SetActive(false);

            if (!direct)
            {
                passwordResize.rectTransform.DOSizeDelta(new Vector2(670, 0f), 0.25f).OnComplete(() =>
                {
                    passwordPrompt.transform.DOScaleY(0, 0.5f).OnComplete(() =>
                {
                    passwordPrompt.SetActive(false);
                });
                });
            }
            else
            {
                passwordPrompt.SetActive(false);
            }
            passwordPrompt.transform.SetParent(transform);
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.webPasswordHide);
        }

        // Super spécial compte à rebours web !
        public void DisplayCountdown(bool _onOff)
        {
            // The active state of countdownContainer acts as the guard, so a repeated call with
            // the same value does nothing. Moving between two countdown pages therefore keeps the
            // running timer instead of restarting it at 100.
            if (_onOff)
            {
                if (!countdownContainer.gameObject.activeSelf)
                {
                    countdownContainer.gameObject.SetActive(true);
                    keyboardInteractContainer.gameObject.SetActive(true);
                    logicAction.ScaleWindowWithCountdown();
                    CU_Display.Setup(logicAction);
                    CU_Base.SetTimer(100, false);
                    CU_Display.StartTimerAnm();
                    CU_Base.Launch();
                }
            }
            else
            {
                if (countdownContainer.gameObject.activeSelf)
                {
                    countdownContainer.gameObject.SetActive(false);
                    keyboardInteractContainer.gameObject.SetActive(false);
                    logicAction.ScaleWindowWithoutCountdown();
                    CU_Base.Stop();
                }
            }
        }

        /// <summary>
        /// Marks the page the countdown ran on as needing boosted crypto, so the next password
        /// prompt for it shows the security warning, and gives the disconnected page that page's
        /// back target. CallWebPage runs without the loading page, so current changes at once; the
        /// title then reads the prevPage of whatever page is now current.
        /// </summary>
        public void OnCountdownComplete()
        {
            if (current != null)
            {
                current.needBoostedCrypto = true;
                disconnected.prevPage = current.prevPage;
            }
            CallWebPage(WebPageType.DISCONNECTED, false);
            if (current != null)
            {
                disconnectedTitleTXT.text = GetWebPageByType(current.prevPage).GetURLBase();
            }
            PlayOneShot(Singleton<BanqueSonore>.Instance.data.webPageDisconnected);
        }

        /// <summary>
        /// Acts only when the current page has an active input tooltip that is not searching and
        /// has no selected web item. Tab moves to the next field, Return or keypad Enter confirms
        /// or advances, Delete or Backspace removes a character, and other typed text is added only
        /// if VarG.desiredStringKeys contains it.
        /// </summary>
        public void OnKeyboardShortcuts()
        {
            if (current.webInputTooltip)
            {
                if (current.webInputTooltip.gameObject.activeSelf)
                {
                    if (current.webInputTooltip.isSearching) return;
                    if (current.selectedWebItem != null) return;

                    if (Input.GetKeyDown(KeyCode.Delete) || Input.GetKeyDown(KeyCode.Backspace))
                    {
                        RemoveChar();
                    }
                    else if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetKeyDown(KeyCode.Tab))
                    {
                        if (Input.GetKeyDown(KeyCode.Tab))
                        {
                            NextField();
                        }
                        else 
                        { 
                            ConfirmOrNext(); 
                        } 
                    }
                    else if (Input.inputString != "")
                    {
                        // ici on vérifie parmis tout les caracteres DISPOS
                        if (VarG.desiredStringKeys.Contains(Input.inputString))
                        {
                            // Only the first character of this frame's input string is added.
                            AddChar(Input.inputString.ToCharArray()[0]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The sound plays only when the tooltip accepts the character; RemoveChar below works the
        /// same way for removal.
        /// </summary>
        public void AddChar(char _char)
        {
            if (current.webInputTooltip.TryAddChar(_char))
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.scipioLetterAdd, 1f);
            }
        }

        public void NextField()
        {
            current.webInputTooltip.OnNextField(current.wpType);
        }

        public void ConfirmOrNext()
        {
            current.webInputTooltip.OnConfirmOrNext(current.wpType);
        }

        public void RemoveChar()
        {
            if (current.webInputTooltip.TryRemoveChar())
            {
                PlayOneShot(Singleton<BanqueSonore>.Instance.data.scipioLetterRemove, 1f);
            }
        }
    }
}
