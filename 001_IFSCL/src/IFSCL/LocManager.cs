using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The root of a location's scene, on the object named "LOC_" and the location; each place
	/// with its own behaviour derives from it.
	/// </summary>
	public class LocManager : MonoBehaviour
	{
		public static LocManager GetInLoadedList(LocationProperty location)
		{
			throw new NotImplementedException("LocManager.GetInLoadedList");
		}

		public void OnPlayerEnter()
		{
			throw new NotImplementedException("LocManager.OnPlayerEnter");
		}

		public void OnPlayerExit()
		{
			throw new NotImplementedException("LocManager.OnPlayerExit");
		}
	}
}
