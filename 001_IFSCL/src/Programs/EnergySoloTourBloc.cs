using System;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A tower slot of the energy transmission window in solo mode.
	/// </summary>
	public class EnergySoloTourBloc : MonoBehaviour
	{
		public Tour tour;
		internal int index;
		internal bool selected;


		public void SetTower(Tour _tour, int a)
		{
			tour = _tour;
			index = a;
			gameObject.SetActive(_tour != null);
		}

		public void Clear(bool a = true)
		{
			tour = null;
			selected = false;
			if (a) gameObject.SetActive(false);
		}

		public void Select()
		{
			selected = true;
		}

		public void Deselect()
		{
			selected = false;
		}
	}
}
