/*
 * Drives the monitor screen for a selected pylon. It shows the pylon's decompte as two-digit text
 * and as a vertical gauge, switches the line animation to its red loop at 50 or more, and plays a
 * sound on discharge updates. Showing and hiding toggle the 3D map's support monitor mode and
 * refresh the 3D view. That view turns the power plant and power lines red only while the selected
 * pylon is RealMapItem.attackTarget.
 */
using DG.Tweening;
using IFSCL.RealWorld;
using IFSCL.Database;
using IFSCL.Programs;
using IFSCL.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

namespace IFSCL.Programs.Monitor {
public class MonitorPylon : MonitorScreen<RealPylon> {

	public TextMeshProUGUI chargeTXT;
	public Image chargeJauge;

	public Animator animator;
	/// <summary>
	/// These flags record which loop is playing so Play runs only on a change; selection and show
	/// reset them to force a replay.
	/// </summary>
	public bool animRedStatus = false;
	public bool animBaseStatus = false;
	/// <summary>
	/// NaN never equals any value, so the first real decompte after a reset always redraws.
	/// </summary>
	private float lastDisplayedDecompte = float.NaN;
	private bool dashesDisplayed;

	public override void OnItemSelected() {

		animRedStatus = false;
		animBaseStatus = false;
	}

	public override void OnShow(bool direct) {

		animRedStatus = false;
		animBaseStatus = false;

		if (Application.isPlaying) {

			GlobalMap3D.instance.SetMonitorMode(RealMapItemType.support, true);
			UpdateItem3D();
		}
	}

	public override void UpdateItem3D() {

		if (selectedItem != null && selectedItem == RealMapItem.attackTarget) {
			GlobalMap3D.instance.nuclearPowerPlant.EnableRedMode(true);
			GlobalMap3D.instance.SelectFromCommand(GlobalMapViewType.nuclearPowerPlant);
			GlobalMap3D.instance.SetPowerLinesRed(true);
		} else {
			GlobalMap3D.instance.nuclearPowerPlant.EnableRedMode(false);
			GlobalMap3D.instance.UnSelect();
			GlobalMap3D.instance.SetPowerLinesRed(false);
		}
	}	

	public void OnPylonDeactivated() {

		UpdateItem3D();
	}

	public override void OnHide() {

		if (Application.isPlaying) {

			GlobalMap3D.instance.SetMonitorMode(RealMapItemType.support, false);
			UpdateItem3D();
		}
	}

	public void OnDischargeUpdate() {

		prefabLink.PlayOneShot(Singleton<BanqueSonore>.Instance.data.bipReseauElectriqueInvert);
	}

	private void UpdateAnimState(bool isRed) {

		if (isRed && animRedStatus == false) {
			animator.Play("elecLoopLinesRed");
			animRedStatus = true;
			animBaseStatus = false;
		} else if (!isRed && animBaseStatus == false) {
			animator.Play("elecLoopLines");
			animRedStatus = false;
			animBaseStatus = true;
		}
	}

	public void Update() {

		if (selectedItem == null) {

			if (!dashesDisplayed) {
				dashesDisplayed = true;
				lastDisplayedDecompte = float.NaN;
				chargeTXT.text = "--";
				chargeJauge.transform.localScale = new Vector3(1f, 0f, 1f);
			}

			return;
		}

		if (base.gameObject.activeInHierarchy) {

			// The animation is red from 50 upward; 49.9, for example, keeps the base loop.
			UpdateAnimState(selectedItem.decompte >= 50f);
		}

		if (selectedItem.decompte != lastDisplayedDecompte) {
			lastDisplayedDecompte = selectedItem.decompte;

			dashesDisplayed = false;
			chargeTXT.text = string.Format("{0:00}", selectedItem.decompte);
			// The gauge height is decompte over 100, so 75 fills 0.75 of it.
			chargeJauge.transform.localScale = new Vector3(1f, selectedItem.decompte / 100f, 1f);
		}
	}
}
}
