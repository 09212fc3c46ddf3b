using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The maze of a supercomputer's core, with its build code and countdown.
	/// </summary>
	public class MazeManager : MonoBehaviour
	{
		public string buildCode;
		public CountdownUnit CU_Maze;

		public string GetTranslatedName()
		{
			throw new NotImplementedException("MazeManager.GetTranslatedName");
		}
	}
}
