/*
 * Declares two parameterless callbacks: one to deselect, one for when door unlocking starts.
 */
namespace IFSCL.AbstractWorld
{
	public interface IRkHoverFeedback
	{
		void Deselect();

		void OnUnlockingDoorsStarted();
	}
}
