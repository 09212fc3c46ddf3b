using System;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.AbstractWorld
{
	/// <summary>
	/// The ultrascan's 3D view: the tower called up and the state of its sector.
	/// </summary>
	public class Ultrascan3D : Camera3D_Manager
	{
		public static Ultrascan3D instance;

		internal bool towerShown;
		internal bool towerActivatedByLyoko;
		internal VirtualBuildStatus sectorStatus;

		public override void Awake()
		{
			instance = this;
			base.Awake();
		}

		public void CallTower(bool _activatedByLyoko)
		{
			towerShown = true;
			towerActivatedByLyoko = _activatedByLyoko;
		}

		public void HideTower()
		{
			towerShown = false;
		}

		public void UpdateSectorStatus(Territoire _territoire)
		{
			sectorStatus = _territoire != null ? _territoire.GetStatus() : VirtualBuildStatus.empty;
		}
	}
}
