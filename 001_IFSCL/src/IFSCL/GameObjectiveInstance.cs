namespace IFSCL
{
	public static class GameObjectiveInstance
	{
	}
}
