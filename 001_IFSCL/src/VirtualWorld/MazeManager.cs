using System;
using System.Linq;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// The maze of a supercomputer's core (Carthage's), built by the virtual builder, with its
	/// countdown.
	/// </summary>
	public class MazeManager : VirtualBuild
	{
		public MazeStatus statusM;
		public CountdownUnit CU_Maze;

		internal MazeSpecialTile[] specialTiles = new MazeSpecialTile[0];

		void Awake()
		{
			CU_Maze = CountdownUnit.CreateNew("maze");
		}

		public MazeSpecialTile GetSpecialTile_IfClose(Vector3 _position)
		{
			return specialTiles.Where(_e => _e != null && Vector3.Distance(_e.transform.position, _position) <= TowerProfile.proximity)
				.OrderBy(_e => Vector3.Distance(_e.transform.position, _position)).FirstOrDefault();
		}
	}
}
