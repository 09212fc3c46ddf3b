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

		public void SetLGref(LyokoGuerrier _lg)
		{
			LGref = _lg;
		}

		public void SetGuideRef(LyokoGuide _guide)
		{
			guideRef = _guide;
		}

		public void SetValues(int pv, int ap, int torpedos, int seaShield, int hull, Dictionary<BattleEffect, int> effects, float reflectiveShieldHp, int a, bool unstableVirt, float focus, bool focusUsage)
		{
			throw new NotImplementedException("CarteGraph.SetValues");
		}

		public void RAZ(bool a = false)
		{
			throw new NotImplementedException("CarteGraph.RAZ");
		}

		public void SetToGrey(bool onOff)
		{
			throw new NotImplementedException("CarteGraph.SetToGrey");
		}

		public void DisableClick()
		{
			throw new NotImplementedException("CarteGraph.DisableClick");
		}

		public void MAJ_modificateur(BlocageType blocage)
		{
			throw new NotImplementedException("CarteGraph.MAJ_modificateur");
		}

		public void SetFocusGaugeValue(float value, bool usingFocus, bool isJeremySide)
		{
			throw new NotImplementedException("CarteGraph.SetFocusGaugeValue");
		}

		public void UpdateFocusBtnTXT()
		{
			throw new NotImplementedException("CarteGraph.UpdateFocusBtnTXT");
		}

		public void ShowApCostPreview(int cost)
		{
			throw new NotImplementedException("CarteGraph.ShowApCostPreview");
		}

		public void HideApCostPreview()
		{
			throw new NotImplementedException("CarteGraph.HideApCostPreview");
		}

		public void ShowFocusCostPreview()
		{
			throw new NotImplementedException("CarteGraph.ShowFocusCostPreview");
		}

		public void HideFocusCostPreview()
		{
			throw new NotImplementedException("CarteGraph.HideFocusCostPreview");
		}

		public void TryActivateMotionBlur()
		{
			throw new NotImplementedException("CarteGraph.TryActivateMotionBlur");
		}

		public void TryDeactivateMotionBlur()
		{
			throw new NotImplementedException("CarteGraph.TryDeactivateMotionBlur");
		}
	}
}
