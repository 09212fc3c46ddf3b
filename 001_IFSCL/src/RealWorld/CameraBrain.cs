using System;
using UnityEngine;
using IFSCL.Database;

namespace IFSCL.RealWorld
{
	public class CameraBrain : MonoBehaviour
	{
		public static CameraBrain instance;

		public RealCameraType realCameraType;
		public FpsCamPresetType fpsCamPresetType;

		void Awake()
		{
			instance = this;
		}

		public void SwitchPupitreCam(PupitreType pupitreType, bool forceSwitch = false)
		{
			throw new NotImplementedException("CameraBrain.SwitchPupitreCam");
		}

		public void DisplayPP_Blur(bool onOff)
		{
			throw new NotImplementedException("CameraBrain.DisplayPP_Blur");
		}
	}
}
