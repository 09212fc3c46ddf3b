using System;
using UnityEngine;

namespace IFSCL.VirtualWorld
{
	/// <summary>
	/// Where beings sent to a tower appear: at its foot.
	/// </summary>
	public class CrdUtils
	{
		internal Tour tour;
		internal static readonly Vector3 offset = new Vector3(0f, 0f, -15f);

		public Vector3 GetPosToVirt()
		{
			return tour.transform.localPosition + offset;
		}
	}
}
