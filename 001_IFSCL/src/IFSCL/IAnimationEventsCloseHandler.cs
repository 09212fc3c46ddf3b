namespace IFSCL
{
	/// <summary>
	/// Receives the close events of animations.
	/// </summary>
	public interface IAnimationEventsCloseHandler
	{
	}
}
