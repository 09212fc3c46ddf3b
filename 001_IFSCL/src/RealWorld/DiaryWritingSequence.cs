using System;

namespace IFSCL.RealWorld
{
	/// <summary>
	/// The sequence in which the player writes a diary page at a desk.
	/// </summary>
	public class DiaryWritingSequence
	{
		public static void CallInstance(TextDiaryFile diaryToWrite, OSTarget osTarget)
		{
			ProgramsBridge.diaryWriterOnWritingComplete(osTarget);
		}
	}
}
