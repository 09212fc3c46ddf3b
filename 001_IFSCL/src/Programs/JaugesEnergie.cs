using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The bars of an energy gauge block.
	/// </summary>
	public class JaugesEnergie : MonoBehaviour
	{
		public void Raz()
		{
			throw new NotImplementedException("JaugesEnergie.Raz");
		}

		public void UpdateJaugesValue(int value)
		{
			throw new NotImplementedException("JaugesEnergie.UpdateJaugesValue");
		}
	}
}
