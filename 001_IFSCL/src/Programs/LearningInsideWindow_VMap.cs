using System;
using IFSCL.VirtualWorld;
using RTSCam;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Hint shown inside the virtual map window: how to stop following, shown while the map's
	/// camera follows something in a displayed territory.
	/// </summary>
	public class LearningInsideWindow_VMap : MonoBehaviour
	{
		RtsCamera rtsCam;

		public void Init(RtsCamera rtsCam)
		{
			this.rtsCam = rtsCam;
			gameObject.SetActive(false);
		}

		public void CheckDisplayedContent(TerritoireType _displayed)
		{
			bool territoryShown = _displayed != TerritoireType.NULL && _displayed != TerritoireType.UNKNOWN;
			gameObject.SetActive(territoryShown && rtsCam != null && rtsCam.IsFollowing);
		}
	}
}
