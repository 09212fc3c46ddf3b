namespace IFSCL.RealWorld
{
	public class DiaryWritingSequence
	{
	}
}
