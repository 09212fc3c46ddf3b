using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The Skidbladnir on the virtual map: its pods at the towers and its navigation wheel.
	/// </summary>
	public class SkidbladnirVmap : MonoBehaviour
	{
		public static SkidbladnirVmap instance;
		public static bool displayWheelAuthorized;
		public LyokoElement towerPod_skid;
		public LyokoElement towerPod_navskidP;
		public LyokoElement towerPod_navskidR;
		public LyokoElement towerPod_navskidY;
		public LyokoElement towerPod_navskidS;

		internal static bool wheelShown;
		internal bool supersonarOpen;

		void Awake()
		{
			instance = this;
		}

		public static void SwapDisplayNavWheel()
		{
			wheelShown = displayWheelAuthorized && !wheelShown;
		}

		public void OnSupersonarOpens()
		{
			supersonarOpen = true;
		}

		public void OnSupersonarCloses()
		{
			supersonarOpen = false;
		}
	}
}
