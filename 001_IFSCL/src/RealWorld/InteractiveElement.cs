using System;
using UnityEngine;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// An object of the real world the player can click, such as a drive's tray.
	/// </summary>
	public class InteractiveElement : MonoBehaviour
	{
		public string UUID;
		public OpenCloseStatus openCloseStatus;

		public void OnClick()
		{
			throw new NotImplementedException("InteractiveElement.OnClick");
		}
	}
}
