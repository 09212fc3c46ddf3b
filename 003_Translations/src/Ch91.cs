/*
 * Keeps one lazily created instance of a row table whose entries carry text per language, found by
 * string ID. AddRow and ClearRows update rowIDs and Rows together so position i in each refers to
 * the same entry, which GetRow relies on.
 */
namespace Translations {

	public sealed class Ch91 : DB
	{
		public System.Collections.Generic.List<string> rowIDs		
		{
			get
			{
				return _rowIDs;
			}
			set
			{
				_rowIDs = value;
			}
		}
		
		public System.Collections.Generic.List<Row> Rows = new System.Collections.Generic.List<Row>();
		public System.Collections.Generic.List<string> _rowIDs = new System.Collections.Generic.List<string>();		
		

		private Ch91() {}

		public Row GetRow(string in_RowString)
		{
			Row value = null;
			// An unknown ID logs an error and yields null, so callers must check the result.
			if (rowIDs.Contains(in_RowString) == false)
			{
				UnityEngine.Debug.LogError("\"" + in_RowString + "\" is not a member of the \"Ch91\" IDs enumeration.");
				return value;
			}
			else
			{
				value = Rows[rowIDs.IndexOf(in_RowString)];
				return value;
			}
		}
		
		public void AddRow(string ID , string en , string fr , string it , string es , string pl , string pt)
		{
			rowIDs.Add(ID);
			Rows.Add(new Row(ID , en , fr , it , es , pl , pt));
		}
		
		public void ClearRows()
		{
			rowIDs.Clear();
			Rows.Clear();
		}

		public static Ch91 Instance
		{
			get
			{
				return NestedDB.instance;
			}
		}

		private class NestedDB
		{
			static NestedDB() {}
			internal static readonly Ch91 instance = new Ch91();
		}
	}
}
