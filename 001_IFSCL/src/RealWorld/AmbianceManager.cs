using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	public class AmbianceManager : MonoBehaviour
	{
		public void SetAmbiance(SkyType skyType, WeatherType weatherType, bool direct)
		{
			throw new NotImplementedException("AmbianceManager.SetAmbiance");
		}

		public WeatherType GetCurrentWeather()
		{
			throw new NotImplementedException("AmbianceManager.GetCurrentWeather");
		}
	}
}
