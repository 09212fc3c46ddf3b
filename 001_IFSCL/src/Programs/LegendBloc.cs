using System;
using TMPro;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A line of the legend window.
	/// </summary>
	public class LegendBloc : MonoBehaviour
	{
		public TextMeshProUGUI nameTXT;
		public TextMeshProUGUI descriptionTXT;

		public void SetValues(string a, string b)
		{
			nameTXT.text = a;
			descriptionTXT.text = b;
		}
	}
}
