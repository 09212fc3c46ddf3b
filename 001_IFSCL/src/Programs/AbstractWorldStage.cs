using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class AbstractWorldStage : MonoBehaviour
	{
		public static AbstractWorldStage instance;
		public GameObject RTCam_Locator;
		public GameObject RTCam_LyokoMap;
		public GameObject RTCamParent_Locator;
		public GameObject RTCamParent_Transporter;
		public GameObject vmapMazeArrow;

		void Awake()
		{
			instance = this;
		}

		public void SetMazeArrowRotation(MazeMoveAction _mazeAction)
		{
			throw new NotImplementedException("AbstractWorldStage.SetMazeArrowRotation");
		}

		public void UpdateMazeArrowPosition(Vector3 _position)
		{
			throw new NotImplementedException("AbstractWorldStage.UpdateMazeArrowPosition");
		}
	}
}
