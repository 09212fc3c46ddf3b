using System;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public class SkidPodProfile
	{
		public bool HasCurrentPod()
		{
			throw new NotImplementedException("SkidPodProfile.HasCurrentPod");
		}

		public LyokoElement GetCurrentPod()
		{
			throw new NotImplementedException("SkidPodProfile.GetCurrentPod");
		}

		public bool IsOnAnyPod()
		{
			throw new NotImplementedException("SkidPodProfile.IsOnAnyPod");
		}

		public bool IsAtPodEntrance()
		{
			throw new NotImplementedException("SkidPodProfile.IsAtPodEntrance");
		}

		public void SetObjectiveFromCard(TypeButtonAction _buttonAction)
		{
			throw new NotImplementedException("SkidPodProfile.SetObjectiveFromCard");
		}

		public void DoExitPod()
		{
			throw new NotImplementedException("SkidPodProfile.DoExitPod");
		}
	}
}
