/*
 * Base for bubble-program windows with HP and AP fill bars. The generic subclass exposes the link
 * as its typed logic. Each Display call moves a bar toward its target by 0.6 per second of frame
 * time; at 60 fps, that is a step of about 0.01. The NoRef variants drain the bar and snap it to 0
 * at 0.04 or below.
 */
using UnityEngine;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class FGenericBubblePrefab<TLogic> : FGenericBubblePrefab where TLogic : Generic_PrgBubble
	{
		/// <summary>
		/// Hides the base member with an as-cast, so it yields null when the link is not a TLogic.
		/// </summary>
		public new TLogic logicAction => link as TLogic; 
	}
	
	public class FGenericBubblePrefab : FContentPrefab
	{

		[SerializeField] public Image hpBar;
		[SerializeField] public Image apBar;
		
		public void CloseFromAnim()
		{
			// Called from an animation so that the window closes when the clip reaches that point.
			link.CloseWin();
		}
		
		public virtual void AnmEvent_LoadCircle()
		{
		
		}
		
		public void DisplayHP(float _hpDivision)
		{
			if (hpBar.fillAmount > _hpDivision) 
				hpBar.fillAmount -= (0.6f * Time.deltaTime);
			else if (hpBar.fillAmount < _hpDivision) 
				hpBar.fillAmount += (0.6f * Time.deltaTime);
		}

		public void DisplayAP(float _apDivision)
		{
			if (apBar.fillAmount > _apDivision) 
				apBar.fillAmount -= (0.6f * Time.deltaTime);
			else if (apBar.fillAmount < _apDivision) 
				apBar.fillAmount += (0.6f * Time.deltaTime);
		}

		public void DisplayHP_NoRef()
		{
			if (hpBar.fillAmount > 0.04f) 
				hpBar.fillAmount -= (0.6f * Time.deltaTime);
			else 
				hpBar.fillAmount = 0;
		}

		public void DisplayAP_NoRef()
		{
			if (apBar.fillAmount > 0.04f) 
				apBar.fillAmount -= (0.6f * Time.deltaTime);
			else 
				apBar.fillAmount = 0;
		}
	}
}
