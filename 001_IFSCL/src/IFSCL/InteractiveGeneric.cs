using System;

namespace IFSCL
{
	/// <summary>
	/// The generic interactive objects of the scene, known by name.
	/// </summary>
	public static class InteractiveGeneric
	{
		public static void Remove(string _name) => throw new NotImplementedException("InteractiveGeneric.Remove");
	}
}
