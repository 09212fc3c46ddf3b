using System;
using UnityEngine;

namespace IFSCL
{
	/// <summary>
	/// The links that lead the player to an objective, scene objects known by their name.
	/// </summary>
	public static class ObjectiveLink
	{
		public static void Remove(string linkName)
		{
			GameObject link = GameObject.Find(linkName);
			if (link != null)
				UnityEngine.Object.Destroy(link);
		}
	}
}
