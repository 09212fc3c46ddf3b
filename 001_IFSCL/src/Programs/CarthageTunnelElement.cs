using System;
using UnityEngine;

namespace IFSCL.Programs
{
	/// <summary>
	/// A tunnel from Carthage to a surface sector, open or closed.
	/// </summary>
	public class CarthageTunnelElement : MonoBehaviour
	{
		public OpenCloseStatus openCloseStatus;

		public void Open(bool _direct = false)
		{
			openCloseStatus = OpenCloseStatus.open;
		}

		public void Close()
		{
			openCloseStatus = OpenCloseStatus.closed;
		}
	}
}
