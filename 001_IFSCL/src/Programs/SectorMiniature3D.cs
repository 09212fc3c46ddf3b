using System;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public class SectorMiniature3D : Camera3D_Manager
	{
		public static SectorMiniature3D Instance;
		public GameObject separatedSector;
		public GameObject sectorCarthage;
		public MeshFilter separatedSector_MF;

		public override void Awake()
		{
			Instance = this;
			base.Awake();
		}

		public void SetTerritoire(string _nom)
		{
			throw new NotImplementedException("SectorMiniature3D.SetTerritoire");
		}

		public void UpdateSectorStatus(Territoire _territoire)
		{
			throw new NotImplementedException("SectorMiniature3D.UpdateSectorStatus");
		}
	}
}
