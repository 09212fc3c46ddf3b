using System;
using DG.Tweening;
using UnityEngine;
using IFSCL.Programs;
using UnityEngine.UI;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The supercomputer's desk.
	/// </summary>
	public class PupitreSc : Pupitre
	{
		public static PupitreSc instance;

		public bool laptopPlugged;
		public Image filtreRebootMainScreen;
		public Image filtreRebootSideScreens;
		public TerminalShortcutContainer interfaceHaute;
		public KernelUpdater kernelUpdater;
		public GameObject transferBar;

		protected override void Awake()
		{
			base.Awake();
			instance = this;
		}

		/// <summary>
		/// The reboot blacks the screens out (in one second, as the upper screen does); once
		/// black, the windows close to reopen after the reboot.
		/// </summary>
		public void OnRebootStarted(Action onBlackScreenComplete)
		{
			foreach (Image filter in new[] { filtreRebootMainScreen, filtreRebootSideScreens })
			{
				filter.gameObject.SetActive(true);
				filter.DOKill();
				filter.SetTransparency(0f);
			}

			filtreRebootSideScreens.DOFade(1f, 1f);
			filtreRebootMainScreen.DOFade(1f, 1f).OnComplete(() =>
			{
				ProgramsF.CloseAllByReboot();
				onBlackScreenComplete();
			});
		}
	}
}
