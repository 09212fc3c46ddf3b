using System;
using System.Collections;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The strategy-view camera of the 3D maps: it looks at a point from a distance, tilt and
	/// rotation, within bounds, and can follow an object.
	/// </summary>
	public class RtsCamera : MonoBehaviour
	{
		public Vector3 LookAt;
		public float LookAtHeightOffset;
		public float lookHeight;
		public float Distance;
		public float MinDistance;
		public float MaxDistance;
		public Vector3 MinBounds;
		public Vector3 MaxBounds;
		public float Rotation;
		public float Tilt;
		public float Smoothing;
		public float MoveDampening;
		public GameObject CameraTarget;
		public Transform _followTarget;
		public Action<Transform> OnEndFollow;

		public Transform FollowTarget
		{
			get { return _followTarget; }
		}

		public bool IsFollowing
		{
			get { return _followTarget != null; }
		}

		public void Follow(GameObject target, bool snap = false)
		{
			throw new NotImplementedException("RtsCamera.Follow");
		}

		public void Follow(Transform target, bool snap = false)
		{
			throw new NotImplementedException("RtsCamera.Follow");
		}

		public void EndFollow()
		{
			throw new NotImplementedException("RtsCamera.EndFollow");
		}

		public void UpdateBounds()
		{
			throw new NotImplementedException("RtsCamera.UpdateBounds");
		}

		public void UpdateMoveDampening()
		{
			throw new NotImplementedException("RtsCamera.UpdateMoveDampening");
		}

		public IEnumerator CameraFIX()
		{
			throw new NotImplementedException("RtsCamera.CameraFIX");
		}
	}
}
