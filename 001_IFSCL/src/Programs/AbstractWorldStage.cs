using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The stage of the 3D views: the render cameras and the maze arrow of the virtual map.
	/// </summary>
	public class AbstractWorldStage : MonoBehaviour
	{
		public static AbstractWorldStage instance;
		public GameObject RTCam_Locator;
		public GameObject RTCam_LyokoMap;
		public GameObject RTCamParent_Locator;
		public GameObject RTCamParent_Transporter;
		public GameObject vmapMazeArrow;

		internal MazeMoveAction mazeArrow;

		void Awake()
		{
			instance = this;
		}

		public void SetMazeArrowRotation(MazeMoveAction _mazeAction)
		{
			mazeArrow = _mazeAction;
			vmapMazeArrow.transform.rotation = Quaternion.Euler(0f, 90f * (int)_mazeAction, 0f);
		}

		public void UpdateMazeArrowPosition(Vector3 _position)
		{
			vmapMazeArrow.transform.position = _position;
		}
	}
}
