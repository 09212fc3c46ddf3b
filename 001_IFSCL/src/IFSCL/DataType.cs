namespace IFSCL
{
	/// <summary>
	/// Kind of data, aliased by the monoscan program.
	/// </summary>
	public class DataType
	{
	}
}
