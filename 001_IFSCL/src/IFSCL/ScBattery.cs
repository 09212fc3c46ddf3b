using System;

namespace IFSCL
{
	/// <summary>
	/// The supercomputer's battery of the scene.
	/// </summary>
	public static class ScBattery
	{
		public static void SetEnergy(float _energy) => throw new NotImplementedException("ScBattery.SetEnergy");
	}
}
