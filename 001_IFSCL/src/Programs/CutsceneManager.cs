namespace IFSCL.Programs
{
	public class CutsceneManager
	{
	}
}
