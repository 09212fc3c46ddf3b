/*
 * Writes the points into the first TextMeshPro text among its children, inactive ones included;
 * without one it does nothing.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class TranslationPointsCounter : MonoBehaviour
	{
		public void UpdateDisplay(int points, bool direct)
		{
			TMPro.TextMeshProUGUI txt = GetComponentInChildren<TMPro.TextMeshProUGUI>(true);
			if (txt != null)
			{
				txt.text = points.ToString();
			}
		}
	}
}
