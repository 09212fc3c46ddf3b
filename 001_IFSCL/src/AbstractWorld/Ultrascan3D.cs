using System;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.AbstractWorld
{
	public class Ultrascan3D : Camera3D_Manager
	{
		public static Ultrascan3D instance;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public void CallTower(bool _activatedByLyoko)
		{
			throw new NotImplementedException("Ultrascan3D.CallTower");
		}

		public void HideTower()
		{
			throw new NotImplementedException("Ultrascan3D.HideTower");
		}

		public void UpdateSectorStatus(Territoire _territoire)
		{
			throw new NotImplementedException("Ultrascan3D.UpdateSectorStatus");
		}
	}
}
