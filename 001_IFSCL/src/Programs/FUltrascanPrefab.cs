/*
 * Shows the tower scan view: a row of tower icons for the sector of the scanned tower, with
 * counter-attack and tower-status panels. PostInit and OnTowerSwitch reset the ID, coordinates,
 * world text and sector icon to zero or empty. Opening hides every tower icon. Once opening
 * finishes, the UpdateTowers coroutine refreshes everything once a second, until closing stops it
 * or the object is deactivated.
 */
using System.Collections;
using IFSCL;
using IFSCL.AbstractWorld;
using IFSCL.Programs;
using IFSCL.VirtualWorld;
using TMPro;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class FUltrascanPrefab : FGenericTowerscanPrefab<PrgUltrascan>
	{
		public TextMeshProUGUI idUnivTXT;

		public Image sectorIcon;

		public UltrascanTower[] towers;

		public GameObject counterAttackBox;

		public Image counterFill;

		public Color counterRed;

		public Color counterGreen;

		public GameObject pvTour;

		[FormerlySerializedAs("xanaLogo")]
		public GameObject xanaSigle;

		/// <summary>
		/// Sector of the last scanned tower; each pass compares against it to detect a sector
		/// change, which replays the icons' appear animation.
		/// </summary>
		private Territoire latestTerritoire;

		private bool sectorChanged;

		private Coroutine updateTowersRoutine;

		public override void PostInit(ProgramsF f)
		{
			base.PostInit(f);
			SetIdTXT(0);
			SetCrdTXT(0, 0);
			SetWorldTXT(0, 0, 0);
			SetSectorIcon("");
			pvTour.SetActive(value: false);
			counterAttackBox.SetActive(value: false);
			counterFill.enabled = false;
			xanaSigle.SetActive(value: false);
			sectorIcon.enabled = false;
			DisplayComputingPowerBoost(onOff: false);
		}

		public override void OnOpenStarted(bool direct)
		{
			UltrascanTower[] array = towers;
			foreach (UltrascanTower ultrascanTower in array)
			{
				ultrascanTower.SetSelectionOutlineVisible(p: false);
				ultrascanTower.gameObject.SetActive(value: false);
			}
		}

		public override void OnOpenFinished(bool direct)
		{
			updateTowersRoutine = StartCoroutine(UpdateTowers());
		}

		public override void OnCloseFinished()
		{
			if (updateTowersRoutine != null)
			{
				StopCoroutine(updateTowersRoutine);
				updateTowersRoutine = null;
			}
		}

		public void SetIdTXT(int _x)
		{
			// Two-digit padding, e.g. 7 gives "ID: 07, ".
			idUnivTXT.text = string.Format("ID: {0:00}, ", _x);
		}

		public void SetCrdTXT(int _x, int _z)
		{
			// Four-digit padding in monospace, e.g. 42 shows as 0042.
			crdxTXT.text = string.Format("<mspace=.65em>{0:0000}</mspace>", _x);
			crdyTXT.text = string.Format("<mspace=.65em>{0:0000}</mspace>", _z);
		}

		public void SetSectorIcon(string sectorName)
		{
			// An empty name hides the icon; any other name loads the sprite "logo_" plus that
			// name.
			sectorIcon.enabled = sectorName != "";
			if (sectorIcon.enabled)
			{
				sectorIcon.sprite = DataLoader.territoiresLogosGrey_sp.GetByNameInSpritesheet("logo_" + sectorName);
			}
		}

		public void OnTowerSwitch()
		{
			SetIdTXT(0);
			SetCrdTXT(0, 0);
			SetWorldTXT(0, 0, 0);
			SetSectorIcon("");
			DisplayComputingPowerBoost(onOff: false);
			sectorIcon.enabled = false;
		}

		public void CallLocateButton()
		{
			logicAction.LocateScannedTower_OnVmap();
		}

		public IEnumerator UpdateTowers()
		{
			while (base.gameObject.activeSelf)
			{
				// When no tower is scanned, latestTerritoire keeps the previous sector and
				// sectorChanged is false. Scanning a tower in the same sector again plays no
				// appear animation.
				if (logicAction.GetScannedTower() != null && latestTerritoire != logicAction.GetScannedTower(_nullable: false).territoire)
				{
					latestTerritoire = logicAction.GetScannedTower(_nullable: false).territoire;
					sectorChanged = true;
				}
				else
				{
					sectorChanged = false;
				}
				int index = 0;
				UltrascanTower[] array = towers;
				// Icon slot i shows tower i of the sector, with an outline on the scanned one;
				// slots past the sector's tower count are hidden. Each shown slot waits 0.1 s, so
				// 4 towers add 0.4 s to the pass.
				foreach (UltrascanTower t in array)
				{
					if (logicAction.GetScannedTower() != null && latestTerritoire.towerList.Count > index)
					{
						t.SetCamp(latestTerritoire.towerList[index].energyProfile.GetCampDominant(), $"{latestTerritoire.towerList[index].GetDisplayableID_perSector_INT():00}");
						t.SetSelectionOutlineVisible(logicAction.GetScannedTower(_nullable: false) == latestTerritoire.towerList[index]);
						t.gameObject.SetActive(value: true);
						if (sectorChanged)
						{
							t.PlayAppear();
						}
						yield return new WaitForSeconds(0.1f);
					}
					else
					{
						t.SetSelectionOutlineVisible(p: false);
						counterAttackBox.SetActive(value: false);
						t.gameObject.SetActive(value: false);
					}
					index++;
				}
				if (logicAction.GetScannedTower() == null)
				{
					Ultrascan3D.instance.UpdateSectorStatus(null);
					counterAttackBox.SetActive(value: false);
					counterFill.enabled = false;
					pvTour.SetActive(value: false);
					xanaSigle.SetActive(value: false);
				}
				else
				{
					xanaSigle.SetActive(value: true);
					Ultrascan3D.instance.UpdateSectorStatus(logicAction.GetScannedTower(_nullable: false).territoire);
					// A tower activated by Camp.BLUE shows the counter-attack box with a red fill
					// and the sigle. Otherwise both are hidden, while pvTour stays shown in either
					// case.
					if (logicAction.GetScannedTower(_nullable: false).IsActivatedBy(Camp.BLUE))
					{
						counterAttackBox.SetActive(value: true);
						xanaSigle.SetActive(value: true);
						counterFill.color = counterRed;
						counterFill.enabled = true;
						pvTour.SetActive(value: true);
					}
					else
					{
						counterAttackBox.SetActive(value: false);
						counterFill.enabled = false;
						xanaSigle.SetActive(value: false);
						pvTour.SetActive(value: true);
					}
				}
				// Passes are one second apart; the loop ends once the gameObject is inactive.
				yield return new WaitForSeconds(1f);
			}
		}
	}
}
