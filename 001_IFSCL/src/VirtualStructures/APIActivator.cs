namespace LyokoAPI.VirtualStructures
{
	/// <summary>
	/// Who activated a tower, as reported in tower events.
	/// </summary>
	public class APIActivator
	{
	}
}
