/*
 * A Carthage tunnel component whose Open and Close only set the open or closed status it exposes.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class CarthageTunnelElement : MonoBehaviour
	{
		public OpenCloseStatus openCloseStatus;

		public void Open(bool _direct = false)
		{
			openCloseStatus = OpenCloseStatus.OPENED;
		}

		public void Close()
		{
			openCloseStatus = OpenCloseStatus.CLOSED;
		}
	}
}
