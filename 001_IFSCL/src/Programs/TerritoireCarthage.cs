/*
 * Holds Carthage's scene parts and uses them to tell whether a vehicle's pod is free, to map each
 * tunnel to its surface sector, and to open the maze and the Skidbladnir garage.
 */
using System;
using System.Linq;
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// Carthage, the fifth sector: its places, its embarking pods and its tunnels to the surface
	/// sectors.
	/// </summary>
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

		/// <summary>
		/// Whether nobody stands on the pod of that vehicle.
		/// </summary>
		public bool IsPodEmpty(string _nom)
		{
			// Takes the first non-null pod, in field order, whose object name contains _nom, so a
			// name shared by several pods picks the earlier one.
			CarthageElement _pod = new[] { embarkingPod_skidbladnir, embarkingPod_navskidP, embarkingPod_navskidR, embarkingPod_navskidY, embarkingPod_navskidS }
				.FirstOrDefault(_p => _p != null && _p.name.Contains(_nom));
			// An unmatched name counts as empty.
			return _pod == null || !LyokoGuide.liste.Any(_g => _g != null && _g.skidPodProfile.currentPod == _pod);
		}

		public void EnableMaze(bool _onOff = true)
		{
			MazeManager _maze = GetMaze();
			if (_maze == null) return;
			// On sets b_isDone and opening, off sets Disabled and review; without a maze nothing
			// changes.
			_maze.SetStatus(_onOff ? VirtualBuildStatus.b_isDone : VirtualBuildStatus.Disabled);
			_maze.statusM = _onOff ? MazeStatus.opening : MazeStatus.review;
		}

		public void EnableGarageSkid()
		{
			// The garage status is set even without its scene object.
			VarG.garageSkid.SetStatus(VirtualBuildStatus.AVAILABLE);
			if (garageSkid != null) garageSkid.SetActive(true);
		}

		internal Territoire TunnelSector(CarthageTunnelElement _tunnel)
		{
			if (_tunnel == tunnelDesert) return VarG.desert;
			if (_tunnel == tunnelMountain) return VarG.mountain;
			if (_tunnel == tunnelIce) return VarG.ice;
			if (_tunnel == tunnelForest) return VarG.forest;
			// A tunnel that is none of the four fields gives null.
			return null;
		}
	}
}
