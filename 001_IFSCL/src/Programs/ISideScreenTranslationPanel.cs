namespace IFSCL.Programs
{
	/// <summary>
	/// The side screen panel that lists translated units.
	/// </summary>
	public interface ISideScreenTranslationPanel
	{
	}
}
