using System;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// A warrior at the embarking pods of Carthage's garage, on which pod.
	/// </summary>
	public class SkidPodProfile
	{
		internal LyokoGuide guide;
		internal LyokoElement currentPod;

		public bool HasCurrentPod()
		{
			return currentPod != null;
		}

		public LyokoElement GetCurrentPod()
		{
			return currentPod;
		}

		public bool IsOnAnyPod()
		{
			return currentPod != null && guide.GetTerritoire() == VarG.carthage;
		}

		public bool IsAtPodEntrance()
		{
			return currentPod == null && guide.GetTerritoire() == VarG.carthage && guide.carthageProfile.cPos == CarthagePos.pods;
		}

		/// <summary>
		/// The com card sends the warrior onto the pod of a vehicle, or back to the pods' entrance.
		/// </summary>
		public void SetObjectiveFromCard(TypeButtonAction _buttonAction)
		{
			const string prefix = "carthagePendingTeleportation_";
			string _action = _buttonAction.ToString();
			if (_action.StartsWith(prefix))
			{
				TerritoireCarthage _c = VarG.carthageParam;
				string _vehicle = _action.Substring(prefix.Length);
				currentPod = _vehicle == "skidbladnir" ? _c.embarkingPod_skidbladnir
					: _vehicle == "navskidP" ? _c.embarkingPod_navskidP
					: _vehicle == "navskidR" ? _c.embarkingPod_navskidR
					: _vehicle == "navskidS" ? _c.embarkingPod_navskidS
					: _vehicle == "navskidY" ? _c.embarkingPod_navskidY : null;
				if (currentPod != null)
				{
					guide.SetObjectif(currentPod, false);
					guide.carthageProfile.cPos = CarthagePos.pods;
				}
			}
			else if (_buttonAction == TypeButtonAction.goBackToPodsEntrance) DoExitPod();
		}

		public void DoExitPod()
		{
			currentPod = null;
			guide.carthageProfile.cPos = CarthagePos.pods;
		}
	}
}
