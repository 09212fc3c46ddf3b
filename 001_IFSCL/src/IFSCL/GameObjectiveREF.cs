namespace IFSCL
{
	public static class GameObjectiveREF
	{
	}
}
