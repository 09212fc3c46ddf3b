using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// A zone of the digital sea a navskid can explore, until its location is found.
	/// </summary>
	public class ReconZone
	{
		public bool locationDiscovered;

		public void ConfirmDiscovery()
		{
			locationDiscovered = true;
		}
	}
}
