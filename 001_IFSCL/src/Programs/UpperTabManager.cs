using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using IFSCL.RealWorld;
using LyokoAPI;

namespace IFSCL.Programs
{
	/// <summary>
	/// Holds the tab bar's tabs and the selected one. UpdateCases pushes the selection to every
	/// tab, moves and sizes the outline, and relabels transformation tabs from the warrior list.
	/// Closable tabs serve as slots: one with no item is free, Open fills it and Close frees it.
	/// </summary>
	public class UpperTabManager : MonoBehaviour
	{
		public UpperTab tabOnOpening;
		public List<UpperTab> tabs;

		[SerializeField]
		private UpperTab selectedUpperTab;

		public GameObject selectionOutline;

		public UpperTab	GetSelected()
		{
			return selectedUpperTab;
		}

		public UpperTabType	GetSelectedTabType()
		{
			// Assumes a tab has been selected, since the field is dereferenced.
			return selectedUpperTab.tabType;
		}
		public void SelectUpperTab(UpperTab _tc)
		{
			selectedUpperTab = _tc;
		}

		public UpperTab GetDefaultTab()
		{
			// Index 0 of the list is the default tab.
			return tabs[0];
		}

		public UpperTab GetTabById(int id)
		{
			return tabs[id];
		}
		public UpperTab TryOpenNewClosableTab(UpperTabType _tabType, RealMapItem _item )
		{
			// Returns the first free closable tab in list order after binding the item, or null
			// when none is free.
			foreach(UpperTab SC in tabs.Where(tab => tab.closable == true && tab.realMapItemType == RealMapItemType.none).ToList())
			{
				SC.Open(_tabType, _item.GetItemType(), _item.identifiant);
				return SC;
			}
			return null;
		}
		public void CloseAllClosableTabs()
		{
			foreach (UpperTab SC in tabs.Where(tab => tab.closable == true  ).ToList())
			{
				SC.Close();
			}
		}

		public UpperTab TryOpenNewClosableTab(UpperTabType _tabType, RealMapItemType _itemType)
		{
			foreach (UpperTab SC in tabs.Where(tab => tab.closable == true && tab.realMapItemType == RealMapItemType.none).ToList())
			{
				SC.Open(_tabType, _itemType, "");
				return SC;
			}
			return null;
		}

		public UpperTab GetTabByType(UpperTabType _tabType, string lgNameTranslated = "", bool canBeNull = false)
		{
			// Transformation tabs share one type, so they are matched by their label, the
			// translated warrior name; other types return the first match.
			foreach (UpperTab SC in tabs.Where(_tc => _tc.tabType == _tabType).ToList())
			{
				if (_tabType == UpperTabType.transformation)
				{

					if (SC.tabTXT.text == lgNameTranslated)
						return SC;
				}
				else
				{
					return SC;
				}
			}
			
			if (!canBeNull)
				MSG.AffCriticalInfo("no upperTab of type " + _tabType.ToString() + " has been found", null);

			return null;
		}

		public UpperTab GetTabByItemType(RealMapItemType _itemType, bool canBeNull = true)
		{
			foreach (UpperTab SC in tabs.Where(_tc => _tc.realMapItemType == _itemType).ToList())
			{
				return SC;
			}

			if(!canBeNull)
				MSG.AffCriticalInfo("no upperTab of type " + _itemType.ToString() + " has been found", null);

			return null;
		}

		public void UpdateCases()
		{
			UnityEngine.Debug.Log("UpperTabManager/ UpdateCases");
			foreach (UpperTab utc in tabs)
			{
				utc.UpdateStatus(selectedUpperTab);
			}

			UnityEngine.Debug.Log("UpperTabManager/ CurrentSelected.num = " + this.selectedUpperTab.num);
			// The outline takes the selected tab's position; map tab 0 gets width 80, other map
			// tabs 94, and other types keep the previous size.
			selectionOutline.GetComponent<RectTransform>().anchoredPosition = selectedUpperTab.GetComponent<RectTransform>().anchoredPosition;
			if (this.selectedUpperTab.tabType == UpperTabType.map)
			{
				if (this.selectedUpperTab.num == 0)
					selectionOutline.GetComponent<RectTransform>().sizeDelta = new Vector2(80, 21);
				else
					selectionOutline.GetComponent<RectTransform>().sizeDelta = new Vector2(94, 21);
			}


			{ // GESTION ONGLET TRANS


				// Runs only if the first tab is a transformation tab, then fills tabs from index 0
				// upward. For example, if warrior A is scanned, B is in none of the four states
				// and C is virtualized, tab 0 reads A with the scan colour and tab 1 reads C with
				// the virtualized colour.
				int i = 0;
				if (tabs[i].tabType == UpperTabType.transformation)
				{
					foreach (LyokoGuerrier lg in LyokoGuerrier.listeLG)
					{
						if ( ( lg.IsTransf() || lg.IsScan() || lg.IsVirt()|| lg.IsFront() ) && lg.character != CharacterBase.zoeh && lg.character != CharacterBase.franz  && lg.controle != XanaControlStatus.hidden)
						{
							tabs[i].SetText(lg.nomTraduit);
							// Health scan is checked before scan, so it takes precedence.
							if (lg.IsHealthScan())
							{
								tabs[i].IllumineHealthScan();
							}
							else if (lg.IsScan())
							{
								tabs[i].IllumineScan();
							}
							else if (lg.IsVirt() || lg.IsFront())
							{
								tabs[i].IllumineVirt();
							}
							else
							{
								tabs[i].IllumineTransf();
							}
							i++;
						}
					}
				}
			}
		}
	}
}
