namespace IFSCL.Cutscenes
{
	public class OutPupitreSequence
	{
	}
}
