using System;
using UnityEngine;
using IFSCL.Programs.SkidContent;

namespace IFSCL.Programs
{
	public class SkidPanelManager : MonoBehaviour
	{
		public static SkidPanelManager instance;
		public GameObject controlSkidTransParticles;
		public GameObject[] containersL;
		public GameObject[] containersR;
		public SkidPanel p_torpedos;

		void Awake()
		{
			instance = this;
		}

		public static SkidPanel GetPanelByModule(SkModule _module)
		{
			throw new NotImplementedException("SkidPanelManager.GetPanelByModule");
		}

		public static void SetupPanels(Action _onEnabled, Action _onDisabled, Action _onRepairStarted, Action _onDamaged, Action _onRepairCompleted)
		{
			throw new NotImplementedException("SkidPanelManager.SetupPanels");
		}

		public SkidPanel GetPanelById(int _id)
		{
			throw new NotImplementedException("SkidPanelManager.GetPanelById");
		}

		public void ScrollToPanel(SkidModule _module)
		{
			throw new NotImplementedException("SkidPanelManager.ScrollToPanel");
		}

		public void DisplayCanvas(bool _onOff)
		{
			throw new NotImplementedException("SkidPanelManager.DisplayCanvas");
		}

		public void UpdateCapRotationDisplay(bool _direct)
		{
			throw new NotImplementedException("SkidPanelManager.UpdateCapRotationDisplay");
		}

		public void KillMouseOver()
		{
			throw new NotImplementedException("SkidPanelManager.KillMouseOver");
		}

		public void OnPanelZoomCall(SkidPanel _skp)
		{
			throw new NotImplementedException("SkidPanelManager.OnPanelZoomCall");
		}

		public void OnPanelUnZoomCall(SkidPanel _skp)
		{
			throw new NotImplementedException("SkidPanelManager.OnPanelUnZoomCall");
		}

		public void DoScroll_UpL()
		{
			throw new NotImplementedException("SkidPanelManager.DoScroll_UpL");
		}

		public void DoScroll_DownL()
		{
			throw new NotImplementedException("SkidPanelManager.DoScroll_DownL");
		}

		public void DoScroll_UpR()
		{
			throw new NotImplementedException("SkidPanelManager.DoScroll_UpR");
		}

		public void DoScroll_DownR()
		{
			throw new NotImplementedException("SkidPanelManager.DoScroll_DownR");
		}
	}
}
