/*
 * Holds where a virtualization lands: a sector, a point stored as three floats in that sector's
 * local space, and an optional tower, warrior, vehicle and skid flag, all cleared together by raz.
 */
using System;
using IFSCL.VirtualWorld;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// Where the next virtualization goes: sector, coordinates and what the point was taken from.
	/// </summary>
	public class VirtData
	{
		public Territoire territoire;
		public float coordonneesX;
		public float coordonneesY;
		public float coordonneesZ;
		public Tour tour;
		public LyokoGuerrier lg;
		public OverVehicle overv;
		public bool skid;

		public void SetAll(Vector3 _crd, Territoire _territoire, Tour _tour = null, bool _skid = false)
		{
			coordonneesX = _crd.x;
			coordonneesY = _crd.y;
			coordonneesZ = _crd.z;
			territoire = _territoire;
			tour = _tour;
			skid = _skid;
		}

		public void SetAll_FromLG(LyokoGuide _guide)
		{
			// A null guide changes nothing; otherwise tour becomes null and skid becomes false.
			if (_guide == null) return;
			SetAll(_guide.GetPosToVirt(), _guide.GetTerritoire());
		}

		public Vector3 GetCrdLocal()
		{
			return new Vector3(coordonneesX, coordonneesY, coordonneesZ);
		}

		public Vector3 GetCrdWorld()
		{
			// Without a sector, the local point is returned unchanged.
			return territoire != null ? territoire.transform.TransformPoint(GetCrdLocal()) : GetCrdLocal();
		}

		public void raz()
		{
			territoire = null;
			coordonneesX = 0;
			coordonneesY = 0;
			coordonneesZ = 0;
			tour = null;
			lg = null;
			overv = null;
			skid = false;
		}
	}
}
