using System;
using UnityEngine;

namespace IFSCL
{
	public class RTCamScManager : MonoBehaviour
	{
		public static RTCamScManager Instance;

		public bool playShutdownAnim;

		void Awake()
		{
			Instance = this;
		}

		public void AnimCamGlitchShutdown()
		{
			throw new NotImplementedException("RTCamScManager.AnimCamGlitchShutdown");
		}

		public void OnAnimCamGlitchShutdownEnded()
		{
			throw new NotImplementedException("RTCamScManager.OnAnimCamGlitchShutdownEnded");
		}

		public void AnimCamGlitchReboot()
		{
			throw new NotImplementedException("RTCamScManager.AnimCamGlitchReboot");
		}

		public void AnimCamGlitchFenleren()
		{
			throw new NotImplementedException("RTCamScManager.AnimCamGlitchFenleren");
		}

		public void AnimCamGresillement()
		{
			throw new NotImplementedException("RTCamScManager.AnimCamGresillement");
		}
	}
}
