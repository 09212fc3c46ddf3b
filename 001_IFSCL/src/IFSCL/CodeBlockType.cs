namespace IFSCL
{
	/// <summary>
	/// Content of a code block slot; EMPTY and Empty are the empty slot.
	/// </summary>
	public enum CodeBlockType
	{
		EMPTY,
		Empty = EMPTY,
		KENJI1,
		KENJI2,
		LyokoWorld,
		User
	}
}
