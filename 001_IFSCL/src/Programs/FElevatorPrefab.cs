/*
 * Shows an elevator direction arrow: it fades in when a 3D elevator starts moving, is rotated to
 * match the direction, and fades out and deactivates when the move ends. The Animator runs only
 * once the arrow is fully faded in.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using IFSCL.RealWorld;
using DG.Tweening;

namespace IFSCL.Programs {
	public class FElevatorPrefab : FContentPrefab <PrgElevator> {
		public TextMeshProUGUI levelNum;
		public GameObject arrow;
		public TextMeshProUGUI doorDamageStatusTXT;
		public GameObject doorDamageStatus;
		public Image pressureFill;
		public TextMeshProUGUI hackStatusTXT;
		public GameObject hackStatus;

		public override void PostInit (ProgramsF f) {
			base.PostInit (f);
			//level number should start invisible
			arrow.GetComponent<Animator> ().enabled = false;
			arrow.SetActive (false);
		}

		public void OnStartMove_From3DElevator (Elevator3D _ev) {
			if (!arrow.activeSelf) {
				arrow.SetActive (true);
				// Killing tweens drops a pending fade-out, whose OnComplete would otherwise
				// deactivate the arrow.
				arrow.GetComponent<Image> ().DOKill ();
				arrow.GetComponent<Animator> ().enabled = false;

				arrow.GetComponent<Image> ().DOFade (1f, .5f).OnComplete (() => {
					arrow.GetComponent<Animator> ().enabled = true;
				});
			}

			// Rotation is applied instantly, 0° when going down and 180° otherwise.
			if (_ev.IsGoingDown ()) {
				arrow.transform.DORotate (new Vector3 (0f, 0f, 0f), 0f);
			} else {
				arrow.transform.DORotate (new Vector3 (0f, 0f, 180f), 0f);
			}
		}

		public void OnEndMove_From3DElevator (Elevator3D _ev) {
			// Nothing to hide when the arrow is already inactive.
			if (!arrow.activeInHierarchy) {
				return;
			}

			arrow.GetComponent<Image> ().DOKill ();
			arrow.GetComponent<Animator> ().enabled = false;

			arrow.GetComponent<Image> ().DOFade (0f, .5f).OnComplete (() => {
				arrow.SetActive (false);
			});
		}
	}
}
