namespace IFSCL.Programs
{
	/// <summary>
	/// Whether the pointer is over a program area.
	/// </summary>
	public interface IOverCheckView
	{
		bool isOver { get; }
	}
}
