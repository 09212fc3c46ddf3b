using System;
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

		public void OnRebootStarted(Action onBlackScreenComplete)
		{
			throw new NotImplementedException("PupitreSc.OnRebootStarted");
		}
	}
}
