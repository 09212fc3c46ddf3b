using IFSCL.Database;

namespace IFSCL
{
	/// <summary>
	/// The story flags, reached by their type.
	/// </summary>
	public static class StoryConstantREF
	{
		public static StoryConstant GetByEnum(StoryConstantType _type, UnityEngine.Object _caller = null)
		{
			return StoryConstantList.GetREF(_type, _caller);
		}
	}
}
