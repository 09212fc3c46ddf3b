/*
 * Body measures for the costume extrapolator, long names aliasing short; CostumeFeedValues stores
 * nothing for netSpeed.
 */
namespace IFSCL.Programs
{
	public enum CostumeFeedInfo
	{
		bmi,
		BodyMassIndex = bmi,
		bmd,
		BoneMineralDensity = bmd,
		rhr,
		RestingHeartRate = rhr,
		whr,
		WaistToHipRatio = whr,
		bgp,
		BodyGrowthCurve = bgp,
		netSpeed,
	}
}
