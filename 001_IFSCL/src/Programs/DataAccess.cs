/*
 * Drives the data access panel of a data interface. Each DataAccessEntry is a column with a
 * category number cat, a list of ActionInterface items and matching sub-category rows. The shared
 * DataInterfaceLine holds the cursor index lineID inside currentEntry. Setup binds an interface
 * and puts the cursor on the first row of entries[0]. PrevMainBlockLine and NextMainBlockLine move
 * the cursor and, at either end, jump to another active column by cat. Every move goes through
 * SetScrollingTextAtLineID, which scrolls the code text to the selected row and refreshes the main
 * and verb labels. OnStartAction and DisableScrollLoop switch between the running-action look and
 * the idle look.
 */
using System;
using System.Linq;
using DG.Tweening;
using IFSCL.VirtualWorld;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
    public class DataAccess : MonoBehaviour
    {
        public TextMeshProUGUI accessLineTXT;
        public DataAccessEntry[] entries;
        public RectTransform scrollingTXT;
        public RectTransform mainLine;
        public float speed = 300;

        public DataAccessEntry currentEntry;

        public DataInterface currentDataInterface;

        /// <summary>
        /// Gives -1 while no interface is bound.
        /// </summary>
        public int inUniverseID
        {
            get
            {
                if (currentDataInterface != null)
                {
                    return currentDataInterface.inUniverseID;
                }

                return -1;
            }
        }


        public GameObject dynamicDataChannelOpen;
        public bool dynamicDataChannelOpened;

        public FGenericDataInterfacePrefab fContentPrefab;

        public Animator squareBox; //For "go to location
        public Animator squareBox2; //For "go to location
        public Animator mainLineHL; //HightLight Line for Access To x

        public Image interfaceUserIcon;

        public Image codeScrollLoopImg;

        public GameObject offContainer;
        public GameObject onContainer;

        public DataInterfaceLine line;

        public GameObject missingLwIcon;

        /// <summary>
        /// Counts the rows above the cursor across columns. It scans entries in array order until
        /// it reaches currentEntry and adds the non-zero items of each earlier active entry whose
        /// cat is lower, then adds lineID. Example: an earlier cat 0 entry with 3 non-zero items
        /// and the cursor at lineID 2 gives 5. If currentEntry is not in the array, lineID is never
        /// added.
        /// </summary>
        public int GetLineTillCurrent()
        {
            int x = 0;

            foreach (DataAccessEntry _entry in entries)
            {
                if (_entry == currentEntry)
                {
                    x += line.lineID;
                    return x;
                }

                else
                {
                    if (_entry != null && _entry.gameObject.activeSelf)
                    {
                        if (_entry.cat < currentEntry.cat)
                        {
                            // Items equal to the enum's zero value are left out of the count.
                            x += _entry.content.Count(x => x != 0);
                        }
                    }
                }
            }

            return x;
        }

        /// <summary>
        /// Starts at 1 and adds the non-zero items of every active entry, whatever its cat. Two
        /// active entries with 3 and 2 such items give 6.
        /// </summary>
        public int GetMaxLine()
        {
            int x = 1;
            foreach (DataAccessEntry _entry in entries)
            {
                if (_entry != null && _entry.gameObject.activeSelf)
                {
                    x += _entry.content.Count(x => x != 0);
                }
            }

            return x;
        }


        /// <summary>
        /// Clears every entry and puts the default Access labels on the line. It does not move the
        /// cursor or bind an interface.
        /// </summary>
        public void OnInit()
        {
            foreach (DataAccessEntry _entry in entries)
            {
                _entry.RAZ();
            }

            dynamicDataChannelOpen.SetActive(false);

            line.SetMainLine(DataAccessEntry.GetMin(ActionInterface.Access));
            line.SetVerbLine(DataAccessEntry.GetMinVerb(ActionInterface.Access));

            codeScrollLoopImg.enabled = false;
        }


        public void OnPrefabOpenStarted()
        {
            DisableScrollLoop();

            offContainer.SetActive(true);
            onContainer.SetActive(false);
            return;
        }

        /// <summary>
        /// A null guide empties the access text and swaps the interface icon for the missing icon.
        /// Otherwise the sprite is looked up by the guide's translated name plus "_symbole". Both
        /// paths then rebuild the entries.
        /// </summary>
        public void OnCurrentUserUpdate(LyokoGuide lg)
        {
            if (lg == null)
            {
                accessLineTXT.text = "";

                interfaceUserIcon.enabled = false;

                missingLwIcon.SetActive(true);
                interfaceUserIcon.gameObject.SetActive(false);
            }
            else
            {
                accessLineTXT.text = "//" + lg.nomTraduit;
                string _s = lg.nomTraduit;

                interfaceUserIcon.sprite =
                    DataLoader.GetByKey<Sprite>(DataDictionaryLabel.symboles_interface_data, _s + "_symbole");
                interfaceUserIcon.enabled = true;
                interfaceUserIcon.gameObject.SetActive(true);
                missingLwIcon.SetActive(false);
            }

            ResetContent();
        }

        /// <summary>
        /// Re-binds each entry to the current interface, or resets them all when none is bound. It
        /// then re-places the text at the unchanged lineID, so currentEntry must already be set.
        /// </summary>
        public void ResetContent()
        {
            foreach (DataAccessEntry _entry in entries)
            {
               
                if (currentDataInterface == null)
                {
                    _entry.RAZ();
                }
                else
                {
                    _entry.Setup(currentDataInterface);
                }
            }

            SetScrollingTextAtLineID(line.lineID);

            line.UpdateArrows();
        }

        /// <summary>
        /// A null interface is ignored and leaves the previous binding in place.
        /// </summary>
        public void Setup(DataInterface _di)
        {
            if (_di == null)
            {
                return;
            }

            Debug.Log("Setup DataInterface", gameObject);

            currentDataInterface = _di;

            foreach (DataAccessEntry _entry in entries)
            {
                _entry.Setup(currentDataInterface);
            }

            // The cursor has to go back to 0 before the column switch, because SetColumn scrolls
            // at once using the current lineID.
            line.lineID = 0;
            SetColumn(entries[0]);

            SetScrollingTextAtLineID(line.lineID);
        }

        /// <summary>
        /// The target y adds the absolute offset of the entry, the absolute offset of its row at
        /// _lineID, and the highlight bar offset. Example: an entry at -120, a row at -40 and the
        /// bar at 10 give 170. _lineID has to index an existing row in subCats.
        /// </summary>
        public void SetScrollingTextAtLineID(int _lineID)
        {
            Debug.Log("SetScrollingTextAtLineID " + line.lineID);

            //PLACE
            float y = Mathf.Abs(currentEntry.GetComponent<RectTransform>().anchoredPosition.y);
            y += Mathf.Abs(currentEntry.subCats[_lineID].GetComponent<RectTransform>().anchoredPosition.y);
            y += mainLineHL.GetComponent<RectTransform>().anchoredPosition.y;

            scrollingTXT.GetComponent<RectTransform>().anchoredPosition = new Vector2(
                scrollingTXT.GetComponent<RectTransform>().anchoredPosition.x,
                y);

            // With no items, or a cursor past the item list, the labels fall back to the Access
            // texts instead of indexing content.
            if (currentEntry.content == null || currentEntry.content.Count == 0 || _lineID >= currentEntry.content.Count)
            {
                line.SetMainLine(DataAccessEntry.GetMin(ActionInterface.Access));
                line.SetVerbLine(DataAccessEntry.GetMinVerb(ActionInterface.Access));
            }
            else
            {
                ActionInterface _i = currentEntry.content[_lineID];
                line.SetMainLine(DataAccessEntry.GetMin(_i));
                line.SetVerbLine(DataAccessEntry.GetMinVerb(_i));
            }
        }

        /// <summary>
        /// Above the first row of a column, the cursor moves to the previous column instead.
        /// </summary>
        public void PrevMainBlockLine()
        {
            if (line.lineID > 0)
            {
                if (Application.isPlaying)
                {
                    fContentPrefab.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_upDownBlock);
                }

                line.lineID--;

                SetScrollingTextAtLineID(line.lineID);
            }
            else
            {
                TrySetPrevColumn();
            }
        }

        public void NextMainBlockLine()
        {
            // The limit uses only non-zero items. With 3 of them the cursor stops at 2, and the
            // next press moves to the next column.
            if (line.lineID < currentEntry.content.Count(x => x != 0) - 1)
            {
                if (Application.isPlaying)
                {
                    fContentPrefab.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_upDownBlock);
                }

                line.lineID++;
                SetScrollingTextAtLineID(line.lineID);
            }
            else
            {
                TrySetNextColumn();
            }
        }

        private void SetColumn(DataAccessEntry entry)
        {
            currentEntry = entry;
            SetScrollingTextAtLineID(line.lineID);
        }

        /// <summary>
        /// Takes the first active entry in array order whose cat is higher, which is not always the
        /// next-higher cat. If there is none, nothing happens and no sound plays.
        /// </summary>
        private void TrySetNextColumn()
        {
            foreach (DataAccessEntry _entry in entries)
            {
                if (_entry != null && _entry.gameObject.activeSelf)
                {
                    if (_entry != currentEntry)
                    {
                        if (_entry.cat > currentEntry.cat)
                        {
                            if (Application.isPlaying)
                            {
                                fContentPrefab.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_upDownBlock);
                            }

                            line.lineID = 0;
                            SetColumn(_entry);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans backwards for the first active entry with a lower cat and puts the cursor on its
        /// last item. That index is taken from the full item count, clamped to 0..99, so an empty
        /// entry gives 0.
        /// </summary>
        private void TrySetPrevColumn()
        {
            for (int i = entries.Length - 1; i >= 0; i--)
            {
                DataAccessEntry _entry = entries[i];
                if (_entry != null && _entry.gameObject.activeSelf)
                {
                    if (_entry != currentEntry)
                    {
                        if (_entry.cat < currentEntry.cat)
                        {
                            if (Application.isPlaying)
                            {
                                fContentPrefab.PlayOneShot(Singleton<BanqueSonore>.Instance.data.macro_upDownBlock);
                            }

                            line.lineID = Mathf.Clamp(_entry.content.Count - 1, 0, 99);
                            SetColumn(_entry);
                            return;
                        }
                    }
                }
            }
        }

        public void OnAccessClick()
        {
            // Layer -1 and normalized time 0 restart the highlight animation from its start on
            // every click.
            mainLineHL.Play("dataInterfaceBarHL", -1, 0.0f);
        }

        /// <summary>
        /// Kills any running tween on the text before starting the scroll, so scrolls never stack.
        /// </summary>
        public void OnStartAction()
        {
            Debug.Log("OnStartAction", this.gameObject);
            mainLine.gameObject.SetActive(false);
            scrollingTXT.DOKill();
            codeScrollLoopImg.enabled = false;
            offContainer.SetActive(false);
            onContainer.SetActive(true);

            squareBox.Play("DataInterfaceSquareA_Loop");
            squareBox2.Play("DataInterfaceSquareB_Loop");

            // Scrolls until the bottom of the text reaches the bottom of its parent. With
            // SetSpeedBased, speed is read as units per second rather than a duration. When the
            // scroll ends, the looping code image takes over.
            scrollingTXT.DOAnchorPosY(scrollingTXT.sizeDelta.y - scrollingTXT.transform.parent.GetComponent<RectTransform>().sizeDelta.y, speed)
                .SetEase(Ease.Linear).SetSpeedBased(true).OnComplete(() =>
                {
                    codeScrollLoopImg.enabled = true;
                });
        }

        /// <summary>
        /// Brings back the idle look and moves to entries[0]. lineID is not reset here, so the row
        /// index it holds has to exist in that first entry.
        /// </summary>
        public void DisableScrollLoop()
        {
            offContainer.SetActive(true);
            onContainer.SetActive(false);
            scrollingTXT.DOKill();
            mainLine.gameObject.SetActive(true);
            codeScrollLoopImg.enabled = false;
            SetColumn(entries[0]);
            SetScrollingTextAtLineID(line.lineID);
        }

        [UsedImplicitly]
        public void OnClickSquareBox()
        {
            // Does nothing while no interface is bound. A bridge interface searches the map for
            // the Carthage interface coordinates; any other interface searches for the tower with
            // the same in-universe ID. The map is then pushed to the front.
            if (currentDataInterface != null)
            {
                if (currentDataInterface.IsBridgeInterface() == true)
                {
                    ProgramsF.GetA_SC<PrgVirtualMap>().StartResearch(CRDManager.C(VarG.carthageParam.carthageInterface));
                }
                else
                {
                    ProgramsF.GetA_SC<PrgVirtualMap>().StartResearch(CRDManager.C(Tour.GetByUnivID(currentDataInterface.inUniverseID)));
                }

                ProgramsF.GetA_SC<PrgVirtualMap>().PushFront();
            }
        }
    }
}
