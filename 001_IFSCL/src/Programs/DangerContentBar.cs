using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Danger level bar of the sea and replika factory maps.
	/// </summary>
	public class DangerContentBar : MonoBehaviour
	{
		public void Init(string _iconName)
		{
			throw new NotImplementedException("DangerContentBar.Init");
		}

		public void UpdateDisplay(bool display, float defconLerp, float minimumCap)
		{
			throw new NotImplementedException("DangerContentBar.UpdateDisplay");
		}
	}
}
