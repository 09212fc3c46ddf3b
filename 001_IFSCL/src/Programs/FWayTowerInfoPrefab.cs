/*
 * Shows way tower details for one of four sectors at a time. currentIndex picks a sector from
 * territoiresList, and DisplayWayTowerAccess writes that sector's access text and grey logo. When
 * the window opens, or when a tower status changes while it is open, the radial layout is rebuilt,
 * every info card is refreshed and the connection count is recounted. On a status change, the card
 * lines are redrawn one frame later through a coroutine.
 */
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using IFSCL.VirtualWorld;


namespace IFSCL.Programs
{
	public class FWayTowerInfoPrefab : FContentPrefab<PrgWayTowerInfo>
	{

		public WayTowerInfoBlock[] infoBlocks;
		public WayTowerInfoCard[] infoCards;
		public TerritoireChoix[] territoiresList = {TerritoireChoix.lake,TerritoireChoix.mountain,TerritoireChoix.forest,TerritoireChoix.desert };
		public TextMeshProUGUI wayTowerAccess;
		public TextMeshProUGUI totalConnectedTowers;
		public int currentIndex = 0;
		public Image waytowerSectorLogo;

		public RadialLayout radialLayout;


		public override void OnVarGLoaded()
		{
			base.OnVarGLoaded();
			// After VarG loads, the lake sector is shown silently, whatever currentIndex holds.
			DisplayWayTowerAccess(TerritoireChoix.lake, false);
			UpdateTXT();

		}
		public override void OnOpenStarted(bool direct)
		{
			ForceRadialLayoutUpdate();
			ForceUpdate2();
			UpdateTXT();

			DisplayWayTowerAccess(territoiresList[currentIndex], true);

		}

	    public void OnTowerStatusChanged()
		{
			if(logicAction.IsOpen(false))
			{
		        ForceRadialLayoutUpdate();
		        ForceUpdate2();
		        UpdateTXT();
		        StartCoroutine(UpdateLinesNextFrame());
			}

		}

		IEnumerator UpdateLinesNextFrame()
		{
			yield return null;
			WayTowerInfoCard.UpdateAll_Lines();
		}

		public void OnSectorClick()
		{
			// Cycles 0, 1, 2, 3 and back to 0, i.e. lake, mountain, forest, desert with the
			// default list.
			if(this.currentIndex < 3)
			{
				this.currentIndex++;
			}
			else
			{
				this.currentIndex = 0;
			}
			this.DisplayWayTowerAccess(territoiresList[currentIndex], true);
		}

		public void OnSectorCallByCmd(string tc)
		{
			// Matches the enum name exactly and case-sensitively, e.g. "forest" gives index 2; if
			// nothing matches, currentIndex keeps its previous value.
			for(int i = 0; i < territoiresList.Length ; i++)
			{
				if(territoiresList[i].ToString() == tc)
				{
					currentIndex = i;
					break;
				}
			}
			Debug.Log("currentIndex " + currentIndex.ToString());
			this.DisplayWayTowerAccess(territoiresList[currentIndex], true);
		}




		public void DisplayWayTowerAccess(TerritoireChoix sectorName, bool withSound = false)
		{
			Territoire q = Territoire.GetByName(sectorName);
			if(q == null)
			{
				Debug.LogError("sector " + sectorName.ToString() + " can't be found");
				return;
			}

			// Builds a small label with [SectorX] replaced by the translated sector name, followed
			// by the sector's access code in upper case and a tinted colour.
			this.wayTowerAccess.text = "<size=70%>" + MSG.GetWord("accessSectorX").Replace("[SectorX]", q.GetTranslatedName()) + ":</size><color=#8FC8E7> "
			 + q.wayTowerAccess.ToUpper() + "</color>";
			// The sprite is looked up as "logo_" followed by the territory's nom.
			this.waytowerSectorLogo.sprite = SpriteSheet.GetByNameInSpritesheet(DataLoader.territoiresLogosGrey_sp, "logo_" + q.nom, true);
			if(withSound){PlayOneShot(Singleton<BanqueSonore>.Instance.data.cryptoBip);}
		}

		public void ForceUpdate2()
		{
			foreach(WayTowerInfoCard i in infoCards)
			{
				i.OnTowerStatusChanged();
			}
		}

		public void ForceRadialLayoutUpdate()
		{
			LayoutRebuilder.ForceRebuildLayoutImmediate(radialLayout.GetComponent<RectTransform>());
		}

		public void UpdateTXT()
		{
			// Counts the available towers that lie in a mainPine territory and have a non-null
			// passage.
			int _totalPorte = 0;
			foreach (Tour i in Tour.listeDispo)
			{
				if (i.GetTerritoire().tType == TerritoireType.mainPine && i.GetPassage() != null)
				{
					_totalPorte++;
                }

			}
			totalConnectedTowers.text = "connexions: " + _totalPorte.ToString();

		}


	}
}
