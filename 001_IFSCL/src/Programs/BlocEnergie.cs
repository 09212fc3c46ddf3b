using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// One energy gauge block of the energy status window; decalageBarres is the energy percentage
	/// its bars start from.
	/// </summary>
	public class BlocEnergie : MonoBehaviour
	{
		public JaugesEnergie jauges;
		public int decalageBarres;

		public void Initialiser(int a, int b)
		{
			throw new NotImplementedException("BlocEnergie.Initialiser");
		}

		public void DisplayEnergyBlocNames(bool onOff)
		{
			throw new NotImplementedException("BlocEnergie.DisplayEnergyBlocNames");
		}

		public void CheckCrossDisplay()
		{
			throw new NotImplementedException("BlocEnergie.CheckCrossDisplay");
		}
	}
}
