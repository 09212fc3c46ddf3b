using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A line of the legend window.
	/// </summary>
	public class LegendBloc : MonoBehaviour
	{
		public void SetValues(string a, string b)
		{
			throw new NotImplementedException("LegendBloc.SetValues");
		}
	}
}
