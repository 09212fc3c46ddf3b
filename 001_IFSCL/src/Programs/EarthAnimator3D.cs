using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class EarthAnimator3D : MonoBehaviour
	{
		public Animator animator;

		public void SetOnContinent(Continent _continent)
		{
			throw new NotImplementedException("EarthAnimator3D.SetOnContinent");
		}

		public void SetLatitudeLongitude(Vector2 _latitudeLongitude)
		{
			throw new NotImplementedException("EarthAnimator3D.SetLatitudeLongitude");
		}
	}
}
