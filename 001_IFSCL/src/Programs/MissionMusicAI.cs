using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class MissionMusicAI : MonoBehaviour
	{
		public bool IsSpecialMusicPlaying()
		{
			throw new NotImplementedException("MissionMusicAI.IsSpecialMusicPlaying");
		}
	}
}
