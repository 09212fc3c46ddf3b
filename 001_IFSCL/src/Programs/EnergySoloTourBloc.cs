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

		public void SetTower(Tour _tour, int a)
		{
			throw new NotImplementedException("EnergySoloTourBloc.SetTower");
		}

		public void Clear(bool a = true)
		{
			throw new NotImplementedException("EnergySoloTourBloc.Clear");
		}

		public void Select()
		{
			throw new NotImplementedException("EnergySoloTourBloc.Select");
		}

		public void Deselect()
		{
			throw new NotImplementedException("EnergySoloTourBloc.Deselect");
		}
	}
}
