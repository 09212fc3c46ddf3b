/*
 * Holds the display state of one warrior card as plain fields: the warrior and guide references,
 * battle values, effect counts, focus gauge, grey and click flags, blocking modifier and cost
 * previews. The setters only store values. SetValues copies the stats and routes focus through
 * SetFocusGaugeValue while keeping the card's stored Jeremy-side flag, and RAZ returns the card to
 * blank.
 */
using System;
using System.Collections.Generic;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The card of a warrior in the com, scan and combat windows: its values, previews and
	/// gain or loss animations.
	/// </summary>
	public class CarteGraph : MonoBehaviour
	{
		public Animator anim;
		public bool isCarteDechargement;
		public int indexInBarreTransf;
		public LyokoGuerrier LGref;
		public LyokoGuide guideRef;
		public GameObject pertePV;
		public GameObject perteAP;
		public GameObject regainPV;
		public GameObject regainAP;

		internal int pv, ap, torpedos, seaShield, hull;
		internal Dictionary<BattleEffect, int> effects;
		internal float reflectiveShieldHp;
		internal bool unstableVirt;
		internal float focus;
		internal bool focusUsing, focusJeremySide, focusBtnEnabled;
		internal bool grey;
		internal bool clickable = true;
		internal BlocageType modificateur;
		internal int apCostPreview;
		internal bool focusCostPreview;
		internal bool motionBlur;

		public void SetLGref(LyokoGuerrier _lg)
		{
			LGref = _lg;
		}

		public void SetGuideRef(LyokoGuide _guide)
		{
			guideRef = _guide;
		}

		/// <summary>
		/// focusUsage sets focusUsing, while focusJeremySide is passed back unchanged, so only a
		/// direct SetFocusGaugeValue call changes that side.
		/// </summary>
		public void SetValues(int pv, int ap, int torpedos, int seaShield, int hull, Dictionary<BattleEffect, int> effects, float reflectiveShieldHp, int a, bool unstableVirt, float focus, bool focusUsage)
		{
			this.pv = pv;
			this.ap = ap;
			this.torpedos = torpedos;
			this.seaShield = seaShield;
			this.hull = hull;
			this.effects = effects;
			this.reflectiveShieldHp = reflectiveShieldHp;
			this.unstableVirt = unstableVirt;
			SetFocusGaugeValue(focus, focusUsage, focusJeremySide);
		}

		/// <summary>
		/// Leaves clickable, modificateur, focus values and reflectiveShieldHp as they were, so a
		/// reused card keeps them.
		/// </summary>
		public void RAZ(bool a = false)
		{
			LGref = null;
			guideRef = null;
			pv = ap = torpedos = seaShield = hull = 0;
			effects = null;
			grey = false;
			apCostPreview = 0;
			focusCostPreview = false;
			motionBlur = false;
		}

		public void SetToGrey(bool onOff)
		{
			grey = onOff;
		}

		public void DisableClick()
		{
			clickable = false;
		}

		public void MAJ_modificateur(BlocageType blocage)
		{
			modificateur = blocage;
		}

		public void SetFocusGaugeValue(float value, bool usingFocus, bool isJeremySide)
		{
			focus = value;
			focusUsing = usingFocus;
			focusJeremySide = isJeremySide;
		}

		public void UpdateFocusBtnTXT()
		{
			// Enabled once focus reaches the superspeed cost; focus exactly equal to the cost
			// counts as enough.
			focusBtnEnabled = focus >= FocusProfile.superspeedCost;
		}

		public void ShowApCostPreview(int cost)
		{
			apCostPreview = cost;
		}

		public void HideApCostPreview()
		{
			apCostPreview = 0;
		}

		public void ShowFocusCostPreview()
		{
			focusCostPreview = true;
		}

		public void HideFocusCostPreview()
		{
			focusCostPreview = false;
		}

		public void TryActivateMotionBlur()
		{
			// Blurs only while a guide is set and moving; with no guide it stays off.
			motionBlur = guideRef != null && guideRef.isMoving;
		}

		public void TryDeactivateMotionBlur()
		{
			motionBlur = false;
		}
	}
}
