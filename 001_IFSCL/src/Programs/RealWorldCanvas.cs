using System;
using UnityEngine;
using IFSCL.RealWorld;
using UnityEngine.UI;

namespace IFSCL.Programs
{
	public class RealWorldCanvas : MonoBehaviour
	{
		public static RealWorldCanvas instance;

		public Image rttpFilter;
		public TpsPointer tpsPointer;
		public RealGainOverlay realGainOverlay;
		public AttackAlertNotifier attackAlertNotifier;

		void Awake()
		{
			instance = this;
		}

		public void CheckFpsPointerVisibility()
		{
			throw new NotImplementedException("RealWorldCanvas.CheckFpsPointerVisibility");
		}

		public void DisplayDiaryStopped()
		{
			throw new NotImplementedException("RealWorldCanvas.DisplayDiaryStopped");
		}
	}
}
