using System;
using UnityEngine;

namespace IFSCL.Programs.Monitor
{
	public class TracePoints : MonoBehaviour
	{
		public Transform GetPoint(int pourcent)
		{
			throw new NotImplementedException("TracePoints.GetPoint");
		}

		public void UpdateColors(int pourcent)
		{
			throw new NotImplementedException("TracePoints.UpdateColors");
		}

		public void SetAllRed()
		{
			throw new NotImplementedException("TracePoints.SetAllRed");
		}

		public void SetAllWhite()
		{
			throw new NotImplementedException("TracePoints.SetAllWhite");
		}
	}
}
