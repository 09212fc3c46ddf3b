namespace IFSCL.Programs
{
	public class CutsceneTrackBindings
	{
	}
}
