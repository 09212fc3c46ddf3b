using System;

namespace IFSCL.Save
{
	[Serializable]
	public class RealMapItemPylonData
	{
		public RealMapItemPylonData(RealPylon rmi)
		{
			throw new NotImplementedException("RealMapItemPylonData.RealMapItemPylonData");
		}
	}
}
