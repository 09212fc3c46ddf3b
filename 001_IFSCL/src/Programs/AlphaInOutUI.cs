using System;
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
			throw new NotImplementedException("AlphaInOutUI.Reset");
		}
	}
}
