using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SkidbladnirVmap : MonoBehaviour
	{
		public static SkidbladnirVmap instance;
		public static bool displayWheelAuthorized;
		public LyokoElement towerPod_skid;
		public LyokoElement towerPod_navskidP;
		public LyokoElement towerPod_navskidR;
		public LyokoElement towerPod_navskidY;
		public LyokoElement towerPod_navskidS;

		void Awake()
		{
			instance = this;
		}

		public static void SwapDisplayNavWheel()
		{
			throw new NotImplementedException("SkidbladnirVmap.SwapDisplayNavWheel");
		}

		public void OnSupersonarOpens()
		{
			throw new NotImplementedException("SkidbladnirVmap.OnSupersonarOpens");
		}

		public void OnSupersonarCloses()
		{
			throw new NotImplementedException("SkidbladnirVmap.OnSupersonarCloses");
		}
	}
}
