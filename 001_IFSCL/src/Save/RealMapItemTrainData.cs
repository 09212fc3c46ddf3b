using System;

namespace IFSCL.Save
{
	[Serializable]
	public class RealMapItemTrainData
	{
		public RealMapItemTrainData(RealTrain rmi)
		{
			throw new NotImplementedException("RealMapItemTrainData.RealMapItemTrainData");
		}
	}
}
