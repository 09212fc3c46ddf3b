using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The root of a location's scene, on the object named "LOC_" and the location; each place
	/// with its own behaviour derives from it.
	/// </summary>
	public class LocManager : MonoBehaviour
	{
		static readonly List<LocManager> loadedList = new List<LocManager>();

		bool playerInside;

		void OnEnable()
		{
			if (!loadedList.Contains(this)) loadedList.Add(this);
		}

		void OnDestroy()
		{
			loadedList.Remove(this);
		}

		public static LocManager GetInLoadedList(LocationProperty location)
		{
			return loadedList.FirstOrDefault(loc => loc != null && loc.name == "LOC_" + location.ToString());
		}

		public void OnPlayerEnter()
		{
			playerInside = true;
		}

		public void OnPlayerExit()
		{
			playerInside = false;
		}
	}
}
