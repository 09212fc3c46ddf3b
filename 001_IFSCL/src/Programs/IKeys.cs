namespace IFSCL.Programs
{
	/// <summary>
	/// A window content that handles keyboard shortcuts.
	/// </summary>
	public interface IKeys
	{
		void OnKeyboardShortcuts();
	}
}
