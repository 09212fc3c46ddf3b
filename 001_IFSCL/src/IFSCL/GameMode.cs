namespace IFSCL
{
	/// <summary>
	/// Mode of the running game. The files name some values under several names; those names share one value.
	/// </summary>
	public enum GameMode
	{
		story,
		Anticipation,
		Avant,
		ENDLESS,
		Exam,
		GAME_MODE_FORTRESS,
		GameOver,
		HARD,
		Investigation,
		Puzzle,
		SSU,
		Transformed,
		Web,
		gml_newMods,
		infiniteFeuilles_mapEditor,
		lyoko,
		roleplay,
		tutorial,
		virtualTour,
		virtuel,
		Story = story,
		StoryMode = story,
		CHAPTERS = story,
		DEFAULT = story,
		IFSCL = story,
		game = story
	}
}
