/*
 * Shows a gauge that fills over four seconds and then closes the linked window. Update hides the
 * gauge early if that window is closed, opening or closing. On Start the gauge registers with its
 * content prefab. When the prefab has no window link yet, it waits for the prefab's post-init
 * event before registering. Display restarts the fill from the current amount, and Hide resets the
 * fill to zero and kills the tween.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using IFSCL.UI;
using UnityEngine.Serialization;

namespace IFSCL.Programs.Helpers {
public class AutoCloseGauge: MonoBehaviour {

	public Image timerGauge;
	[FormerlySerializedAs("link")] public FContentPrefab fContent;

	public void Start() {

		if (fContent == null) {

			MSG.AffCriticalInfo("missing autoClosePrefab link");
		}

		if (fContent.link == null) { // Type 3Dautoclose only

			fContent.onPostInit += Init;
		} else {

			Init();
		}

		void Init() {

			fContent.AddAutoCloseEntry(this);
		}				
	}

	public void Display() {

		gameObject.SetActive(true);
		timerGauge.DOKill();
		timerGauge.DOFillAmount(1, 4).OnComplete(DoClose);
	}

	public void Update() {

		if (gameObject.activeSelf) {
			switch (fContent.link.etat) {

				case OpenCloseStatus.CLOSED:
				case OpenCloseStatus.OPENING:
				case OpenCloseStatus.OPENED_THEN_CLOSING:
					Hide();
					break;
			}
		}
	}

	public void DoClose() {

		Hide();
		if (fContent.link.IsOpen()) {

			fContent.link.CloseWin();
		}
	}

	public void StopAutoClose() {

		Hide();
	}

	public void Hide() {

		timerGauge.fillAmount = 0;
		timerGauge.DOKill();
		gameObject.SetActive(false);
	}
}
}
