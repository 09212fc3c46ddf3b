/*
 * Holds one shared table of rows of per-language text, looked up by string ID. Two parallel lists,
 * rowIDs and Rows, stay aligned by index because AddRow and ClearRows change both together; GetRow
 * maps an ID to its index and returns the row there.
 */
namespace Translations {

	public sealed class Ch90 : DB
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
		

		private Ch90() {}

		public Row GetRow(string in_RowString)
		{
			Row value = null;
			if (rowIDs.Contains(in_RowString) == false)
			{
				UnityEngine.Debug.LogError("\"" + in_RowString + "\" is not a member of the \"Ch90\" IDs enumeration.");
				return value;
			}
			else
			{
				// With duplicate IDs, IndexOf picks the first match, so later rows added under
				// that ID are never returned.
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

		public static Ch90 Instance
		{
			get
			{
				return NestedDB.instance;
			}
		}

		private class NestedDB
		{
			static NestedDB() {}
			internal static readonly Ch90 instance = new Ch90();
		}
	}
}
