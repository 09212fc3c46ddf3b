using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A maze move button of the communication card.
	/// </summary>
	public class BtnMaze : MonoBehaviour
	{
		public MazeMoveAction mazeAction;

		public void UpdateHighlight(MazeMoveAction nextMazeAction)
		{
			throw new NotImplementedException("BtnMaze.UpdateHighlight");
		}
	}
}
