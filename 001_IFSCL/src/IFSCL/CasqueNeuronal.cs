using System;

namespace IFSCL
{
	/// <summary>
	/// The neural headset of the scene.
	/// </summary>
	public static class CasqueNeuronal
	{
		public static void SetEnergy(float _energy) => throw new NotImplementedException("CasqueNeuronal.SetEnergy");
	}
}
