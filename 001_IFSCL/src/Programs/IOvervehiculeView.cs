namespace IFSCL.Programs
{
	/// <summary>
	/// What code outside the programs uses of the overvehicle program.
	/// </summary>
	public interface IOvervehiculeView
	{
		OSTarget osTarget { get; }
		void PrintText(string _t, MSGcolor _c);
	}
}
