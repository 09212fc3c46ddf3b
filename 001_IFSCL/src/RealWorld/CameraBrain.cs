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

		/// <summary>
		/// The camera goes onto the interface of the desk of that type: the player uses that desk.
		/// </summary>
		public void SwitchPupitreCam(PupitreType pupitreType, bool forceSwitch = false)
		{
			if (pupitreCam == pupitreType && !forceSwitch) return;
			pupitreCam = pupitreType;
			Pupitre.SetCurrentlyUsed(Pupitre.GetByType(pupitreType));
		}

		public void DisplayPP_Blur(bool onOff)
		{
			blurDisplayed = onOff;
		}
	}
}
