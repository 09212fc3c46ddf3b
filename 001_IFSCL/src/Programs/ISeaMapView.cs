/*
 * Sea map view seen from outside: object selection and hover, out-of-bounds display, the route
 * result and zoom events.
 */
using UnityEngine;

namespace IFSCL.Programs
{
	public interface ISeaMapView
	{
		bool displaysHubsInfo { get; }

		void OnSelectObject(GameObject _gb);

		void OnOverObject(GameObject _gb);

		void OnExitObject(GameObject _gb);

		void DisplayOutOfBounds(bool _onOff);

		void OnRouteCalculationSucceded();

		void OnUnZoomCompleted();

		void OnUnZoomStarted();

		void OnZoomCompleted();

		void OnZoomStarted();

		void UpdateZoomBtn();
	}
}
