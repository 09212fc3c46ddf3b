using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The sky and the weather of the real world.
	/// </summary>
	public class AmbianceManager : MonoBehaviour
	{
		SkyType currentSky;
		WeatherType currentWeather = WeatherType.clear;

		public void SetAmbiance(SkyType skyType, WeatherType weatherType, bool direct)
		{
			currentSky = skyType;
			currentWeather = weatherType;
		}

		public WeatherType GetCurrentWeather()
		{
			return currentWeather;
		}
	}
}
