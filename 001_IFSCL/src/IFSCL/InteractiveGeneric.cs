using System;

namespace IFSCL
{
	/// <summary>
	/// The generic interactive objects of the scene, known by name.
	/// </summary>
	public static class InteractiveGeneric
	{
		public static void Remove(string _name)
		{
			UnityEngine.GameObject interactive = UnityEngine.GameObject.Find(_name);
			if (interactive != null)
				UnityEngine.Object.Destroy(interactive);
		}
	}
}
