/*
 * Display builds any missing map objects under this transform, one for each supercomputer and each
 * hub, and then marks the hub nearest Lyoko as discovered. CheckVisibility shows only discovered
 * objects. ClosestHub picks a route hub among discovered hubs, CalculRoute stores the route, and
 * MoveSkidThroughHub moves the materialized Skidbladnir's guide to the hub or to the final point.
 * Hub coordinates are on a scale 1000 times the map's, so they are divided by 1000 for the map and
 * the final point is multiplied by 1000 when the guide moves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The 3D map of the digital sea: the worlds and hubs, the pointers the player sets, the route
	/// the Skidbladnir is given (through the hub closest to the destination) and the zoom.
	/// </summary>
	public class SMap3D : MonoBehaviour
	{
		/// <summary>
		/// Set in Awake; the static methods return early while it is null.
		/// </summary>
		public static SMap3D Instance;

		/// <summary>
		/// 0 means unzoomed; otherwise the 1-based index of the zoom button clicked.
		/// </summary>
		public int manualZoomId;
		public bool isCameraMoving;
		public GameObject crdPointer;
		public Transform continuousPointer;

		/// <summary>
		/// Set by Display and cleared by Hide; objectsVisible can only be true while it is set.
		/// </summary>
		internal bool displayed;
		internal bool objectsVisible;
		internal SupercalculateurHub routeHub;
		internal bool routeToFinalPoint;
		internal Vector3 routeFinalPoint;
		internal bool vagueTargetShown;
		internal GameObject overObject;
		internal GameObject selectedObject;
		internal bool miniatureShown;
		internal bool miniatureHubsInfo;

		void Awake()
		{
			Instance = this;
		}

		public static void Display()
		{
			if (Instance == null) return;
			Instance.displayed = true;
			Instance.gameObject.SetActive(true);
			Instance.BuildMapObjects();
		}

		/// <summary>
		/// Places the map object of each supercomputer and hub not on the map yet. The hub closest
		/// to Lyoko, where the Skidbladnir's routes begin, is known from the start.
		/// </summary>
		void BuildMapObjects()
		{
			// Only supercomputers without a cached object get one, so repeated Display calls never
			// build an object twice.
			foreach (Supercalculateur sc in Supercalculateur.listeSc.Where(sc => sc.cached_SmapObject == null))
			{
				sc.cached_SmapObject = MapObject<SMapWorld>(sc.nom, sc.coordinatesSmap);
				sc.cached_SmapObject.sc = sc;
			}
			foreach (SupercalculateurHub hub in SupercalculateurHub.All.Where(hub => hub.cached_SmapObject == null))
			{
				// Example: a hub at coordinatesVmap (5000, 0, -2000) sits at (5, 0, -2) on the
				// map.
				hub.cached_SmapObject = MapObject<SMapHub>(hub.cryptocode, hub.coordinatesVmap / 1000f);
				hub.cached_SmapObject.sh = hub;
			}
			// Runs on every Display, even when nothing was built; with no hubs FirstOrDefault
			// gives null and nothing is marked.
			SupercalculateurHub home = SupercalculateurHub.All.OrderBy(hub => Vector3.Distance(hub.coordinatesVmap / 1000f, VarG.scLyoko.coordinatesSmap)).FirstOrDefault();
			if (home != null) home.discovered = true;
		}

		T MapObject<T>(string _name, Vector3 _position) where T : Component
		{
			GameObject go = new GameObject(_name);
			go.transform.SetParent(transform, false);
			go.transform.localPosition = _position;
			return go.AddComponent<T>();
		}

		public static void Hide()
		{
			if (Instance == null) return;
			Instance.displayed = false;
		}

		public static void CheckVisibility(bool onOff)
		{
			if (Instance == null) return;
			// Each object's active state depends only on onOff and discovery, not on displayed.
			Instance.objectsVisible = onOff && Instance.displayed;
			foreach (Supercalculateur sc in Supercalculateur.listeSc.Where(sc => sc.cached_SmapObject != null))
				sc.cached_SmapObject.gameObject.SetActive(onOff && sc.IsDiscovered());
			foreach (SupercalculateurHub hub in SupercalculateurHub.All.Where(hub => hub.cached_SmapObject != null))
				hub.cached_SmapObject.gameObject.SetActive(onOff && hub.IsDiscovered());
		}

		public static SupercalculateurHub GetClosestHubFromDestination(Supercalculateur destination)
		{
			return destination == null ? null : ClosestHub(destination.coordinatesSmap);
		}

		public SupercalculateurHub GetClosestHubFromDestination(Vector3 destination)
		{
			return ClosestHub(destination);
		}

		static SupercalculateurHub ClosestHub(Vector3 destination)
		{
			// Only discovered hubs qualify, so the result stays null until one is discovered; ties
			// keep list order because OrderBy is stable.
			return SupercalculateurHub.All.Where(hub => hub.IsDiscovered())
				.OrderBy(hub => Vector3.Distance(hub.coordinatesVmap / 1000f, destination)).FirstOrDefault();
		}

		/// <summary>
		/// finalPoint is in map units and defaults to zero when the route ends at the hub.
		/// </summary>
		public void CalculRoute(SupercalculateurHub hub, bool toFinalPoint, Vector3 finalPoint = default(Vector3))
		{
			routeHub = hub;
			routeToFinalPoint = toFinalPoint;
			routeFinalPoint = finalPoint;
		}

		public void ClearRoute(bool direct, bool clearDestination)
		{
			routeHub = null;
			routeToFinalPoint = false;
			// With clearDestination false the point stays stored but goes unused, because
			// routeToFinalPoint is now false.
			if (clearDestination) routeFinalPoint = Vector3.zero;
		}

		/// <summary>
		/// The Skidbladnir, on the sea, goes along the route to its hub.
		/// </summary>
		public void MoveSkidThroughHub()
		{
			// Needs a route and a materialized ship; IsMater also ensures the guide is linked
			// before GetGuide is used.
			if (routeHub == null || VarG.skidbladnir == null || !VarG.skidbladnir.IsMater()) return;
			// The guide is placed at once in sea units: either the final point scaled back up by
			// 1000 or the hub's own coordinates.
			VarG.skidbladnir.GetGuide().transform.localPosition = routeToFinalPoint ? routeFinalPoint * 1000f : routeHub.coordinatesVmap;
		}

		public GameObject SetCrdPointer(Vector3 rayOrigin)
		{
			// The pointer is flattened onto the map plane at height 0.
			crdPointer.transform.localPosition = new Vector3(rayOrigin.x, 0f, rayOrigin.z);
			crdPointer.SetActive(true);
			return crdPointer;
		}

		public void SetContinuousPointer(Vector3 rayOrigin)
		{
			continuousPointer.localPosition = new Vector3(rayOrigin.x, 0f, rayOrigin.z);
		}

		public void KillCrdPointer()
		{
			crdPointer.SetActive(false);
			// A selection that points to the now hidden pointer is dropped.
			if (selectedObject == crdPointer) selectedObject = null;
		}

		public void HideVagueTarget(bool direct)
		{
			vagueTargetShown = false;
		}

		public void OnOverObject_FromActions(GameObject gb)
		{
			overObject = gb;
		}

		public void OnSelectObject_FromActions(GameObject gb)
		{
			selectedObject = gb;
		}

		public void OnExitObject_FromActions(GameObject gb)
		{
			// Leaving an object other than the hovered one keeps the hover.
			if (overObject == gb) overObject = null;
		}

		public void OnDeselectObject()
		{
			selectedObject = null;
		}

		/// <summary>
		/// Zooms onto the area of the button clicked, numbered from 1 in its group.
		/// </summary>
		public void OnClickManualZoom(RectTransform button)
		{
			// Example: the third button among its siblings has index 2 and gives zoom 3; a null or
			// parentless button gives 1.
			manualZoomId = button != null && button.parent != null ? button.GetSiblingIndex() + 1 : 1;
		}

		public void OnClickManualUnzoom()
		{
			manualZoomId = 0;
		}

		public void UpdateMiniatureModel(bool displaysHubsInfo)
		{
			miniatureHubsInfo = displaysHubsInfo;
		}

		public void OnMiniatureEnter(bool displaysHubsInfo)
		{
			miniatureShown = true;
			miniatureHubsInfo = displaysHubsInfo;
		}

		public void OnMiniatureExit(bool displaysHubsInfo)
		{
			miniatureShown = false;
		}
	}
}
