namespace IFSCL
{
	/// <summary>
	/// Extension methods on floats.
	/// </summary>
	public static class FloatExtensions
	{
		public static float Remap(this float _value, float _from1, float _to1, float _from2, float _to2)
		{
			return (_value - _from1) / (_to1 - _from1) * (_to2 - _from2) + _from2;
		}
	}
}
