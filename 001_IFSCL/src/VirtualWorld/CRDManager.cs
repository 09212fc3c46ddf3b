using System;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public class CRDManager
	{
		public static CRDManager C(string _name)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(string _territoire, string _emplacement)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(string _territoire, int _towerNumber)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(string _territoire, Vector3 _localPos)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(Lex _lex)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(Lex _lex, string _emplacement, bool _b)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(Tour _tour, bool _b = false)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(LyokoGuide _guide, bool _b = false)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(LyokoGuerrier _lg, bool _b = false)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(VirtualBuild _vb, bool _b = false)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(Territoire _territoire, Vector3 _localPos, bool _b = true)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(Territoire _territoire, int _towerNumber, bool _b = true)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(Territoire _territoire, string _emplacement)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public static CRDManager C(CarthageElement _element)
		{
			throw new NotImplementedException("CRDManager.C");
		}

		public Territoire GetTerritoire()
		{
			throw new NotImplementedException("CRDManager.GetTerritoire");
		}

		public Supercalculateur GetSuperc()
		{
			throw new NotImplementedException("CRDManager.GetSuperc");
		}

		public Tour GetTour()
		{
			throw new NotImplementedException("CRDManager.GetTour");
		}

		public LyokoGuide GetClone()
		{
			throw new NotImplementedException("CRDManager.GetClone");
		}

		public LyokoElement GetCore()
		{
			throw new NotImplementedException("CRDManager.GetCore");
		}

		public LyokoGuerrier GetLyokoGuerrier()
		{
			throw new NotImplementedException("CRDManager.GetLyokoGuerrier");
		}

		public SeaVehicle GetVehicle()
		{
			throw new NotImplementedException("CRDManager.GetVehicle");
		}

		public string GetObjectName(bool _translated)
		{
			throw new NotImplementedException("CRDManager.GetObjectName");
		}

		public Vector3 GetXYZ_localPos()
		{
			throw new NotImplementedException("CRDManager.GetXYZ_localPos");
		}

		public bool IsNotLocalizable()
		{
			throw new NotImplementedException("CRDManager.IsNotLocalizable");
		}
	}
}
