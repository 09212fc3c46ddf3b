/*
 * A Unity UI tab in a program's upper tab bar, whose label and colour depend on its tab type and,
 * for map tabs, on the map item it is bound to. Clicks pass the tab to the map program or the
 * transition program. Open and Close bind or clear the item, then relabel the tab. The tab manager
 * calls UpdateStatus on every tab to apply selection and refresh text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using IFSCL.RealWorld;
using TMPro;

namespace IFSCL.Programs
{
	public class UpperTab : MonoBehaviour
	{
		public TextMeshProUGUI tabTXT;
		public int num;
		public Animator animator;
		public UpperTabType tabType;

		public bool closable;
		public GameObject closeButton;
		public RealMapItemType realMapItemType;
		public string realMapItemIdentifiant = "";

		public Image imageCase;


		public void OnValidate()
		{
			// Takes the index from the object name: "tab (3)" gives num 3; if parsing fails,
			// TryParse sets num to 0.
			int.TryParse(name.Replace(")", "").Replace("tab (", ""), out num);
		}

		public void OnClickSetUpperTab()
        {
			if (tabType == UpperTabType.map)
				ProgramsF.GetA_SC<PrgGMap>().SelectUpperTabType(this);
			else
				ProgramsF.GetA_SC<PrgTransition>().SetUpperTabType(this);
		}

		public void OnClickClose()
        {
			// If the map is showing the monitor for this tab's item, the graph switches to its
			// default tab before the binding is cleared.
			if (realMapItemType != RealMapItemType.none 
				&& ProgramsF.GetA_SC<PrgGMap>().graph.GetMonitorByType(realMapItemType).IsDisplayed())
				ProgramsF.GetA_SC<PrgGMap>().graph.SelectDefaultTab();
			
			Close();
		}

		public void Close()
		{
			realMapItemType = RealMapItemType.none;
			realMapItemIdentifiant = "";
			UpdateTxtAndIllumination();
		}
		/// <summary>
		/// Stores the item type and identifiant and relabels; _tabType is not used in the body.
		/// </summary>
		public void Open(UpperTabType _tabType, RealMapItemType _realMapItemType, string _realMapIdentifiant)
		{
			realMapItemType = _realMapItemType;
			realMapItemIdentifiant = _realMapIdentifiant;
			UpdateTxtAndIllumination();
		}

		
		public void SetText(string _ss)
		{
			// Skips the assignment when the text is unchanged.
			if (_ss == tabTXT.text)
				return;

			tabTXT.text = _ss;
		}
		public void Select()
		{
            // Selection animations run on animator layer 1; inactive tabs skip them.
            if (gameObject.activeInHierarchy)
            {
				animator.Play("tabSelectON", 1, 0f);
			}
		}
		public void Unselect()
		{
			if (gameObject.activeInHierarchy)
			{
				animator.Play("tabSelectOFF", 1, 0f);
			}
		}

		public void IllumineOff()
		{
			// Illumination sets the colour even when inactive, but animates layer 0 only when
			// active; normalized time 1 jumps to the end of the idle state.
			imageCase.color = ColorParameterList.instance.btnTransBase;
			if (gameObject.activeInHierarchy)
			{
				animator.Play("tabAnmIdle", 0, 1f);
			}
		}
		
		public void IllumineTransf()
		{
			imageCase.color = ColorParameterList.instance.btnTransTransf;
			if (gameObject.activeInHierarchy)
			{
				animator.Play("tabAnm", 0);
			}
		}
		
		public void IllumineVirt()
		{
			imageCase.color = ColorParameterList.instance.btnTransTransf;
			if (gameObject.activeInHierarchy)
			{
				animator.Play("tabAnmIdle", 0, 1f);
			}
		}
		
		public void IllumineScan()
		{
			imageCase.color = ColorParameterList.instance.btnTransScann;
			if (gameObject.activeInHierarchy)
			{
				animator.Play("tabAnmIdle", 0, 1f);
			}
		}		
		
		public void IllumineHealthScan()
		{
			imageCase.color = ColorParameterList.instance.btnTransHealthScan;
			if (gameObject.activeInHierarchy)
			{
				animator.Play("tabAnmIdle", 0, 1f);
			}
		}

		
		private void UpdateTxtAndIllumination()
        {
			switch(tabType)
            {
				case UpperTabType.transServeur:
				case UpperTabType.factory:
				case UpperTabType.options:
				case UpperTabType.vehicle:
					SetText(tabType.ToString());
					break;
				case UpperTabType.revirt:
					SetText("revirt");
					break;
				// A map tab with no item shows a blank, unlit slot with its close button hidden if
				// closable, or the "defaut" word if not; with an item it shows the item's
				// "<type>Monitor" word.
				case UpperTabType.map:
					if (realMapItemType == RealMapItemType.none)
					{
						if (closable)
						{
							SetText("");
							IllumineOff();
							closeButton.gameObject.SetActive(false);
						}
						else
						{
							SetText(MSG.GetWord("defaut"));
							IllumineVirt();
						}
					}
					else
					{
						if (closable)
							closeButton.gameObject.SetActive(true);
						SetText(MSG.GetWord(realMapItemType.ToString() + "Monitor"));
						IllumineVirt();
					}
					break;
				// Types not listed, including transformation, are blanked here; the manager
				// relabels transformation tabs afterwards.
				default:
					SetText("");
					IllumineOff();
					break;
			}
        }

		public void UpdateStatus(UpperTab _selectedTransTab)
		{
			if (this == _selectedTransTab)
			{
				Select();
			}
			else
			{
				Unselect();
			}
			UpdateTxtAndIllumination();
		}
	}
}
