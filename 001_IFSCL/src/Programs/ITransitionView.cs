namespace IFSCL.Programs
{
	/// <summary>
	/// What code outside the programs uses of the transition program.
	/// </summary>
	public interface ITransitionView
	{
		DnaModes dnaMode { get; }
		void OnLgTranslatedStatusChange(LyokoGuerrier _lg);
	}
}
