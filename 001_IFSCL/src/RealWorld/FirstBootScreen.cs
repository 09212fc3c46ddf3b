using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The screen a desk shows on its first boot, where the login is checked.
	/// </summary>
	public class FirstBootScreen : MonoBehaviour
	{
		public void CheckLogin(bool _direct) => throw new NotImplementedException("FirstBootScreen.CheckLogin");
	}
}
