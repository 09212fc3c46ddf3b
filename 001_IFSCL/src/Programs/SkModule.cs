namespace IFSCL.Programs
{
	/// <summary>
	/// The modules of the Skidbladnir, in the order they are built.
	/// </summary>
	public enum SkModule
	{
		mainAxis,
		propulsors,
		turboHelix,
		retroBrakes,
		stabilizers,
		shields,
		clamps,
		sonar,
		missiles,
		torpedos,
		digitalKey
	}
}
