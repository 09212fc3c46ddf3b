using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The pointer shown at the screen centre in the third-person view.
	/// </summary>
	public class TpsPointer : MonoBehaviour
	{
		public void Check()
		{
			gameObject.SetActive(CameraBrain.instance != null && CameraBrain.instance.realCameraType == RealCameraType.TPS);
		}
	}
}
