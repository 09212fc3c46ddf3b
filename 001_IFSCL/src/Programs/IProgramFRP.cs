namespace IFSCL.Programs
{
	/// <summary>
	/// What code outside the programs reads of a remote install record.
	/// </summary>
	public interface IProgramFRP
	{
		IProgram linkedProgram { get; }
		OSTarget osTarget { get; }
		bool installed { get; }
	}
}
