/*
 * Exposes the last awakened canvas through instance and holds the real world's overlay references.
 */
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

		bool diaryStoppedDisplayed;

		void Awake()
		{
			instance = this;
		}

		/// <summary>
		/// Skips the check when no tpsPointer is assigned.
		/// </summary>
		public void CheckFpsPointerVisibility()
		{
			if (tpsPointer != null) tpsPointer.Check();
		}

		public void DisplayDiaryStopped()
		{
			diaryStoppedDisplayed = true;
		}
	}
}
