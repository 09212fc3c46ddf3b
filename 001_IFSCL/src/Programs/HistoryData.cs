namespace IFSCL.Programs
{
	/// <summary>
	/// A history shown in the history graph: its name and how many branches are set up.
	/// </summary>
	public class HistoryData
	{
		public string nom;
		public int activeBranches;

		public HistoryData(string _nom, int _activeBranches)
		{
			nom = _nom;
			activeBranches = _activeBranches;
		}
	}
}
