using System;

namespace IFSCL.Save
{
	[Serializable]
	public class RealMapItemWeatherCalculationData
	{
		public RealMapItemWeatherCalculationData(RealWeatherCalculation rmi)
		{
			throw new NotImplementedException("RealMapItemWeatherCalculationData.RealMapItemWeatherCalculationData");
		}
	}
}
