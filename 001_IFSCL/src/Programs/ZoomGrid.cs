using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class ZoomGrid : MonoBehaviour
	{
		public void MajIfNeeded(bool direct)
		{
			throw new NotImplementedException("ZoomGrid.MajIfNeeded");
		}
	}
}
