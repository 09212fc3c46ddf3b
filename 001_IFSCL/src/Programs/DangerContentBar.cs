using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Danger level bar of the sea and replika factory maps.
	/// </summary>
	public class DangerContentBar : MonoBehaviour
	{
		public string iconName;
		public float fill;

		public void Init(string _iconName)
		{
			iconName = _iconName;
		}

		public void UpdateDisplay(bool display, float defconLerp, float minimumCap)
		{
			gameObject.SetActive(display);
			fill = Mathf.Max(defconLerp, minimumCap);
		}
	}
}
