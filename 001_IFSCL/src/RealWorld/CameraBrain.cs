using System;
using UnityEngine;
using IFSCL.Database;

namespace IFSCL.RealWorld
{
	public class CameraBrain : MonoBehaviour
	{
		public static CameraBrain instance;

		public RealCameraType realCameraType;
		public FpsCamPresetType fpsCamPresetType = FpsCamPresetType.none;

		PupitreType pupitreCam;
		bool blurDisplayed;

		void Awake()
		{
			instance = this;
		}

		public void SwitchPupitreCam(PupitreType pupitreType, bool forceSwitch = false)
		{
			if (pupitreCam == pupitreType && !forceSwitch) return;
			pupitreCam = pupitreType;
		}

		public void DisplayPP_Blur(bool onOff)
		{
			blurDisplayed = onOff;
		}
	}
}
