using System;

namespace IFSCL.Save
{
	[Serializable]
	public class RealMapItemSatelliteData
	{
		public RealMapItemSatelliteData(RealSatellite rmi)
		{
			throw new NotImplementedException("RealMapItemSatelliteData.RealMapItemSatelliteData");
		}
	}
}
