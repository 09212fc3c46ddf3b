using System;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A tower slot of the energy transmission window in combine mode.
	/// </summary>
	public class EnergyCombineTourBloc : MonoBehaviour
	{
		public Tour tour;

		public void SetTowerData(Tour _tour)
		{
			tour = _tour;
			gameObject.SetActive(_tour != null);
		}

		public void Clear(bool a = true)
		{
			tour = null;
			if (a) gameObject.SetActive(false);
		}
	}
}
