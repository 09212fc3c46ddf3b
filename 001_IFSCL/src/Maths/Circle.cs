namespace IFSCL.Maths
{
	/// <summary>
	/// Maths on circles.
	/// </summary>
	public static class Circle
	{
	}
}
