using IFSCL.VirtualWorld;

namespace IFSCL.Programs
{
	/// <summary>
	/// What code outside the programs uses of a data interface program.
	/// </summary>
	public interface IDataInterfaceView
	{
		LyokoGuide currentUser { get; }
		void OnPackAdded();
	}
}
