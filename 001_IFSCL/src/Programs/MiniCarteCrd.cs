using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class MiniCarteCrd : MonoBehaviour
	{
		public void SetBgColor(Color _color)
		{
			throw new NotImplementedException("MiniCarteCrd.SetBgColor");
		}

		public void SetLineColor(Color _color)
		{
			throw new NotImplementedException("MiniCarteCrd.SetLineColor");
		}

		public void SetVirtZoneWarning(bool onOff)
		{
			throw new NotImplementedException("MiniCarteCrd.SetVirtZoneWarning");
		}

		public void SetVirtZoneAsUnknown(bool onOff)
		{
			throw new NotImplementedException("MiniCarteCrd.SetVirtZoneAsUnknown");
		}
	}
}
