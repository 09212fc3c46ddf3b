using System;

namespace IFSCL.Save
{
	[Serializable]
	public class RealMapItemMeteoreData
	{
		public RealMapItemMeteoreData(RealMeteore rmi)
		{
			throw new NotImplementedException("RealMapItemMeteoreData.RealMapItemMeteoreData");
		}
	}
}
