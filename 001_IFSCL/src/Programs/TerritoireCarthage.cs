using System;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public class TerritoireCarthage : Territoire
	{
		public GameObject arena;
		public GameObject domeBridge;
		public GameObject garageSkid;
		public GameObject carthageInterfaceChild;
		public CarthageElement carthageInterface;
		public CarthageElement coreElement;
		public CarthageElement coreDown;
		public CarthageElement southPole;
		public CarthageElement embarkingPod_skidbladnir;
		public CarthageElement embarkingPod_navskidP;
		public CarthageElement embarkingPod_navskidR;
		public CarthageElement embarkingPod_navskidY;
		public CarthageElement embarkingPod_navskidS;
		public CarthageTunnelElement tunnelDesert;
		public CarthageTunnelElement tunnelMountain;
		public CarthageTunnelElement tunnelIce;
		public CarthageTunnelElement tunnelForest;
		public DataInterface dataInterface;

		public bool IsPodEmpty(string _nom)
		{
			throw new NotImplementedException("TerritoireCarthage.IsPodEmpty");
		}

		public void EnableMaze(bool _onOff = true)
		{
			throw new NotImplementedException("TerritoireCarthage.EnableMaze");
		}

		public void EnableGarageSkid()
		{
			throw new NotImplementedException("TerritoireCarthage.EnableGarageSkid");
		}
	}
}
