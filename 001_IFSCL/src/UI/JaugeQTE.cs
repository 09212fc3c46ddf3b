using System;
using UnityEngine;

namespace IFSCL.UI
{
	/// <summary>
	/// Quick time event gauge of the com buttons.
	/// </summary>
	public class JaugeQTE : MonoBehaviour
	{
		public bool isGood()
		{
			throw new NotImplementedException("JaugeQTE.isGood");
		}
	}
}
