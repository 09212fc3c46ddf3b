using System;

namespace IFSCL
{
	/// <summary>
	/// The supercomputer's battery of the scene: its charge.
	/// </summary>
	public static class ScBattery
	{
		static float energy;

		public static void SetEnergy(float _energy)
		{
			energy = _energy;
		}
	}
}
