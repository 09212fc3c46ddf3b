using System;
using UnityEngine;
using IFSCL.Programs.SkidContent;

namespace IFSCL.Programs
{
	public class SkidPanel : MonoBehaviour
	{
		public SkidModule linkedModule;

		public void OnMouseDownRaycast(bool _b0, bool _b1, bool _b2)
		{
			throw new NotImplementedException("SkidPanel.OnMouseDownRaycast");
		}

		public void OnTorpedoUpdate(int _totalTorpedos, bool _direct)
		{
			throw new NotImplementedException("SkidPanel.OnTorpedoUpdate");
		}
	}
}
