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
		internal bool highlighted;


		public void UpdateHighlight(MazeMoveAction nextMazeAction)
		{
			highlighted = mazeAction.Equals(nextMazeAction);
		}
	}
}
