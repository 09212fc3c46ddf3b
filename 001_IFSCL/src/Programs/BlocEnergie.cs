using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// One energy gauge of the energy status window.
	/// </summary>
	public class BlocEnergie : MonoBehaviour
	{
		public void Initialiser(int a, int b)
		{
			throw new NotImplementedException("BlocEnergie.Initialiser");
		}
	}
}
