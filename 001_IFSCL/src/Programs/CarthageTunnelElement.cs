using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class CarthageTunnelElement : MonoBehaviour
	{
		public OpenCloseStatus openCloseStatus;

		public void Open(bool _direct = false)
		{
			throw new NotImplementedException("CarthageTunnelElement.Open");
		}

		public void Close()
		{
			throw new NotImplementedException("CarthageTunnelElement.Close");
		}
	}
}
