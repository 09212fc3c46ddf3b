/*
 * Energy statistics panel. Each DisplayEnergyUse call flips the animator's "showStat" bool and
 * plays a show or hide sound matching the new state. Reloading VarG restarts the idle animation,
 * and Anm_ForceRebuild rebuilds the overblock content layout immediately.
 */
using DG.Tweening;
using Sirenix.OdinInspector;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace IFSCL.Programs {
	public class FEnergyStatPrefab : FContentPrefab <PrgEnergyStat> {
		public BlocEnergie blocEnergie0;
		public BlocEnergie blocEnergie1;
		public BlocEnergie blocEnergie2;
		public BlocEnergie blocEnergieUse;

		[Required][Space]
		public OverBlockEnergie overblock;
		public TextMeshProUGUI displayTXT;

		[Header("couleurs")]
		public Color blue;
		public Color red;
		public Color green;
		public Color darkRed;
		public Color darkGreen;
		public Color lightRed;
		public Color lightGreen;

		[Required]
		public Animator animator;

		public override void OnVarGLoaded () {
			base.OnVarGLoaded ();
			// Only replays the idle state, from time 0 on every layer, while the object is active
			// in the hierarchy.
			if (gameObject.activeInHierarchy) {
				animator.Play ("EnergieStat_Idle",-1,0f);
			}
		}

		public void DisplayEnergyUse () {
			SwitchDisplayValues ();
		}

		public void SwitchDisplayValues () {
			animator.SetBool ("showStat", !animator.GetBool ("showStat"));
			// The bool is read back after flipping, so the sound matches the new state.
			if (animator.GetBool ("showStat")) {
				logicAction.PlayOneShot (BanqueSonore.Instance.data.sonPhoneDisplayList);
			} else {
				logicAction.PlayOneShot (BanqueSonore.Instance.data.sonPhoneHideList);
			}
		}

		public void Anm_ForceRebuild () {
			Debug.Log ("force rebuild from anim");
			LayoutRebuilder.ForceRebuildLayoutImmediate(overblock.blockContent.GetComponent <RectTransform>());
		}
	}
}
