using System;

namespace IFSCL
{
	/// <summary>
	/// Resets of the game state: on restart, by Fenleren, of the transfers.
	/// </summary>
	public static class RAZ
	{
		public static bool isRestarting;
		public static bool isDoingFENLEREN;

		public static void QuickSceneRAZ() => throw new NotImplementedException("RAZ.QuickSceneRAZ");
		public static void ByFenleren(int _dayFragmentsRemoved) => throw new NotImplementedException("RAZ.ByFenleren");
		public static void Transferts() => throw new NotImplementedException("RAZ.Transferts");
		public static void TransfertsMIN_NoClear() => throw new NotImplementedException("RAZ.TransfertsMIN_NoClear");
	}
}
