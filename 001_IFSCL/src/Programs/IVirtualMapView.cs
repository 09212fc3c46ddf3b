/*
 * Virtual map state other code reads: locating, raw transitions, locate mode, the territory shown
 * and the locator.
 */
using UnityEngine;
using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	public interface IVirtualMapView
	{
		bool isLocating { get; }

		bool IsTransitioningTO_Raw { get; }

		bool IsTransitioningFROM_Raw { get; }

		bool locateMode { get; }

		Territoire displayedTerritoire { get; }

		GameObject localisateurCRD { get; }

		CRDManager CRDLOC_Extract { get; }
	}
}
