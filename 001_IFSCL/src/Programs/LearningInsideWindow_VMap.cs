using System;
using IFSCL.VirtualWorld;
using RTSCam;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Hint shown inside the virtual map window.
	/// </summary>
	public class LearningInsideWindow_VMap : MonoBehaviour
	{
		public void Init(RtsCamera rtsCam)
		{
			throw new NotImplementedException("LearningInsideWindow_VMap.Init");
		}

		public void CheckDisplayedContent(TerritoireType _displayed)
		{
			throw new NotImplementedException("LearningInsideWindow_VMap.CheckDisplayedContent");
		}
	}
}
