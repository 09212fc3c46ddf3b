/*
 * Stores two colours and the virtZoneWarning and virtZoneUnknown flags; each setter only assigns
 * its field, which other code reads internally.
 */
using System;
using UnityEngine;

namespace IFSCL.Programs
{
	public class MiniCarteCrd : MonoBehaviour
	{
		internal Color bgColor;
		internal Color lineColor;
		internal bool virtZoneWarning;
		internal bool virtZoneUnknown;

		public void SetBgColor(Color _color)
		{
			bgColor = _color;
		}

		public void SetLineColor(Color _color)
		{
			lineColor = _color;
		}

		public void SetVirtZoneWarning(bool onOff)
		{
			virtZoneWarning = onOff;
		}

		public void SetVirtZoneAsUnknown(bool onOff)
		{
			virtZoneUnknown = onOff;
		}
	}
}
