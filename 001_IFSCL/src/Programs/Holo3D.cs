using System;
using IFSCL.RealWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A holographic projector. Each projector of the scene says on its object which of the five
	/// it is, and registers itself under that name on Awake.
	/// </summary>
	public class Holo3D : MonoBehaviour
	{
		public enum Placement { Lab, Sc, Locator, LinkWindow, Transporter }

		public static Holo3D InstanceLab;
		public static Holo3D InstanceSc;
		public static Holo3D InstanceLocator;
		public static Holo3D InstanceLinkWindow;
		public static Holo3D InstanceTransporter;

		public Placement placement;
		public HoloTargetType holoTarget;
		public RealUnit holoLG;

		void Awake()
		{
			switch (placement)
			{
				case Placement.Lab: InstanceLab = this; break;
				case Placement.Sc: InstanceSc = this; break;
				case Placement.Locator: InstanceLocator = this; break;
				case Placement.LinkWindow: InstanceLinkWindow = this; break;
				case Placement.Transporter: InstanceTransporter = this; break;
			}
		}

		public static void UpdateLab_FromVmap(HoloTargetType target)
		{
			if (InstanceLab != null)
			{
				InstanceLab.SetTarget(target);
			}
		}

		public void SetTarget(HoloTargetType target)
		{
			holoTarget = target;
			gameObject.SetActive(target != HoloTargetType.NONE);
		}

		public void SetLG(RealUnit lg)
		{
			holoLG = lg;
		}

		public void Hide3D_Element()
		{
			holoTarget = HoloTargetType.NONE;
			holoLG = null;
			gameObject.SetActive(false);
		}
	}
}
