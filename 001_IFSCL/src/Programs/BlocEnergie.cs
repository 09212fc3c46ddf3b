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
		public GameObject blocNames;
		public GameObject cross;

		/// <summary>
		/// The block's bars start at _decalage percent of the energy and hold _capacity percent.
		/// </summary>
		public void Initialiser(int _decalage, int _capacity)
		{
			decalageBarres = _decalage;
			jauges.capacity = _capacity;
		}

		public void DisplayEnergyBlocNames(bool onOff)
		{
			blocNames.SetActive(onOff);
		}

		/// <summary>
		/// A block whose bars are all empty is crossed out.
		/// </summary>
		public void CheckCrossDisplay()
		{
			cross.SetActive(jauges.value <= 0);
		}
	}
}
