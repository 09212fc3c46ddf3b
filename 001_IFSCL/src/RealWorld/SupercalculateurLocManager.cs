using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The supercomputer room: the supercomputer's cover, its lights and its look.
	/// </summary>
	public class SupercalculateurLocManager : LocManager
	{
		public static SupercalculateurLocManager instance;

		public static bool doorLabLocked;

		public SupercManager supercManager;
		public bool allumageLumineux;

		bool damagedLook;
		bool partialBlue;
		bool scOn;
		bool subPartsOn;
		OpenCloseStatus scStatus = OpenCloseStatus.closed;
		OpenCloseStatus irisStatus = OpenCloseStatus.closed;
		bool shrinking;
		float lights = 1f;

		void Awake()
		{
			instance = this;
		}

		public void SetupDamagedLook(bool instant)
		{
			damagedLook = true;
		}

		public void SetScAsPartialBlue(bool onOff)
		{
			partialBlue = onOff;
		}

		/// <summary>
		/// Switches the supercomputer on and opens its cover; the sub-parts light up with it only
		/// when asked.
		/// </summary>
		public void AllumerSc(bool includeSubParts)
		{
			scOn = true;
			subPartsOn = includeSubParts;
			scStatus = OpenCloseStatus.opening;
			if (allumageLumineux) Fade_Lights(1f, false);
		}

		/// <summary>
		/// Closes the supercomputer's cover, at once or through its animation.
		/// </summary>
		public void FermerSc(bool instant)
		{
			scOn = false;
			subPartsOn = false;
			if (instant) Anm_OnEndFermerSc();
			else scStatus = OpenCloseStatus.closing;
		}

		public void Fade_Lights(float value, bool direct)
		{
			lights = value;
		}

		public void OnFenlerenLaunched()
		{
			Fade_Lights(0f, false);
		}

		public void Anm_OnEndOuvrirSc()
		{
			scStatus = OpenCloseStatus.opened;
			irisStatus = OpenCloseStatus.opened;
		}

		public void Anm_OnEndFermerSc()
		{
			scStatus = OpenCloseStatus.closed;
			if (supercManager != null && supercManager.irisAutoLockOnClose)
				irisStatus = OpenCloseStatus.closed;
		}

		public void Anm_OnShrinkStarted()
		{
			shrinking = true;
		}

		public void Anm_OnShrinkEnded()
		{
			shrinking = false;
		}

		public void Anm_OnEndIrisOpened()
		{
			irisStatus = OpenCloseStatus.opened;
		}

		public void Anm_OnEndIrisClosed()
		{
			irisStatus = OpenCloseStatus.closed;
		}
	}
}
