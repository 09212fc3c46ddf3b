/*
 * Fills the bloc list for a scanned tower on a Replika. It shows one bloc per translated warrior
 * matching the tower's camp, then an optional kankrelat bloc, and hides every unused bloc after
 * those.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace IFSCL.Programs
{
	public class TowerScanEnergyzeBlocManager : MonoBehaviour
	{
		public List<TowerScanEnergyzeBloc> blocs = new List<TowerScanEnergyzeBloc>();

		public void DBG_CheckDisplay()
		{
			if(GetComponentInParent<FGenericTowerscanPrefab>())
				CheckDisplay(GetComponentInParent<FGenericTowerscanPrefab<Generic_PrgTowerscan>>().logicAction.GetScannedTower());
		}
		public void CheckDisplay(VirtualWorld.Tour _t)
		{
			// A missing tower, or one whose superc is not a Replika, hides the whole manager.
			if(_t==null || !_t.GetSuperc().IsReplika())
			{
				Hide();
				return;
			}

			int blocIndex = 0;
            gameObject.SetActive(true);


            foreach(LyokoGuerrier l in (from o in VarG.translatedList select LyokoGuerrier.GetByCharacter(o)).Where(_lg => _lg.IsTranslatedOnReplika()))
            {
				// A warrior under normal control counts for a red-activated tower, and any other
				// control status counts for a blue one; the flag passed to Show tells the two
				// apart.
				if(l.controle == XanaControlStatus.NORMAL && _t.IsActivatedBy(Camp.RED))
				{
					blocs[blocIndex].Show(l, false);
					blocIndex++;
				}
				else if(l.controle != XanaControlStatus.NORMAL && _t.IsActivatedBy(Camp.BLUE))
				{
					blocs[blocIndex].Show(l, true);
					blocIndex++;
				}
			}

			if(_t.IsActivatedBy(Camp.BLUE) && VirtualWorld.LyokoGuideUtilities.replikaEnemiesCreatedByTower.Any(rg => rg!=null && rg.lgType == VirtualWorld.LgTypes.kankrelat))
			{
				blocs[blocIndex].ShowKankrelat();
				blocIndex++;
			}

           

			// Blocs from blocIndex onward are hidden. For example, two shown warriors leave blocs
			// 2 and above hidden.
			for(int i = blocIndex; i < blocs.Count; i++)
			{
				blocs[i].Hide();
			}
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}
	}
}
