/*
 * A module's panel in the Skidbladnir control: a click asks the shared panel manager to zoom or
 * unzoom it, and torpedo updates keep only the latest total.
 */
using System;
using UnityEngine;
using IFSCL.Programs.SkidContent;

namespace IFSCL.Programs
{
	/// <summary>
	/// The panel of one module in the Skidbladnir control.
	/// </summary>
	public class SkidPanel : MonoBehaviour
	{
		public SkidModule linkedModule;

		internal bool zoomed;
		internal int torpedos;

		public void OnMouseDownRaycast(bool _b0, bool _b1, bool _b2)
		{
			// The zoomed flag decides which call goes out; this class reads it but never sets it.
			if (zoomed) SkidPanelManager.instance.OnPanelUnZoomCall(this);
			else SkidPanelManager.instance.OnPanelZoomCall(this);
		}

		public void OnTorpedoUpdate(int _totalTorpedos, bool _direct)
		{
			torpedos = _totalTorpedos;
		}
	}
}
