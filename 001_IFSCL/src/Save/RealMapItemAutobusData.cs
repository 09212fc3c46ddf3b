using System;

namespace IFSCL.Save
{
	[Serializable]
	public class RealMapItemAutobusData
	{
		public RealMapItemAutobusData(RealAutobus rmi)
		{
			throw new NotImplementedException("RealMapItemAutobusData.RealMapItemAutobusData");
		}
	}
}
