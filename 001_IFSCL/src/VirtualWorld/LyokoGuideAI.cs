namespace IFSCL.VirtualWorld
{
	public class LyokoGuideAI
	{
	}
}
