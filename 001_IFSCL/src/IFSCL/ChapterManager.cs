namespace IFSCL
{
	/// <summary>
	/// Base of the chapter scripts: the chapter and the step the story is at. Starting a chapter
	/// runs its init then its first step; each later step runs its own changes.
	/// </summary>
	public class ChapterManager
	{
		public static Chapter currentChapter = new Chapter();
		public static int currentStep;

		/// <summary>
		/// A new game begins at the first chapter.
		/// </summary>
		public static void NewGame()
		{
			StartChapter(0);
		}

		/// <summary>
		/// The chapter becomes the current one and runs its init, then the step (asDebug when the
		/// story jumps to it without the steps before).
		/// </summary>
		public static void StartChapter(int id, int step = 0, bool asDebug = false)
		{
			currentChapter = new Chapter { id = id };
			ProgramsBridge.storyChapterCallInit(id);
			CallStep(step, asDebug);
		}

		public static void CallStep(int step, bool asDebug = false)
		{
			currentStep = step;
			ProgramsBridge.storyChapterCallStep(currentChapter.id, step, asDebug);
		}

		/// <summary>
		/// A chapter of the story.
		/// </summary>
		public class Chapter
		{
			public int id;
		}
	}
}
