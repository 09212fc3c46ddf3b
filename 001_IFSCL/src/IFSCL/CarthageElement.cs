/*
 * A LyokoElement subclass that adds no members of its own.
 */
using IFSCL.Programs;

namespace IFSCL
{
	public class CarthageElement : LyokoElement
	{
	}
}
