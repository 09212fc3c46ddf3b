/*
 * Mirrors linkedCore's two shields and core on gauges every frame, redrawing only when the core
 * reference or any HP value differs from the cached snapshot. Shield icons turn red at zero and
 * blue otherwise. Markers slide between fixed x positions by HP ratio, bars are tinted from red to
 * green and filled by that ratio, and the total shows as a percentage of the combined base maxima.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using IFSCL.VirtualWorld;
using IFSCL.AbstractWorld;

namespace IFSCL.Programs {
	public class FEphemeralCreationPrefab : FContentPrefab <PrgEphemeralCreation> {
		public TextMeshProUGUI lifeBarTotalTextField;

		public Image shieldImage_0;
		public Image shieldImage_1;

		public Sprite blueShield_Sprite;
		public Sprite redShield_Sprite;

		public Image lifeBarTotal;
		public Image lifeBarShield_0;
		public Image lifeBarShield_1;
		public Image lifeBarCore;

		public Image core_Bar;
		public Image total_Bar;

		public CanvasGroup damageGradients;

		public VirtualCore linkedCore;

		public Color colorGreen;
		public Color colorRed;

		//coordinates reference
		public RectTransform shield0_Bar_RectT;
		public RectTransform shield1_Bar_RectT;
		public RectTransform core_Bar_RectT;
		public RectTransform total_Bar_RectT;

		/// <summary>
		/// Snapshot compared each frame by AreGaugesDirty; lastCore starts null, so the first frame
		/// with a linked core always redraws.
		/// </summary>
		VirtualCore lastCore = null;

		//store values to trigger visual update
		float lastShieldA_Hp;
		float lastShieldB_Hp;
		float lastCore_Hp;

		void Update () {
			UpdateGauges ();
		}

		/// <summary>
		/// Requires linkedCore to be non-null. A true result also stores the new snapshot, so the
		/// caller must redraw right away because the next call reports clean.
		/// </summary>
		bool AreGaugesDirty () {
			if (linkedCore == lastCore && linkedCore.shieldA_Hp == lastShieldA_Hp && linkedCore.shieldB_Hp == lastShieldB_Hp && linkedCore.core_Hp == lastCore_Hp) {
				return false;
			}

			lastCore = linkedCore;
			lastShieldA_Hp = linkedCore.shieldA_Hp;
			lastShieldB_Hp = linkedCore.shieldB_Hp;
			lastCore_Hp = linkedCore.core_Hp;

			return true;
		}

		void UpdateGauges () {
			if (linkedCore == null) {
				return;
			}

			if (!AreGaugesDirty ()) {
				return;
			}

			//shield icon
			if (linkedCore.shieldA_Hp == 0f) {
				shieldImage_0.overrideSprite = redShield_Sprite;
			} else {
				shieldImage_0.overrideSprite = blueShield_Sprite;
			}

			if (linkedCore.shieldB_Hp == 0f) {
				shieldImage_1.overrideSprite = redShield_Sprite;
			} else {
				shieldImage_1.overrideSprite = blueShield_Sprite;
			}

			//indicators
			shield0_Bar_RectT.anchoredPosition = new Vector2 (Mathf.Lerp (45.8f, -46.2f, linkedCore.shieldA_Hp / VirtualCore.shield_HpMAX_A_BASE), 0f);
			shield1_Bar_RectT.anchoredPosition = new Vector2 (Mathf.Lerp (45.8f, -46.2f, linkedCore.shieldB_Hp / VirtualCore.shield_HpMAX_B), 0f);
			core_Bar_RectT.anchoredPosition = new Vector2 (Mathf.Lerp (45.8f, -46.2f, linkedCore.core_Hp / VirtualCore.core_HpMAX), 0f);
			total_Bar_RectT.anchoredPosition = new Vector2 (Mathf.Lerp (63.7f, -63.9f, GetCurrentHP_totalNormalized (true)), 0f);

			//fill amount for bar
			lifeBarShield_0.color = Color.Lerp (colorRed, colorGreen, linkedCore.shieldA_Hp / VirtualCore.shield_HpMAX_A_BASE);
			lifeBarShield_0.fillAmount = linkedCore.shieldA_Hp / VirtualCore.shield_HpMAX_A_BASE;

			lifeBarShield_1.color = Color.Lerp (colorRed, colorGreen, linkedCore.shieldB_Hp / VirtualCore.shield_HpMAX_B);
			lifeBarShield_1.fillAmount = linkedCore.shieldB_Hp / VirtualCore.shield_HpMAX_B;

			lifeBarCore.color = Color.Lerp (colorRed, colorGreen, linkedCore.core_Hp / VirtualCore.core_HpMAX);
			if (GetCurrentHP_totalNormalized (true) == 0f) { //sometimes bug and not zero
				lifeBarCore.fillAmount = 0f;
			} else {
				lifeBarCore.fillAmount = linkedCore.core_Hp / VirtualCore.core_HpMAX;
			}

			lifeBarTotal.color = Color.Lerp (colorRed, colorGreen, GetCurrentHP_totalNormalized (true));
			lifeBarTotal.fillAmount = GetCurrentHP_totalNormalized (true);

			//%
			lifeBarTotalTextField.text = string.Format ("{0:000} %", Mathf.FloorToInt (GetCurrentHP_totalNormalized (true) * 100));
		}

		/// <summary>
		/// True divides by the base maximum of shield A, false by this core's own shield_HpMAX_A;
		/// for example, HP of 50+50+100 over maxima of 100+100+200 gives 0.5.
		/// </summary>
		public float GetCurrentHP_totalNormalized (bool withBASE) {
			if (withBASE) {
				return (linkedCore.shieldA_Hp + linkedCore.shieldB_Hp + linkedCore.core_Hp) / (VirtualCore.shield_HpMAX_A_BASE + VirtualCore.shield_HpMAX_B + VirtualCore.core_HpMAX);
			} else {
				return (linkedCore.shieldA_Hp + linkedCore.shieldB_Hp + linkedCore.core_Hp) / (linkedCore.shield_HpMAX_A + VirtualCore.shield_HpMAX_B + VirtualCore.core_HpMAX);
			}
		}

		public void DBG_Damage () {
			// Applies 20 damage to the linked core.
			linkedCore.DoDamage (20f);
		}

		/// <summary>
		/// With no core, returns the sum of the three base maxima; with a core, returns the sum of
		/// three HP ratios, so full health gives 3.
		/// </summary>
		public float GetTotal () {
			if (!linkedCore) {
				return VirtualCore.shield_HpMAX_A_BASE + VirtualCore.shield_HpMAX_B + VirtualCore.core_HpMAX;
			} else {
				return linkedCore.shieldA_Hp / linkedCore.shield_HpMAX_A + linkedCore.shieldB_Hp / VirtualCore.shield_HpMAX_B + linkedCore.core_Hp / VirtualCore.core_HpMAX;
			}
		}
	}
}
