using System;

namespace IFSCL.Programs.SkidContent
{
	public class SkidAutopilot
	{
		public bool isEnabled;

		public void Setup(bool _enable)
		{
			throw new NotImplementedException("SkidAutopilot.Setup");
		}
	}
}
