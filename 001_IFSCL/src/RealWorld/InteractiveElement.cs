using System;
using UnityEngine;
using IFSCL.RealWorld.Inventory;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// An object of the real world the player can click, such as a drive's tray.
	/// </summary>
	public class InteractiveElement : MonoBehaviour
	{
		public string UUID;
		public OpenCloseStatus openCloseStatus;

		/// <summary>
		/// A drive's tray opens when closed and closes when open.
		/// </summary>
		public void OnClick()
		{
			Lecteur lecteur = GetComponentInParent<Lecteur>();
			if (lecteur == null) return;

			if (openCloseStatus == OpenCloseStatus.closed)
				lecteur.CallOpen();
			else if (openCloseStatus == OpenCloseStatus.opened)
				lecteur.CallClose();
		}
	}
}
