namespace IFSCL
{
	/// <summary>
	/// Base of the chapter scripts: the chapter and the step the story is at.
	/// </summary>
	public class ChapterManager
	{
		public static Chapter currentChapter;
		public static int currentStep;

		/// <summary>
		/// A chapter of the story.
		/// </summary>
		public class Chapter
		{
			public int id;
		}
	}
}
