using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Picks the music of the missions; a special music plays over the mission ones.
	/// </summary>
	public class MissionMusicAI : MonoBehaviour
	{
		public AudioSource specialSource;

		public bool IsSpecialMusicPlaying()
		{
			return specialSource != null && specialSource.isPlaying;
		}
	}
}
