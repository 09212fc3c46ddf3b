using System;

namespace IFSCL.Save
{
	/// <summary>
	/// The saved target of the NetControl program.
	/// </summary>
	[Serializable]
	public class NetControlSubData
	{
		public RealMapItemType targetType;
		public string targetIdentifier;

		public void SetupFrom(RealMapItemType _targetType, string _targetIdentifier)
		{
			targetType = _targetType;
			targetIdentifier = _targetIdentifier;
		}
	}
}
