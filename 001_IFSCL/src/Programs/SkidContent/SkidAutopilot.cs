using System;

namespace IFSCL.Programs.SkidContent
{
	/// <summary>
	/// The Skidbladnir's autopilot.
	/// </summary>
	public class SkidAutopilot
	{
		public bool isEnabled;

		public void Setup(bool _enable)
		{
			isEnabled = _enable;
		}
	}
}
