using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The figure of a unit walking in the real world: its costume, whether it acts on its own,
	/// and the scanner it lies in (-1 for none).
	/// </summary>
	public class RealGuide : MonoBehaviour
	{
		static bool elevatorWindowOpen;

		public RealUnit realUnit;
		public float distancePercentageFromObjective;
		public int isInertInScanner = -1;

		CostumeType costume;

		/// <summary>
		/// While the elevator window is open, the guides wait before walking in the elevator.
		/// </summary>
		public static void OnElevatorWindowOpens()
		{
			elevatorWindowOpen = true;
		}

		public static void OnElevatorWindowCloses()
		{
			elevatorWindowOpen = false;
		}

		public CostumeType GetCurrentCostume()
		{
			return costume;
		}

		/// <summary>
		/// The unit goes into the scanners; an inert one stays in the scanner it already lies in.
		/// </summary>
		public void GetIn_scanographe(bool _inert)
		{
			if (realUnit != null)
				realUnit.SetLocationProperty(LocationProperty.SectorScanner);
			if (!_inert)
				isInertInScanner = -1;
		}

		public void SetCostume(CostumeType _costume)
		{
			costume = _costume;
		}

		public void DisableGuide()
		{
			enabled = false;
		}
	}
}
