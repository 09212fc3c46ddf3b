namespace IFSCL.Cutscenes
{
	public class SubtitleAndQuestionManager
	{
	}
}
