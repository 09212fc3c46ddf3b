using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	public class SupercalculateurLocManager : LocManager
	{
		public static SupercalculateurLocManager instance;

		public static bool doorLabLocked;

		public SupercManager supercManager;
		public bool allumageLumineux;

		void Awake()
		{
			instance = this;
		}

		public void SetupDamagedLook(bool instant)
		{
			throw new NotImplementedException("SupercalculateurLocManager.SetupDamagedLook");
		}

		public void SetScAsPartialBlue(bool onOff)
		{
			throw new NotImplementedException("SupercalculateurLocManager.SetScAsPartialBlue");
		}

		public void AllumerSc(bool includeSubParts)
		{
			throw new NotImplementedException("SupercalculateurLocManager.AllumerSc");
		}

		public void FermerSc(bool instant)
		{
			throw new NotImplementedException("SupercalculateurLocManager.FermerSc");
		}

		public void Fade_Lights(float value, bool direct)
		{
			throw new NotImplementedException("SupercalculateurLocManager.Fade_Lights");
		}

		public void OnFenlerenLaunched()
		{
			throw new NotImplementedException("SupercalculateurLocManager.OnFenlerenLaunched");
		}

		public void Anm_OnEndOuvrirSc()
		{
			throw new NotImplementedException("SupercalculateurLocManager.Anm_OnEndOuvrirSc");
		}

		public void Anm_OnEndFermerSc()
		{
			throw new NotImplementedException("SupercalculateurLocManager.Anm_OnEndFermerSc");
		}

		public void Anm_OnShrinkStarted()
		{
			throw new NotImplementedException("SupercalculateurLocManager.Anm_OnShrinkStarted");
		}

		public void Anm_OnShrinkEnded()
		{
			throw new NotImplementedException("SupercalculateurLocManager.Anm_OnShrinkEnded");
		}

		public void Anm_OnEndIrisOpened()
		{
			throw new NotImplementedException("SupercalculateurLocManager.Anm_OnEndIrisOpened");
		}

		public void Anm_OnEndIrisClosed()
		{
			throw new NotImplementedException("SupercalculateurLocManager.Anm_OnEndIrisClosed");
		}
	}
}
