using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class SMap3D : MonoBehaviour
	{
		public static SMap3D Instance;

		public int manualZoomId;
		public bool isCameraMoving;
		public GameObject crdPointer;
		public Transform continuousPointer;

		void Awake()
		{
			Instance = this;
		}

		public static void Display()
		{
			throw new NotImplementedException("SMap3D.Display");
		}

		public static void Hide()
		{
			throw new NotImplementedException("SMap3D.Hide");
		}

		public static void CheckVisibility(bool onOff)
		{
			throw new NotImplementedException("SMap3D.CheckVisibility");
		}

		public static SupercalculateurHub GetClosestHubFromDestination(Supercalculateur destination)
		{
			throw new NotImplementedException("SMap3D.GetClosestHubFromDestination");
		}

		public SupercalculateurHub GetClosestHubFromDestination(Vector3 destination)
		{
			throw new NotImplementedException("SMap3D.GetClosestHubFromDestination");
		}

		public void CalculRoute(SupercalculateurHub hub, bool toFinalPoint, Vector3 finalPoint = default(Vector3))
		{
			throw new NotImplementedException("SMap3D.CalculRoute");
		}

		public void ClearRoute(bool direct, bool clearDestination)
		{
			throw new NotImplementedException("SMap3D.ClearRoute");
		}

		public void MoveSkidThroughHub()
		{
			throw new NotImplementedException("SMap3D.MoveSkidThroughHub");
		}

		public GameObject SetCrdPointer(Vector3 rayOrigin)
		{
			throw new NotImplementedException("SMap3D.SetCrdPointer");
		}

		public void SetContinuousPointer(Vector3 rayOrigin)
		{
			throw new NotImplementedException("SMap3D.SetContinuousPointer");
		}

		public void KillCrdPointer()
		{
			throw new NotImplementedException("SMap3D.KillCrdPointer");
		}

		public void HideVagueTarget(bool direct)
		{
			throw new NotImplementedException("SMap3D.HideVagueTarget");
		}

		public void OnOverObject_FromActions(GameObject gb)
		{
			throw new NotImplementedException("SMap3D.OnOverObject_FromActions");
		}

		public void OnSelectObject_FromActions(GameObject gb)
		{
			throw new NotImplementedException("SMap3D.OnSelectObject_FromActions");
		}

		public void OnExitObject_FromActions(GameObject gb)
		{
			throw new NotImplementedException("SMap3D.OnExitObject_FromActions");
		}

		public void OnDeselectObject()
		{
			throw new NotImplementedException("SMap3D.OnDeselectObject");
		}

		public void OnClickManualZoom(RectTransform button)
		{
			throw new NotImplementedException("SMap3D.OnClickManualZoom");
		}

		public void OnClickManualUnzoom()
		{
			throw new NotImplementedException("SMap3D.OnClickManualUnzoom");
		}

		public void UpdateMiniatureModel(bool displaysHubsInfo)
		{
			throw new NotImplementedException("SMap3D.UpdateMiniatureModel");
		}

		public void OnMiniatureEnter(bool displaysHubsInfo)
		{
			throw new NotImplementedException("SMap3D.OnMiniatureEnter");
		}

		public void OnMiniatureExit(bool displaysHubsInfo)
		{
			throw new NotImplementedException("SMap3D.OnMiniatureExit");
		}
	}
}
