/*
 * Aims the 3D earth: the continent goes to the animator as an int, latitude and longitude to the
 * local rotation.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class EarthAnimator3D : MonoBehaviour
	{
		public Animator animator;
		public Continent continent;

		public void SetOnContinent(Continent _continent)
		{
			continent = _continent;
			animator.SetInteger("continent", (int)_continent);
		}

		public void SetLatitudeLongitude(Vector2 _latitudeLongitude)
		{
			// Example: (45, 10) gives Euler angles (45, -10, 0).
			transform.localRotation = Quaternion.Euler(_latitudeLongitude.x, -_latitudeLongitude.y, 0f);
		}
	}
}
