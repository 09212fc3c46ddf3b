/*
 * Base for the map program's monitor screens, which sit in an FGMapPrefab and show one at a time.
 * Display hides every other screen in the prefab's list. Showing activates the optional containers
 * and picks the monitor container, through an animator parameter in play mode or direct activation
 * in the editor. It then checks the data source and calls OnShow; hiding reverses these steps and
 * calls OnHide. The generic subclass stores a typed selected item.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.Serialization;
using IFSCL.Programs.Web;

namespace IFSCL.Programs.Monitor {
public abstract class MonitorScreen : MonoBehaviour {

	public int monitorContainerUse;
	public RealMapItemType monitorType;
	public bool isDataSourceMandatory = true;
	public FGMapPrefab prefabLink;

	public GameObject containerA;
	public GameObject containerB;
	public GameObject containerF;

	[FormerlySerializedAs("linkedAction"), FormerlySerializedAs("actionLink")] public FGMapPrefab contentPrefab;

	public virtual void Init() {
	}

	public virtual void OnItemSelected() {
	}

	public virtual void SetSelectedItem(RealMapItem item) {

		Debug.Log("SetSelectedItem monitorType -> " + monitorType + " | item : " + item.identifiant + " | " + item.GetItemType());
	}

	public bool IsDisplayed() {

		return gameObject.activeSelf;
	}

	/// <summary>
	/// The base holds no item: it logs a critical message unless the caller accepts null, and
	/// returns null either way.
	/// </summary>
	public virtual RealMapItem GetSelectedItem(bool canBeNull = false) {

		if (canBeNull == false) {
			MSG.AffCriticalInfo("GetSelectedItem not implemented for " + name);
		}

		return null;
	}

	public bool HasAttackItemSelected() {

		// The null-tolerant call comes first, so a screen without an item returns false without
		// logging.
		if (GetSelectedItem(true) != null && GetSelectedItem() == RealMapItem.attackTarget) {

			return true;
		}

		return false;
	}

	public virtual void UpdateItem3D() {
	}

	public void Display(bool _onOff, bool direct = false) {

		// Runs only when the screen is inactive, so repeated show calls do not rerun OnShow or the
		// container switch.
		if (_onOff && !gameObject.activeSelf) {
			gameObject.SetActive(_onOff);

			foreach (MonitorScreen ms in prefabLink.monitorScreensList) {

				if (ms != this) {

					// Siblings are hidden with the same direct flag, and each one that is active
					// runs its own OnHide.
					ms.Display(false, direct);
				}
			}

			if (containerA) {
				containerA.gameObject.SetActive(true);
			}

			if (containerB) {
				containerB.gameObject.SetActive(true);
			}
			
			if (containerF) {
				containerF.gameObject.SetActive(true);
			}

			if (Application.isPlaying) {

				prefabLink.monitorContainerAnm.SetInteger("monitor", monitorContainerUse);
			} else {

				prefabLink.monitorContainer1.SetActive(monitorContainerUse == 1);
				prefabLink.monitorContainer2.SetActive(monitorContainerUse== 2);
			}
			
			prefabLink.CheckDataSource();
			OnShow(direct);
		}

		if (!_onOff) {

			// Hiding an already inactive screen does nothing, so OnHide runs only for a screen
			// that was shown.
			if (gameObject.activeSelf) {

				gameObject.SetActive(_onOff);

				if (Application.isPlaying) {

					GlobalMap3D.instance.OnMonitorHide();
				}

				if (containerA) {
					containerA.gameObject.SetActive(false);
				}

				if (containerB) {
					containerB.gameObject.SetActive(false);
				}

				if (containerF) {
					containerF.gameObject.SetActive(false);
				}
				
				if (Application.isPlaying) {

					prefabLink.monitorContainerAnm.SetInteger("monitor", 0);
				} else {

					prefabLink.monitorContainer1.SetActive(false);
					prefabLink.monitorContainer2.SetActive(false);
				}
				
				OnHide();
			}
		}
	}

	public virtual void Raz_FromRestart() {
	}

	public virtual void Raz_FromFenleren() {
	}

	public virtual void OnShow(bool direct) {
	}

	public virtual void OnHide() {
	}

	public static RealMapItemType GetMonitor(WebPageType wpType) {

		switch (wpType) {
			case WebPageType.plans:
				return RealMapItemType.plan;

			case WebPageType.cityMap:
				return RealMapItemType.cityMap;

			case WebPageType.trains:
				return RealMapItemType.train;

			case WebPageType.supports:
				return RealMapItemType.support;

			case WebPageType.transportStations:
				return RealMapItemType.transports;

			case WebPageType.volcaniques:
				return RealMapItemType.volcanique;

			default:
				return RealMapItemType.none;
		}
	}
}

public abstract class MonitorScreen<T> : MonitorScreen where T : RealMapItem {

	[System.NonSerialized] public T selectedItem;
	
	public override void Raz_FromFenleren() {

		// T is constrained to a class, so default(T) is null and this clears the selection.
		selectedItem = default(T);
	}

	public override void SetSelectedItem(RealMapItem item) {

		Debug.Log("SetSelectedItem monitorType -> " + monitorType);

		// The as cast yields null for a null item or one that is not a T, and that null clears the
		// selection; the 3D view updates before OnItemSelected runs.
		selectedItem = item as T;
		
		UpdateItem3D();
		if (prefabLink) {

			prefabLink.CheckDataSource();
		}
		OnItemSelected();
	}

	public override RealMapItem GetSelectedItem(bool canBeNull = false) {
		
		return selectedItem;
	}
}
}
