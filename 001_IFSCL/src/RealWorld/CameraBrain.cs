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

		/// <summary>
		/// The camera goes onto the interface of the desk of that type: the player uses that desk.
		/// </summary>
		public void SwitchPupitreCam(PupitreType pupitreType, bool forceSwitch = false)
		{
			Pupitre.SetCurrentlyUsed(Pupitre.GetByType(pupitreType));
		}

		public void DisplayPP_Blur(bool onOff)
		{
			throw new NotImplementedException("CameraBrain.DisplayPP_Blur");
		}
	}
}
