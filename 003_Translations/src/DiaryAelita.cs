/*
 * Keeps a second translation table with the same shape as Common. A private constructor fills
 * parallel ID and Row lists through AddRow, GetRow maps an exact ID to its position, and a nested
 * holder builds the one shared instance. Missing IDs are logged under the DiaryAelita name and
 * return null.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Translations
{
    public sealed class DiaryAelita : DB
    {
        public List<string> rowIDs
        {
            get { return _rowIDs; }
            set { _rowIDs = value; }
        }

        public List<Row> Rows = new List<Row>();
        public List<string> _rowIDs = new List<string>();

        DiaryAelita()
        {
        // These entries hold only empty strings or dashes. GetRow finds these IDs, but the rows it
        // returns have empty or dash-only texts.
        AddRow("dg_2004-01-01","","","","","","");
        AddRow("aelita_day_0","-","-","--","-","-","");
        AddRow("aelita_day_1","-","-","--","-","-","");
        }

        public Row GetRow (string in_RowString)
        {
            Row o_Row = null;

            if (!rowIDs.Contains(in_RowString))
            {
                Debug.LogError("\""+in_RowString+"\" is not a member of the \"DiaryAelita\" IDs enumeration.");
                return o_Row;
            }

            o_Row = Rows [rowIDs.IndexOf (in_RowString)];

            return o_Row;
        }

        public void AddRow(string ID, string en, string fr, string it, string es, string pl, string pt)
        {
            rowIDs.Add(ID);
            Rows.Add(new Row(ID, en, fr, it, es, pl, pt));
        }

        public void ClearRows()
        {
            rowIDs.Clear();
            Rows.Clear();
        }

        public static DiaryAelita Instance
        {
            get
            {
                return NestedDB.instance;
            }
        }

        class NestedDB
        {
            static internal readonly DiaryAelita instance = new DiaryAelita ();
        }
    }
}
