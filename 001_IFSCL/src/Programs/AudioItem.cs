using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// An audio content with its French and English tracks.
	/// </summary>
	public class AudioItem
	{
		public AudioClip trackFR;
		public AudioClip trackEN;
	}
}
