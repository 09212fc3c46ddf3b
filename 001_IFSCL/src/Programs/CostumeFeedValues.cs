using System;

namespace IFSCL.Programs
{
	/// <summary>
	/// The body values fed to the costume extrapolator, one per feed type; 0 is not entered.
	/// </summary>
	[Serializable]
	public class CostumeFeedValues
	{
		public int bmiValue;
		public int bmdValue;
		public int rhrValue;
		public int whrValue;
		public int bgpValueAsInt;

		static readonly string[] bodyCurves = { "p3", "p10", "p25", "p50", "p75", "p90", "p97" };

		/// <summary>
		/// The growth curve's number (its percentile curve, from 1), 0 for a name not known.
		/// </summary>
		public static int GetBodyCurveID_FromName(string curveName)
		{
			return Array.FindIndex(bodyCurves, _c => string.Equals(_c, curveName, StringComparison.OrdinalIgnoreCase)) + 1;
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
					return 0;
			}
		}

		internal void Set(CostumeFeedInfo feedType, int value)
		{
			switch (feedType)
			{
				case CostumeFeedInfo.bmi: bmiValue = value; break;
				case CostumeFeedInfo.bmd: bmdValue = value; break;
				case CostumeFeedInfo.rhr: rhrValue = value; break;
				case CostumeFeedInfo.whr: whrValue = value; break;
				case CostumeFeedInfo.bgp: bgpValueAsInt = value; break;
			}
		}

		public bool IsValueEmpty(CostumeFeedInfo feedType)
		{
			return GetByFeedType(feedType) == 0;
		}
	}
}
