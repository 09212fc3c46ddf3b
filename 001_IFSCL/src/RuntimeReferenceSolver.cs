/// <summary>
/// Solves references at run time.
/// </summary>
public static class RuntimeReferenceSolver
{
	public static class DataType
	{
	}

	public static class Attributs
	{
	}
}
