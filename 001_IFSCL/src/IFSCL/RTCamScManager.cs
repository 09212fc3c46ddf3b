using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The glitch animations of the supercomputer room's camera view. While the shutdown glitch
	/// plays, no other glitch starts.
	/// </summary>
	public class RTCamScManager : MonoBehaviour
	{
		public static RTCamScManager Instance;

		public bool playShutdownAnim;

		public Animator animator;

		void Awake()
		{
			Instance = this;
		}

		public void AnimCamGlitchShutdown()
		{
			playShutdownAnim = true;
			animator.Play("camGlitchShutdown", -1, 0f);
		}

		public void OnAnimCamGlitchShutdownEnded()
		{
			playShutdownAnim = false;
		}

		public void AnimCamGlitchReboot()
		{
			animator.Play("camGlitchReboot", -1, 0f);
		}

		public void AnimCamGlitchFenleren()
		{
			animator.Play("camGlitchFenleren", -1, 0f);
		}

		public void AnimCamGresillement()
		{
			animator.Play("camGresillement", -1, 0f);
		}
	}
}
