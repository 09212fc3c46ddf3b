using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// The body values fed to the costume extrapolator, one per feed type.
	/// </summary>
	[Serializable]
	public class CostumeFeedValues
	{
		public int bmiValue;
		public int bmdValue;
		public int rhrValue;
		public int whrValue;
		public int bgpValueAsInt;

		public static int GetBodyCurveID_FromName(string curveName)
		{
			throw new NotImplementedException("CostumeFeedValues.GetBodyCurveID_FromName");
		}

		public int GetByFeedType(CostumeFeedInfo feedType)
		{
			switch (feedType)
			{
				case CostumeFeedInfo.bmi:
					return bmiValue;
				case CostumeFeedInfo.bmd:
					return bmdValue;
				case CostumeFeedInfo.rhr:
					return rhrValue;
				case CostumeFeedInfo.whr:
					return whrValue;
				case CostumeFeedInfo.bgp:
					return bgpValueAsInt;
				default:
					throw new NotImplementedException("CostumeFeedValues.GetByFeedType");
			}
		}

		public bool IsValueEmpty(CostumeFeedInfo feedType)
		{
			throw new NotImplementedException("CostumeFeedValues.IsValueEmpty");
		}
	}
}
