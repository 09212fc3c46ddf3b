/*
 * Asset holding a video clip and two separate audio tracks.
 */
using UnityEngine;
using UnityEngine.Video;

namespace IFSCL.Programs
{
	public class VideoWebmItem : ScriptableObject
	{
		public VideoClip videoClip;
		public AudioClip trackFR;
		public AudioClip trackEN;
	}
}
