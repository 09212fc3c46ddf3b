using System;
using System.Collections.Generic;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public class Territoire : VirtualBuild
	{
		public static float carthageAdditionalSeaValue;
		public static int[] surfaceDigitalSeaMinMax;

		public TerritoireType tType;
		public string nomLoaded;
		public int sectorID;
		public GameObject graph;
		public List<Tour> towerList = new List<Tour>();
		public List<LyokoElement> listeEmplacements = new List<LyokoElement>();
		public bool isCoreSector;
		public bool passage;
		public int submittedSeaLevel;
		public string wayTowerAccess;
		public string submittedWayTowerAccess;
		public string wayTowerRoad;
		public string submittedWayTowerRoad;
		public Supercalculateur superc;
		public Color BgVisuelColor;

		public static Territoire GetByName(string _name)
		{
			throw new NotImplementedException("Territoire.GetByName");
		}

		public static Territoire GetByName(TerritoireChoix _choix)
		{
			return GetByName(_choix.ToString());
		}

		public static bool IsATerritoire(string _name, bool _includeCarthage = true, bool _excludeReplikas = false)
		{
			throw new NotImplementedException("Territoire.IsATerritoire");
		}

		public static Territoire GetRandomTerritoire(bool _onlyCreated = false, TerritoireType _type = TerritoireType.NULL)
		{
			throw new NotImplementedException("Territoire.GetRandomTerritoire");
		}

		public Supercalculateur GetSuperc()
		{
			return superc;
		}

		public MazeManager GetMaze()
		{
			throw new NotImplementedException("Territoire.GetMaze");
		}

		public Tour GetRandomTower()
		{
			return towerList[UnityEngine.Random.Range(0, towerList.Count)];
		}

		public LyokoElement GetEmplacementByName(string _name)
		{
			return listeEmplacements.Find(_e => _e.nom == _name);
		}

		public LyokoElement GetExtremity()
		{
			throw new NotImplementedException("Territoire.GetExtremity");
		}

		public Sprite GetLogoSprite()
		{
			throw new NotImplementedException("Territoire.GetLogoSprite");
		}

		public float GetDigitalSeaLevel(bool _withCarthageAdditional)
		{
			throw new NotImplementedException("Territoire.GetDigitalSeaLevel");
		}

		public void SetupSeaLevel(int _seaLevel)
		{
			throw new NotImplementedException("Territoire.SetupSeaLevel");
		}

		public void DisplaySea(bool _onOff)
		{
			throw new NotImplementedException("Territoire.DisplaySea");
		}

		public bool IsCreated()
		{
			throw new NotImplementedException("Territoire.IsCreated");
		}

		public bool IsCarthageOrReplikaCarthage()
		{
			throw new NotImplementedException("Territoire.IsCarthageOrReplikaCarthage");
		}

		public bool IsBridgeInterface()
		{
			throw new NotImplementedException("Territoire.IsBridgeInterface");
		}

		public bool HasVirtCodes()
		{
			throw new NotImplementedException("Territoire.HasVirtCodes");
		}

		public bool HasDevirtCodes()
		{
			throw new NotImplementedException("Territoire.HasDevirtCodes");
		}

		public bool IsReplikaOrReplikaCarthage()
		{
			throw new NotImplementedException("Territoire.IsReplikaOrReplikaCarthage");
		}

		public bool CanBeTargetedForVirt()
		{
			throw new NotImplementedException("Territoire.CanBeTargetedForVirt");
		}

		public void Creer()
		{
			throw new NotImplementedException("Territoire.Creer");
		}

		public void Detruire(bool _b0, Tour _tour, Camp _camp, bool _b1)
		{
			throw new NotImplementedException("Territoire.Detruire");
		}

		public void ObtainVirtCodes()
		{
			throw new NotImplementedException("Territoire.ObtainVirtCodes");
		}

		public void ObtainDevirtCodes(bool _b0 = false, bool _b1 = false)
		{
			throw new NotImplementedException("Territoire.ObtainDevirtCodes");
		}

		public bool IsNamed(string _name)
		{
			throw new NotImplementedException("Territoire.IsNamed");
		}

		public void OnSectorChange(bool _isNetwork)
		{
			throw new NotImplementedException("Territoire.OnSectorChange");
		}
	}
}
