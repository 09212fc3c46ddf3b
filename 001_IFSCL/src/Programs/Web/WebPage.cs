/*
 * Base behaviour for a browser page: showing and hiding it, building its URL and, on selection
 * pages, cycling item names and marking a chosen item. ShowFromCall reopens the page and replays
 * the scrollbar intro. When an input tooltip is attached, it also resets the tooltip and starts
 * the name loop, which refills listWebItemsID from map items of the page's monitor type and
 * reshuffles the slot titles every 0.15 s until something is selected. SetSelectedItem and
 * ShowSelectionFeedbackOn drive the highlight box, and the subclasses shown override SetSkin,
 * ShowFromCall, SetSelectedItem or Hide.
 */
using UnityEngine;
using UnityEngine.UI;
using IFSCL.Programs.Monitor;
using DG.Tweening;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace IFSCL.Programs.Web
{
    public class WebPage : MonoBehaviour
    {
        [SerializeField]
        private string url = "newURL.gov.fr";
        [SerializeField]
        private bool isRemoteAccess = false;
        public WebPageType wpType;
        public WebPageType prevPage;

        public bool hasScrollingContent;
        public RectTransform contentToScroll;
        public GameObject scrollbar;

        public WebInputTooltip webInputTooltip;

        public Animator failCross;

        public GameObject gradient;

        /// <summary>
        /// Identifiers shown in the slots. It needs at least as many entries as listWebItems has
        /// slots, which LoopThroughItemNames checks.
        /// </summary>
        public List<string> listWebItemsID;
        public WebItem[] listWebItems;

        public GameObject itemBoxFeedback;
        public GameObject itemFinalFeedback;

        /// <summary>
        /// Inserted into the URL of article-type pages by GetURL.
        /// </summary>
        public string articleID = "2146sr48a8ez6";
        public WebItemData selectedWebItem;

        public bool needBoostedCrypto;
        /// <summary>
        /// Handle of the running name loop, kept so that StartNamesLoop and EndNamesLoop can stop
        /// it.
        /// </summary>
        public Coroutine loopThroughItemNamesCC;


        public virtual void Start()
        {
            
        }

        public virtual void SetSkin(WebPageSkin _skin, Color _baseColor)
        {
        }

        public virtual void ShowFromCall()
        {
            gameObject.SetActive(true);
            // A selection page with nothing selected starts with both feedback markers hidden; an
            // existing selection keeps them.
            if (HasSelection() && selectedWebItem == null)
            {
                itemBoxFeedback.SetActive(false);
                itemFinalFeedback.SetActive(false);
            }

            // The scroll view stays disabled while the scrollbar grows from zero width: after a
            // 1.5 s delay it grows over 0.3 s, and then scrolling is re-enabled.
            if (scrollbar)
            {
                GetComponentInChildren<ScrollRect>().enabled = false;
                scrollbar.transform.localScale = new Vector2(0f, 1f);
                scrollbar.transform.DOScaleX(1, 0.3f).SetDelay(1.5f).OnComplete(()=> GetComponentInChildren<ScrollRect>().enabled = true);
                
            }
            if (webInputTooltip != null)
            {
                webInputTooltip.gameObject.SetActive(false);
                webInputTooltip.Call(wpType, failCross);
                StartNamesLoop();
            }
            else
            {
                // Pages without a prompt release the browser's keyboard focus.
                ProgramsF.GetAByClosestOS<PrgWebBrowser>().KillKeyboardFocus(KillKeyboardFocusOrigin.basic);
            }
        }

        public void Raz_FromFenleren()
        {
            needBoostedCrypto = false;
        }

        /// <summary>
        /// Stops with a critical message if there are fewer identifiers than slots, because
        /// SetWebItemListTXT indexes listWebItemsID by slot. Otherwise, every 0.15 s it shuffles
        /// the identifiers and writes the first listWebItems.Length of them into the slots. It
        /// keeps doing this until the page is inactive or an item is selected.
        /// </summary>
        public IEnumerator LoopThroughItemNames()
        {
            PopulateWithRandomItems();
            if (listWebItems.Length > listWebItemsID.Count)
            {
                MSG.AffCriticalInfo("listWebItems.Length (" + listWebItems.Length + ") > listWebItemsID.Count (" + listWebItemsID.Count + ")");
                yield break;
            }
            while (gameObject.activeSelf && selectedWebItem == null)
            {
                listWebItemsID.Shuffle();
                SetWebItemListTXT();
                yield return new WaitForSeconds(0.15f);
            }
            yield break;
        }

        /// <summary>
        /// Stops the previous loop first, so only one shuffle runs per page.
        /// </summary>
        public void StartNamesLoop()
        {
            if (loopThroughItemNamesCC != null)
                StopCoroutine(loopThroughItemNamesCC);
            loopThroughItemNamesCC = StartCoroutine(LoopThroughItemNames());
        }

        public void EndNamesLoop()
        {
            if (loopThroughItemNamesCC != null)
                StopCoroutine(loopThroughItemNamesCC);
        }

        /// <summary>
        /// Clears the list before refilling it, so identifiers added earlier, such as the attack
        /// target added by the tooltip search, are dropped.
        /// </summary>
        public void PopulateWithRandomItems()
        {
            listWebItemsID.Clear();
            List<RealMapItem> listByType = RealMapItem.GetListByType(MonitorScreen.GetMonitor(wpType));

            foreach (RealMapItem realMapItem in listByType)
            {
                listWebItemsID.Add(realMapItem.identifiant);
            }
        }

        private void SetWebItemListTXT()
        {
            for (int i = 0; i < listWebItems.Length; i++)
            {
                listWebItems[i].titleTXT.text = listWebItemsID[i];
            }
        }

        /// <summary>
        /// Ignored on pages whose type name lacks "selection" or that have no feedback box. Null
        /// clears both markers. Otherwise the identifier is written into a slot picked at random,
        /// and that slot gets the box and the final marker, with the select sound instead of the
        /// highlight sound.
        /// </summary>
        public virtual void SetSelectedItem(WebItemData _a)
        {
            if (!HasSelection() || itemBoxFeedback == null)
            {
                return;
            }
            selectedWebItem = _a;
            if (_a == null)
            {
                itemBoxFeedback.SetActive(false);
                HideSelectionFinalFeedback();
            }
            else
            {
                if (listWebItems.Length == 0)
                {
                    return;
                }
                WebItem webItem = listWebItems[Random.Range(0, listWebItems.Length - 1)];
                webItem.titleTXT.text = _a.identifiant;

                itemBoxFeedback.SetActive(true);
                itemFinalFeedback.SetActive(true);
                ShowSelectionFeedbackOn(webItem, false);

                // The browser prefab is looked up on the page's grandparent, so the page is
                // expected to sit two levels under it.
                base.transform.parent.parent.GetComponent<FWebBrowserPrefab>().PlayOneShot(Singleton<BanqueSonore>.Instance.data.webItemSelect);
            }
        }

        public void HideSelectionFinalFeedback()
        {
            itemFinalFeedback.SetActive(false);
        }

        /// <summary>
        /// Moves the box onto the item, matches the item's size, and flashes the box white before
        /// fading it to teal over 0.1 s. DOKill stops any earlier colour tween first, so rapid
        /// calls during a search restart the flash.
        /// </summary>
        public void ShowSelectionFeedbackOn(WebItem _item, bool withSound = true)
        {
            if (_item == null)
            {
                MSG.AffCriticalInfo("selectionFeedback can't appear, webItem is null");
            }
            itemBoxFeedback.SetActive(true);
            itemBoxFeedback.transform.position = _item.transform.position;
            itemBoxFeedback.GetComponent<Image>().color = Color.white;
            itemBoxFeedback.GetComponent<Image>().DOKill();
            itemBoxFeedback.GetComponent<Image>().DOColor(new Color32(48, 160, 170, 255), 0.1f);

            itemBoxFeedback.GetComponent<RectTransform>().sizeDelta = _item.GetComponent<RectTransform>().sizeDelta;
            if (withSound)
                base.transform.parent.parent.GetComponent<FWebBrowserPrefab>().PlayOneShot(Singleton<BanqueSonore>.Instance.data.webItemHighlight);
        }

        /// <summary>
        /// Matches the enum name case-insensitively, so selectionWikisig gives true and home gives
        /// false.
        /// </summary>
        public bool HasSelection()
        {
            return wpType.ToString().ToLower().Contains("selection");
        }

        public bool IsHome()
        {
            return wpType == WebPageType.home;
        }
        /// <summary>
        /// Also resets the scroll to the top and clears any selection, so a reopened page starts
        /// fresh.
        /// </summary>
        public virtual void Hide(bool direct)
        {
            gameObject.SetActive(false);
            if (contentToScroll)
                contentToScroll.anchoredPosition = new Vector2(0, 0);
            SetSelectedItem(null);
        }


        public string GetURLBase()
        {
            return url;
        }
        public string GetURL(WebPageSkin currentSkin)
        {
            string theEnd = "/main";
            if (isRemoteAccess)
            {
                theEnd = "/remoteaccess/sign-in?op_token=[*****]";
            }

            if (wpType == WebPageType.article || wpType == WebPageType.warriorPrincess2)
            {
                theEnd = "/article?op_id=[" + articleID + "]";
            }

            return "https://" + url.Replace("[SKIN]", currentSkin.ToString()) + theEnd.Replace("[TOKEN]", Random.Range(111111111, 999999999).ToString());
        }

        public void PlaySound(AudioClip clp)
        {
            ProgramsF.GetAByClosestOS<PrgWebBrowser>().PlayOneShot(clp);
        }
    }
}
