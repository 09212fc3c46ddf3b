using System;
using UnityEngine;
using IFSCL.Programs;

namespace IFSCL.VirtualWorld
{
	public class MazeManager : VirtualBuild
	{
		public MazeStatus statusM;

		public MazeSpecialTile GetSpecialTile_IfClose(Vector3 _position)
		{
			throw new NotImplementedException("MazeManager.GetSpecialTile_IfClose");
		}
	}
}
