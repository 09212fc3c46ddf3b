using System;

namespace IFSCL
{
	/// <summary>
	/// The neural headset of the scene: its charge.
	/// </summary>
	public static class CasqueNeuronal
	{
		static float energy;

		public static void SetEnergy(float _energy)
		{
			energy = _energy;
		}
	}
}
