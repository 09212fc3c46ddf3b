using System;
using DG.Tweening;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// Fades a UI element in and out.
	/// </summary>
	public class AlphaInOutUI : MonoBehaviour
	{
		public void Reset()
		{
			foreach (UnityEngine.UI.Graphic g in GetComponentsInChildren<UnityEngine.UI.Graphic>(true))
			{
				g.DOKill();
				Color c = g.color;
				c.a = 1f;
				g.color = c;
			}
		}
	}
}
