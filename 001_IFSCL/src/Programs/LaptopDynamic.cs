using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// The laptop of the scene and its plugs.
	/// </summary>
	public class LaptopDynamic : MonoBehaviour
	{
		public static LaptopDynamic instance;
		public bool pluggedToAntenna;

		void Awake()
		{
			instance = this;
		}

		public bool IsPluggedToAntenna()
		{
			return pluggedToAntenna;
		}
	}
}
